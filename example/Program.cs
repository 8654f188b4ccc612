using System;
using Logger;

namespace Example
{
    /// <summary>
    /// Logs a message and a caught exception to the day's file, then prints the file's path.
    /// The first argument, when given, is the folder.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                ErrorLogger.folderPath = args[0];
            }

            ErrorLogger.SaveLog("The example has started.");
            try
            {
                int.Parse("x");
            }
            catch (FormatException ex)
            {
                ErrorLogger.SaveLog(ex);
            }

            Console.WriteLine(ErrorLogger.path);
        }
    }
}
