/*
 * Shows the data model's contexts in a four-column grid (star image, name link, edit icon, delete
 * icon) with a New button and a right-click menu, and turns clicks into create, edit, star,
 * delete, print and delegate actions. SetDataModel must run before the grid is used: it builds the
 * binding source over the model's context list and attaches the click, error and refresh handlers.
 * The selected context is kept in _selectedContext, and every change to it goes through the
 * SelectedContext setter, which raises ContextSelected. ContextCreated and ContextRenamed report
 * new and edited contexts. Around a model refresh the current context is remembered and its row
 * position is restored afterwards.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TasksAndProjectsOutlookAddin.Properties;

namespace TasksAndProjectsOutlookAddin
{
    public class ContextListControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Both delegates carry only the affected context; ContextRenamed fires after any edit
        /// dialog confirmed with OK, even if the name did not change.
        /// </summary>
        public delegate void ContextEventHandler (Context context);
        public delegate void ContextRenamedHandler(Context context);

        private DataModel _dataModel;
        private System.Windows.Forms.BindingSource contextsBS;

        public event ContextEventHandler ContextSelected;
        public event ContextEventHandler ContextCreated;
        public event ContextRenamedHandler ContextRenamed;

        /// <summary>
        /// The context that the menu, print and delegate actions work on; it is null before any
        /// selection and Context.GetNullObject() after the last context is deleted.
        /// </summary>
        private Context _selectedContext;
        /// <summary>
        /// Written by dataModel_RefreshBegin and read by dataModel_RefreshEnd to put the binding
        /// position back on the same context.
        /// </summary>
        private Context _selectedContextBeforeRefresh;

        private DramezoStateController m_stateController;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView contextsGridView;
        private System.Windows.Forms.Button newContextButton;
        private System.Windows.Forms.DataGridViewImageColumn StarColumn;
        private System.Windows.Forms.DataGridViewLinkColumn ContextLinkCol;
        private System.Windows.Forms.DataGridViewImageColumn EditCol;
        private System.Windows.Forms.DataGridViewImageColumn DelColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toggleStarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem delegateToolStripMenuItem;

        private static Bitmap EMPTY_BITMAP = new Bitmap(16,16);

        public ContextListControl()
            : base()
        {
            InitializeComponent();
            // The state controller is read later to decide whether the trial limit on contexts
            // applies.
            m_stateController = DramezoApp.Instance.StateController;

            // Hover and tooltip handlers can be wired here; the click, error and refresh handlers
            // wait for SetDataModel because they need the binding source and the model.
            this.contextsGridView.CellMouseLeave += new DataGridViewCellEventHandler(DramezoUtil.gridView_ImageButton_CellMouseLeave);
	        this.contextsGridView.CellMouseEnter += new DataGridViewCellEventHandler(DramezoUtil.gridView_ImageButton_CellMouseEnter);
            this.contextsGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(contextsGridView_CellFormatting);
        }

        public void SetDataModel(DataModel dataModel)
        {
            this._dataModel = dataModel;

            this.contextsBS = new BindingSource();
            contextsBS.DataSource = _dataModel.GetContextsBindingList();
            // ContextBindingList does not sort through the binding source; .NET ignores the Sort
            // then, while Mono throws, so it is set only where the list supports it.
            if (contextsBS.SupportsSorting)
            {
                contextsBS.Sort = "Name";
            }

            // The columns are defined in InitializeComponent and bound by DataPropertyName, so
            // auto-generation is off to keep the grid at those four columns.
            this.contextsGridView.AutoGenerateColumns = false;
            this.contextsGridView.DataSource = contextsBS;

            // The refresh handlers work as a pair: Begin records the current context and End
            // restores its position.
            _dataModel.DataRefreshBegin += new DataModel.DataRefreshBeginEventHandler(dataModel_RefreshBegin);
            _dataModel.DataRefreshEnd += new DataModel.DataRefreshEndEventHandler(dataModel_RefreshEnd);

            this.contextsGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(contextsGridView_CellMouseClick);
            this.contextsGridView.DataError += new DataGridViewDataErrorEventHandler(contextsGridView_DataError);

            this.contextsGridView.MouseClick += new MouseEventHandler(contextsGridView_MouseClick);
        }

        void contextsGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError replaces the grid's default error dialog with a log entry that
            // names the row and column.
            Logger.GetInstance().Error(GetType().Name, "DataError in contexts DGV: row=" + e.RowIndex + " col=" + e.ColumnIndex, e.Exception);
        }

        void dataModel_RefreshBegin(object sender)
        {
            _selectedContextBeforeRefresh = (Context) contextsBS.Current;
        }

        void dataModel_RefreshEnd (object sender)
        {
            // The index is taken from the model's list and used as the binding position; if the
            // remembered context is gone after the refresh, IndexOf gives -1 and the position
            // stays where the refresh left it.
            int index = _dataModel.GetContextsBindingList().IndexOf(_selectedContextBeforeRefresh);
            if (index != -1)
            {
                contextsBS.Position = index;
            }
        }

        private void newContextButtonClick(object sender, EventArgs e)
        {
            OnNewContextClicked();
        }

        private void OnNewContextClicked ()
        {
            // Without full activation the count is capped at MAX_FREE_TRIAL_CONTEXTS: once the
            // displayed count equals it, the nag is shown and no dialog opens.
            if (!m_stateController.FullVersionActivated &&
                _dataModel.getContextsToDisplay().Count >= DramezoStateController.MAX_FREE_TRIAL_CONTEXTS)
            {
                DramezoUtil.showBuyFullVersionNag(
                    "You have exceeded the number of contexts that the free version of the Dramezo Desktop App permits");
                return;
            }
            
            using (formContext dialog = new formContext())
            {
                // The dialog opens at the mouse pointer and is owned by the form that hosts this
                // control.
                dialog.StartPosition = FormStartPosition.Manual;
                dialog.Location = new Point(Cursor.Position.X, Cursor.Position.Y);
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The model creates and stores the context; ContextCreated passes it on only
                    // after the user confirms with OK.
                    Context newContext = _dataModel.createNewContext(dialog.ContextName, dialog.ContextNote);

                    if (ContextCreated != null)
                    {
                        ContextCreated(newContext);
                    }
                }
            }
        }

        private void contextsGridView_CellMouseClick(Object sender, DataGridViewCellMouseEventArgs e)
        {		
	        if (e.Button == MouseButtons.Left)
	        {
		        // The context is read from the binding source's current item, not from e.RowIndex.
		        Context selectedContext = (Context) contextsBS.CurrencyManager.Current;

		        // Column indices follow the order in which InitializeComponent adds the columns: 0
		        // star, 1 name, 2 edit, 3 delete. A header click (index -1) matches no case.
		        switch (e.ColumnIndex) {
			        case 0:
                        ToggleContextStar(selectedContext);   
				        break;
			        case 1:
                        // Only a click on the name selects the context and raises ContextSelected;
                        // the star, edit and delete columns act on the row without changing
                        // SelectedContext.
                        contextsGridView.Rows[e.RowIndex].Selected = true;
                        this.SelectedContext = selectedContext;
                        break;
			        case 2:
				        OnEditContext(selectedContext);
				        break;
			        case 3:
                        OnDeleteContext(selectedContext);
				        break;
		        }
	        }
	        else if(e.Button == MouseButtons.Right)
	        {
		        // Negative indices mean a header or the empty area, and
		        // contextsGridView_MouseClick handles those clicks.
		        if(e.RowIndex >= 0 && e.ColumnIndex >= 0)
		        {
			        contextsGridView.Rows[e.RowIndex].Selected = true;
			        // The currency manager is moved too, so the binding source's current item
			        // stays on the highlighted row.
			        contextsBS.CurrencyManager.Position = e.RowIndex;
			        // e.X and e.Y are relative to the cell, so adding the cell rectangle's corner
			        // gives a point in grid coordinates where the menu is shown.
			        Rectangle r = contextsGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);

			        Context selectedContext = _dataModel.GetContextsBindingList()[e.RowIndex];

                    // this is for the case where there are no contexts in the grid.
                    if (selectedContext == null)
                    {
                        return;
                    }

			        SelectedContext = selectedContext;
			        contextMenuStrip.Show(((Control)sender), r.Left + e.X, r.Top + e.Y);
		        }
	        }
        }

        private void contextsGridView_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens the menu at the pointer for right-clicks where the cell handler has not
            // already shown it; contextMenuStrip_Opening then decides which items are visible.
            if (e.Button == MouseButtons.Right && !contextMenuStrip.Visible)
	        {
                contextMenuStrip.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
	        }
        }

        private void contextsGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
	        // Header cells have negative indices and get no tooltip.
	        if(e.ColumnIndex < 0 || e.RowIndex < 0)
	        {
		        return;
	        }

	        DataGridViewCell cell = contextsGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
	        switch (e.ColumnIndex)
	        {
		        case 0:
			        cell.ToolTipText = "Add/Remove Star";
			        break;
		        // The name column gets no tooltip.
		        case 1:
			        break;
		        case 2:
			        cell.ToolTipText = "Edit Context";
			        break;
		        case 3:
                    cell.ToolTipText = "Delete Context";
			        break;
	        }
        }

        private void OnEditContext(Context context) {
	        formContext dialog = new formContext();
	        dialog.Text = "Edit Context";
	        dialog.ContextName = context.Name;
            dialog.ContextNote = context.Note;

	        // Name and note are written to the context object only after OK and then saved; Cancel
	        // leaves the context untouched.
	        if(dialog.ShowDialog() == DialogResult.OK)
	        {
                context.Name = dialog.ContextName;
                context.Note = dialog.ContextNote;

                DataModelStore.GetDataModel().UpdateContextInDB(context);

                // ContextRenamed is raised after the save, so listeners see the stored values.
                if (ContextRenamed != null)
                {
                    ContextRenamed(context);
                }
	        }
        }

        private void ToggleContextStar(Context context)
        {
            // The star is flipped on the object first, and then the changed object is written to
            // the database.
            context.UiToggleStar();
            DataModelStore.GetDataModel().UpdateContextInDB(context);
        }

        private void OnDeleteContext(Context context) {
	        using (frmDeleteContext dialog = new frmDeleteContext())
	        {
		        dialog.setMessageText("Do you want to delete context \"" + context.Name + "\"?");
		        DialogResult result = dialog.ShowDialog();
		        if(result == DialogResult.Yes)
		        {
			        // The position is read before the deletion because removing the row shifts the
			        // list; it decides which neighbour is selected afterwards.
			        int position = this.BindingContext[contextsBS].Position;
			        // This decides whether the selection must move; deleting any other row leaves
			        // SelectedContext unchanged.
			        bool selectedContextToBeDeleted = context.Equals(this.SelectedContext);

                    // The dialog's isDeleteTasks value is passed on with the context.
                    _dataModel.deleteContext(context, dialog.isDeleteTasks());

			        if (!selectedContextToBeDeleted)
				        return;

			        // With no contexts left, SelectedContext becomes Context.GetNullObject(),
			        // which the menu and print handlers treat as no usable selection.
			        if (contextsBS.Count == 0)
			        {
                        SelectedContext = Context.GetNullObject();
                    }
			        else if (contextsBS.Count <= position)
			        {
				        Context contextToSelect = (Context) contextsBS[position - 1];
				        this.contextsBS.Position = position - 1;
				        SelectContext(contextToSelect);
			        }
			        else
			        {
				        // Otherwise the row that moved up into the deleted slot is selected;
				        // deleting position 0 of three selects the former second context, which is
				        // now at 0.
				        Context contextToSelect = (Context) contextsBS[position];
				        this.contextsBS.Position = position;
				        SelectContext(contextToSelect);
			        }
		        }
            
	        }
        }

        /// <summary>
        /// The setter raises ContextSelected on every assignment, including a repeat of the same
        /// value or the null object.
        /// </summary>
        public Context SelectedContext {
	        get {
		        return _selectedContext;
		        }
	        set {
		        _selectedContext = value;
                if (ContextSelected != null)
                {
                    ContextSelected(_selectedContext);
                }
	        }
        }

        /// <summary>
        /// Rows are matched by the text in the name column, not by object. Each matching row is
        /// selected in turn and raises ContextSelected, so with duplicate names the last match
        /// stays selected, and with no match nothing changes.
        /// </summary>
        public void SelectContext(Context context)
        {
	        foreach (DataGridViewRow row in contextsGridView.Rows) {
		        String contextName = row.Cells[ContextLinkCol.Name].Value as String;
		        if(context.Name.Equals(contextName))
		        {
			        contextsGridView.ClearSelection();
			        row.Selected = true;
			        SelectedContext = context;
		        }
	        }
        }

		/// <summary>
		/// Removes the grid highlight, including the current cell's, without changing
		/// SelectedContext or raising ContextSelected.
		/// </summary>
		public void ClearSelection()
		{
			this.contextsGridView.ClearSelection();
			if(this.contextsGridView.CurrentCell != null)
			{
				this.contextsGridView.CurrentCell.Selected = false;
			}
		}

        /// <summary>
        /// Uses the same name matching as SelectContext and likewise raises ContextSelected once
        /// for each matching row.
        /// </summary>
        public void UISelectContext(Context context)
        {
            foreach (DataGridViewRow row in contextsGridView.Rows)
            {
                var contextName = row.Cells[ContextLinkCol.Name].Value as string;
                if (context.Name.Equals(contextName))
                {
                    contextsGridView.ClearSelection();
                    row.Selected = true;
                    SelectedContext = context;
                }
            }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A selection is usable only if it is set and is not the null object.
            bool hasValidSelectedContext =
                _selectedContext != null &&
                !Context.GetNullObject().Equals(_selectedContext);

            // When no usable context is selected only New stays visible; every other item and both
            // separators follow the same flag.
            toolStripSeparator1.Visible =
                toolStripSeparator2.Visible =
                editToolStripMenuItem.Visible =
                toggleStarToolStripMenuItem.Visible =
                deleteToolStripMenuItem.Visible =
                delegateToolStripMenuItem.Visible =
                printToolStripMenuItem.Visible =
                hasValidSelectedContext;
            
            if(hasValidSelectedContext)
            {
                // The star item's label follows the selected context's current star state.
                if(_selectedContext.Star)
                {
                    toggleStarToolStripMenuItem.Text = "Remove Star";
                    return;
                }
                toggleStarToolStripMenuItem.Text = "Add Star";
            }
        }

        private void toggleStarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This is the same validity check as in the Opening handler; an unusable selection
            // makes the click do nothing.
            if(_selectedContext == null ||
                Context.GetNullObject().Equals(_selectedContext))
            {
                return;
            }
            ToggleContextStar(_selectedContext);
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if(_selectedContext == null ||
                Context.GetNullObject().Equals(_selectedContext))
            {
                return;
            }
            OnEditContext(_selectedContext);
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedContext == null ||
                Context.GetNullObject().Equals(_selectedContext))
            {
                return;
            }
            OnDeleteContext(_selectedContext);
        }

        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnNewContextClicked();
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Name and note stay empty strings when no usable context is selected, and the export
            // still runs with the tasks the model returns for _selectedContext.
            String contextName = "";
            String contextDesc = "";
            if(_selectedContext != null && 
                !Context.GetNullObject().Equals(_selectedContext))
            {
                contextName = "Context: " + _selectedContext.Name;
                contextDesc = _selectedContext.Note;
            }

            var printContextForm = new frmPrint();
            if( printContextForm.ShowDialog() == DialogResult.OK)
            {
                // The print dialog's includeCompletedCheckbox state is passed on to ExportToWord.
                ExportUtil.ExportToWord(contextName, contextDesc, _dataModel.getContextTasks(_selectedContext), 
                                        printContextForm.includeCompletedCheckbox.Checked);
            }
        }

        private void delegateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedContext != null &&
                !Context.GetNullObject().Equals(_selectedContext))
            {
                // The context's tasks are wrapped in a Collection<Task> and handed over together
                // with the context name.
                DramezoUtil.delegateObject(_selectedContext.Name, new Collection<Task>(_dataModel.getContextTasks(_selectedContext)));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the context menu strip, so disposing it frees the menu; the grid and
            // the other child controls are freed by base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order in which columns are added here fixes the indices 0–3 that the click and
        /// formatting switches rely on. Only the star and name columns are data-bound (StarImage
        /// and Name); edit and delete show fixed images. The layout puts the New button in a
        /// 50-pixel top row and the grid below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.contextsGridView = new System.Windows.Forms.DataGridView();
            this.StarColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.ContextLinkCol = new System.Windows.Forms.DataGridViewLinkColumn();
            this.EditCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.DelColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.newContextButton = new System.Windows.Forms.Button();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toggleStarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.delegateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextsGridView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.contextsGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.newContextButton, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.57219F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(296, 374);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // contextsGridView
            // 
            this.contextsGridView.AllowUserToAddRows = false;
            this.contextsGridView.AllowUserToDeleteRows = false;
            this.contextsGridView.AllowUserToResizeColumns = false;
            this.contextsGridView.AllowUserToResizeRows = false;
            this.contextsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.contextsGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.contextsGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.contextsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.contextsGridView.ColumnHeadersVisible = false;
            this.contextsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.StarColumn,
            this.ContextLinkCol,
            this.EditCol,
            this.DelColumn});
            this.contextsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextsGridView.Location = new System.Drawing.Point(0, 52);
            this.contextsGridView.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.contextsGridView.MultiSelect = false;
            this.contextsGridView.Name = "contextsGridView";
            this.contextsGridView.ReadOnly = true;
            this.contextsGridView.RowHeadersVisible = false;
            this.contextsGridView.Size = new System.Drawing.Size(296, 322);
            this.contextsGridView.TabIndex = 1;
            // 
            // StarColumn
            // 
            this.StarColumn.DataPropertyName = "StarImage";
            this.StarColumn.HeaderText = "";
            this.StarColumn.MinimumWidth = 20;
            this.StarColumn.Name = "StarColumn";
            this.StarColumn.ReadOnly = true;
            this.StarColumn.Width = 25;
            // 
            // ContextLinkCol
            // 
            this.ContextLinkCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ContextLinkCol.DataPropertyName = "Name";
            this.ContextLinkCol.HeaderText = "Projects";
            this.ContextLinkCol.Name = "ContextLinkCol";
            this.ContextLinkCol.ReadOnly = true;
            this.ContextLinkCol.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ContextLinkCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // EditCol
            // 
            this.EditCol.HeaderText = "";
            this.EditCol.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
            this.EditCol.Name = "EditCol";
            this.EditCol.ReadOnly = true;
            this.EditCol.Width = 25;
            // 
            // DelColumn
            // 
            this.DelColumn.HeaderText = "";
            this.DelColumn.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
            this.DelColumn.Name = "DelColumn";
            this.DelColumn.ReadOnly = true;
            this.DelColumn.Width = 25;
            // 
            // newContextButton
            // 
            this.newContextButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.newContextButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.newContextButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.newContextButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImageSmall;
            this.newContextButton.Location = new System.Drawing.Point(0, 2);
            this.newContextButton.Margin = new System.Windows.Forms.Padding(0, 2, 2, 8);
            this.newContextButton.Name = "newContextButton";
            this.newContextButton.Size = new System.Drawing.Size(40, 40);
            this.newContextButton.TabIndex = 0;
            this.newContextButton.UseVisualStyleBackColor = false;
            this.newContextButton.Click += new System.EventHandler(this.newContextButtonClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator1,
            this.editToolStripMenuItem,
            this.toggleStarToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator2,
            this.printToolStripMenuItem,
            this.delegateToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 170);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImageSmall;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(149, 6);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // toggleStarToolStripMenuItem
            // 
            this.toggleStarToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.Star;
            this.toggleStarToolStripMenuItem.Name = "toggleStarToolStripMenuItem";
            this.toggleStarToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.toggleStarToolStripMenuItem.Text = "Add Star";
            this.toggleStarToolStripMenuItem.Click += new System.EventHandler(this.toggleStarToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // delegateToolStripMenuItem
            // 
            this.delegateToolStripMenuItem.Name = "delegateToolStripMenuItem";
            this.delegateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.delegateToolStripMenuItem.Text = "Delegate";
            this.delegateToolStripMenuItem.Click += new System.EventHandler(this.delegateToolStripMenuItem_Click);
            // 
            // ContextListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ContextListControl";
            this.Size = new System.Drawing.Size(296, 374);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextsGridView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
