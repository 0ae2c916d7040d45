namespace TasksAndProjectsOutlookAddin
{
    partial class VOSControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.inBasketTab = new System.Windows.Forms.TabPage();
            this.nextActionsTab = new System.Windows.Forms.TabPage();
            this.projectsTab = new System.Windows.Forms.TabPage();
            this.contextsTab = new System.Windows.Forms.TabPage();
            this.dayTab = new System.Windows.Forms.TabPage();
            this.emailTab = new System.Windows.Forms.TabPage();
            this.contactTab = new System.Windows.Forms.TabPage();
            this.searchTab = new System.Windows.Forms.TabPage();
            this.inBasketTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.nextActionsTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.projectsSplit = new System.Windows.Forms.SplitContainer();
            this.projectListControl = new TasksAndProjectsOutlookAddin.ProjectListControl();
            this.projectTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.contextsSplit = new System.Windows.Forms.SplitContainer();
            this.contextListControl = new TasksAndProjectsOutlookAddin.ContextListControl();
            this.contextTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.daySplit = new System.Windows.Forms.SplitContainer();
            this.dayTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.overdueTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.dayCalendar = new System.Windows.Forms.MonthCalendar();
            this.calendarPanel = new System.Windows.Forms.Panel();
            this.emailTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.emailPreviewControl = new TasksAndProjectsOutlookAddin.EmailPreviewControl();
            this.contactTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.contactPreviewControl = new TasksAndProjectsOutlookAddin.ContactPreviewControl();
            this.searchTaskList = new TasksAndProjectsOutlookAddin.TaskListControl();
            this.notePreviewControl = new TasksAndProjectsOutlookAddin.NotePreviewControl();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.inBasketTab.SuspendLayout();
            this.nextActionsTab.SuspendLayout();
            this.projectsTab.SuspendLayout();
            this.contextsTab.SuspendLayout();
            this.dayTab.SuspendLayout();
            this.emailTab.SuspendLayout();
            this.contactTab.SuspendLayout();
            this.searchTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.projectsSplit)).BeginInit();
            this.projectsSplit.Panel1.SuspendLayout();
            this.projectsSplit.Panel2.SuspendLayout();
            this.projectsSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.contextsSplit)).BeginInit();
            this.contextsSplit.Panel1.SuspendLayout();
            this.contextsSplit.Panel2.SuspendLayout();
            this.contextsSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daySplit)).BeginInit();
            this.daySplit.Panel1.SuspendLayout();
            this.daySplit.Panel2.SuspendLayout();
            this.daySplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.inBasketTab);
            this.tabControl.Controls.Add(this.nextActionsTab);
            this.tabControl.Controls.Add(this.projectsTab);
            this.tabControl.Controls.Add(this.contextsTab);
            this.tabControl.Controls.Add(this.dayTab);
            this.tabControl.Controls.Add(this.emailTab);
            this.tabControl.Controls.Add(this.contactTab);
            this.tabControl.Controls.Add(this.searchTab);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            // 
            // inBasketTab
            // 
            this.inBasketTab.Controls.Add(this.inBasketTaskList);
            this.inBasketTab.Text = "In-Basket";
            this.inBasketTab.UseVisualStyleBackColor = true;
            this.inBasketTab.Name = "inBasketTab";
            this.inBasketTab.TabIndex = 1;
            // 
            // nextActionsTab
            // 
            this.nextActionsTab.Controls.Add(this.nextActionsTaskList);
            this.nextActionsTab.Text = "Next Actions";
            this.nextActionsTab.UseVisualStyleBackColor = true;
            this.nextActionsTab.Name = "nextActionsTab";
            this.nextActionsTab.TabIndex = 2;
            // 
            // projectsTab
            // 
            this.projectsTab.Controls.Add(this.projectsSplit);
            this.projectsTab.Text = "Projects";
            this.projectsTab.UseVisualStyleBackColor = true;
            this.projectsTab.Name = "projectsTab";
            this.projectsTab.TabIndex = 3;
            // 
            // contextsTab
            // 
            this.contextsTab.Controls.Add(this.contextsSplit);
            this.contextsTab.Text = "Contexts";
            this.contextsTab.UseVisualStyleBackColor = true;
            this.contextsTab.Name = "contextsTab";
            this.contextsTab.TabIndex = 4;
            // 
            // dayTab
            // 
            this.dayTab.Controls.Add(this.daySplit);
            this.dayTab.Controls.Add(this.calendarPanel);
            this.dayTab.Text = "Day";
            this.dayTab.UseVisualStyleBackColor = true;
            this.dayTab.Name = "dayTab";
            this.dayTab.TabIndex = 5;
            // 
            // emailTab
            // 
            this.emailTab.Controls.Add(this.emailTaskList);
            this.emailTab.Controls.Add(this.emailPreviewControl);
            this.emailTab.Text = "Email Tasks";
            this.emailTab.UseVisualStyleBackColor = true;
            this.emailTab.Name = "emailTab";
            this.emailTab.TabIndex = 6;
            // 
            // contactTab
            // 
            this.contactTab.Controls.Add(this.contactTaskList);
            this.contactTab.Controls.Add(this.contactPreviewControl);
            this.contactTab.Text = "Contact Tasks";
            this.contactTab.UseVisualStyleBackColor = true;
            this.contactTab.Name = "contactTab";
            this.contactTab.TabIndex = 7;
            // 
            // searchTab
            // 
            this.searchTab.Controls.Add(this.searchTaskList);
            this.searchTab.Controls.Add(this.searchTextBox);
            this.searchTab.Controls.Add(this.notePreviewControl);
            this.searchTab.Text = "All Tasks";
            this.searchTab.UseVisualStyleBackColor = true;
            this.searchTab.Name = "searchTab";
            this.searchTab.TabIndex = 8;
            // 
            // inBasketTaskList
            // 
            this.inBasketTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inBasketTaskList.Name = "inBasketTaskList";
            this.inBasketTaskList.TabIndex = 9;
            // 
            // nextActionsTaskList
            // 
            this.nextActionsTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nextActionsTaskList.Name = "nextActionsTaskList";
            this.nextActionsTaskList.TabIndex = 10;
            // 
            // projectsSplit
            // 
            this.projectsSplit.Panel1.Controls.Add(this.projectListControl);
            this.projectsSplit.Panel2.Controls.Add(this.projectTaskList);
            this.projectsSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectsSplit.Size = new System.Drawing.Size(764, 537);
            this.projectsSplit.SplitterDistance = 240;
            this.projectsSplit.Name = "projectsSplit";
            this.projectsSplit.TabIndex = 11;
            // 
            // projectListControl
            // 
            this.projectListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectListControl.Name = "projectListControl";
            this.projectListControl.TabIndex = 12;
            // 
            // projectTaskList
            // 
            this.projectTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectTaskList.Name = "projectTaskList";
            this.projectTaskList.TabIndex = 13;
            // 
            // contextsSplit
            // 
            this.contextsSplit.Panel1.Controls.Add(this.contextListControl);
            this.contextsSplit.Panel2.Controls.Add(this.contextTaskList);
            this.contextsSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextsSplit.Size = new System.Drawing.Size(764, 537);
            this.contextsSplit.SplitterDistance = 240;
            this.contextsSplit.Name = "contextsSplit";
            this.contextsSplit.TabIndex = 14;
            // 
            // contextListControl
            // 
            this.contextListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextListControl.Name = "contextListControl";
            this.contextListControl.TabIndex = 15;
            // 
            // contextTaskList
            // 
            this.contextTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contextTaskList.Name = "contextTaskList";
            this.contextTaskList.TabIndex = 16;
            // 
            // daySplit
            // 
            this.daySplit.Panel1.Controls.Add(this.dayTaskList);
            this.daySplit.Panel2.Controls.Add(this.overdueTaskList);
            this.daySplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daySplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.daySplit.Size = new System.Drawing.Size(537, 537);
            this.daySplit.SplitterDistance = 300;
            this.daySplit.Name = "daySplit";
            this.daySplit.TabIndex = 17;
            // 
            // dayTaskList
            // 
            this.dayTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dayTaskList.Name = "dayTaskList";
            this.dayTaskList.TabIndex = 18;
            // 
            // overdueTaskList
            // 
            this.overdueTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.overdueTaskList.Name = "overdueTaskList";
            this.overdueTaskList.TabIndex = 19;
            // 
            // dayCalendar
            // 
            this.dayCalendar.Location = new System.Drawing.Point(4, 4);
            this.dayCalendar.Name = "dayCalendar";
            this.dayCalendar.TabIndex = 20;
            this.dayCalendar.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.dayCalendar_DateSelected);
            // 
            // calendarPanel
            // 
            this.calendarPanel.Controls.Add(this.dayCalendar);
            this.calendarPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.calendarPanel.Name = "calendarPanel";
            this.calendarPanel.Size = new System.Drawing.Size(200, 537);
            this.calendarPanel.TabIndex = 30;
            // 
            // emailTaskList
            // 
            this.emailTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emailTaskList.Name = "emailTaskList";
            this.emailTaskList.TabIndex = 21;
            // 
            // emailPreviewControl
            // 
            this.emailPreviewControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.emailPreviewControl.Visible = false;
            this.emailPreviewControl.Name = "emailPreviewControl";
            this.emailPreviewControl.TabIndex = 22;
            // 
            // contactTaskList
            // 
            this.contactTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contactTaskList.Name = "contactTaskList";
            this.contactTaskList.TabIndex = 23;
            // 
            // contactPreviewControl
            // 
            this.contactPreviewControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contactPreviewControl.Visible = false;
            this.contactPreviewControl.Name = "contactPreviewControl";
            this.contactPreviewControl.TabIndex = 24;
            // 
            // searchTaskList
            // 
            this.searchTaskList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchTaskList.Name = "searchTaskList";
            this.searchTaskList.TabIndex = 25;
            // 
            // notePreviewControl
            // 
            this.notePreviewControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.notePreviewControl.Visible = false;
            this.notePreviewControl.Name = "notePreviewControl";
            this.notePreviewControl.TabIndex = 26;
            // 
            // searchTextBox
            // 
            this.searchTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TabIndex = 27;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // VOSControl
            // 
            this.Controls.Add(this.tabControl);
            this.Name = "VOSControl";
            this.Size = new System.Drawing.Size(772, 563);
            this.daySplit.Panel1.ResumeLayout(false);
            this.daySplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.daySplit)).EndInit();
            this.daySplit.ResumeLayout(false);
            this.contextsSplit.Panel1.ResumeLayout(false);
            this.contextsSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.contextsSplit)).EndInit();
            this.contextsSplit.ResumeLayout(false);
            this.projectsSplit.Panel1.ResumeLayout(false);
            this.projectsSplit.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.projectsSplit)).EndInit();
            this.projectsSplit.ResumeLayout(false);
            this.searchTab.ResumeLayout(false);
            this.contactTab.ResumeLayout(false);
            this.emailTab.ResumeLayout(false);
            this.dayTab.ResumeLayout(false);
            this.contextsTab.ResumeLayout(false);
            this.projectsTab.ResumeLayout(false);
            this.nextActionsTab.ResumeLayout(false);
            this.inBasketTab.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage inBasketTab;
        private System.Windows.Forms.TabPage nextActionsTab;
        private System.Windows.Forms.TabPage projectsTab;
        private System.Windows.Forms.TabPage contextsTab;
        private System.Windows.Forms.TabPage dayTab;
        private System.Windows.Forms.TabPage emailTab;
        private System.Windows.Forms.TabPage contactTab;
        private System.Windows.Forms.TabPage searchTab;
        private TaskListControl inBasketTaskList;
        private TaskListControl nextActionsTaskList;
        private System.Windows.Forms.SplitContainer projectsSplit;
        private ProjectListControl projectListControl;
        private TaskListControl projectTaskList;
        private System.Windows.Forms.SplitContainer contextsSplit;
        private ContextListControl contextListControl;
        private TaskListControl contextTaskList;
        private System.Windows.Forms.SplitContainer daySplit;
        private TaskListControl dayTaskList;
        private TaskListControl overdueTaskList;
        private System.Windows.Forms.MonthCalendar dayCalendar;
        private System.Windows.Forms.Panel calendarPanel;
        private TaskListControl emailTaskList;
        private EmailPreviewControl emailPreviewControl;
        private TaskListControl contactTaskList;
        private ContactPreviewControl contactPreviewControl;
        private TaskListControl searchTaskList;
        private NotePreviewControl notePreviewControl;
        private System.Windows.Forms.TextBox searchTextBox;
    }
}
