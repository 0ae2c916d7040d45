/*
 * Writes timestamped error lines to one text file under the local application data folder, and
 * lets the log viewer read or delete that file. One shared instance and one static lock make each
 * append, read and delete done through this class wait for any other in progress.
 */
using System;
using System.IO;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Appends errors to a log file in the add-in's data folder, which the log viewer shows.
    /// </summary>
    class Logger
    {
        /// <summary>
        /// Created when the class is first used; GetInstance hands this same object to every
        /// caller.
        /// </summary>
        private static Logger _instance = new Logger();
        private static object _lock = new object();

        public static Logger GetInstance()
        {
            return _instance;
        }

        private static string GetLogFilePath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + DBController.DATA_DIRECTORY_PATH + "\\ErrorLog.txt";
        }

        public void Error(string message)
        {
            lock (_lock)
            {
                try
                {
                    string dir = Path.GetDirectoryName(GetLogFilePath());
                    // AppendAllText creates a missing file but not a missing folder, so the first
                    // error after install or after the folder was removed would fail without this
                    // step.
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    File.AppendAllText(GetLogFilePath(), DateTime.Now.ToString() + " " + message + Environment.NewLine);
                }
                catch (Exception)
                {
                    // Nowhere left to report a failure to log.
                }
            }
        }

        public void Error(string source, string message, Exception e)
        {
            // Example: source "Sync", message "failed" and a null e give "Sync: failed"; with an
            // exception, its full text follows on a new line.
            Error(source + ": " + message + (e == null ? "" : Environment.NewLine + e.ToString()));
        }

        public string GetErrorLogContents()
        {
            lock (_lock)
            {
                // An empty string, not an exception, when nothing was logged yet or the log was
                // cleared.
                return File.Exists(GetLogFilePath()) ? File.ReadAllText(GetLogFilePath()) : "";
            }
        }

        public void ClearLog()
        {
            lock (_lock)
            {
                if (File.Exists(GetLogFilePath()))
                {
                    // The next Error call creates the file again.
                    File.Delete(GetLogFilePath());
                }
            }
        }
    }
}
