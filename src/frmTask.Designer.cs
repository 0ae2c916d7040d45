namespace TasksAndProjectsOutlookAddin
{
    partial class frmTask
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.projectLabel = new System.Windows.Forms.Label();
            this.projectComboBox = new System.Windows.Forms.ComboBox();
            this.contextsLabel = new System.Windows.Forms.Label();
            this.contextsTextBox = new System.Windows.Forms.TextBox();
            this.contextsButton = new System.Windows.Forms.Button();
            this.dateCheckBox = new System.Windows.Forms.CheckBox();
            this.datePicker = new System.Windows.Forms.DateTimePicker();
            this.reminderCheckBox = new System.Windows.Forms.CheckBox();
            this.reminderPicker = new System.Windows.Forms.DateTimePicker();
            this.nextActionCheckBox = new System.Windows.Forms.CheckBox();
            this.completedCheckBox = new System.Windows.Forms.CheckBox();
            this.notesLabel = new System.Windows.Forms.Label();
            this.notesTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 15);
            this.nameLabel.Text = "Name:";
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.TabIndex = 0;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(90, 12);
            this.nameTextBox.Size = new System.Drawing.Size(300, 20);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 1;
            // 
            // projectLabel
            // 
            this.projectLabel.AutoSize = true;
            this.projectLabel.Location = new System.Drawing.Point(12, 45);
            this.projectLabel.Text = "Project:";
            this.projectLabel.Name = "projectLabel";
            this.projectLabel.TabIndex = 2;
            // 
            // projectComboBox
            // 
            this.projectComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.projectComboBox.Location = new System.Drawing.Point(90, 42);
            this.projectComboBox.Size = new System.Drawing.Size(300, 21);
            this.projectComboBox.Name = "projectComboBox";
            this.projectComboBox.TabIndex = 3;
            // 
            // contextsLabel
            // 
            this.contextsLabel.AutoSize = true;
            this.contextsLabel.Location = new System.Drawing.Point(12, 75);
            this.contextsLabel.Text = "Contexts:";
            this.contextsLabel.Name = "contextsLabel";
            this.contextsLabel.TabIndex = 4;
            // 
            // contextsTextBox
            // 
            this.contextsTextBox.Location = new System.Drawing.Point(90, 72);
            this.contextsTextBox.ReadOnly = true;
            this.contextsTextBox.Size = new System.Drawing.Size(266, 20);
            this.contextsTextBox.Name = "contextsTextBox";
            this.contextsTextBox.TabIndex = 5;
            // 
            // contextsButton
            // 
            this.contextsButton.Location = new System.Drawing.Point(362, 71);
            this.contextsButton.Size = new System.Drawing.Size(28, 22);
            this.contextsButton.Text = "...";
            this.contextsButton.UseVisualStyleBackColor = true;
            this.contextsButton.Name = "contextsButton";
            this.contextsButton.TabIndex = 6;
            this.contextsButton.Click += new System.EventHandler(this.contextsButton_Click);
            // 
            // dateCheckBox
            // 
            this.dateCheckBox.AutoSize = true;
            this.dateCheckBox.Location = new System.Drawing.Point(12, 104);
            this.dateCheckBox.Text = "Date:";
            this.dateCheckBox.UseVisualStyleBackColor = true;
            this.dateCheckBox.Name = "dateCheckBox";
            this.dateCheckBox.TabIndex = 7;
            this.dateCheckBox.CheckedChanged += new System.EventHandler(this.dateCheckBox_CheckedChanged);
            // 
            // datePicker
            // 
            this.datePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.datePicker.Location = new System.Drawing.Point(90, 102);
            this.datePicker.Size = new System.Drawing.Size(120, 20);
            this.datePicker.Name = "datePicker";
            this.datePicker.TabIndex = 8;
            // 
            // reminderCheckBox
            // 
            this.reminderCheckBox.AutoSize = true;
            this.reminderCheckBox.Location = new System.Drawing.Point(220, 104);
            this.reminderCheckBox.Text = "Reminder:";
            this.reminderCheckBox.UseVisualStyleBackColor = true;
            this.reminderCheckBox.Name = "reminderCheckBox";
            this.reminderCheckBox.TabIndex = 9;
            this.reminderCheckBox.CheckedChanged += new System.EventHandler(this.dateCheckBox_CheckedChanged);
            // 
            // reminderPicker
            // 
            this.reminderPicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.reminderPicker.Location = new System.Drawing.Point(300, 102);
            this.reminderPicker.ShowUpDown = true;
            this.reminderPicker.Size = new System.Drawing.Size(90, 20);
            this.reminderPicker.Name = "reminderPicker";
            this.reminderPicker.TabIndex = 10;
            // 
            // nextActionCheckBox
            // 
            this.nextActionCheckBox.AutoSize = true;
            this.nextActionCheckBox.Location = new System.Drawing.Point(90, 132);
            this.nextActionCheckBox.Text = "Next action";
            this.nextActionCheckBox.UseVisualStyleBackColor = true;
            this.nextActionCheckBox.Name = "nextActionCheckBox";
            this.nextActionCheckBox.TabIndex = 11;
            // 
            // completedCheckBox
            // 
            this.completedCheckBox.AutoSize = true;
            this.completedCheckBox.Location = new System.Drawing.Point(220, 132);
            this.completedCheckBox.Text = "Completed";
            this.completedCheckBox.UseVisualStyleBackColor = true;
            this.completedCheckBox.Name = "completedCheckBox";
            this.completedCheckBox.TabIndex = 12;
            // 
            // notesLabel
            // 
            this.notesLabel.AutoSize = true;
            this.notesLabel.Location = new System.Drawing.Point(12, 162);
            this.notesLabel.Text = "Notes:";
            this.notesLabel.Name = "notesLabel";
            this.notesLabel.TabIndex = 13;
            // 
            // notesTextBox
            // 
            this.notesTextBox.Location = new System.Drawing.Point(90, 160);
            this.notesTextBox.Multiline = true;
            this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.notesTextBox.Size = new System.Drawing.Size(300, 120);
            this.notesTextBox.Name = "notesTextBox";
            this.notesTextBox.TabIndex = 14;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(234, 292);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 15;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(315, 292);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // frmTask
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(404, 327);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.notesTextBox);
            this.Controls.Add(this.notesLabel);
            this.Controls.Add(this.completedCheckBox);
            this.Controls.Add(this.nextActionCheckBox);
            this.Controls.Add(this.reminderPicker);
            this.Controls.Add(this.reminderCheckBox);
            this.Controls.Add(this.datePicker);
            this.Controls.Add(this.dateCheckBox);
            this.Controls.Add(this.contextsButton);
            this.Controls.Add(this.contextsTextBox);
            this.Controls.Add(this.contextsLabel);
            this.Controls.Add(this.projectComboBox);
            this.Controls.Add(this.projectLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTask";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Task";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label projectLabel;
        private System.Windows.Forms.ComboBox projectComboBox;
        private System.Windows.Forms.Label contextsLabel;
        private System.Windows.Forms.TextBox contextsTextBox;
        private System.Windows.Forms.Button contextsButton;
        private System.Windows.Forms.CheckBox dateCheckBox;
        private System.Windows.Forms.DateTimePicker datePicker;
        private System.Windows.Forms.CheckBox reminderCheckBox;
        private System.Windows.Forms.DateTimePicker reminderPicker;
        private System.Windows.Forms.CheckBox nextActionCheckBox;
        private System.Windows.Forms.CheckBox completedCheckBox;
        private System.Windows.Forms.Label notesLabel;
        private System.Windows.Forms.TextBox notesTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
