using System;
using System.IO;

namespace Logger
{
   /// <summary>
   /// Each call opens and closes the file.
   /// </summary>
   public class ErrorLogger
    {
        /// <summary>
        /// The date is fixed once, when the class is first used, so a process running past midnight
        /// keeps writing to the earlier day's file.
        /// </summary>
        public static string path = Convert.ToString("C:\\Users\\Public\\Documents\\Error\\ErrorLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
        public static string folderPath = Convert.ToString("C:\\Users\\Public\\Documents\\Error");

        public static void SaveLog(string log)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            if (!File.Exists(path))
            {
                // The writer is disposed at once so the append below can open the file.
                File.CreateText(path).Dispose();
            }

            using (StreamWriter writer = File.AppendText(path))
            {

                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.WriteLine(log);
                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.Flush();
                writer.Close();
            }
        }

        public static void SaveLog(Exception ex)
        {
            // Each field below is separated by a blank line.
            string nl = Environment.NewLine + Environment.NewLine;
            string Linenumber = Convert.ToString(ex.StackTrace);
            string ErrorName = Convert.ToString(ex.GetType().Name.ToString());
            string FormName = Convert.ToString(ex.GetType().ToString());
            string ErrorLocation = Convert.ToString(ex.Message.ToString());
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            if (!File.Exists(path))
            {
                File.CreateText(path).Dispose();
            }

            using (StreamWriter writer = File.AppendText(path))
            {
               // Labels do not match contents: "Error Line No" holds the whole stack trace, "Error
               // Message" the short type name, "Error Location" the message.
               string returnvalue = "Log Written Date: " + DateTime.Now.ToString() + nl + "Error Line No : " + Linenumber + nl + "Error Message: " + ErrorName + nl + "Exception Type: " + FormName + nl + "Error Location : " + ErrorLocation;
               // Only the stack trace goes to the console; a thrown exception that never had a
               // trace gives an empty line.
               Console.WriteLine(ex.StackTrace);
                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.WriteLine(returnvalue);
                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.Flush();
                writer.Close();
            }
        }
    }
}
