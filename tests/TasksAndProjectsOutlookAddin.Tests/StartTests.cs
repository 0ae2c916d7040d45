/*
 * Starts the add-in on data folders and checks the sample data, the expired-trial screen and which
 * tasks each named task list shows, in order. Each test starts the app through TestApp and reads
 * rows from a task list control found by its name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Keeps the row order of the named list, so assertions check the view's order as well as
        /// its contents.
        /// </summary>
        private static List<string> Names(string taskList)
        {
            return TestApp.Rows(TestApp.TaskList(taskList)).Select(t => t.Name).ToList();
        }

        [Fact]
        public void FirstStartAddsTheSamplesOnceAndSecondStartShowsThem()
        {
            // A fresh folder gets the sample data on its first start. The second start on the same
            // folder must load those samples, not add them again, so both counts stay at 2
            // projects and 16 tasks.
            string folder = TestData.FreshDataFolder();
            TestApp.Start(folder);
            Assert.Equal(2, TestApp.Model.getProjectsBindingList().Count);
            Assert.Equal(16, Names("searchTaskList").Count);

            TestApp.Start(folder);
            Assert.Equal(2, TestApp.Model.getProjectsBindingList().Count);
            Assert.Equal(16, Names("searchTaskList").Count);
            // The trial start stored by the first start is only moments old, so the trial is still
            // running.
            Assert.False(DramezoApp.Instance.StateController.FreeTrialExpired);

            // Outlook unloads the add-in and loads it again in the same process.
            DramezoApp.Instance.MainForm.Close();
            DramezoApp.Instance.Shutdown();
            // Reloads through the same Instance after Shutdown, as Outlook does, so the reloaded
            // views must still list the 16 tasks.
            DramezoApp.Instance.Start(new Microsoft.Office.Interop.Outlook.Application());
            Assert.Equal(16, Names("searchTaskList").Count);
        }

        [Fact]
        public void ExpiredTrialShowsTheExpiredScreenInsteadOfTheViews()
        {
            string folder = TestData.FreshDataFolder();
            TestApp.Start(folder);
            // Writes a trial start 15 days back in the adapter's date format. The next start reads
            // it and treats the trial as expired.
            new DramezoSettingsDBAdapter().FreeTrialStart = DateTime.Now.AddDays(-15).ToString(DramezoSettingsDBAdapter.DATE_FORMAT);

            TestApp.Start(folder);
            Form main = DramezoApp.Instance.MainForm;
            // The expired screen replaces the views: exactly one expired control and no view
            // control on the main form.
            Assert.Single(main.Controls.OfType<BetaExpired>());
            Assert.Empty(main.Controls.OfType<VOSControl>());
        }

        [Fact]
        public void EachViewListsItsTasksInItsOrder()
        {
            TestApp.StartFresh();
            DataModel model = TestApp.Model;
            Project sync = model.findProjectByName("Dramezo: Set Up Sync (Outlook)");

            // On a fresh start no sample task is in the In Basket and no project is selected yet.
            // The email and contact views each show one sample task.
            Assert.Empty(Names("inBasketTaskList"));
            Assert.Empty(Names("projectTaskList"));
            Assert.Equal(new[] { "How-To: Create Email Tasks" }, Names("emailTaskList"));
            Assert.Equal(new[] { "How-To: Create Contact Tasks" }, Names("contactTaskList"));

            TestApp.Find<ProjectListControl>(DramezoApp.Instance.MainForm, "projectListControl").selectProject(sync);
            Assert.Equal(new[] { "Login/Register for Sync", "Download Dramezo on your BlackBerry 10", "Sync", "Find more info online" },
                Names("projectTaskList"));

            // Each added task goes to one date view. A due date of today goes to the day view, two
            // days back to overdue, no date with the flag to next actions, and no date without it
            // to the In Basket.
            Task today = Add("Water plants", DateTime.Today, false);
            Task late = Add("Pay bill", DateTime.Today.AddDays(-2), false);
            Task next = Add("Book dentist", Task.DATE_NONE, true);
            Task inBasket = Add("Think", Task.DATE_NONE, false);
            Assert.Equal(new[] { "Water plants" }, Names("dayTaskList"));
            Assert.Equal(new[] { "Pay bill" }, Names("overdueTaskList"));
            Assert.Equal(new[] { "Book dentist" }, Names("nextActionsTaskList"));
            Assert.Equal(new[] { "Think" }, Names("inBasketTaskList"));

            TestApp.Find<TextBox>(DramezoApp.Instance.MainForm, "searchTextBox").Text = "dentist";
            Assert.Equal(new[] { "Book dentist" }, Names("searchTaskList"));
        }

        /// <summary>
        /// Builds the property dictionary keyed by the model's property names. Only name, date and
        /// next-action flag are set.
        /// </summary>
        private static Task Add(string name, DateTime date, bool nextAction)
        {
            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_NAME, name);
            props.Add(DataModel.PROPNAME_DATE, date);
            props.Add(DataModel.PROPNAME_NEXTACTION, nextAction);
            return TestApp.Model.CreateNewTask(props);
        }
    }
}
