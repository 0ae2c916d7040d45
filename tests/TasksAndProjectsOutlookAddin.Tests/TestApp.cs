using System;
using System.Diagnostics;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin.Tests
{
    /// <summary>
    /// Starts the add-in as Outlook would, on a data folder, and waits for its syncs.
    /// </summary>
    static class TestApp
    {
        public static Outlook.Application Start(string dataFolder)
        {
            if (DramezoApp.Instance.MainForm != null)
            {
                DramezoApp.Instance.MainForm.Close();
            }
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataFolder);
            TestData.UseDataFolder();
            Outlook.Application outlook = new Outlook.Application();
            DramezoApp.Instance.Start(outlook);
            return outlook;
        }

        public static Outlook.Application StartFresh()
        {
            return Start(TestData.FreshDataFolder());
        }

        /// <summary>
        /// Pumps the message loop until the sync in progress reports its end; returns that stage,
        /// or 0 when none came in time.
        /// </summary>
        public static int WaitForSyncEnd()
        {
            int stage = 0;
            SyncController.SyncStatusDelegate handler = delegate(SyncStatusUpdate update)
            {
                if (update.SyncStage != SyncStatusUpdate.STATUS_STARTED) stage = update.SyncStage;
            };
            SyncController.GetInstance().SyncStatusChanged += handler;
            Stopwatch watch = Stopwatch.StartNew();
            while (stage == 0 && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            SyncController.GetInstance().SyncStatusChanged -= handler;
            return stage;
        }

        public static int Sync()
        {
            SyncController.GetInstance().StartSync();
            return WaitForSyncEnd();
        }
    }
}
