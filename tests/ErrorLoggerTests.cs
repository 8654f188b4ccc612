/*
 * Each test points ErrorLogger at a fresh temporary folder, calls SaveLog, then reads back the
 * day's file to check the exact entry layout. The exception test also captures console output to
 * confirm the stack trace is printed.
 */
using System;
using System.IO;
using Xunit;

namespace Logger.Tests
{
    /// <summary>
    /// ErrorLogger keeps its settings in static fields, so its tests stay in this one class.
    /// </summary>
    public class ErrorLoggerTests
    {
        /// <summary>
        /// Every entry is expected to open and close with a line of 85 dashes.
        /// </summary>
        private static readonly string dash = new string('-', 85);

        [Fact]
        public void SaveLogCreatesTheDaysFileAndAppends()
        {
            // A random, not yet existing folder keeps runs apart, so SaveLog is expected to create
            // it.
            ErrorLogger.folderPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

            ErrorLogger.SaveLog("first");
            ErrorLogger.SaveLog("second");

            string file = Path.Combine(ErrorLogger.folderPath, "ErrorLog_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            // Two calls give two separate dash-wrapped entries in order, which shows the second
            // call appends instead of overwriting.
            Assert.Equal(new[] { dash, "first", dash, dash, "second", dash }, File.ReadAllLines(file));
        }

        [Fact]
        public void SaveLogWritesTheLabelledExceptionEntry()
        {
            ErrorLogger.folderPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Exception caught = null;
            try
            {
                int.Parse("x");
            }
            catch (FormatException ex)
            {
                caught = ex;
            }

            TextWriter original = Console.Out;
            StringWriter console = new StringWriter();
            // The original writer is restored right after SaveLog so later output reaches the real
            // console.
            Console.SetOut(console);
            ErrorLogger.SaveLog(caught);
            Console.SetOut(original);

            string nl = Environment.NewLine + Environment.NewLine;
            string text = File.ReadAllText(ErrorLogger.path);
            Assert.StartsWith(dash + Environment.NewLine + "Log Written Date: ", text);
            // Fields are separated by blank lines, but the message has only one newline before the
            // closing dashes.
            Assert.Contains(nl + "Stack Trace : " + caught.StackTrace + nl + "Error Name: FormatException" + nl + "Exception Type: System.FormatException" + nl + "Error Message : " + caught.Message + Environment.NewLine + dash, text);
            Assert.Contains(caught.StackTrace, console.ToString());
        }
    }
}
