/*
 * Drives the add-in in tests as Outlook and a user would. Start closes any main form, points the
 * data folder variable at the folder, resets the database connection through
 * TestData.UseDataFolder, then hands a new Outlook application to the add-in. Sync and
 * WaitForSyncEnd listen to SyncController and pump the message loop through PumpUntil until a
 * stage other than STATUS_STARTED arrives or 20 seconds pass. Reflection helpers read private
 * fields to reach binding sources and to click buttons or tool strip items. OnDialog must be armed
 * before the action that opens a modal window, because ShowDialog blocks the test until that
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin.Tests
{
    /// <summary>
    /// Starts the add-in as Outlook would, on a data folder, and works its windows as a user would.
    /// </summary>
    static class TestApp
    {
        public static Outlook.Application Start(string dataFolder)
        {
            // DramezoApp.Instance is shared across tests, so a form left open by an earlier test
            // is closed before the add-in starts again.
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

        public static DataModel Model
        {
            get { return DataModelStore.GetDataModel(); }
        }

        /// <summary>
        /// Pumps the message loop until the sync in progress reports its end; returns that stage,
        /// or 0 when none came in time.
        /// </summary>
        public static int WaitForSyncEnd()
        {
            // Zero means that no end has been reported yet.
            int stage = 0;
            SyncController.SyncStatusDelegate handler = delegate(SyncStatusUpdate update)
            {
                if (update.SyncStage != SyncStatusUpdate.STATUS_STARTED) stage = update.SyncStage;
            };
            SyncController.GetInstance().SyncStatusChanged += handler;
            // PumpUntil stops at its 20 second limit, leaving stage at 0 when no end came.
            PumpUntil(delegate { return stage != 0; });
            // Unsubscribing keeps later syncs from writing into this finished call's local
            // variable.
            SyncController.GetInstance().SyncStatusChanged -= handler;
            return stage;
        }

        /// <summary>
        /// Runs the message loop until done says so, for 20 seconds at most.
        /// </summary>
        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // done is checked before each pass, so a condition that already holds returns without
            // pumping; DoEvents lets the timers and events of Windows Forms run.
            while (!done() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        public static int Sync()
        {
            SyncController.GetInstance().StartSync();
            return WaitForSyncEnd();
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; indexing [0] throws IndexOutOfRangeException when no
            // control has that name.
            return (T)root.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            // Only instance fields of the object's own runtime type are looked up; a missing name
            // makes GetField return null and GetValue throw.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static TaskListControl TaskList(string name)
        {
            return Find<TaskListControl>(DramezoApp.Instance.MainForm, name);
        }

        public static List<Task> Rows(TaskListControl taskList)
        {
            List<Task> tasks = new List<Task>();
            foreach (DataGridViewRow row in taskList.DataGridView.Rows)
            {
                tasks.Add((Task)row.DataBoundItem);
            }
            return tasks;
        }

        public static void Select(TaskListControl taskList, Task task)
        {
            BindingSource source = Field<BindingSource>(taskList, "tasksBindingSource");
            // Moving Position makes the task the current item of the list behind the grid.
            source.Position = source.IndexOf(task);
        }

        public static void Click(object owner, string name)
        {
            // Public fields are accepted here too; anything that is not a ToolStripItem is cast to
            // Button, and that cast throws for other types.
            object item = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
        }

        /// <summary>
        /// Once a modal window opens, hands the newest to answer; returns the list that records which
        /// windows were answered.
        /// </summary>
        public static List<Form> OnDialog(Action<Form> answer)
        {
            List<Form> answered = new List<Form>();
            // A Windows Forms Timer ticks on the UI thread, including inside the nested message
            // loop of ShowDialog, so answer runs while the dialog is open.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Copying into a list first keeps the loop unaffected when answer closes a form.
                List<Form> forms = new List<Form>(OpenForms());
                forms.Reverse();
                foreach (Form form in forms)
                {
                    if (form.Modal && form.Visible)
                    {
                        // Stopping first makes the timer answer one window only; callers check
                        // answered.Count to see whether a dialog appeared.
                        timer.Stop();
                        timer.Dispose();
                        answered.Add(form);
                        answer(form);
                        return;
                    }
                }
            };
            timer.Start();
            return answered;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form form in Application.OpenForms) yield return form;
        }

        /// <summary>
        /// Clicks the button with this text (ignoring the &amp; of its access key) on a window.
        /// </summary>
        public static void Press(Control window, string text)
        {
            foreach (Control control in window.Controls)
            {
                // Removing & lets "&OK" match "OK".
                if (control is Button && control.Text.Replace("&", "") == text)
                {
                    ((Button)control).PerformClick();
                    return;
                }
                // Recurses into containers such as panels; the return ends only the loop at the
                // current level.
                Press(control, text);
            }
        }
    }
}
