/*
 * Wires the nine TaskListControl instances built by the designer into the tab views. The
 * constructor only builds controls, so LoadData must run afterwards. LoadData loads each list,
 * attaches it to the Outlook application and gives it its view name, header, filter, comparer and
 * reordering rule. After that, project and context selections are forwarded to their lists. This
 * class's own handlers react to calendar dates, search text and deletion of the shown project, and
 * TaskSelectionChanged shows the matching attachment preview under the email, contact and
 * all-tasks lists.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The main view: a tab for each way of looking at the tasks, each with its own task list set
    /// up with the filter, order and reordering that the view needs.
    /// </summary>
    public partial class VOSControl : UserControl
    {
        /// <summary>
        /// Set only in LoadData and read by ApplyAllFilters; a list left out of this array would
        /// not be refiltered when completed tasks are hidden or shown.
        /// </summary>
        private TaskListControl[] m_taskLists;

        public VOSControl()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            DataModel dataModel = DataModelStore.GetDataModel();
            m_taskLists = new TaskListControl[] { inBasketTaskList, nextActionsTaskList, projectTaskList, contextTaskList,
                dayTaskList, overdueTaskList, emailTaskList, contactTaskList, searchTaskList };
            foreach (TaskListControl taskList in m_taskLists)
            {
                taskList.LoadData();
                taskList.App = DataModelStore.OutlookApplication;
                // Every list sends its toggle to the same handler, so hiding completed tasks in
                // one view refilters all nine.
                taskList.HideCompletedToggledEvent += new TaskListControl.UserActionDelegate(ApplyAllFilters);
            }

            inBasketTaskList.ViewName = "In-Basket";
            inBasketTaskList.HeaderLabel = "In-Basket";
            inBasketTaskList.IsInBasket = true;
            // The in-basket is the only list here given TaskListUpDownStrategy, and the lists
            // marked UpDownDisallowed get no strategy at all.
            inBasketTaskList.UpDownStrategy = TaskListUpDownStrategy.getInstance();
            inBasketTaskList.OrderComparer = new TaskOrderComparer();
            inBasketTaskList.Filter = new TaskListInBasketFilter();
            inBasketTaskList.EnableQuickAdd();

            nextActionsTaskList.ViewName = "Next Actions";
            nextActionsTaskList.HeaderLabel = "Next Actions";
            nextActionsTaskList.IsNextActionView = true;
            nextActionsTaskList.UpDownDisallowed = true;
            nextActionsTaskList.OrderComparer = new TaskNextActionOrderComparer();
            nextActionsTaskList.Filter = new TaskNextActionsFilter();
            nextActionsTaskList.EnableQuickAdd();

            projectListControl.setDataModel(dataModel);
            // Selecting a project hands it straight to projectTaskList, and a newly created
            // project is passed to selectProject on the project list itself.
            projectListControl.ProjectSelected += new ProjectListControl.ProjectEventHandler(projectTaskList.OnProjectSelected);
            projectListControl.ProjectCreated += new ProjectListControl.ProjectEventHandler(projectListControl.selectProject);
            projectListControl.ProjectDeleted += new ProjectListControl.ProjectEventHandler(projectListControl_ProjectDeleted);
            projectTaskList.ViewName = "Projects";
            projectTaskList.UpDownStrategy = ProjectViewUpDownStrategy.getInstance();
            projectTaskList.HeaderLabel = "(No Project Selected)";
            // The project and context lists start with a placeholder header and
            // NothingMatchesFilter until a selection arrives; projectListControl_ProjectDeleted
            // restores this same state.
            projectTaskList.Filter = new NothingMatchesFilter();

            contextListControl.SetDataModel(dataModel);
            contextListControl.ContextSelected += new ContextListControl.ContextEventHandler(contextTaskList.OnContextSelected);
            contextTaskList.ViewName = "Contexts";
            contextTaskList.HeaderLabel = "(No Context Selected)";
            contextTaskList.Filter = new NothingMatchesFilter();

            dayTaskList.ViewName = "Day";
            dayTaskList.UpDownStrategy = DayViewUpDownStrategy.getInstance();
            // The day list starts on today's date, and dayCalendar_DateSelected moves it later.
            dayTaskList.OnDateSelected(DateTime.Today);
            overdueTaskList.ViewName = "Overdue";
            overdueTaskList.HeaderLabel = "Overdue";
            overdueTaskList.UpDownDisallowed = true;
            overdueTaskList.NewButtonEnabled = false;
            overdueTaskList.QuickAddPanelVisible = false;
            overdueTaskList.OrderComparer = new TaskDateComparer();
            // The overdue filter receives DateTime.Today as it is when LoadData runs.
            overdueTaskList.Filter = new OverdueTasksFilter(DateTime.Today);

            emailTaskList.ViewName = "Email Tasks";
            emailTaskList.HeaderLabel = "Email Tasks";
            emailTaskList.UpDownDisallowed = true;
            emailTaskList.QuickAddPanelVisible = false;
            emailTaskList.OrderComparer = new EmailTasksOrderComparer();
            emailTaskList.Filter = new EmailTasksFilter();
            // The email, contact and all-tasks grids share TaskSelectionChanged, which tells them
            // apart by sender.
            emailTaskList.DataGridView.SelectionChanged += new EventHandler(TaskSelectionChanged);

            contactTaskList.ViewName = "Contact Tasks";
            contactTaskList.HeaderLabel = "Contact Tasks";
            contactTaskList.UpDownDisallowed = true;
            contactTaskList.QuickAddPanelVisible = false;
            contactTaskList.OrderComparer = new ContactTasksOrderComparer();
            contactTaskList.Filter = new ContactTasksFilter();
            contactTaskList.DataGridView.SelectionChanged += new EventHandler(TaskSelectionChanged);

            searchTaskList.ViewName = "All Tasks";
            searchTaskList.HeaderLabel = "All Tasks";
            searchTaskList.UpDownDisallowed = true;
            searchTaskList.QuickAddPanelVisible = false;
            searchTaskList.OrderComparer = new TaskSearchViewOrderComparer();
            searchTaskList.Filter = new SearchViewFilter();
            searchTaskList.DataGridView.SelectionChanged += new EventHandler(TaskSelectionChanged);
        }

        /// <summary>
        /// Shows the preview of the task selected in the email, contact or all-tasks list.
        /// </summary>
        private void TaskSelectionChanged(object sender, EventArgs e)
        {
            DataGridView grid = (DataGridView)sender;
            // An empty grid has no current row, and a bound item that is not a Task gives null;
            // either way the preview below is hidden.
            Task task = grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as Task;
            if (grid == emailTaskList.DataGridView)
            {
                // Visible is computed first and the attachment is read only when it is true, so
                // task is never dereferenced while null. For example, selecting a non-email task
                // hides the preview and leaves its old EmailInfo in place.
                emailPreviewControl.Visible = task != null && task.IsEmailTask;
                if (emailPreviewControl.Visible) emailPreviewControl.EmailInfo = task.EmailAttachment;
            }
            else if (grid == contactTaskList.DataGridView)
            {
                contactPreviewControl.Visible = task != null && task.IsContactTask;
                if (contactPreviewControl.Visible) contactPreviewControl.ContactAttachment = task.ContactAttachment;
            }
            else
            {
                // Any grid other than the email and contact grids is treated as the all-tasks
                // grid, the third one subscribed in LoadData.
                notePreviewControl.Visible = task != null && task.IsNoteTask;
                if (notePreviewControl.Visible) notePreviewControl.NoteAttachment = (TaskNoteAttachment)task.Attachment;
            }
        }

        private void projectListControl_ProjectDeleted(Project project)
        {
            // Only deleting the project currently shown resets the list; deleting any other
            // project leaves it as it is.
            if (project.Equals(projectTaskList.SelectedProject))
            {
                projectTaskList.SelectedProject = Project.GetNullObject();
                projectTaskList.HeaderLabel = "(No Project Selected)";
                projectTaskList.Filter = new NothingMatchesFilter();
            }
        }

        private void dayCalendar_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the start of the selected range is used, with its time part dropped, so picking
            // a range of days shows the first day.
            dayTaskList.OnDateSelected(e.Start.Date);
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box restores the same SearchViewFilter set in LoadData; any other text
            // builds a new name filter on each change.
            if (String.IsNullOrEmpty(searchTextBox.Text))
            {
                searchTaskList.Filter = new SearchViewFilter();
            }
            else
            {
                searchTaskList.Filter = new TaskListNameContainsFilter(searchTextBox.Text);
            }
        }

        /// <summary>
        /// Hiding or showing completed tasks changes what every list matches.
        /// </summary>
        private void ApplyAllFilters()
        {
            foreach (TaskListControl taskList in m_taskLists)
            {
                taskList.ApplyFilter();
            }
        }
    }
}
