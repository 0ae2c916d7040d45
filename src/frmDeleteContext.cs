/*
 * Asks whether to delete a context alone or together with its tasks. Delete closes the dialog with
 * DialogResult.Yes and Cancel with No. The caller then reads isDeleteTasks, which is false unless
 * the first option was picked, since neither option starts checked.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class frmDeleteContext : Form
    {
        #region Constructors

        public frmDeleteContext()
        {
            InitializeComponent();
        }
        #endregion


        private void deleteButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        public bool isDeleteTasks()
        {
            return buttonDeleteTasks.Checked;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        public void setMessageText(String messageTxt)
        {
            deleteMessageLabel.Text = messageTxt;
        }

    }
}
