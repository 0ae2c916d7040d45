/*
 * Edits or creates a task in a modal dialog and passes the result to DataModel. The constructor
 * loads the project list into the combo box first, then fills the controls from the given task.
 * The write-only Project, DueDate and Contexts setters do the same job for callers presetting a
 * new task. The date and reminder check boxes switch their pickers on and off through
 * UpdateDateControls, and m_contexts carries the chosen contexts from the popup to the save. On OK
 * the controls are turned into a property dictionary that goes to CreateNewTask or UpdateTask.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The task dialog. Made with a task it edits that task; made without one it creates a task,
    /// preset through Project, DueDate and Contexts. OK saves through the data model; a task needs
    /// a name.
    /// </summary>
    public partial class frmTask : Form
    {
        private DataModel m_dataModel;
        private Task m_task;
        /// <summary>
        /// The chosen contexts themselves. The read-only text box only shows their names; this list
        /// is what the popup starts from and what OK saves.
        /// </summary>
        private List<Context> m_contexts = new List<Context>();

        public frmTask(DataModel dataModel) : this(dataModel, null)
        {
        }

        public frmTask(DataModel dataModel, Task task)
        {
            InitializeComponent();
            m_dataModel = dataModel;
            m_task = task;
            // The list must be bound before the Project setter runs below, or SelectedItem would
            // have nothing to match against.
            projectComboBox.DataSource = new List<Project>(dataModel.getProjectsToDisplayBindingList());
            // Runs the setter even for a new task, so the date check box ends up unchecked and
            // UpdateDateControls disables both pickers.
            DueDate = Task.DATE_NONE;

            if (task != null)
            {
                this.Text = "Edit Task";
                nameTextBox.Text = task.Name;
                notesTextBox.Text = task.Note;
                Project = task.Project;
                DueDate = task.DueDate;
                Contexts = task.GetContexts();
                nextActionCheckBox.Checked = task.IsNextAction;
                completedCheckBox.Checked = task.Completed;
                // A reminder is restored only on a day task that has one. Checking
                // reminderCheckBox fires the shared CheckedChanged handler, which enables
                // reminderPicker.
                if (task.isDayTask() && task.HasReminder())
                {
                    reminderCheckBox.Checked = true;
                    reminderPicker.Value = task.Reminder;
                }
            }
        }

        public Project Project
        {
            // A null project selects the project's null object, so the combo box still shows an
            // entry rather than losing its selection.
            set { projectComboBox.SelectedItem = value == null ? Project.GetNullObject() : value; }
        }

        /// <summary>
        /// Task.DATE_NONE leaves the task without a date.
        /// </summary>
        public DateTime DueDate
        {
            set
            {
                dateCheckBox.Checked = !Task.DATE_NONE.Equals(value);
                if (dateCheckBox.Checked)
                {
                    datePicker.Value = value;
                }
                // Called directly because setting Checked to the value it already has raises no
                // CheckedChanged.
                UpdateDateControls();
            }
        }

        public List<Context> Contexts
        {
            set
            {
                // Copies the list, so later changes to the caller's list do not reach the dialog;
                // a null argument makes the List constructor throw.
                m_contexts = new List<Context>(value);
                List<string> names = new List<string>();
                foreach (Context context in m_contexts)
                {
                    names.Add(context.Name);
                }
                // For contexts named Home and Phone this shows "Home, Phone"; an empty list gives
                // an empty box.
                contextsTextBox.Text = String.Join(", ", names.ToArray());
            }
        }

        private void UpdateDateControls()
        {
            datePicker.Enabled = dateCheckBox.Checked;
            reminderCheckBox.Enabled = dateCheckBox.Checked;
            // The reminder time counts only under a date: with Date unchecked, a checked Reminder
            // stays disabled.
            reminderPicker.Enabled = dateCheckBox.Checked && reminderCheckBox.Checked;
        }

        private void dateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDateControls();
        }

        private void contextsButton_Click(object sender, EventArgs e)
        {
            ContextSelectorPopup popup = new ContextSelectorPopup(m_dataModel);
            popup.PopulateInitialValues(m_contexts);
            // Cancelling the popup leaves m_contexts and the text box as they were.
            if (popup.ShowDialog(this) == DialogResult.OK)
            {
                Contexts = popup.SelectedContexts;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            string name = nameTextBox.Text.Trim();
            // Because of the Trim, a name made only of spaces is rejected. Returning before
            // DialogResult is set keeps the dialog open.
            if (String.IsNullOrEmpty(name))
            {
                MessageBox.Show(this, "Please enter a name for the task.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DateTime date = dateCheckBox.Checked ? datePicker.Value.Date : Task.DATE_NONE;
            DateTime reminder = Task.DATE_NONE;
            if (dateCheckBox.Checked && reminderCheckBox.Checked)
            {
                // Only the hour and minute of the picker are used. A date of the 5th with the
                // picker at 14:30:45 gives 14:30 on the 5th.
                reminder = date.AddHours(reminderPicker.Value.Hour).AddMinutes(reminderPicker.Value.Minute);
            }

            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_NAME, name);
            props.Add(DataModel.PROPNAME_NOTES, notesTextBox.Text);
            // Gives null if the selected item is not a Project, such as when nothing is selected.
            props.Add(DataModel.PROPNAME_PROJECT, projectComboBox.SelectedItem as Project);
            props.Add(DataModel.PROPNAME_CONTEXTS, m_contexts);
            props.Add(DataModel.PROPNAME_DATE, date);
            props.Add(DataModel.PROPNAME_REMINDER, reminder);
            props.Add(DataModel.PROPNAME_NEXTACTION, nextActionCheckBox.Checked);
            // Status is sent for every new task, but for an existing task only when the Completed
            // box changed, so an unchanged status is not written again.
            if (m_task == null || m_task.Completed != completedCheckBox.Checked)
            {
                props.Add(DataModel.PROPNAME_STATUS, completedCheckBox.Checked ? TaskStatus.Completed : TaskStatus.NotCompleted);
            }

            if (m_task == null)
            {
                m_dataModel.CreateNewTask(props);
            }
            else
            {
                m_dataModel.UpdateTask(m_task, props);
            }
            // Set only after the data model call returns, so a throwing save never reports OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
