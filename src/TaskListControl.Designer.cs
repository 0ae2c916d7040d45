using System;
using System.Drawing;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
	partial class TaskListControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskListControl));
			this.panel1 = new System.Windows.Forms.Panel();
			this.tasksGridView = new System.Windows.Forms.DataGridView();
			this.IdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.NextActionColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.DoneColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProjectColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ContextsStringColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ContextSelectorButtonColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.VisibleTaskDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ViewEmailColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.quickAddPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.quickAddLabel = new System.Windows.Forms.Label();
			this.quickAddTextBox = new System.Windows.Forms.TextBox();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.ViewColumn = new System.Windows.Forms.DataGridViewButtonColumn();
			this.TaskOrderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ProjectOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ContextOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.DateOrderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.cms = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toggleHideCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteAllCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.delegateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.buyFullVersionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.feedbackMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewLogMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importVOSDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
			this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
			this.EditColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.DeleteTaskColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.MenuButton = new System.Windows.Forms.Button();
			this.UpButton = new System.Windows.Forms.Button();
			this.DownButton = new System.Windows.Forms.Button();
			this.newButton = new System.Windows.Forms.Button();
			this.refreshButton = new System.Windows.Forms.Button();
			this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toggleCompletedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toggleNextActionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.licenseKeyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dramezoSyncServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tasksGridView)).BeginInit();
			this.headerPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.quickAddPanel.SuspendLayout();
			this.cms.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tasksGridView);
			this.panel1.Controls.Add(this.headerPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(1057, 397);
			this.panel1.TabIndex = 0;
			// 
			// tasksGridView
			// 
			this.tasksGridView.AllowUserToAddRows = false;
			this.tasksGridView.BackgroundColor = System.Drawing.SystemColors.Window;
			this.tasksGridView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			this.tasksGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(223)))), ((int)(((byte)(255)))));
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.tasksGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.tasksGridView.ColumnHeadersHeight = 30;
			this.tasksGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdColumn,
            this.NextActionColumn,
            this.DoneColumn,
            this.NameColumn,
            this.ProjectColumn,
            this.ContextsStringColumn,
            this.ContextSelectorButtonColumn,
            this.VisibleTaskDate,
            this.ViewEmailColumn,
            this.EditColumn,
            this.DeleteTaskColumn});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.tasksGridView.DefaultCellStyle = dataGridViewCellStyle3;
			this.tasksGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tasksGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.tasksGridView.EnableHeadersVisualStyles = false;
			this.tasksGridView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.tasksGridView.Location = new System.Drawing.Point(0, 52);
			this.tasksGridView.MultiSelect = false;
			this.tasksGridView.Name = "tasksGridView";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.tasksGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.tasksGridView.RowHeadersWidth = 25;
			this.tasksGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.tasksGridView.Size = new System.Drawing.Size(1057, 345);
			this.tasksGridView.TabIndex = 0;
			this.tasksGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.tasksGridView_CellValueChanged);
			this.tasksGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.tasksGridView_CellFormatting);
			this.tasksGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.taskGridView_CellContentClick);
			// 
			// IdColumn
			// 
			this.IdColumn.DataPropertyName = "Id";
			this.IdColumn.HeaderText = "";
			this.IdColumn.Name = "IdColumn";
			this.IdColumn.Visible = false;
			// 
			// NextActionColumn
			// 
			this.NextActionColumn.DataPropertyName = "NextActionImage";
			this.NextActionColumn.HeaderText = "";
			this.NextActionColumn.MinimumWidth = 25;
			this.NextActionColumn.Name = "NextActionColumn";
			this.NextActionColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.NextActionColumn.Width = 25;
			// 
			// DoneColumn
			// 
			this.DoneColumn.DataPropertyName = "DisplayCompleted";
			this.DoneColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DoneColumn.HeaderText = "Done";
			this.DoneColumn.Name = "DoneColumn";
			this.DoneColumn.Width = 50;
			// 
			// NameColumn
			// 
			this.NameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.NameColumn.DataPropertyName = "DisplayName";
			this.NameColumn.HeaderText = "Name";
			this.NameColumn.MinimumWidth = 50;
			this.NameColumn.Name = "NameColumn";
			this.NameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.NameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ProjectColumn
			// 
			this.ProjectColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ProjectColumn.DataPropertyName = "DisplayProject";
			this.ProjectColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.ProjectColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ProjectColumn.HeaderText = "Project";
			this.ProjectColumn.MinimumWidth = 75;
			this.ProjectColumn.Name = "ProjectColumn";
			// 
			// ContextsStringColumn
			// 
			this.ContextsStringColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.ContextsStringColumn.DataPropertyName = "DisplayContextsString";
			this.ContextsStringColumn.HeaderText = "Contexts";
			this.ContextsStringColumn.MinimumWidth = 75;
			this.ContextsStringColumn.Name = "ContextsStringColumn";
			this.ContextsStringColumn.ReadOnly = true;
			// 
			// ContextSelectorButtonColumn
			// 
			this.ContextSelectorButtonColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ContextSelectorButtonColumn.HeaderText = "";
			this.ContextSelectorButtonColumn.Name = "ContextSelectorButtonColumn";
			this.ContextSelectorButtonColumn.Text = "...";
			this.ContextSelectorButtonColumn.ToolTipText = "Edit Contexts";
			this.ContextSelectorButtonColumn.UseColumnTextForButtonValue = true;
			this.ContextSelectorButtonColumn.Width = 20;
			// 
			// VisibleTaskDate
			// 
			this.VisibleTaskDate.DataPropertyName = "DisplayTaskDate";
			this.VisibleTaskDate.HeaderText = "Date";
			this.VisibleTaskDate.Name = "VisibleTaskDate";
			this.VisibleTaskDate.ReadOnly = true;
			this.VisibleTaskDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.VisibleTaskDate.Width = 70;
			// 
			// ViewEmailColumn
			// 
			this.ViewEmailColumn.HeaderText = "";
			this.ViewEmailColumn.Name = "ViewEmailColumn";
			this.ViewEmailColumn.Width = 25;
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.tableLayoutPanel1);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.headerPanel.Size = new System.Drawing.Size(1057, 52);
			this.headerPanel.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 228F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.headerLabel, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.quickAddPanel, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1057, 52);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// headerLabel
			// 
			this.headerLabel.BackColor = System.Drawing.SystemColors.Control;
			this.headerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.headerLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(3, 0);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Padding = new System.Windows.Forms.Padding(2, 0, 0, 5);
			this.headerLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.headerLabel.Size = new System.Drawing.Size(553, 52);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.BackColor = System.Drawing.SystemColors.Control;
			this.flowLayoutPanel1.Controls.Add(this.MenuButton);
			this.flowLayoutPanel1.Controls.Add(this.UpButton);
			this.flowLayoutPanel1.Controls.Add(this.DownButton);
			this.flowLayoutPanel1.Controls.Add(this.newButton);
			this.flowLayoutPanel1.Controls.Add(this.refreshButton);
			this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(790, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(264, 46);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// quickAddPanel
			// 
			this.quickAddPanel.Controls.Add(this.quickAddLabel);
			this.quickAddPanel.Controls.Add(this.quickAddTextBox);
			this.quickAddPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.quickAddPanel.Location = new System.Drawing.Point(562, 8);
			this.quickAddPanel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
			this.quickAddPanel.Name = "quickAddPanel";
			this.quickAddPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.quickAddPanel.Size = new System.Drawing.Size(222, 44);
			this.quickAddPanel.TabIndex = 1;
			// 
			// quickAddLabel
			// 
			this.quickAddLabel.AutoSize = true;
			this.quickAddPanel.SetFlowBreak(this.quickAddLabel, true);
			this.quickAddLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.quickAddLabel.Location = new System.Drawing.Point(3, 0);
			this.quickAddLabel.Name = "quickAddLabel";
			this.quickAddLabel.Size = new System.Drawing.Size(60, 13);
			this.quickAddLabel.TabIndex = 1;
			this.quickAddLabel.Text = "Quick Add ";
			// 
			// quickAddTextBox
			// 
			this.quickAddTextBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.quickAddPanel.SetFlowBreak(this.quickAddTextBox, true);
			this.quickAddTextBox.Location = new System.Drawing.Point(3, 13);
			this.quickAddTextBox.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.quickAddTextBox.Name = "quickAddTextBox";
			this.quickAddTextBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.quickAddTextBox.Size = new System.Drawing.Size(214, 20);
			this.quickAddTextBox.TabIndex = 0;
			this.toolTip1.SetToolTip(this.quickAddTextBox, "Enter new task here and press ENTER");
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.flowLayoutPanel2.Size = new System.Drawing.Size(251, 46);
			this.flowLayoutPanel2.TabIndex = 1;
			// 
			// ViewColumn
			// 
			this.ViewColumn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ViewColumn.HeaderText = "";
			this.ViewColumn.Name = "ViewColumn";
			this.ViewColumn.ReadOnly = true;
			this.ViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.ViewColumn.Text = "View";
			this.ViewColumn.Visible = false;
			this.ViewColumn.Width = 44;
			// 
			// TaskOrderColumn
			// 
			this.TaskOrderColumn.DataPropertyName = "TaskOrder";
			this.TaskOrderColumn.HeaderText = "Task Order";
			this.TaskOrderColumn.Name = "TaskOrderColumn";
			this.TaskOrderColumn.Visible = false;
			// 
			// ProjectOrder
			// 
			this.ProjectOrder.DataPropertyName = "ProjectOrder";
			this.ProjectOrder.HeaderText = "Project Order";
			this.ProjectOrder.Name = "ProjectOrder";
			this.ProjectOrder.Visible = false;
			// 
			// ContextOrder
			// 
			this.ContextOrder.DataPropertyName = "ContextOrder";
			this.ContextOrder.HeaderText = "Context Order";
			this.ContextOrder.Name = "ContextOrder";
			this.ContextOrder.Visible = false;
			// 
			// DateOrderColumn
			// 
			this.DateOrderColumn.DataPropertyName = "DateOrder";
			this.DateOrderColumn.HeaderText = "Date Order";
			this.DateOrderColumn.Name = "DateOrderColumn";
			this.DateOrderColumn.Visible = false;
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 2000;
			this.toolTip1.InitialDelay = 100;
			this.toolTip1.ReshowDelay = 100;
			// 
			// cms
			// 
			this.cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripSeparator4,
            this.editToolStripMenuItem,
            this.toggleCompletedToolStripMenuItem,
            this.toggleNextActionMenuItem,
            this.deleteToolStripMenuItem,
            this.toolStripSeparator3,
            this.toggleHideCompletedToolStripMenuItem,
            this.deleteAllCompletedToolStripMenuItem,
            this.toolStripSeparator1,
            this.printToolStripMenuItem,
            this.delegateMenuItem,
            this.toolStripSeparator2,
            this.buyFullVersionMenuItem,
            this.licenseKeyMenuItem,
            this.dramezoSyncServiceToolStripMenuItem,
            this.feedbackMenuItem,
            this.viewLogMenuItem,
            this.toolStripSeparator5,
            this.settingsToolStripMenuItem,
            this.importVOSDataToolStripMenuItem});
			this.cms.Name = "cms";
			this.cms.Size = new System.Drawing.Size(239, 408);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(235, 6);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(235, 6);
			// 
			// toggleHideCompletedToolStripMenuItem
			// 
			this.toggleHideCompletedToolStripMenuItem.Name = "toggleHideCompletedToolStripMenuItem";
			this.toggleHideCompletedToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.toggleHideCompletedToolStripMenuItem.Text = "Hide Completed";
			this.toggleHideCompletedToolStripMenuItem.Click += new System.EventHandler(this.toggleHideCompletedToolStripMenuItem_Click);
			// 
			// deleteAllCompletedToolStripMenuItem
			// 
			this.deleteAllCompletedToolStripMenuItem.Name = "deleteAllCompletedToolStripMenuItem";
			this.deleteAllCompletedToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.deleteAllCompletedToolStripMenuItem.Text = "Delete All Completed";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(235, 6);
			// 
			// printToolStripMenuItem
			// 
			this.printToolStripMenuItem.Name = "printToolStripMenuItem";
			this.printToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.printToolStripMenuItem.Text = "Print";
			this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
			// 
			// delegateMenuItem
			// 
			this.delegateMenuItem.Name = "delegateMenuItem";
			this.delegateMenuItem.Size = new System.Drawing.Size(238, 22);
			this.delegateMenuItem.Text = "Delegate";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(235, 6);
			// 
			// buyFullVersionMenuItem
			// 
			this.buyFullVersionMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.dollar_sign;
			this.buyFullVersionMenuItem.Name = "buyFullVersionMenuItem";
			this.buyFullVersionMenuItem.Size = new System.Drawing.Size(238, 22);
			this.buyFullVersionMenuItem.Text = "Buy Full Version";
			// 
			// feedbackMenuItem
			// 
			this.feedbackMenuItem.Name = "feedbackMenuItem";
			this.feedbackMenuItem.Size = new System.Drawing.Size(238, 22);
			this.feedbackMenuItem.Text = "Send Feedback";
			// 
			// viewLogMenuItem
			// 
			this.viewLogMenuItem.Name = "viewLogMenuItem";
			this.viewLogMenuItem.Size = new System.Drawing.Size(238, 22);
			this.viewLogMenuItem.Text = "&View Log";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(235, 6);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.settingsToolStripMenuItem.Text = "Import Outlook Tasks";
			// 
			// importVOSDataToolStripMenuItem
			// 
			this.importVOSDataToolStripMenuItem.Name = "importVOSDataToolStripMenuItem";
			this.importVOSDataToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.importVOSDataToolStripMenuItem.Text = "Import Dramezo Outlook Suite Data";
			// 
			// dataGridViewComboBoxColumn1
			// 
			this.dataGridViewComboBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewComboBoxColumn1.DataPropertyName = "DisplayProject";
			this.dataGridViewComboBoxColumn1.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.dataGridViewComboBoxColumn1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dataGridViewComboBoxColumn1.HeaderText = "Project";
			this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
			// 
			// dataGridViewComboBoxColumn2
			// 
			this.dataGridViewComboBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewComboBoxColumn2.DataPropertyName = "DisplayContext";
			this.dataGridViewComboBoxColumn2.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.ComboBox;
			this.dataGridViewComboBoxColumn2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.dataGridViewComboBoxColumn2.HeaderText = "Context";
			this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
			// 
			// dataGridViewImageColumn1
			// 
			this.dataGridViewImageColumn1.HeaderText = "";
			this.dataGridViewImageColumn1.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
			this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
			this.dataGridViewImageColumn1.Width = 25;
			// 
			// dataGridViewImageColumn2
			// 
			this.dataGridViewImageColumn2.HeaderText = "";
			this.dataGridViewImageColumn2.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
			this.dataGridViewImageColumn2.MinimumWidth = 25;
			this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
			this.dataGridViewImageColumn2.Width = 25;
			// 
			// EditColumn
			// 
			this.EditColumn.HeaderText = "";
			this.EditColumn.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
			this.EditColumn.Name = "EditColumn";
			this.EditColumn.Width = 25;
			// 
			// DeleteTaskColumn
			// 
			this.DeleteTaskColumn.HeaderText = "";
			this.DeleteTaskColumn.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
			this.DeleteTaskColumn.MinimumWidth = 25;
			this.DeleteTaskColumn.Name = "DeleteTaskColumn";
			this.DeleteTaskColumn.Width = 25;
			// 
			// MenuButton
			// 
			this.MenuButton.BackColor = System.Drawing.SystemColors.Control;
			this.MenuButton.FlatAppearance.BorderSize = 0;
			this.MenuButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.MenuButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.MoreOptionsImage;
			this.MenuButton.Location = new System.Drawing.Point(221, 3);
			this.MenuButton.Name = "MenuButton";
			this.MenuButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.MenuButton.Size = new System.Drawing.Size(40, 40);
			this.MenuButton.TabIndex = 5;
			this.toolTip1.SetToolTip(this.MenuButton, "More Options");
			this.MenuButton.UseVisualStyleBackColor = false;
			this.MenuButton.Click += new System.EventHandler(this.MenuButton_Click);
			// 
			// UpButton
			// 
			this.UpButton.BackColor = System.Drawing.SystemColors.Control;
			this.UpButton.FlatAppearance.BorderSize = 0;
			this.UpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.UpButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.UpImage;
			this.UpButton.Location = new System.Drawing.Point(175, 3);
			this.UpButton.Name = "UpButton";
			this.UpButton.Size = new System.Drawing.Size(40, 40);
			this.UpButton.TabIndex = 3;
			this.toolTip1.SetToolTip(this.UpButton, "Increase Task Priority");
			this.UpButton.UseVisualStyleBackColor = false;
			this.UpButton.Click += new System.EventHandler(this.UpButton_Click);
			// 
			// DownButton
			// 
			this.DownButton.BackColor = System.Drawing.SystemColors.Control;
			this.DownButton.FlatAppearance.BorderSize = 0;
			this.DownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.DownButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DownImage;
			this.DownButton.Location = new System.Drawing.Point(129, 3);
			this.DownButton.Name = "DownButton";
			this.DownButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.DownButton.Size = new System.Drawing.Size(40, 40);
			this.DownButton.TabIndex = 4;
			this.toolTip1.SetToolTip(this.DownButton, "Decrease Task Priority");
			this.DownButton.UseVisualStyleBackColor = false;
			this.DownButton.Click += new System.EventHandler(this.DownButton_Click);
			// 
			// newButton
			// 
			this.newButton.BackColor = System.Drawing.SystemColors.Control;
			this.newButton.FlatAppearance.BorderSize = 0;
			this.newButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.newButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImage;
			this.newButton.Location = new System.Drawing.Point(72, 3);
			this.newButton.Name = "newButton";
			this.newButton.Size = new System.Drawing.Size(51, 40);
			this.newButton.TabIndex = 1;
			this.toolTip1.SetToolTip(this.newButton, "New Task");
			this.newButton.UseVisualStyleBackColor = false;
			this.newButton.Click += new System.EventHandler(this.newButton_Click);
			// 
			// refreshButton
			// 
			this.refreshButton.BackColor = System.Drawing.SystemColors.Control;
			this.refreshButton.FlatAppearance.BorderSize = 0;
			this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.refreshButton.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.sync;
			this.refreshButton.Location = new System.Drawing.Point(26, 3);
			this.refreshButton.Name = "refreshButton";
			this.refreshButton.Size = new System.Drawing.Size(40, 40);
			this.refreshButton.TabIndex = 2;
			this.toolTip1.SetToolTip(this.refreshButton, "Sync");
			this.refreshButton.UseVisualStyleBackColor = true;
			this.refreshButton.Click += new System.EventHandler(this.syncButton_Click);
			// 
			// newToolStripMenuItem
			// 
			this.newToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.NewImageSmall;
			this.newToolStripMenuItem.Name = "newToolStripMenuItem";
			this.newToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.newToolStripMenuItem.Text = "New";
			this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.EditImage;
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editToolStripMenuItem.Text = "Edit";
			this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
			// 
			// toggleCompletedToolStripMenuItem
			// 
			this.toggleCompletedToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.check_mark;
			this.toggleCompletedToolStripMenuItem.Name = "toggleCompletedToolStripMenuItem";
			this.toggleCompletedToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.toggleCompletedToolStripMenuItem.Text = "Mark Completed";
			this.toggleCompletedToolStripMenuItem.Click += new System.EventHandler(this.toggleCompletedToolStripMenuItem_Click);
			// 
			// toggleNextActionMenuItem
			// 
			this.toggleNextActionMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.next_action_small;
			this.toggleNextActionMenuItem.Name = "toggleNextActionMenuItem";
			this.toggleNextActionMenuItem.Size = new System.Drawing.Size(238, 22);
			this.toggleNextActionMenuItem.Text = "Mark Next Action";
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.DeleteImage;
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// licenseKeyMenuItem
			// 
			this.licenseKeyMenuItem.Image = global::TasksAndProjectsOutlookAddin.Properties.Resources.license_key;
			this.licenseKeyMenuItem.Name = "licenseKeyMenuItem";
			this.licenseKeyMenuItem.Size = new System.Drawing.Size(238, 22);
			this.licenseKeyMenuItem.Text = "Activate Full Version";
			// 
			// dramezoSyncServiceToolStripMenuItem
			// 
			this.dramezoSyncServiceToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("dramezoSyncServiceToolStripMenuItem.Image")));
			this.dramezoSyncServiceToolStripMenuItem.Name = "dramezoSyncServiceToolStripMenuItem";
			this.dramezoSyncServiceToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.dramezoSyncServiceToolStripMenuItem.Text = "Dramezo Cloud Sync";
			this.dramezoSyncServiceToolStripMenuItem.Click += new System.EventHandler(this.dramezoSyncServiceToolStripMenuItem_Click);
			// 
			// TaskListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel1);
			this.Name = "TaskListControl";
			this.Size = new System.Drawing.Size(1057, 397);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tasksGridView)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.quickAddPanel.ResumeLayout(false);
			this.quickAddPanel.PerformLayout();
			this.cms.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private Panel panel1;
		private Panel headerPanel;
		private Label headerLabel;
		private DataGridView tasksGridView;
		private DataGridViewButtonColumn ViewColumn;
		private DataGridViewTextBoxColumn TaskOrderColumn;
		private DataGridViewTextBoxColumn ProjectOrder;
		private DataGridViewTextBoxColumn ContextOrder;
		private DataGridViewTextBoxColumn DateOrderColumn;
		private Button newButton;
		private ToolTip toolTip1;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
		private DataGridViewComboBoxColumn dataGridViewComboBoxColumn2;
		private TableLayoutPanel tableLayoutPanel1;
		private FlowLayoutPanel flowLayoutPanel1;
		private Button DownButton;
		private Button UpButton;
		private Button MenuButton;
		private Button refreshButton;
		private ContextMenuStrip cms;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem viewLogMenuItem;
		private ToolStripMenuItem deleteAllCompletedToolStripMenuItem;
		private ToolStripMenuItem feedbackMenuItem;
		private ToolStripMenuItem delegateMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem licenseKeyMenuItem;
		private ToolStripMenuItem buyFullVersionMenuItem;
		private FlowLayoutPanel flowLayoutPanel2;
		private DataGridViewImageColumn dataGridViewImageColumn1;
		private DataGridViewImageColumn dataGridViewImageColumn2;
		private FlowLayoutPanel quickAddPanel;
		private TextBox quickAddTextBox;
		private Label quickAddLabel;
		private ToolStripMenuItem printToolStripMenuItem;
		private ToolStripMenuItem toggleNextActionMenuItem;
		private ToolStripMenuItem newToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem toggleCompletedToolStripMenuItem;
		private ToolStripMenuItem deleteToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private DataGridViewTextBoxColumn IdColumn;
		private DataGridViewImageColumn NextActionColumn;
		private DataGridViewCheckBoxColumn DoneColumn;
		private DataGridViewTextBoxColumn NameColumn;
		private DataGridViewComboBoxColumn ProjectColumn;
		private DataGridViewTextBoxColumn ContextsStringColumn;
		private DataGridViewButtonColumn ContextSelectorButtonColumn;
		private DataGridViewTextBoxColumn VisibleTaskDate;
		private DataGridViewImageColumn ViewEmailColumn;
		private DataGridViewImageColumn EditColumn;
		private DataGridViewImageColumn DeleteTaskColumn;
        private ToolStripMenuItem toggleHideCompletedToolStripMenuItem;
        private ToolStripMenuItem dramezoSyncServiceToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem settingsToolStripMenuItem;
        private ToolStripMenuItem importVOSDataToolStripMenuItem;
	}
}
