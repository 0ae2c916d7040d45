/*
 * UI tests for the project and context lists on the main form. Each action is a context-menu click
 * made through TestApp.Click, and any dialog it opens is answered by a handler registered with
 * TestApp.OnDialog before the click. Results are checked on a new DataModel loaded from the
 * database (Reloaded), so the asserts test what was saved and not only the live model. The tests
 * rely on the fresh data's projects, such as "Dramezo: Set Up Sync (Outlook)", and on its task
 * named "Sync".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class ProjectContextTests
    {
        private ProjectListControl m_projects;
        private ContextListControl m_contexts;

        public ProjectContextTests()
        {
            TestApp.StartFresh();
            m_projects = TestApp.Find<ProjectListControl>(DramezoApp.Instance.MainForm, "projectListControl");
            m_contexts = TestApp.Find<ContextListControl>(DramezoApp.Instance.MainForm, "contextListControl");
        }

        private static DataModel Reloaded()
        {
            DataModel reloaded = new DataModel();
            reloaded.LoadFromDB();
            return reloaded;
        }

        private Project SelectProject(string name)
        {
            // As a right-click on the row does: the row becomes current, then selected.
            Project project = TestApp.Model.findProjectByName(name);
            // IndexOf gives -1 for a name the model does not know, since findProjectByName's
            // result is looked up in the binding list.
            TestApp.Field<BindingSource>(m_projects, "projectsBS").Position = TestApp.Model.getProjectsBindingList().IndexOf(project);
            m_projects.selectProject(project);
            return project;
        }

        /// <summary>
        /// Only the dialog's direct child controls are searched, and Single throws unless exactly
        /// one radio button has the option text.
        /// </summary>
        private static void ChooseAndPress(Form dialog, string option, string button)
        {
            dialog.Controls.OfType<RadioButton>().Single(r => r.Text == option).Checked = true;
            TestApp.Press(dialog, button);
        }

        [Fact]
        public void NewProjectNeedsANameThenIsSavedAndShown()
        {
            List<Form> refusal = null;
            // The outer handler registers the inner one first, so that pressing OK with the name
            // still empty meets a message that is closed. It then fills in the fields and presses
            // OK again, and Assert.Single(refusal) expects exactly one such message.
            TestApp.OnDialog(delegate(Form dialog)
            {
                refusal = TestApp.OnDialog(delegate(Form message) { message.Close(); });
                TestApp.Press(dialog, "OK");
                TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Garden";
                TestApp.Find<TextBox>(dialog, "notesTextBox").Text = "spring";
                TestApp.Press(dialog, "OK");
            });
            TestApp.Click(m_projects, "newToolStripMenuItem");
            Assert.Single(refusal);
            Assert.Equal("Garden", TestApp.TaskList("projectTaskList").HeaderLabel);
            Assert.Equal("spring", Reloaded().findProjectByName("Garden").Note);
        }

        [Fact]
        public void NewProjectAtTheFreeLimitShowsTheNag()
        {
            // Each new name is "P" plus the count before it is added. For example, with two
            // projects shown, P2, P3 and so on are added until the limit is reached, and nothing
            // is added if the limit is already met.
            while (TestApp.Model.getProjectsToDisplay().Count < DramezoStateController.MAX_FREE_TRIAL_PROJECTS)
            {
                TestApp.Model.createNewProject("P" + TestApp.Model.getProjectsToDisplay().Count, "");
            }
            List<Form> nag = TestApp.OnDialog(delegate(Form dialog) { dialog.Close(); });
            TestApp.Click(m_projects, "newToolStripMenuItem");
            Assert.IsType<formBuyDramezo>(Assert.Single(nag));
            // The database must still hold exactly the limit, so the nag's closing did not create
            // a project.
            Assert.Equal(DramezoStateController.MAX_FREE_TRIAL_PROJECTS, Reloaded().getProjectsToDisplay().Count);
        }

        [Fact]
        public void EditAndStarAProject()
        {
            SelectProject("Dramezo: Set Up Sync (Outlook)");
            TestApp.OnDialog(delegate(Form dialog)
            {
                Assert.Equal("Dramezo: Set Up Sync (Outlook)", TestApp.Find<TextBox>(dialog, "nameTextBox").Text);
                TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Sync";
                TestApp.Find<TextBox>(dialog, "notesTextBox").Text = "later";
                TestApp.Press(dialog, "OK");
            });
            TestApp.Click(m_projects, "editToolStripMenuItem");
            TestApp.Click(m_projects, "addStarToolStripMenuItem");

            // The renamed project is expected to be first in the reloaded binding list, and the
            // star was saved by the second click.
            Project first = Reloaded().getProjectsBindingList()[0];
            Assert.Equal("Sync", first.Name);
            Assert.Equal("later", first.Note);
            Assert.True(first.Star);
        }

        [Fact]
        public void DeleteProjectKeepsOrDeletesItsTasks()
        {
            Project garden = TestApp.Model.createNewProject("Garden", "");
            Project sync = SelectProject("Dramezo: Set Up Sync (Outlook)");
            TestApp.OnDialog(delegate(Form dialog) { ChooseAndPress(dialog, "Delete Project Only", "Delete"); });
            TestApp.Click(m_projects, "deleteToolStripMenuItem");
            // Selected without moving the current row, which stays on Garden.
            TestApp.Field<BindingSource>(m_projects, "projectsBS").Position = TestApp.Model.getProjectsBindingList().IndexOf(garden);
            m_projects.selectProject(TestApp.Model.findProjectByName("Dramezo: Explore Features (Outlook)"));
            // The first delete keeps the Sync project's tasks. The second removes the Explore
            // project and its tasks, and Garden surviving shows that delete acts on the selected
            // project, not on the current row.
            TestApp.OnDialog(delegate(Form dialog) { ChooseAndPress(dialog, "Delete Project and Tasks", "Delete"); });
            TestApp.Click(m_projects, "deleteToolStripMenuItem");

            DataModel reloaded = Reloaded();
            Assert.Equal("Garden", Assert.Single(reloaded.getProjectsBindingList()).Name);
            // The four tasks left, none of them in a project, are expected to be the kept tasks of
            // the project deleted alone.
            Assert.Equal(4, reloaded.GetTasks().Count);
            Assert.All(reloaded.GetTasks(), t => Assert.False(t.isAssignedToProject()));
            Assert.DoesNotContain(TestApp.Rows(TestApp.TaskList("projectTaskList")), t => t.Project.Equals(sync));
        }

        [Fact]
        public void NewEditStarAndDeleteAContext()
        {
            TestApp.OnDialog(delegate(Form dialog)
            {
                TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Phone";
                TestApp.Press(dialog, "OK");
            });
            TestApp.Click(m_contexts, "newToolStripMenuItem");
            // Single expects the new Phone context to be the only one shown, so the fresh data
            // shows no contexts.
            Context phone = TestApp.Model.getContextsToDisplay().Single();
            Context desk = TestApp.Model.createNewContext("Desk", "");
            Task task = TestApp.Model.GetTasks().First(t => t.Name == "Sync");
            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_CONTEXTS, new List<Context> { phone, desk });
            TestApp.Model.UpdateTask(task, props);

            m_contexts.SelectContext(phone);
            // With Phone selected, only the task that was given Phone and Desk is listed.
            Assert.Equal(new[] { "Sync" }, TestApp.Rows(TestApp.TaskList("contextTaskList")).Select(t => t.Name));
            TestApp.OnDialog(delegate(Form dialog)
            {
                TestApp.Find<TextBox>(dialog, "notesTextBox").Text = "calls";
                TestApp.Press(dialog, "OK");
            });
            // Edit and star act on Phone, which is still the selected context, and reading the
            // reloaded list's first entry expects Phone to come first.
            TestApp.Click(m_contexts, "editToolStripMenuItem");
            TestApp.Click(m_contexts, "toggleStarToolStripMenuItem");
            Context saved = Reloaded().getContextsToDisplay()[0];
            Assert.Equal("calls", saved.Note);
            Assert.True(saved.Star);

            // Deleting only the context leaves the task with Desk as its sole context. Deleting
            // Desk with its tasks then removes the task from the database.
            TestApp.OnDialog(delegate(Form dialog) { ChooseAndPress(dialog, "Delete Context Only", "Delete"); });
            TestApp.Click(m_contexts, "deleteToolStripMenuItem");
            Task kept = Reloaded().GetTasks().Single(t => t.Name == "Sync");
            Assert.Equal("Desk", kept.DisplayContextsString);

            m_contexts.SelectContext(desk);
            TestApp.OnDialog(delegate(Form dialog) { ChooseAndPress(dialog, "Delete Context and Tasks", "Delete"); });
            TestApp.Click(m_contexts, "deleteToolStripMenuItem");
            Assert.Null(Reloaded().GetTasks().FirstOrDefault(t => t.Name == "Sync"));
        }

        [Fact]
        public void PrintWritesTheDocumentOnlyOnOk()
        {
            string document = Path.Combine(Path.GetTempPath(), ExportUtil.EXPORT_FILE_NAME);
            // The file is deleted first so that File.Exists reflects only this test's print.
            File.Delete(document);
            Project sync = SelectProject("Dramezo: Set Up Sync (Outlook)");
            TestApp.Model.ToggleTaskCompleted(TestApp.Model.getProjectTasks(sync).First(t => t.Name == "Sync"));
            TestApp.OnDialog(delegate(Form dialog) { TestApp.Press(dialog, "Cancel"); });
            TestApp.Click(m_projects, "printToolStripMenuItem");
            Assert.False(File.Exists(document));

            TestApp.OnDialog(delegate(Form dialog) { TestApp.Press(dialog, "Print"); });
            TestApp.Click(m_projects, "printToolStripMenuItem");
            string text = File.ReadAllText(document);
            Assert.StartsWith(@"{\rtf1", text);
            Assert.Contains("Project: Dramezo: Set Up Sync (Outlook)", text);
            Assert.Contains("Find more info online", text);
            // The Sync task was marked completed before printing, and the text is expected to hold
            // no "[x] " marker.
            Assert.DoesNotContain("[x] ", text);
        }

        [Fact]
        public void DelegateOpensAMailListingTheTasks()
        {
            SelectProject("Dramezo: Set Up Sync (Outlook)");
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured because the test reads the mail display from it. The
            // finally block restores Console.Out even if the click throws, so later tests write to
            // the real console.
            Console.SetOut(output);
            try
            {
                TestApp.Click(m_projects, "delegateToolStripMenuItem");
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Outlook: display MailItem \"Delegated tasks: Dramezo: Set Up Sync (Outlook)\"", output.ToString());
        }
    }
}
