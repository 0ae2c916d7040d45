using System;
using System.IO;
using System.Reflection;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TasksAndProjectsOutlookAddin.Tests
{
    /// <summary>
    /// Points the add-in's data folder (XDG_DATA_HOME) at a new temporary folder and drops the
    /// shared database connection, so the next DBController.initialize starts from nothing.
    /// </summary>
    static class TestData
    {
        public static string FreshDataFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dramezo-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            UseDataFolder();
            return folder;
        }

        /// <summary>
        /// Reopens the database of the current data folder, as a new start of the add-in would.
        /// </summary>
        public static void UseDataFolder()
        {
            FieldInfo connection = typeof(DBController).GetField("_connection", BindingFlags.NonPublic | BindingFlags.Static);
            IDisposable open = connection.GetValue(null) as IDisposable;
            if (open != null)
            {
                open.Dispose();
            }
            connection.SetValue(null, null);
            DBController.DB_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\TordaZa\\DramezoDB.sdf";
            DBController.CONNECTION_STRING = "Data Source=" + DBController.DB_PATH;
        }
    }
}
