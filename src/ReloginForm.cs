using System;
using System.Windows.Forms;
using TasksAndProjects.ServiceClasses;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Shown when the sync server refuses the stored login: asks the stored user's password again.
    /// A successful relogin stores the new password hash and starts a background sync.
    /// </summary>
    public partial class ReloginForm : Form
    {
        public ReloginForm()
        {
            InitializeComponent();
            messageLabel.Text = "The sync server did not accept the login of " + DramezoApp.Instance.SyncProps.SyncUsername +
                ". Please enter your password again.";
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            RegistrationResponse response = DataModelStore.GetDataModel().SyncActivator.Relogin(
                DramezoApp.Instance.SyncProps.SyncUsername, passwordTextBox.Text);
            if (!response.IsStatusOK())
            {
                errorLabel.Text = CloudSyncLogin.GetErrorMessage(response);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
