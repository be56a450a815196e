// Stand-in for the outside library's error logging, which no package registry serves.
// It holds only the member that the program calls.
using System;
using System.IO;

namespace DiversityWorkbench
{
    /// <summary>
    /// Writes exceptions to the error log file beside the program.
    /// </summary>
    public class ExceptionHandling
    {
        #region Parameter
        private static string _ErrorLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
        #endregion

        #region Log

        /// <summary>
        /// Appends the time, the message and the stack trace of the exception to the error log file.
        /// </summary>
        public static void WriteToErrorLogFile(Exception ex)
        {
            File.AppendAllText(_ErrorLogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + ex.Message + "\r\n" + ex.StackTrace + "\r\n\r\n");
        }
        #endregion
    }
}
