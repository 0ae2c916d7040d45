/*
 * Drives task editing through the add-in's own controls on a freshly started app: quick add, the
 * new and edit dialogs, grid cells, the context editor, menu commands, reordering and the
 * free-version limit. Each test acts through buttons, menu items, grid cells or TestApp's dialog
 * handler. It then checks what was stored by loading a second DataModel from the database. A
 * change seen in the grid but not written therefore fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class TaskJobTests
    {
        /// <summary>
        /// The In Basket view of this test's start, the target of most quick adds.
        /// </summary>
        private TaskListControl m_inBasket;

        public TaskJobTests()
        {
            TestApp.StartFresh();
            m_inBasket = TestApp.TaskList("inBasketTaskList");
        }

        /// <summary>
        /// The tasks as a new start of the add-in would load them from the database.
        /// </summary>
        private static Task Saved(string name)
        {
            // Returns null when no stored task has the name.
            DataModel reloaded = new DataModel();
            reloaded.LoadFromDB();
            return reloaded.GetTasks().FirstOrDefault(t => t.Name == name);
        }

        private void QuickAdd(TaskListControl taskList, string text)
        {
            TextBox box = TestApp.Find<TextBox>(taskList, "quickAddTextBox");
            box.Text = text;
            // Calls the key handler directly with Return, the key that submits the box.
            taskList.quickAddTextBox_KeyDown(box, new KeyEventArgs(Keys.Return));
        }

        [Fact]
        public void QuickAddAddsToTheViewAndIgnoresAnEmptyBox()
        {
            int count = TestApp.Model.GetTasks().Count;
            // An empty box adds nothing.
            QuickAdd(m_inBasket, "");
            Assert.Equal(count, TestApp.Model.GetTasks().Count);

            QuickAdd(m_inBasket, "Buy milk");
            // The new task is the only In Basket row, since no sample task is there.
            Assert.Equal(new[] { "Buy milk" }, TestApp.Rows(m_inBasket).Select(t => t.Name));
            Project sync = TestApp.Model.findProjectByName("Dramezo: Set Up Sync (Outlook)");
            TestApp.Find<ProjectListControl>(DramezoApp.Instance.MainForm, "projectListControl").selectProject(sync);
            QuickAdd(TestApp.TaskList("projectTaskList"), "Check sync");
            // Quick add in a selected project's list stores the task under that project at project
            // order 5.
            Assert.Equal(sync.Id, Saved("Check sync").RawProjectId);
            Assert.Equal(5, Saved("Check sync").ProjectOrder);
        }

        [Fact]
        public void NewTaskDialogSavesOnlyANamedTaskOnOk()
        {
            Context phone = TestApp.Model.createNewContext("Phone", "");
            int count = TestApp.Model.GetTasks().Count;
            List<Form> refusals = null;
            // OK with an empty name must be refused with a message and leave the dialog open;
            // Cancel then closes it. The inner handler is set inside the dialog so it catches the
            // refusal shown while the dialog is up.
            TestApp.OnDialog(delegate(Form dialog)
            {
                refusals = TestApp.OnDialog(delegate(Form message) { message.Close(); });
                TestApp.Press(dialog, "OK");
                Assert.True(dialog.Visible);
                TestApp.Press(dialog, "Cancel");
            });
            TestApp.Click(m_inBasket, "newButton");
            Assert.Single(refusals);
            Assert.Equal(count, TestApp.Model.GetTasks().Count);

            TestApp.OnDialog(delegate(Form dialog)
            {
                TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Call Ann";
                TestApp.Find<CheckBox>(dialog, "nextActionCheckBox").Checked = true;
                // Adds a context through the dialog's private list field.
                TestApp.Field<List<Context>>(dialog, "m_contexts").Add(phone);
                TestApp.Press(dialog, "OK");
            });
            TestApp.Click(m_inBasket, "newToolStripMenuItem");
            // The saved task keeps the next-action flag and appears in the next actions view.
            Task saved = Saved("Call Ann");
            Assert.True(saved.IsNextAction);
            Assert.Contains("Call Ann", TestApp.Rows(TestApp.TaskList("nextActionsTaskList")).Select(t => t.Name));
        }

        /// <summary>
        /// Opens the Edit dialog on the sample task "Sync" from the All Tasks menu, as the user would.
        /// </summary>
        private static frmTask EditSync()
        {
            TaskListControl all = TestApp.TaskList("searchTaskList");
            TestApp.Select(all, TestApp.Model.GetTasks().First(t => t.Name == "Sync"));
            TestApp.Click(all, "editToolStripMenuItem");
            // Edit does not block, so the dialog is found among the open forms after the click
            // returns.
            return Application.OpenForms.OfType<frmTask>().Single();
        }

        [Fact]
        public void EditDialogSavesTheChanges()
        {
            frmTask dialog = EditSync();
            Assert.Equal("Sync", TestApp.Find<TextBox>(dialog, "nameTextBox").Text);
            TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Sync now";
            TestApp.Find<CheckBox>(dialog, "dateCheckBox").Checked = true;
            // Ticks the date box and picks a date; OK must store the new name and the date.
            TestApp.Find<DateTimePicker>(dialog, "datePicker").Value = new DateTime(2027, 3, 5);
            TestApp.Press(dialog, "OK");
            Assert.Equal(new DateTime(2027, 3, 5), Saved("Sync now").DueDate);
        }

        [Fact]
        public void EditDialogClosesOnCancelWithoutSaving()
        {
            frmTask dialog = EditSync();
            TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Sync now";
            TestApp.Press(dialog, "Cancel");
            // Cancel closes the dialog and the stored task keeps its old name.
            Assert.Empty(Application.OpenForms.OfType<frmTask>());
            Assert.NotNull(Saved("Sync"));
        }

        [Fact]
        public void EditDialogNameStaysWhenTheClickLeftTheCellInEditMode()
        {
            TaskListControl all = TestApp.TaskList("searchTaskList");
            TestApp.Select(all, TestApp.Model.GetTasks().First(t => t.Name == "Sync"));
            DataGridView grid = all.DataGridView;
            // Leaves the name cell in edit mode before the dialog opens. Ending that edit later
            // must not overwrite the name saved from the dialog.
            grid.CurrentCell = grid.CurrentRow.Cells["NameColumn"];
            grid.BeginEdit(false);
            frmTask dialog = EditSync();
            TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Sync renamed";
            TestApp.Press(dialog, "OK");
            // Moves to another row, row 1 if the current one is row 0, which ends the cell edit.
            grid.CurrentCell = grid.Rows[grid.CurrentRow.Index == 0 ? 1 : 0].Cells["NameColumn"];
            Assert.NotNull(Saved("Sync renamed"));
        }

        [Fact]
        public void GridEditsAreSaved()
        {
            Task task = TestApp.Model.GetTasks().First(t => t.Name == "Sync");
            Project help = TestApp.Model.findProjectByName("Dramezo: Explore Features (Outlook)");
            // Display properties set as a grid edit would; the spaces around the name are trimmed
            // when saved.
            task.DisplayName = "  Sync daily ";
            task.DisplayProject = help;
            TaskListControl all = TestApp.TaskList("searchTaskList");
            TestApp.Select(all, task);
            // Toggling completion from the menu stores the task together with the pending name and
            // project edits.
            TestApp.Click(all, "toggleCompletedToolStripMenuItem");
            Task saved = Saved("Sync daily");
            Assert.Equal(help.Id, saved.RawProjectId);
            Assert.True(saved.Completed);
        }

        [Fact]
        public void DoneClickCompletesOnlyTheClickedTask()
        {
            QuickAdd(m_inBasket, "Alpha");
            QuickAdd(m_inBasket, "Beta");
            QuickAdd(m_inBasket, "Gamma");
            Task beta = TestApp.Rows(m_inBasket)[1];
            DataGridView grid = m_inBasket.DataGridView;
            // Edits the Done check box of row 0, sets it checked and raises the grid's protected
            // content click through reflection, as a mouse click would.
            grid.CurrentCell = grid.Rows[0].Cells["DoneColumn"];
            grid.BeginEdit(false);
            ((IDataGridViewEditingCell)grid.CurrentCell).EditingCellFormattedValue = true;
            typeof(DataGridView).GetMethod("OnCellContentClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, 0) });
            // Leaving the row ends the edit. Only Alpha is completed, in the model and in the
            // database.
            grid.CurrentCell = grid.Rows[1].Cells["NameColumn"];
            Assert.True(Saved("Alpha").Completed);
            Assert.False(beta.Completed);
            Assert.False(Saved("Beta").Completed);
        }

        [Fact]
        public void TaskDialogShowsAndChangesTheProject()
        {
            Project explore = TestApp.Model.findProjectByName("Dramezo: Explore Features (Outlook)");
            Project sync = TestApp.Model.findProjectByName("Dramezo: Set Up Sync (Outlook)");
            TestApp.Find<TabControl>(DramezoApp.Instance.MainForm, "tabControl").SelectedIndex = 2;
            TestApp.Find<ProjectListControl>(DramezoApp.Instance.MainForm, "projectListControl").selectProject(explore);
            TestApp.OnDialog(delegate(Form dialog)
            {
                ComboBox combo = TestApp.Find<ComboBox>(dialog, "projectComboBox");
                // A new task from a project's list opens with that project selected, and the combo
                // shows projects by name. Choosing another project must be saved.
                Assert.Same(explore, combo.SelectedItem);
                Assert.Equal(sync.Name, combo.GetItemText(sync));
                TestApp.Find<TextBox>(dialog, "nameTextBox").Text = "Read the guide";
                combo.SelectedItem = sync;
                TestApp.Press(dialog, "OK");
            });
            TestApp.Click(TestApp.TaskList("projectTaskList"), "newToolStripMenuItem");
            Assert.Equal(sync.Id, Saved("Read the guide").RawProjectId);
        }

        [Fact]
        public void ProjectCellShowsAndChangesTheProject()
        {
            Project sync = TestApp.Model.findProjectByName("Dramezo: Set Up Sync (Outlook)");
            QuickAdd(m_inBasket, "Buy milk");
            QuickAdd(m_inBasket, "Call bank");
            DataGridView grid = m_inBasket.DataGridView;
            grid.CurrentCell = grid.Rows[0].Cells["ProjectColumn"];
            // Edits the project cell of the first In Basket row, whose editing control is a combo
            // box.
            grid.BeginEdit(true);
            ComboBox editor = (ComboBox)grid.EditingControl;
            Assert.Equal(sync.Name, editor.GetItemText(sync));
            editor.SelectedItem = sync;
            grid.EndEdit();
            // DoEvents lets the grid finish the committed edit before the database is read.
            Application.DoEvents();
            Assert.Equal(sync.Id, Saved("Buy milk").RawProjectId);
            Assert.Null(Saved("Call bank").RawProjectId);
            // A task given a project leaves the In Basket, so only Call bank remains, still with
            // no project.
            Assert.Equal(new[] { "Call bank" }, TestApp.Rows(m_inBasket).Select(t => t.Name));
        }

        [Fact]
        public void ProjectCellLeftUnchangedKeepsTheProject()
        {
            Task task = TestApp.Model.GetTasks().First(t => t.Name == "Sync");
            Project project = task.Project;
            DataGridView grid = TestApp.TaskList("searchTaskList").DataGridView;
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.DataBoundItem == task).Cells["ProjectColumn"];
            grid.BeginEdit(true);
            // Opening the cell selects the task's current project; ending the edit unchanged must
            // keep it.
            Assert.Same(project, ((ComboBox)grid.EditingControl).SelectedItem);
            grid.EndEdit();
            Application.DoEvents();
            Assert.Equal(project.Id, Saved("Sync").RawProjectId);
        }

        [Fact]
        public void ContextEditorSetsTheTaskContexts()
        {
            Context errands = TestApp.Model.createNewContext("Errands", "");
            Task task = TestApp.Model.GetTasks().First(t => t.Name == "Sync");
            // The popup edits the task set as EditedTask, and OK stores the ticked contexts.
            ContextSelectorPopup popup = new ContextSelectorPopup(TestApp.Model);
            popup.EditedTask = task;
            TestApp.OnDialog(delegate(Form shown)
            {
                // Ticks the check box bound to the new context.
                TestApp.Find<Panel>(shown, "_checkBoxPanel").Controls.OfType<ContextCheckBox>().Single(c => c.Context == errands).Checked = true;
                TestApp.Press(shown, "OK");
            });
            popup.ShowDialog();
            DataModel reloaded = new DataModel();
            reloaded.LoadFromDB();
            Assert.Equal("Errands", reloaded.GetTasks().First(t => t.Name == "Sync").DisplayContextsString);
        }

        [Fact]
        public void MenuMarksNextActionAndDeletesAfterAsking()
        {
            Task task = TestApp.Model.GetTasks().First(t => t.Name == "Sync");
            TaskListControl all = TestApp.TaskList("searchTaskList");
            TestApp.Select(all, task);
            TestApp.Click(all, "toggleNextActionMenuItem");
            Assert.True(Saved("Sync").IsNextAction);

            // Delete asks first: No keeps the task, Yes removes it from the database and the view.
            TestApp.OnDialog(delegate(Form ask) { TestApp.Press(ask, "No"); });
            TestApp.Click(all, "deleteToolStripMenuItem");
            Assert.NotNull(Saved("Sync"));
            TestApp.OnDialog(delegate(Form ask) { TestApp.Press(ask, "Yes"); });
            TestApp.Click(all, "deleteToolStripMenuItem");
            Assert.Null(Saved("Sync"));
            Assert.DoesNotContain(task, TestApp.Rows(all));
        }

        [Fact]
        public void DeleteAllCompletedAndHideCompleted()
        {
            TaskListControl all = TestApp.TaskList("searchTaskList");
            // Completes each task whose name starts with S; the counts below expect two, Search
            // and Sync.
            foreach (Task task in TestApp.Model.GetTasks().Where(t => t.Name.StartsWith("S")))
            {
                TestApp.Model.ToggleTaskCompleted(task);
            }
            int shown = TestApp.Rows(all).Count;
            TestApp.Click(all, "toggleHideCompletedToolStripMenuItem");
            try
            {
                Assert.Equal(shown - 2, TestApp.Rows(all).Count);
                // Changes the setting in memory only. LoadSettings, called through reflection,
                // must still read true from storage, proving the menu saved it.
                VOSSettings.GetInstance().HideCompleted = false;
                Assert.True(TestApp.Field<bool>(typeof(VOSSettings).GetMethod("LoadSettings",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null), "_hideCompleted"));
            }
            finally
            {
                // Turns the setting off and saves it, so later tests see completed tasks again.
                VOSSettings.GetInstance().HideCompleted = false;
                VOSSettings.GetInstance().Save();
                all.ApplyFilter();
            }

            // After confirming, both completed tasks leave the database; the count matches the
            // hidden-completed count.
            TestApp.OnDialog(delegate(Form ask) { TestApp.Press(ask, "Yes"); });
            TestApp.Click(all, "deleteAllCompletedToolStripMenuItem");
            Assert.Null(Saved("Search"));
            Assert.Null(Saved("Sync"));
            Assert.Equal(shown - 2, TestApp.Rows(all).Count);
        }

        [Fact]
        public void UpAndDownReorderTheProjectAndKeepTheOrder()
        {
            Project sync = TestApp.Model.findProjectByName("Dramezo: Set Up Sync (Outlook)");
            TestApp.Find<TabControl>(DramezoApp.Instance.MainForm, "tabControl").SelectedIndex = 2;
            TestApp.Find<ProjectListControl>(DramezoApp.Instance.MainForm, "projectListControl").selectProject(sync);
            TaskListControl list = TestApp.TaskList("projectTaskList");
            // Row 2 is Sync, so two moves up put it first, and the new order must be stored.
            TestApp.Select(list, TestApp.Rows(list)[2]);
            TestApp.Click(list, "UpButton");
            TestApp.Click(list, "UpButton");
            Assert.Equal("Sync", TestApp.Rows(list)[0].Name);

            DataModel reloaded = new DataModel();
            reloaded.LoadFromDB();
            List<Task> tasks = reloaded.getProjectTasks(reloaded.findProjectByName(sync.Name));
            // Sorts the reloaded project tasks by their stored project order.
            tasks.Sort(new TaskProjectOrderComparer());
            Assert.Equal(new[] { "Sync", "Login/Register for Sync", "Download Dramezo on your BlackBerry 10", "Find more info online" },
                tasks.Select(t => t.Name));

            TestApp.Find<TabControl>(DramezoApp.Instance.MainForm, "tabControl").SelectedIndex = 0;
            QuickAdd(m_inBasket, "Buy milk");
            QuickAdd(m_inBasket, "Call bank");
            TestApp.Select(m_inBasket, TestApp.Rows(m_inBasket)[0]);
            // Down on the first row moves Buy milk below Call bank, checked by stored task order.
            TestApp.Click(m_inBasket, "DownButton");
            Assert.True(Saved("Call bank").TaskOrder < Saved("Buy milk").TaskOrder);
        }

        [Fact]
        public void FreeVersionRefusesNewTasksAtTheLimit()
        {
            // The loop counts every task, samples included, up to the free limit.
            while (TestApp.Model.GetTasks().Count < DramezoStateController.MAX_FREE_TRIAL_TO_DO_ITEMS)
            {
                QuickAdd(m_inBasket, "Filler");
            }
            List<Form> nag = TestApp.OnDialog(delegate(Form dialog) { dialog.Close(); });
            // At the limit, New shows the buy dialog instead and adds nothing.
            TestApp.Click(m_inBasket, "newButton");
            Assert.IsType<formBuyDramezo>(Assert.Single(nag));
            Assert.Equal(DramezoStateController.MAX_FREE_TRIAL_TO_DO_ITEMS, TestApp.Model.GetTasks().Count);
        }
    }
}
