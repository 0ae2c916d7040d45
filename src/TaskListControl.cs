/*
 * Hosts one task list as a user control: a grid bound through a BindingSource to a filtered,
 * ordered task view built from the shared data model, with a toolbar, a quick-add box and a
 * context menu. The constructor builds the controls and wires the handlers. LoadData must run
 * before the grid, filters, up/down buttons or sync icon work, because it creates the data model,
 * view list and binding source they all read. Callers then pick a view with OnProjectSelected,
 * OnContextSelected or OnDateSelected, which set the filter, the ordering and the header. Edits,
 * toggles and deletes go to the data model or the view list; model refresh events empty and refill
 * the view, and sync events swap the sync button image.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using
 Outlook = Microsoft.Office.Interop.Outlook;
using System.Drawing.Imaging;
using System.IO;
using Resources = TasksAndProjectsOutlookAddin.Properties.Resources;

namespace TasksAndProjectsOutlookAddin
{
	public partial class TaskListControl : System.Windows.Forms.UserControl
	{

        /// <summary>
        /// Fallback image for the icon fields and for image cells with no matching task kind; one
        /// instance is shared by every control.
        /// </summary>
        public static Bitmap EMPTY_BITMAP = new Bitmap(1, 1); // 1-by-1 transparent bitmap picture

        /// <summary>
        /// Static, so it is shared by every task list. Once any quick-add box gets focus, controls
        /// created afterwards start with an empty box instead of the placeholder.
        /// </summary>
        private static bool _quickAddNeverTouched = true;
        /// <summary>
        /// Static registry of the quick-add boxes that were given the placeholder, so all of them
        /// can be blanked together.
        /// </summary>
        private static QuickAddHelper _quickAddHelper = new QuickAddHelper();

        /// <summary>
        /// Collects quick-add boxes so their placeholder text can be cleared together. A box
        /// leaves the list when it is disposed, so the list does not keep closed windows alive.
        /// </summary>
        private class QuickAddHelper
        {
            /// <summary>
            /// Called only for boxes that received the placeholder. A box stays listed until it is
            /// disposed, even after it has been blanked.
            /// </summary>
            public void addQuickAddField(TextBox quickAddBox)
            {
                quickAddFields.Add(quickAddBox);
                quickAddBox.Disposed += delegate { quickAddFields.Remove(quickAddBox); };
            }
            /// <summary>
            /// Runs at most once, because quickAddTextBox_Enter sets the shared flag to false
            /// before calling it. It blanks each registered box in every open list, including any
            /// text already typed into those boxes.
            /// </summary>
            public void clearInitialState()
            {
                foreach (TextBox contextField in quickAddFields)
                {
                    contextField.Text = "";
                }
            }

            private List<TextBox> quickAddFields = new List<TextBox>();
        }

        public delegate void UserActionDelegate();

        /// <summary>
        /// Raised after the hide-completed setting is flipped and saved and this list has been
        /// refiltered.
        /// </summary>
        public event UserActionDelegate HideCompletedToggledEvent;

        /// <summary>
        /// The null objects, not null, mean that no project or context is selected; other methods
        /// compare against GetNullObject().
        /// </summary>
        private Project _selectedProject = Project.GetNullObject();
        private Context _selectedContext = Context.GetNullObject();
        /// <summary>
        /// Task.DATE_NONE means that no date is selected; printing and new tasks take the value as
        /// is.
        /// </summary>
        private DateTime _selectedDate = Task.DATE_NONE;
        /// <summary>
        /// The icon fields start as the shared empty bitmap. initializeIconBitmaps replaces them,
        /// and they keep their current value if loading throws.
        /// </summary>
        private Bitmap _emailBitmap = EMPTY_BITMAP; // stock emailBitmap
        private Bitmap _bbEmailBitmap = EMPTY_BITMAP; // stock emailBitmap
        private Bitmap _contactBitmap = EMPTY_BITMAP; // stock contactBitmap
        private Bitmap _noteBitmap = EMPTY_BITMAP;	// stock noteBitmap
        private Font _strikeoutFont; // completed tasks' font, made on first use

        /// <summary>
        /// Designer setup runs first, then the project column's value settings, then the icons. The
        /// handlers are wired here, but the grid has no data source until LoadData runs.
        /// </summary>
        public TaskListControl()
		{
            InitializeComponent();
			InitializeComponentPart2();
            initializeIconBitmaps();

            // Re-encodes the syncing resource as GIF into memory and loads a new Bitmap from it,
            // giving a separate image to show while a sync runs.
            MemoryStream ms = new MemoryStream();
            Resources.syncing.Save(ms, ImageFormat.Gif);
            m_syncingImageBmp = new Bitmap(ms);

			tasksGridView.CellMouseLeave += DramezoUtil.gridView_ImageButton_CellMouseLeave;
			tasksGridView.CellMouseEnter += DramezoUtil.gridView_ImageButton_CellMouseEnter;
			tasksGridView.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(tasksGridView_DataBindingComplete);
			tasksGridView.DoubleClick += new EventHandler(tasksGridView_DoubleClick);
			tasksGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(tasksGridView_CellMouseClick);
			tasksGridView.CellValidating += new DataGridViewCellValidatingEventHandler(tasksGridView_CellValidating);
			tasksGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(tasksGridView_EditingControlShowing);
			cms.Opening += new CancelEventHandler(ContextMenuStrip_Opening);
			deleteAllCompletedToolStripMenuItem.Click += new EventHandler(deleteAllCompleted_Click);
            viewLogMenuItem.Click += new EventHandler(viewLog_Click);
            feedbackMenuItem.Click += new EventHandler(feedbackMenu_Click);
			delegateMenuItem.Click += new EventHandler(delegateMenu_Click);
			licenseKeyMenuItem.Click += new EventHandler(licenseKeyMenu_Click);
            buyFullVersionMenuItem.Click += new EventHandler(buyFullVersionMenuItem_Click);
			toggleNextActionMenuItem.Click += new EventHandler(toggleNextActionMenuItem_Click);
			quickAddTextBox.KeyDown += new KeyEventHandler(quickAddTextBox_KeyDown);
            quickAddTextBox.Enter += new EventHandler(quickAddTextBox_Enter);
            tasksGridView.DataError += new DataGridViewDataErrorEventHandler(tasksGridView_DataError);
			tasksGridView.MouseClick += new MouseEventHandler(tasksGridView_MouseClick);

            // Quick add stays disabled until a real project or context, or any date, is selected,
            // or until EnableQuickAdd is called.
            quickAddTextBox.Enabled = false;
			// Only boxes created before any quick-add box was focused get the placeholder, and
			// only those are registered for clearing.
			if (_quickAddNeverTouched)
			{
				quickAddTextBox.Text = "<Type new task here and press ENTER>";
				_quickAddHelper.addQuickAddField(quickAddTextBox);
			}
			
		}

		/// <summary>
		/// Builds the data path: the model from the store, a TaskViewBindingList over its tasks, a
		/// BindingSource over that view, and the grid on the BindingSource. Every method that uses
		/// _dataModel, _viewBindingList or tasksBindingSource needs this call first. Each call
		/// subscribes to the model, trickle log and sync events again.
		/// </summary>
		public void LoadData()
		{
			_dataModel = DataModelStore.GetDataModel();
			_viewBindingList = new TaskViewBindingList(_dataModel.getTasksBindingList());
			tasksBindingSource = new BindingSource();
			tasksBindingSource.DataSource = _viewBindingList;
			tasksBindingSource.CurrentItemChanged += new EventHandler(tasksBindingSource_CurrentItemChanged);

			// The columns come from the designer with DataPropertyName already set;
			// auto-generation is off so the view's other properties add no columns.
			tasksGridView.AutoGenerateColumns = false;
			tasksGridView.DataSource = tasksBindingSource;

			// The project combo lists the model's displayable projects; because ValueMember is
			// Self, each listed project is itself the cell value.
			ProjectColumn.DataSource = _dataModel.getProjectsToDisplayBindingList();

			_dataModel.DataRefreshBegin += new DataModel.DataRefreshBeginEventHandler(dataModel_RefreshBegin);
			_dataModel.DataRefreshEnd += new DataModel.DataRefreshEndEventHandler(dataModel_RefreshEnd);

			// Sets the starting button states from the current item and from the trickle log.
			UpdateUpDownButtonEnablement();
			UpdateSyncIconImage();
			_dataModel.GetTrickleLogDBAdapter().TrickleCountChanged += new TrickleLogDBAdapter.TrickleCountChangedDelegate(trickleLog_TrickleCountChanged);
            SyncController.GetInstance().SyncStatusChanged += TaskListControl_SyncStatusChanged;
		}

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// Shows the syncing image when a sync starts. Any other stage restores the pending or idle
        /// image, based on the trickle log.
        /// </summary>
        private void TaskListControl_SyncStatusChanged(SyncStatusUpdate statusUpdate)
        {
            if (statusUpdate.SyncStage == SyncStatusUpdate.STATUS_STARTED)
            {
                refreshButton.Image = m_syncingImageBmp;
            } else { 
                UpdateSyncIconImage();
            }
        }

        private Bitmap m_syncingImageBmp;

		/// <summary>
		/// Chooses sync_pending while the trickle log has outstanding entries, and sync otherwise.
		/// It reads _dataModel, so it is valid only after LoadData.
		/// </summary>
		private void UpdateSyncIconImage()
		{
			TrickleLogDBAdapter trickleLog = _dataModel.GetTrickleLogDBAdapter();
			if (trickleLog.HasOutstandingTrickles)
			{
				refreshButton.Image = TasksAndProjectsOutlookAddin.Properties.Resources.sync_pending;
			}
			else refreshButton.Image = TasksAndProjectsOutlookAddin.Properties.Resources.sync;
		}

		/// <summary>
		/// Runs from the constructor and again after every data binding. A resource failure leaves
		/// the fields as they were, which at first is the empty bitmap.
		/// </summary>
		private void initializeIconBitmaps()
		{
			try
			{
				_emailBitmap = Resources.email3;
				_bbEmailBitmap = Resources.BlackBerryEmail;
				_contactBitmap = Resources.contact;
				_noteBitmap = Resources.note;
			}
			catch (Exception)
			{
				// leave bitmap variables initialized to EMPTY
			}
		}

		public void trickleLog_TrickleCountChanged(bool hasTrickles)
		{
			UpdateSyncIconImage();
		}

		/// <summary>
		/// Fills each row's attachment icon after binding. Row i is matched to _viewBindingList[i],
		/// so the grid must show the view list in the same order. Checks run in order: BBEmailTask
		/// first, then email, contact and note; a task matching none gets the empty bitmap.
		/// </summary>
		public void tasksGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			initializeIconBitmaps();
			// draw all bitmaps for each Task
			for (int rowIdx = 0; rowIdx < tasksGridView.Rows.Count; rowIdx++)
			{
				DataGridViewCell viewEmailCell = tasksGridView[ViewEmailColumn.Name, rowIdx];

				Task task = _viewBindingList[rowIdx];
				if (task is BBEmailTask)
				{
					viewEmailCell.Value = _bbEmailBitmap;
				} else if (task.IsEmailTask)
				{
                    viewEmailCell.Value = _emailBitmap;
				}
				else if (task.IsContactTask)
				{
					viewEmailCell.Value = _contactBitmap;
				}
                else if (task.IsNoteTask)
                {
                    viewEmailCell.Value = _noteBitmap;
                } else
                {
                    viewEmailCell.Value = EMPTY_BITMAP;
                }
			}
		}

		/// <summary>
		/// A project chosen in the grid can take the task out of this view. The view follows that
		/// change only once the grid has left edit mode: a row removed inside the grid's own
		/// commit makes Mono commit the edit a second time, into the next row.
		/// </summary>
		private void tasksGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Acts only when the project cell is actually being edited. Listeners stay off until
			// the posted delegate runs after the current validation and commit return. The task
			// then reports DisplayProject as changed, so the view can react to the new project.
			if (e.ColumnIndex == ProjectColumn.Index && tasksGridView.IsCurrentCellInEditMode)
			{
				Task task = (Task)tasksGridView.Rows[e.RowIndex].DataBoundItem;
				_viewBindingList.DisconnectListeners();
				BeginInvoke(new MethodInvoker(delegate
				{
					_viewBindingList.ReconnectListeners();
					task.NotifyPropertyChanged("DisplayProject");
				}));
			}
		}

		/// <summary>
		/// The project editor starts on the task's project. Mono looks the cell's text up among
		/// the projects and finds none, so left alone the editor would save no project.
		/// </summary>
		private void tasksGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (tasksGridView.CurrentCell.ColumnIndex == ProjectColumn.Index)
			{
				((ComboBox)e.Control).SelectedItem = tasksGridView.CurrentCell.Value;
			}
		}

		/// <summary>
		/// Attaching this handler replaces the grid's default data-error dialog with a log entry
		/// that gives the row and column.
		/// </summary>
		private void tasksGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			Logger.GetInstance().Error(GetType().Name, "DataError in DGV: row=" + e.RowIndex + " col=" + e.ColumnIndex, e.Exception);
		}

		/// <summary>
		/// ValueMember "Self" makes the combo cell hold a Project, matching ValueType; the combo
		/// shows each project's ToString, its name. A DisplayMember would make Mono read "Name"
		/// of every project through NullProject's override, which fails.
		/// </summary>
		private void InitializeComponentPart2()
		{
			ProjectColumn.ValueType = typeof(Project);
			ProjectColumn.ValueMember = "Self";
		}

		private DataModel _dataModel;
		private TaskViewBindingList _viewBindingList;
		private BindingSource tasksBindingSource;
		private Outlook._Application _outlookApp;
		/// <summary>
		/// Set by callers, or by OnContextSelected. The Up and Down buttons call it without a null
		/// check, so it must be set before they are used.
		/// </summary>
		private UpDownStrategy _upDownStrategy;
		/// <summary>
		/// When true, UpdateUpDownButtonEnablement keeps both buttons disabled whatever is
		/// selected.
		/// </summary>
		private bool _upDownDisallowed;
		private string _viewName;
		private bool _isInBasket;
        private bool _isNextActionsView;

        
		/// <summary>
		/// The value is stored even before LoadData, but it reaches the view list only if the list
		/// already exists; LoadData does not pass on a stored name.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ViewName
		{
			get { return _viewName; }
			set
			{
				_viewName = value;
				if (_viewBindingList != null)
				{
					_viewBindingList.ViewName = value;
				}
			}
		}

		public Outlook._Application App
		{
			get { return _outlookApp; }
			set { _outlookApp = value; }
		}
		public UpDownStrategy UpDownStrategy
		{
			get { return _upDownStrategy; }
			set { _upDownStrategy = value; }
		}
		public bool UpButtonEnabled
		{
			get { return UpButton.Enabled; }
			set { UpButton.Enabled = value; }
		}
		public bool DownButtonEnabled
		{
			get { return DownButton.Enabled; }
			set { DownButton.Enabled = value; }
		}
		public bool UpDownDisallowed
		{
			get { return _upDownDisallowed; }
			set { _upDownDisallowed = value; }
		}
		public string HeaderLabel
		{
			get { return headerLabel.Text; }
			set { headerLabel.Text = value; }
		}
		public DateTime SelectedDate
		{
			get { return _selectedDate; }
			set { _selectedDate = value; }
		}
		public Context SelectedContext
		{
			get { return _selectedContext; }
			set { _selectedContext = value; }
		}
		public Project SelectedProject
		{
			get { return _selectedProject; }
			set { _selectedProject = value; }
		}
		public bool IsInBasket
		{
			get { return _isInBasket; }
			set { _isInBasket = value; }
		}
        public bool IsNextActionView
        {
            get { return _isNextActionsView; }
            set { _isNextActionsView = value; }
        }

		/// <summary>
		/// Every change of the current item re-evaluates the up/down buttons.
		/// </summary>
		public void tasksBindingSource_CurrentItemChanged(object sender, System.EventArgs e)
		{
			UpdateUpDownButtonEnablement();
		}

		private void tasksGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Strikes out the name, project and date text of rows whose Done cell is true, and sets
		/// tooltips on the edit, delete and context button cells. A Done value that is not a bool
		/// makes the cast throw; the error is logged and the cell keeps its normal font.
		/// </summary>
		private void tasksGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewColumn col = tasksGridView.Columns[e.ColumnIndex];
			if (col.Name == NameColumn.Name || col.Name == ProjectColumn.Name || col.Name == VisibleTaskDate.Name)
			{
				DataGridViewCell completedCell = tasksGridView.Rows[e.RowIndex].Cells[DoneColumn.Name];
				if (completedCell != null && completedCell.Value != null)
				{
					try
					{
						bool completed = (bool)completedCell.Value;
						if (completed)
						{
							// One struck-out font serves every cell of the grid, whose cells share one font.
							if (_strikeoutFont == null)
							{
								_strikeoutFont = new Font(e.CellStyle.Font, FontStyle.Strikeout);
							}
							e.CellStyle.Font = _strikeoutFont;
						}
					}
					catch (Exception ex)
					{
						Logger.GetInstance().Error(GetType().Name, ex.Message, ex);
					}
				}
			}
			else if (col.Name == EditColumn.Name)
			{
				DataGridViewCell editCell = tasksGridView.Rows[e.RowIndex].Cells[EditColumn.Name];
				if (editCell != null)
				{
					editCell.ToolTipText = "Edit Task";
				}
			}
			else if (col.Name == DeleteTaskColumn.Name)
			{
				DataGridViewCell deleteCell = tasksGridView.Rows[e.RowIndex].Cells[DeleteTaskColumn.Name];
				if (deleteCell != null)
				{
					deleteCell.ToolTipText = "Delete Task";
				}
			}
			else if (col.Name == ContextSelectorButtonColumn.Name)
			{
				DataGridViewCell contextCell = tasksGridView.Rows[e.RowIndex].Cells[ContextSelectorButtonColumn.Name];
				if (contextCell != null)
				{
					contextCell.ToolTipText = "Edit Contexts";
				}
			}
		}

		private void newButton_Click(object sender, System.EventArgs e)
		{
			OnNewTaskClicked();
		}

		/// <summary>
		/// In the free version, once the model holds MAX_FREE_TRIAL_TO_DO_ITEMS tasks or more, a
		/// nag is shown and no form opens. Otherwise a modal task form is prefilled with the
		/// selected project and date, plus the selected context unless it is the null context. The
		/// form is disposed when it closes.
		/// </summary>
		private void OnNewTaskClicked()
		{
            if (!DramezoApp.Instance.StateController.FullVersionActivated &&
                _dataModel.GetTasks().Count >= DramezoStateController.MAX_FREE_TRIAL_TO_DO_ITEMS)
            {
                DramezoUtil.showBuyFullVersionNag("You have exceeded the number of tasks that the free version of the Dramezo Desktop App permits.");
                return;
            }


			using (frmTask newTaskForm = new frmTask(_dataModel))
			{
				newTaskForm.Project = this.SelectedProject;
				newTaskForm.DueDate = this.SelectedDate;
				List<Context> newContexts= new List<Context>();
				if (!Context.GetNullObject().Equals(_selectedContext))
				{
					newContexts.Add(_selectedContext);
				}
				newTaskForm.Contexts = newContexts;
				newTaskForm.ShowDialog();
			}
		}

		/// <summary>
		/// Only the Done column acts here. The pending checkbox edit is cancelled so the grid does
		/// not write the value itself; the model toggles completion instead. The row is repainted
		/// only if its index is still in range after the toggle.
		/// </summary>
		private void taskGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0 || e.RowIndex >= tasksGridView.Rows.Count)
			{
				return;
			}

			DataGridViewColumn col = tasksGridView.Columns[e.ColumnIndex];
			Task currentTask = tasksBindingSource.Current as Task;
			if (col.Name == DoneColumn.Name)
			{
				tasksGridView.CancelEdit();
				_dataModel.ToggleTaskCompleted(currentTask);

				if (e.RowIndex < tasksGridView.Rows.Count && e.RowIndex >= 0)
				{
					tasksGridView.InvalidateRow(e.RowIndex);
				}
			}
		}

		public TaskListFilter Filter
		{
			set
			{
				_viewBindingList.Filter = value;
			}
		}

		/// <summary>
		/// Refilters the view, then selects the previously current task again at its new index. If
		/// the filter removed that task, the selection is left as the rebuild set it.
		/// </summary>
		public void ApplyFilter()
		{
			Task currentTask = tasksBindingSource.Current as Task;

			_viewBindingList.ApplyFilter();

			if (currentTask != null)
			{
				int newRowIdx = tasksBindingSource.IndexOf(currentTask);
				if (newRowIdx != -1)
				{
					tasksGridView.Rows[newRowIdx].Selected = true;
					tasksBindingSource.CurrencyManager.Position = newRowIdx;
				}
			}
		}

        public DataGridView DataGridView
        {
            get
            {
                return tasksGridView;
            }
        }

		public IComparer<Task> OrderComparer
		{
			get { return _viewBindingList.OrderComparer; }
			set { _viewBindingList.OrderComparer = value; }
		}


        public bool QuickAddPanelVisible
        {
            set
            {
                quickAddPanel.Visible = value;
            }
            get
            {
                return quickAddPanel.Visible;
            }
        }

        public bool NewButtonEnabled
        {
            set
            {
                newButton.Enabled = value;
            }
            get
            {
                return newButton.Enabled;
            }
        }

        /// <summary>
        /// Switches to a project view, with project ordering and a project filter. Unlike
        /// OnContextSelected it leaves _upDownStrategy unchanged. For the null project it shows a
        /// placeholder header and leaves quick add as it was.
        /// </summary>
        internal void OnProjectSelected(Project project)
		{
			SelectedProject = project;
			_viewBindingList.OrderComparer = new TaskProjectOrderComparer();
			_viewBindingList.Filter = new TaskListProjectFilter(project);

			UpdateUpDownButtonEnablement();

			if (!Project.GetNullObject().Equals(project))
			{
				headerLabel.Text = project.Name;
				quickAddTextBox.Enabled = true;
			}
			else
			{
				headerLabel.Text = "(No Project Selected)";
			}
		}

		/// <summary>
		/// Switches to a context view and also installs a context up/down strategy, so reordering
		/// changes the order within this context.
		/// </summary>
		internal void OnContextSelected(Context context)
		{
			_selectedContext = context;
			_upDownStrategy = new ContextViewUpDownStrategy(_selectedContext);
			_viewBindingList.OrderComparer = new TaskContextOrderComparer(_selectedContext);
			_viewBindingList.Filter = new TaskListContextFilter(context);

			UpdateUpDownButtonEnablement();

			if (!Context.GetNullObject().Equals(context))
			{
				headerLabel.Text = context.Name;
				quickAddTextBox.Enabled = true;
			}
			else
			{
				headerLabel.Text = "(No Context Selected)";
			}
		}

		/// <summary>
		/// Every date, DATE_NONE included, enables quick add. The header shows the full weekday,
		/// two-digit day, full month name and four-digit year.
		/// </summary>
		internal void OnDateSelected(DateTime dateTime)
		{
			SelectedDate = dateTime;
			_viewBindingList.OrderComparer = new TaskDateOrderComparer();
			_viewBindingList.Filter = new TaskListDateFilter(dateTime);

			UpdateUpDownButtonEnablement();

			headerLabel.Text = dateTime.ToString("dddd, dd MMMM yyyy");
			quickAddTextBox.Enabled = true;
		}

		internal DataGridView TasksGridView
		{
			get { return tasksGridView; }
		}

		/// <summary>
		/// Hides Delegate and its separator when both project and context are the null objects. The
		/// menu is placed so its right edge lines up with the button's right edge, just below the
		/// button.
		/// </summary>
		private void MenuButton_Click(object sender, EventArgs e)
		{
			bool isInInboxContextOrProject = (Project.GetNullObject() == this.SelectedProject && Context.GetNullObject() == this.SelectedContext);
			delegateMenuItem.Visible = !isInInboxContextOrProject;
			toolStripSeparator2.Visible = !isInInboxContextOrProject;
			cms.Show(flowLayoutPanel1.PointToScreen(new Point(MenuButton.Right - cms.Size.Width, MenuButton.Bottom)));
		}


		/// <summary>
		/// Checks run in order: an inactive sync account opens a login dialog owned by this
		/// control, an expired subscription opens the renew dialog, and otherwise a sync starts,
		/// whose status events then update the button image.
		/// </summary>
		private void syncButton_Click(object sender, EventArgs e)
		{
            if (!DataModelStore.GetDataModel().SyncActivator.IsSyncActivated)
            {
                var loginForm = new CloudSyncLogin();
                loginForm.ShowDialog(this);
            }
            else if (DramezoApp.Instance.StateController.SyncSubscriptionExpired)
            {
                var renewForm = new RenewSubscriptionForm();
                renewForm.ShowDialog();
            } 
            else
            {
                SyncController.GetInstance().StartSync();
            }
		}

		/// <summary>
		/// Empties the view and stops it from following model changes while the model reloads.
		/// dataModel_RefreshEnd must follow, because it is the only place here that reconnects the
		/// view.
		/// </summary>
		void dataModel_RefreshBegin(object sender)
		{
			// Don't reset position or we'll stay on new Task when we actually want to go back to where we were before refresh.
			_viewBindingList.Clear();
			_viewBindingList.DisconnectListeners();
		}

		/// <summary>
		/// Rebuilds the view from the reloaded model through the current filter, then turns change
		/// listening back on.
		/// </summary>
		void dataModel_RefreshEnd(object sender)
		{
			_viewBindingList.ApplyFilter();
			_viewBindingList.ReconnectListeners();
		}


		/// <summary>
		/// Swaps the current task with the one above it. The strategy updates the stored order, the
		/// two view entries are exchanged, and the position follows the moved task. Example:
		/// current 3 swaps with 2 and ends at position 2. Position 0, or a position past the end,
		/// does nothing.
		/// </summary>
		private void UpButton_Click(object sender, System.EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask == null)
			{
				return;
			}
			else
			{
				int currentPosition = tasksBindingSource.Position;
				int swapPosition = currentPosition - 1;
				if ((currentPosition == 0) || (currentPosition >= tasksBindingSource.Count))
				{
					return;
				}
				else
				{
					Task swapTaskItem = tasksBindingSource[swapPosition] as Task;
					if (currentTask != null && swapTaskItem != null)
					{
                        _upDownStrategy.MoveUp(currentTask, swapTaskItem);
                        // Clears the old highlight. Setting Position afterwards moves the current
                        // item onto the moved task.
                        tasksGridView.ClearSelection();

						_viewBindingList[currentPosition] = swapTaskItem;
						_viewBindingList[swapPosition] = currentTask;
						tasksBindingSource.Position = swapPosition;
                    }
				}
			}
		}

		/// <summary>
		/// Mirror of UpButton_Click in the downward direction. With 5 rows, position 4 (Count - 1)
		/// returns at once, and position 2 swaps with 3 and ends at 3.
		/// </summary>
		private void DownButton_Click(object sender, System.EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask == null)
			{
				return;
			}
			else
			{
				int currentPosition = tasksBindingSource.Position;
				int swapPosition = currentPosition + 1;
				if (currentPosition >= (tasksBindingSource.Count - 1))
				{
					return;
				}
				else
				{
					Task swapTaskItem = tasksBindingSource[swapPosition] as Task;
					if (swapTaskItem != null && currentTask != null)
					{
						_upDownStrategy.MoveDown(currentTask, swapTaskItem);
                        tasksGridView.ClearSelection();

                        _viewBindingList[currentPosition] = swapTaskItem;
						_viewBindingList[swapPosition] = currentTask;
						tasksBindingSource.Position = swapPosition;
					}
				}
			}
		}


		/// <summary>
		/// Asks once, then walks the view from the end, so removing an entry never shifts an index
		/// that has not been visited yet. Only completed tasks in this view are deleted.
		/// </summary>
		private void deleteAllCompleted_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Delete all completed tasks?", "Delete Tasks", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				for (int i = _viewBindingList.Count - 1; i >= 0; i--)
				{
					Task taskAt = _viewBindingList[i];
					if (taskAt.Completed)
					{
						_viewBindingList.DeleteFromView(taskAt);
					}
				}
			}
		}

		private void viewLog_Click(object sender, EventArgs e)
		{
            Form logviewer = new DramezoLogViewer();
            logviewer.ShowDialog();
		}

		private void feedbackMenu_Click(object sender, EventArgs e)
		{
            DramezoUtil.sendFeedbackEmail();
		}

		/// <summary>
		/// A selected project takes precedence over a selected context. With neither selected,
		/// nothing happens.
		/// </summary>
		private void delegateMenu_Click(object sender, EventArgs e)
		{
			if (Project.GetNullObject() != SelectedProject)
			{
				DramezoUtil.delegateObject(SelectedProject.Name, _viewBindingList);
			}
			else if (Context.GetNullObject() != SelectedContext)
			{
				DramezoUtil.delegateObject(SelectedContext.Name, _viewBindingList);
			}
		}

		/// <summary>
		/// Opens the subscription form as a modal dialog.
		/// </summary>
		private void licenseKeyMenu_Click(object sender, EventArgs e)
		{
			var licenseForm = new SyncSubscriptionForm();
			licenseForm.ShowDialog();
		}

        private void buyFullVersionMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Proceed to our site and buy the full verison?", "Buy Full Version", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                DramezoUtil.OnBuyDramezo();
            }
        }

		/// <summary>
		/// Both buttons are off when reordering is disallowed or nothing is current. Otherwise both
		/// are on, except Up at the first row and Down at the last. With a single row both are off,
		/// since position 0 is both first and last.
		/// </summary>
		public void UpdateUpDownButtonEnablement()
		{
			if (UpDownDisallowed)
			{
				UpButtonEnabled = false;
				DownButtonEnabled = false;
				return;
			}

			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask == null)
			{
				UpButtonEnabled = false;
				DownButtonEnabled = false;
			}
			else
			{
				UpButtonEnabled = true;
				DownButtonEnabled = true;

				if (tasksBindingSource.Position == tasksBindingSource.Count - 1)
				{
					DownButtonEnabled = false;
				}
				if (tasksBindingSource.Position == 0)
				{
					UpButtonEnabled = false;
				}
			}
		}

		/// <summary>
		/// Enter with non-empty text creates a task that is not completed. It takes the selected
		/// project and date, this view's next-action flag and, unless it is the null context, the
		/// selected context; then the box is cleared. Empty text is ignored, but text of only
		/// spaces is not.
		/// </summary>
		public void quickAddTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (string.IsNullOrEmpty(quickAddTextBox.Text))
				{
					return;
				}

				List<Context> contexts = new List<Context>();
				if (!Context.GetNullObject().Equals(_selectedContext))
				{
					contexts.Add(_selectedContext);
				}

				// Must enter at least a name.
				Dictionary<string, object> propertiesDict = new Dictionary<string, object>();
				propertiesDict.Add(DataModel.PROPNAME_NAME, quickAddTextBox.Text);
				propertiesDict.Add(DataModel.PROPNAME_PROJECT, _selectedProject);
                propertiesDict.Add(DataModel.PROPNAME_STATUS, TaskStatus.NotCompleted);
				propertiesDict.Add(DataModel.PROPNAME_DATE, _selectedDate);
                propertiesDict.Add(DataModel.PROPNAME_NEXTACTION, IsNextActionView);
				propertiesDict.Add(DataModel.PROPNAME_CONTEXTS, contexts);
                _dataModel.CreateNewTask(propertiesDict);

                quickAddTextBox.Text = "";
			}
		}

        /// <summary>
        /// The first focus on any quick-add box blanks this box, flips the shared flag and blanks
        /// every registered box, so the placeholder never comes back.
        /// </summary>
        public void quickAddTextBox_Enter(object sender, EventArgs e)
        {
            if (_quickAddNeverTouched)
            {
                quickAddTextBox.Text = "";
                _quickAddNeverTouched = false;
                _quickAddHelper.clearInitialState();
            }


        }

        public void EnableQuickAdd()
        {
            quickAddTextBox.Enabled = true;
        }

		/// <summary>
		/// The title is chosen in order: project, context, date, in-basket, then the default. Only
		/// a project or context supplies a note. Export runs only on OK and receives the view's
		/// items and the dialog's include-completed choice.
		/// </summary>
		private void printToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string listHeaderString = "";
			string headerNote = "";

			if (this.SelectedProject != null && Project.GetNullObject() != this.SelectedProject)
			{
				listHeaderString = "Project: " + this.SelectedProject.Name;
				headerNote = this.SelectedProject.Note;
			}
			else if (this.SelectedContext != null && Context.GetNullObject() != this.SelectedContext)
			{
				listHeaderString = "Context: " + this.SelectedContext.Name;
				headerNote = this.SelectedContext.Note;
			}
			else if (SelectedDate != Task.DATE_NONE)
			{
				listHeaderString = "Tasks for " + this.SelectedDate.ToLongDateString();
			}
			else if (this.IsInBasket)
			{
				listHeaderString = "In-Basket";
			}
			else
			{
				listHeaderString = "Tasks";
			}

			frmPrint printForm = new frmPrint();
			if (printForm.ShowDialog() == DialogResult.OK)
			{
				ExportUtil.ExportToWord(listHeaderString, headerNote, _viewBindingList.GetItems(), printForm.includeCompletedCheckbox.Checked);
			}

		}

		/// <summary>
		/// Does nothing without a current task; otherwise the model flips that task's next-action
		/// flag.
		/// </summary>
		private void toggleNextActionMenuItem_Click(object sender, EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask == null)
			{
				return;
			}
			_dataModel.ToggleNextAction(currentTask);
		}

		/// <summary>
		/// The per-task items and their separator show only when a task is current. Their labels
		/// follow that task's next-action and completed state, and the last label follows the
		/// global hide-completed setting. The purchase items are hidden once the full version is
		/// active and are not shown again here.
		/// </summary>
		private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			bool hasTask = currentTask != null;
			editToolStripMenuItem.Visible = hasTask;
			toggleCompletedToolStripMenuItem.Visible = hasTask;
			toggleNextActionMenuItem.Visible = hasTask;
			deleteToolStripMenuItem.Visible = hasTask;
			toolStripSeparator4.Visible = hasTask;

			if (DramezoApp.Instance.StateController.FullVersionActivated)
			{
				licenseKeyMenuItem.Visible = false;
				buyFullVersionMenuItem.Visible = false;
			}

			if (hasTask)
			{
				if (currentTask.IsNextAction)
				{
					toggleNextActionMenuItem.Text = "Unmark Next Action";
				}
				else
				{
					toggleNextActionMenuItem.Text = "Mark Next Action";
				}

				if (currentTask.Completed)
				{
					toggleCompletedToolStripMenuItem.Text = "Mark Not Completed";
				}
				else
				{
					toggleCompletedToolStripMenuItem.Text = "Mark Completed";
				}
			}

			if (VOSSettings.GetInstance().HideCompleted)
			{
				toggleHideCompletedToolStripMenuItem.Text = "Show Completed";
			}
			else
			{
				toggleHideCompletedToolStripMenuItem.Text = "Hide Completed";
			}
		}

		/// <summary>
		/// Drops any cell edit in progress and opens a modeless edit form for the current task. A
		/// null current task is passed on as is.
		/// </summary>
		private void tasksGridView_DoubleClick(object sender, EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			tasksGridView.CancelEdit();
			frmTask editForm = new frmTask(_dataModel, currentTask);
			editForm.Show();
		}

		/// <summary>
		/// A left click on the context button, edit, delete or attachment column acts on the
		/// current task. A right click first moves the selection and current item to the clicked
		/// row. It then opens the menu at the click point, using cell-relative coordinates offset
		/// by the cell's rectangle, or at the cursor for header clicks.
		/// </summary>
		private void tasksGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.RowIndex < 0 || e.RowIndex >= tasksGridView.Rows.Count || e.ColumnIndex < 0 || e.ColumnIndex >= tasksGridView.Columns.Count)
				{
					return;
				}

				DataGridViewColumn col = tasksGridView.Columns[e.ColumnIndex];
				Task currentTask = tasksBindingSource.Current as Task;
				if (col.Name == ContextSelectorButtonColumn.Name)
				{
					using (ContextSelectorPopup contextPopup = new ContextSelectorPopup(_dataModel))
					{
						contextPopup.EditedTask = currentTask;
						contextPopup.SetDesktopLocation(Cursor.Position.X - contextPopup.Width, Cursor.Position.Y);
						contextPopup.ShowDialog();
					}
				}
				else if (col.Name == EditColumn.Name)
				{
					OnEditTask(currentTask);
				}
				else if (col.Name == DeleteTaskColumn.Name)
				{
					OnDeleteTask(currentTask);
				}
				else if (col.Name == ViewEmailColumn.Name)
				{
					// Email tasks not created in the Outlook plugin get a notice, and those
					// created there are looked up and shown. Contacts and notes open their
					// attachment.
					if (currentTask.IsEmailTask && !currentTask.EmailAttachment.CreatedInOutlookPlugin)
					{
						MessageBox.Show("Preview of email tasks is currently not avaible.", "Feature Coming Soon");
					}
					else if (currentTask.IsEmailTask)
					{
						currentTask.EmailAttachment.FindAndDisplayEmailItem();
					}
					else if (currentTask.IsContactTask)
					{
						currentTask.ContactAttachment.DisplayContact();
					}
					else if (currentTask.IsNoteTask)
					{
						((TaskNoteAttachment)currentTask.Attachment).DisplayNote();
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				if (e.RowIndex >= 0)
				{
					tasksGridView.Rows[e.RowIndex].Selected = true;
					tasksBindingSource.Position = e.RowIndex;
				}

				if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
				{
					Rectangle cellRect = tasksGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
					cms.Show((Control)sender, cellRect.Left + e.X, cellRect.Top + e.Y);
				}
				else
				{
					cms.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
				}
			}
		}

		/// <summary>
		/// Catches right clicks on empty grid space, where CellMouseClick does not fire. The
		/// Visible check avoids reopening a menu that CellMouseClick has already shown.
		/// </summary>
		private void tasksGridView_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && !cms.Visible)
			{
				cms.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
			}
		}

		/// <summary>
		/// Asks for confirmation, then removes the task through the view list's DeleteFromView.
		/// </summary>
		private void OnDeleteTask(Task currentTask)
		{
			if (MessageBox.Show("Delete task?", "Delete Task", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				_viewBindingList.DeleteFromView(currentTask);
			}
		}

		/// <summary>
		/// The edit form is modeless, so the check below runs right after it opens, using the
		/// task's state at that moment. In a next-action view, a task that is not a next action is
		/// removed from the view.
		/// </summary>
		private void OnEditTask(Task task)
		{
			tasksGridView.CancelEdit();
			frmTask editForm = new frmTask(_dataModel, task);
			editForm.Show();
			if (IsNextActionView && !task.IsNextAction)
			{
				_viewBindingList.Remove(task);
			}
		}

		private void editToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask != null)
			{
				OnEditTask(currentTask);
			}
		}

		private void newToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OnNewTaskClicked();
		}

		/// <summary>
		/// After the toggle, repaints the row at the task's index, if the task is still in the
		/// binding source.
		/// </summary>
		private void toggleCompletedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask != null)
			{
				_dataModel.ToggleTaskCompleted(currentTask);
				int rowIdx = tasksBindingSource.IndexOf(currentTask);
				if (rowIdx != -1)
				{
					tasksGridView.InvalidateRow(rowIdx);
				}
			}
		}

		private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Task currentTask = tasksBindingSource.Current as Task;
			if (currentTask != null)
			{
				OnDeleteTask(currentTask);
			}
		}

		/// <summary>
		/// Flips and saves the global setting, refilters this list, then raises
		/// HideCompletedToggledEvent for any subscribers.
		/// </summary>
		private void toggleHideCompletedToolStripMenuItem_Click(object sender, EventArgs e)
		{
			VOSSettings.GetInstance().ToggleHideCompleted();
			VOSSettings.GetInstance().Save();
			ApplyFilter();
			if (HideCompletedToggledEvent != null)
			{
				HideCompletedToggledEvent();
			}
		}

		/// <summary>
		/// Opens the cloud sync login dialog, owned by this control.
		/// </summary>
		private void cloudSyncToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var loginForm = new CloudSyncLogin();
			loginForm.ShowDialog(this);
		}

		/// <summary>
		/// Shows the sync service information dialog as a modal window.
		/// </summary>
		private void dramezoSyncServiceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var serviceInfoForm = new SyncServiceInfo();
			serviceInfoForm.ShowDialog();
		}

		/// <summary>
		/// Opens the subscription form as a modal dialog owned by this control.
		/// </summary>
		private void dramezoSyncSubscriptionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			var subscriptionForm = new SyncSubscriptionForm();
			subscriptionForm.ShowDialog(this);
		}
	}
}
