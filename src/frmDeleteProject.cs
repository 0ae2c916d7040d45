/*
 * Modal dialog that confirms a project delete. The buttons set DialogResult to Yes or No and close
 * the form, and callers then read isDeleteTasks to decide whether tasks are deleted too.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class frmDeleteProject : Form
    {
        public frmDeleteProject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Yes rather than OK is the value a caller must test for after ShowDialog.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// Returns false unless the user picked "Delete Project and Tasks", since no radio button
        /// starts checked.
        /// </summary>
        public bool isDeleteTasks() {
            return this.buttonDeleteTasks.Checked;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        public void setMessageText(string messageTxt)
        {
            this.deleteMessageLabel.Text = messageTxt;
        }

    }
}
