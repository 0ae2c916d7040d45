/*
 * A user control that lists projects in a grid bound, through a BindingSource, to the data model's
 * project binding list. setDataModel has to run before any interaction, because it sets _dataModel
 * and projectsBS, which every handler uses. Left clicks are dispatched by column index to star
 * toggling, selection, editing or deletion. Right clicks select the row and open a context menu
 * whose actions work on _selectedProject. Changes are reported through the ProjectSelected,
 * ProjectCreated, ProjectRenamed and ProjectDeleted events. The model's refresh events save the
 * current row and restore it afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class ProjectListControl : UserControl
    {
        /// <summary>
        /// Shared by the selection, creation and deletion events. ProjectSelected can receive the
        /// null object from Project.GetNullObject after the last project is deleted.
        /// </summary>
        public delegate void ProjectEventHandler(Project project);

        /// <summary>
        /// Carries the name the project had before editing. It is raised after any OK in the edit
        /// dialog, even when the name did not change.
        /// </summary>
        public delegate void ProjectRenamedHandler(Project project, string oldName);

        /// <summary>
        /// Assigned only in setDataModel. The handlers below dereference it without a check.
        /// </summary>
        private DataModel _dataModel;
        
        /// <summary>
        /// Created in setDataModel over the model's project list. Its Current and Position drive
        /// the left-click handler and the refresh restore.
        /// </summary>
        private BindingSource projectsBS;

        /// <summary>
        /// Read only for FullVersionActivated when a new project is requested.
        /// </summary>
        private DramezoStateController m_stateController;

        #region Events

        public event ProjectEventHandler ProjectSelected;

        public event ProjectEventHandler ProjectCreated;

        public event ProjectRenamedHandler ProjectRenamed;

        public event ProjectEventHandler ProjectDeleted;
        
        static Bitmap EMPTY_BITMAP = new Bitmap(16,16);
        #endregion

        /// <summary>
        /// Wires up grid and menu handlers that the designer code does not attach. The hover
        /// handlers are shared helpers from DramezoUtil.
        /// </summary>
        public ProjectListControl()
        {
            InitializeComponent();
            m_stateController = DramezoApp.Instance.StateController;

            this.projectsGridView.CellMouseLeave += new DataGridViewCellEventHandler(DramezoUtil.gridView_ImageButton_CellMouseLeave);
            this.projectsGridView.CellMouseEnter += new DataGridViewCellEventHandler(DramezoUtil.gridView_ImageButton_CellMouseEnter);
            this.projectsGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(projectsGridView_CellMouseClick);
            this.cms.Opening += new System.ComponentModel.CancelEventHandler(cms_Opening);
            this.projectsGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(projectsGridView_CellFormatting);

            this.projectsGridView.DataError += new DataGridViewDataErrorEventHandler(projectsGridView_DataError);
            this.projectsGridView.MouseClick += new MouseEventHandler(projectsGridView_MouseClick);
        }

        /// <summary>
        /// Handling DataError logs binding problems instead of letting the grid show its default
        /// error dialog.
        /// </summary>
        private void projectsGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Logger.GetInstance().Error(GetType().Name, @"DataError in projects DGV: row=" + e.RowIndex + " col=" + e.ColumnIndex, e.Exception);
        }
        
        /// <summary>
        /// AutoGenerateColumns is turned off before DataSource is assigned, so only the designer
        /// columns appear. Those columns bind by their DataPropertyName, Name and StarImage.
        /// </summary>
        public void setDataModel(DataModel dataModel)
        {
            this._dataModel = dataModel;
            
            this.projectsBS = new BindingSource();
            this.projectsBS.DataSource = _dataModel.getProjectsBindingList();
            
            projectsGridView.AutoGenerateColumns = false;
            projectsGridView.DataSource = projectsBS;
            
            this._dataModel.DataRefreshBegin += new DataModel.DataRefreshBeginEventHandler(dataModel_RefreshBegin);
            this._dataModel.DataRefreshEnd += new DataModel.DataRefreshEndEventHandler(dataModel_RefreshEnd);

            
        }
        /// <summary>
        /// The project the context menu acts on. It starts null and may later hold the null object,
        /// so the menu handlers check for both.
        /// </summary>
        private Project _selectedProject;
        /// <summary>
        /// The current row saved when a refresh starts, so it can be selected again when the
        /// refresh ends.
        /// </summary>
        private Project _selectedProjectBeforeRefresh;


        private void dataModel_RefreshBegin(object sender)
        {
            // Current is null when the binding source is empty, and the end handler then finds no
            // index.
            _selectedProjectBeforeRefresh = (Project)projectsBS.Current;
        }
        
        private void dataModel_RefreshEnd(Object sender)
        {
           // IndexOf returns -1 when the saved project is no longer in the list. The position is
           // then left wherever the binding source put it.
           int index = _dataModel.getProjectsBindingList().IndexOf(_selectedProjectBeforeRefresh);
           if (index != -1)
           {
               projectsBS.Position = index;
           }            
        }
        
        private void newProjectButtonClick(object sender, EventArgs e)
        {
            this.OnNewProjectClicked();
        }

        /// <summary>
        /// Checks the trial limit, shows ProjectForm at the cursor, creates the project through the
        /// data model and raises ProjectCreated. Cancelling the dialog creates nothing.
        /// </summary>
        private void OnNewProjectClicked()
        {
            //only for free trial - limit no. of projects per user
            if (!m_stateController.FullVersionActivated &&
                _dataModel.getProjectsToDisplay().Count >= DramezoStateController.MAX_FREE_TRIAL_PROJECTS)
            {
                // The limit counts getProjectsToDisplay, not the whole list, and the check happens
                // before any dialog opens.
                DramezoUtil.showBuyFullVersionNag("You have exceeded the number of projects"
                    + " that the free version of the Dramezo Desktop App permits.");
                return;
            }

            Project newProject;
            using (ProjectForm newProjectForm = new ProjectForm())
            {
                // Location only takes effect when StartPosition is Manual.
                newProjectForm.StartPosition = FormStartPosition.Manual;
                newProjectForm.Location = new System.Drawing.Point(Cursor.Position.X, Cursor.Position.Y);
                if (newProjectForm.ShowDialog(this.FindForm()) != DialogResult.OK)
                {
                    return;
                }

                // The name and notes are read inside the using block, before the form is disposed.
                newProject = _dataModel.createNewProject(newProjectForm.ProjectName, newProjectForm.ProjectNotes);
            }


            if (ProjectCreated != null)
            {
                ProjectCreated(newProject);
            }
        }

        /// <summary>
        /// Tooltips are chosen by column index, so they depend on the designer order: star, name
        /// link, edit, delete. The link column gets no tooltip, and header cells with a negative
        /// index are skipped.
        /// </summary>
        private void projectsGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            DataGridViewCell currentCell = projectsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            switch (e.ColumnIndex)
            {
                case 0:
                    //star col
                    currentCell.ToolTipText = "Add/Remove Star";
                    break;
                case 1:
                    //project link col
                    break;
                case 2:
                    //edit col
                    currentCell.ToolTipText = "Edit Project";
                    break;
                case 3:
                    //del col
                    currentCell.ToolTipText = "Delete Project";
                    break;
            }
        }

        /// <summary>
        /// Method to determine what happens after a user clicks a cell
        /// within projectsGridView. The method handles clicks for user
        /// triggering actions on projects.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void projectsGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // Both row and columns indices have to be non-negative, ignore otherwise
                return;
            }

            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Left clicks use the currency manager's current item rather than e.RowIndex,
                    // which relies on the clicked row already being current.
                    Project project =  (Project)projectsBS.CurrencyManager.Current;

                    // Column indices follow the designer order: 0 star, 1 name link, 2 edit, 3
                    // delete.
                    switch (e.ColumnIndex)
                    {
                        case 0:
                            //star col
                            ToggleProjectStar(project);
                            break;
                        case 1:
                            //project link col
                            projectsGridView.Rows[e.RowIndex].Selected = true;
                            // Only the link column changes SelectedProject on a left click. Star,
                            // edit and delete act on the project without selecting it.
                            SelectedProject = project;
                            
                            if (null != ProjectSelected)
                            {
                                ProjectSelected(project);
                            }
                            break;
                        case 2:
                            //edit col
                            OnEditProject(project);
                            break;
                        case 3:
                            //del col
                            OnDeleteProject(project);
                            break;
                    }
                }
                else if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    projectsGridView.Rows[e.RowIndex].Selected = true;
                    // A right click sets both the grid row selection and the binding position to
                    // the clicked row.
                    projectsBS.CurrencyManager.Position = e.RowIndex;
                    Rectangle rect = projectsGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                    // This indexes the model list directly, so it assumes grid row order equals
                    // the model list order.
                    Project selectedProject = _dataModel.getProjectsBindingList()[e.RowIndex];
                    if (selectedProject == null)
                    {
                        return;
                    }

                    // selectProject also raises ProjectSelected. The menu is placed at the click
                    // point by adding the cell-relative mouse offset to the cell rectangle within
                    // the grid.
                    selectProject(selectedProject);
                    //put the context menu on the right side of the column clicked
                    this.cms.Show((Control)sender, rect.Left + e.X, rect.Top + e.Y);
                }

            }
            catch (Exception ex)
            {
                // Any exception from the click actions is logged and reported to the user, and is
                // not propagated.
                Logger.GetInstance().Error(GetType().Name, "Error while interacting with projects", ex);
                MessageBox.Show("An unexpected error has occurred while interacting with projects. Please review the log.");
            }
        }
        /// <summary>
        /// Opens the menu at the cursor for right clicks that reach the grid itself. The Visible
        /// check skips showing it again when it is already open.
        /// </summary>
        private void projectsGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right
                && cms.Visible == false) {
                this.cms.Show(new System.Drawing.Point(
                              System.Windows.Forms.Cursor.Position.X, 
                              System.Windows.Forms.Cursor.Position.Y));
            }
        }

        /// <summary>
        /// Deletes the project argument, the one the confirmation names, and reports it through
        /// ProjectDeleted.
        /// </summary>
        private void OnDeleteProject(Project project)
        {
            // Nothing happens unless the dialog returns Yes. Whether the project's tasks are
            // deleted too is taken from the dialog.
            using (frmDeleteProject frmconfirmDel = new frmDeleteProject())
            {
                frmconfirmDel.setMessageText("Do you want to delete project \"" + project.Name + "\"?");
                DialogResult dr = frmconfirmDel.ShowDialog();
                if (dr == DialogResult.Yes)
                {
                    // The row is read before deletion so a neighbouring row can be selected
                    // afterwards.
                    int selectedRowIndBefore = projectsBS.IndexOf(project);
                
                    // Recorded before deletion, to decide afterwards whether the selection has to
                    // move to another row.
                    bool deletedSelectedProject = project.Equals(SelectedProject);
                
                    _dataModel.deleteProject(project, frmconfirmDel.isDeleteTasks());

                    if (deletedSelectedProject)
                    {
                        // When no projects remain, the null object becomes the selection and is
                        // announced, and the return skips ProjectDeleted.
                        if (projectsBS.Count == 0)
                        {
                            SelectedProject = Project.GetNullObject();
                            if (ProjectSelected != null)
                            {
                                ProjectSelected(Project.GetNullObject());
                            }
                            return;
                        }
                        else
                        {
                            // Example: deleting index 2 of 5 leaves 4 rows, 4 <= 2 is false, so
                            // the new index 2 is selected. Deleting index 4 of 5 leaves 4 rows, 4
                            // <= 4 is true, so index 3 is selected.
                            int projectToSelectIndex = selectedRowIndBefore;
                            if (projectsBS.Count <= selectedRowIndBefore)
                            {
                                projectToSelectIndex = selectedRowIndBefore - 1;
                            }

                            Project newSelectedProject = 
                                (Project) projectsBS[projectToSelectIndex];
                            // ProjectSelected for the neighbour fires before ProjectDeleted for
                            // the removed project.
                            selectProject(newSelectedProject);
                        }
                    }

                    if (ProjectDeleted != null)
                    {
                        ProjectDeleted(project);
                    }
                }
            }
        }

        /// <summary>
        /// Static, so it reaches the data model through DataModelStore rather than _dataModel.
        /// </summary>
        private static void ToggleProjectStar(Project project)
        {
            project.UiToggleStar();
            
            // update the db with toggled star
            DataModelStore.GetDataModel().UpdateProjectInDB(project);
        }

        /// <summary>
        /// The old name is captured before the dialog. Name and note change in place only on OK,
        /// then the project is saved and ProjectRenamed is raised.
        /// </summary>
        private void OnEditProject(Project project)
        {
            string oldProjectName = project.Name;
            using (ProjectForm editProjectForm =
                new ProjectForm())
            {
                editProjectForm.Text = "Edit Project";
                editProjectForm.ProjectName = project.Name;
                editProjectForm.ProjectNotes = project.Note;
                //Bring up the edit form
               if (editProjectForm.ShowDialog() == DialogResult.OK)
                {
                    project.Name = editProjectForm.ProjectName;
                    project.Note = editProjectForm.ProjectNotes;
                    DataModelStore.GetDataModel().UpdateProjectInDB(project);

                    if (ProjectRenamed != null)
                    {
                        ProjectRenamed(project, oldProjectName);
                    }
                }
            }
        }
        /// <summary>
        /// A plain accessor. Setting it neither changes the grid highlight nor raises an event.
        /// </summary>
        public Project SelectedProject
        {
            get
            {
                return _selectedProject;
            }
            set
            {
                _selectedProject = value;
            }
        }
        /// <summary>
        /// Rows are matched by their displayed name. Each match clears the selection first, so only
        /// the last matching row stays highlighted, and ProjectSelected fires once per match. If no
        /// row matches, nothing changes.
        /// </summary>
        public void selectProject(Project project)
        {
            foreach (DataGridViewRow row in projectsGridView.Rows)
            {
                string projectName = row.Cells[ProjectLinkCol.Name].Value as string;
                if (project.Name.Equals(projectName))
                {
                    SelectedProject = project;
                    projectsGridView.ClearSelection();
                    row.Selected = true;
                    if (ProjectSelected != null)
                    {
                        ProjectSelected(project);
                    }
                }
            }
        }

        #region Methods to aid UI
        /// <summary>
        /// Removes the grid highlight only. SelectedProject keeps its value.
        /// </summary>
        public void ClearSelection()
        {
            projectsGridView.ClearSelection();
            if (projectsGridView.CurrentCell != null)
            {
                projectsGridView.CurrentCell.Selected = false;
            }
        }

        /// <summary>
        /// Uses the same name matching as selectProject but raises no ProjectSelected.
        /// </summary>
        public void UISelectProject(Project project)
        {
            foreach (DataGridViewRow row in projectsGridView.Rows)
            {
                string projectName = row.Cells[ProjectLinkCol.Name].Value as string;
                if (project.Name.Equals(projectName))
                {
                    SelectedProject = project;
                    projectsGridView.ClearSelection();
                    row.Selected = true;
                }
            }
        }
        #endregion

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // cms_Opening hides this item when nothing real is selected, so the check here covers
            // only the null object.
            if (Project.GetNullObject().Equals(_selectedProject)) {
                return;
            }
            OnEditProject(_selectedProject);
        }

        private void addStarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedProject != null && !Project.GetNullObject().Equals(_selectedProject))
            {
                ToggleProjectStar(_selectedProject);
            }
        }

        private void cms_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Visibility is recomputed on every opening, so New is the only item left when no real
            // project is selected. The star item's text follows the project's current Star flag.
            bool show = _selectedProject != null && !Project.GetNullObject().Equals(_selectedProject);
            
            toolStripSeparator1.Visible = show;
            editToolStripMenuItem.Visible = show;
            addStarToolStripMenuItem.Visible = show;
            deleteToolStripMenuItem.Visible = show;
            toolStripSeparator2.Visible = show;
            delegateToolStripMenuItem.Visible = show;
            printToolStripMenuItem.Visible = show;

            if (show)
            {
                if (_selectedProject.Star)
                {
                    addStarToolStripMenuItem.Text = "Remove Star";
                }
                else
                {
                    addStarToolStripMenuItem.Text = "Add Star";
                }
                
            }
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedProject != null && !Project.GetNullObject().Equals(_selectedProject))
            {
                OnDeleteProject(_selectedProject);
            }
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewProjectClicked();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Without a real selection, the export runs with an empty title and note.
            string projectName = "";
            string projectNote = "";
            if (_selectedProject != null && !Project.GetNullObject().Equals(_selectedProject))
            {
                projectName = "Project: " + _selectedProject.Name;
                projectNote = _selectedProject.Note;
            }

            using (frmPrint frm = new frmPrint())
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The include-completed choice is read from the print dialog's checkbox after
                    // it returns OK.
                    ExportUtil.ExportToWord(projectName, projectNote,
                        _dataModel.getProjectTasks(SelectedProject), frm.includeCompletedCheckbox.Checked);
                }
            }
        }

        private void delegateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedProject != null && !Project.GetNullObject().Equals(_selectedProject))
            {
                // The project's tasks are wrapped in a Collection<Task>, and the project name is
                // passed as the label.
                DramezoUtil.delegateObject(SelectedProject.Name,
                    new System.Collections.ObjectModel.Collection<Task>(
                        _dataModel.getProjectTasks(_selectedProject)));
            }
        }

    }
}
