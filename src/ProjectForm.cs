/*
 * The caller fills and reads the name and notes through two properties. OK, which Enter also
 * presses, sets DialogResult.OK only after a non-blank name, while Cancel or Escape close with
 * DialogResult.Cancel through the designer settings.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Asks for a project's name and notes. OK closes only once a name is given.
    /// </summary>
    public partial class ProjectForm : Form
    {
        public ProjectForm()
        {
            InitializeComponent();
        }

        public string ProjectName
        {
            // Trimmed, so a name of only spaces counts as empty in okButton_Click.
            get { return nameTextBox.Text.Trim(); }
            set { nameTextBox.Text = value; }
        }

        public string ProjectNotes
        {
            get { return notesTextBox.Text; }
            set { notesTextBox.Text = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(ProjectName))
            {
                MessageBox.Show(this, "Please enter a name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The dialog stays open with DialogResult unset, so the user can type a name.
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
