/*
 * Login and registration share one outcome. Each button checks its own fields, calls the
 * SyncActivator of the model in DataModelStore, and passes the response to HandleResponse.
 * HandleResponse either writes a message into errorLabel or raises SyncLoginComplete and closes
 * the form. DataModelStore must already hold the model before either button is clicked.
 */
using System;
using System.Windows.Forms;
using TasksAndProjects.ServiceClasses;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Logs this add-in in to the sync service, or registers a new account for it. On success it
    /// raises SyncLoginComplete and closes; on failure it shows why and stays open.
    /// </summary>
    public partial class CloudSyncLogin : Form
    {
        public delegate void SyncLoginCompleteDelegate();
        public event SyncLoginCompleteDelegate SyncLoginComplete;

        public CloudSyncLogin()
        {
            InitializeComponent();
        }

        private void loginButton_Click(object sender, EventArgs e)
        {
            // The email is trimmed before both the check and the call, but the password is not, so
            // a password of three spaces passes the check and is sent as typed.
            if (String.IsNullOrEmpty(loginEmailTextBox.Text.Trim()) || String.IsNullOrEmpty(loginPasswordTextBox.Text))
            {
                ShowError("Please enter your email and password.");
                return;
            }
            HandleResponse(DataModelStore.GetDataModel().SyncActivator.ActivateClient(loginEmailTextBox.Text.Trim(), loginPasswordTextBox.Text));
        }

        private void registerButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(registerEmailTextBox.Text.Trim()) || String.IsNullOrEmpty(registerPasswordTextBox.Text))
            {
                ShowError("Please enter an email and a password to register.");
                return;
            }
            HandleResponse(DataModelStore.GetDataModel().SyncActivator.RegisterForSync(registerEmailTextBox.Text.Trim(),
                registerPasswordTextBox.Text, keepUpdatedCheckBox.Checked));
        }

        /// <summary>
        /// Subscribers run before the form closes. With none attached, the dialog still closes with
        /// DialogResult OK.
        /// </summary>
        private void HandleResponse(RegistrationResponse response)
        {
            if (!response.IsStatusOK())
            {
                ShowError(GetErrorMessage(response));
                return;
            }
            if (SyncLoginComplete != null)
            {
                SyncLoginComplete();
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Only the message changes; the typed fields stay, so the user can correct them and try
        /// again.
        /// </summary>
        private void ShowError(string message)
        {
            errorLabel.Text = message;
        }

        /// <summary>
        /// Maps the four named statuses to their own text. Any other status falls through to the
        /// closing generic message. Being static, it needs no open dialog.
        /// </summary>
        internal static string GetErrorMessage(RegistrationResponse response)
        {
            if (response.Status == RegistrationResponse.STATUS_CONNECTION_ERROR)
                return "Could not connect to the sync server. Please check your internet connection.";
            if (response.Status == RegistrationResponse.STATUS_SEND_ERROR)
                return "Could not send the request to the sync server. Please try again.";
            if (response.Status == RegistrationResponse.STATUS_LOGIN_FAILED)
                return "Invalid email or password.";
            if (response.Status == RegistrationResponse.STATUS_EMAIL_TAKEN)
                return "An account with this email already exists.";
            return "The sync server could not complete the request. Please try again later.";
        }

        private void forgotPasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DramezoUtil.OpenForgotPassword();
        }
    }
}
