/*
 * Appends entries to a per-day text file in a shared folder: one method writes a given message,
 * the other builds a message from an exception. Both create the folder and file when missing, then
 * append the entry between two dashed separator lines. Entries written on different days land in
 * different files.
 */
using System;
using System.IO;

namespace Logger
{
   public class ErrorLogger
    {
        /// <summary>
        /// The day's file, worked out on each read from folderPath and today's date.
        /// </summary>
        public static string path => Path.Combine(folderPath, "ErrorLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
        /// <summary>
        /// Assigning another folder redirects every later write, because path reads this field each
        /// time.
        /// </summary>
        public static string folderPath = "C:\\Users\\Public\\Documents\\Error";

        public static void SaveLog(string log)
        {
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            if (!File.Exists(path))
            {
                // Dispose closes the writer that CreateText returns, so the new file is not still
                // held open when AppendText opens it below.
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
            string nl = Environment.NewLine + Environment.NewLine;
            // An exception that was never thrown has no stack trace, which leaves that field empty
            // in the entry.
            string StackTrace = Convert.ToString(ex.StackTrace);
            string ErrorName = Convert.ToString(ex.GetType().Name.ToString());
            string ExceptionType = Convert.ToString(ex.GetType().ToString());
            string ErrorMessage = Convert.ToString(ex.Message.ToString());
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
               string entry = "Log Written Date: " + DateTime.Now.ToString() + nl + "Stack Trace : " + StackTrace + nl + "Error Name: " + ErrorName + nl + "Exception Type: " + ExceptionType + nl + "Error Message : " + ErrorMessage;
               // The stack trace also goes to the console, apart from the file entry.
               Console.WriteLine(ex.StackTrace);
                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.WriteLine(entry);
                writer.WriteLine("-------------------------------------------------------------------------------------");
                writer.Flush();
                writer.Close();
            }
        }
    }
}
