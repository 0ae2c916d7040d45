using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace TasksAndProjectsOutlookAddin
{
    public partial class SyncSubscriptionForm : Form
    {
        private LicenseKeyValidator m_validator;
        private SyncPropsDBAdapter m_syncProps;
        private DramezoStateController m_stateController;
        private SubscriptionStatusChecker m_checkSubscriptionWorker;
        private delegate void UpdateUI_InternetActivationDelegate(bool inProgress);
        /// <summary>
        /// Set once the form has closed. The worker callbacks check it so they stop showing prompts
        /// or touching controls after the form is gone.
        /// </summary>
        private bool m_formClosed;

        public SyncSubscriptionForm()
        {
            InitializeComponent();

            m_validator = new LicenseKeyValidator();
            m_syncProps = DramezoApp.Instance.SyncProps;
            m_stateController = DramezoApp.Instance.StateController;

            UpdateUI();

            FormClosed += new FormClosedEventHandler(SyncSubscriptionForm_FormClosed);
        }

        void SyncSubscriptionForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_formClosed = true;

            // CancelAsync only requests a stop, so worker callbacks can still arrive after this
            // point; m_formClosed covers that case.
            CancelPendingBackgroundWork();
        }

        public Label GetSyncSubscriptionCheckInProgressLabel()
        {
            return subscriptionCheckInProgressLabel;
        }

        /// <summary>
        /// Activation needs a sync login. The login panel shows only when the user is not
        /// registered, and both activate buttons are enabled only when the user is registered.
        /// </summary>
        void UpdateUI()
        {
            bool registered = m_syncProps.IsRegisteredForSync;

            registrationNeededPanel.Visible = !registered;
            activationInstructionsLabel.Visible = registered;
            activateBtn.Enabled = registered;
            activateBtn_internet.Enabled = registered;
        }

        /// <summary>
        /// Locks the inputs while an online check runs. When inProgress is false, UpdateUI runs
        /// last, so the buttons come back only if the user is still registered.
        /// </summary>
        void UpdateUI_InternetActivation(bool inProgress)
        {
            subscriptionCheckInProgressLabel.Visible = inProgress;
            activateBtn_internet.Enabled = !inProgress;
            activateBtn.Enabled = !inProgress;
            activationCodeBox.Enabled = !inProgress;

            if(!inProgress)
            {
                UpdateUI();
            }
        }

        private void activateBtn_Click(object sender, EventArgs e) 
        {
            // Trimming drops spaces picked up when pasting. An empty or whitespace-only entry is
            // rejected before validation.
            String code = activationCodeBox.Text.Trim();
            if (String.IsNullOrEmpty(code))
            {
                MessageBox.Show("Please enter a valid activation code", "Invalid Code");
                return;
            }

            // Disallow previously used activation codes (this case is very likely because
            // the user has just initiated a subscription renwal, found out the Dramezo Cloud Sync
            // part has been renewed, but not noted that the OneTime License Key portion
            // didn't renew too. In those cases that we knew that the activation is unique
            // to user and a second reuse of the same OneTime License Key will fail.
            // So, we want to avoid that confusion here by testing whether the user is simply
            // trying the same Onetime license key for a second activation attempt, even though
            // that would succeed from its validator perspective.
            if(code.Equals(m_syncProps.GetSyncSubscriptionCode()))
            {
                MessageBox.Show(
                    "Please enter a different code than the one you have already used.", 
                    "Activation Code Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            // The code is checked against the logged-in sync username, so a code issued for
            // another account comes back CodeInvalid.
            LicenseKeyValidator.ActivationCodeState state = m_validator.VerifySyncSubscriptionCode(m_syncProps.SyncUsername, code);
            switch (state)
            {
                case LicenseKeyValidator.ActivationCodeState.CodeValid:                
                    m_stateController.ActivateWithCode(code);
                    UpdateUI();
                    MessageBox.Show("Full version and Dramezo Sync service subscription activated." + (m_stateController.FreeTrialExpired ? "Please restart the Dramezo PC App for the activation to take full effect." : ""));
                    Close();
                    break;
                case LicenseKeyValidator.ActivationCodeState.CodeInvalid:
                    MessageBox.Show("Invalid activation code for Dramezo Sync account "+
                        m_syncProps.SyncUsername + ". Make sure you have copied and pasted the code correctly.", "Invalid Activation Code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case LicenseKeyValidator.ActivationCodeState.CodeExpired:
                    // Only license keys that were purchased to buy the full version separately can qualify for a sync subscription
                    // activation, since older versions of the Dramezo apps didn't include syncs at all. -> Thus codes that have
                    // the expired state will definitely need a subscription renewal.
                    RenewSubscriptionForm renewForm = new RenewSubscriptionForm();
                    // The renew dialog is modal and this form stays open beneath it. The renew
                    // dialog can itself open another SyncSubscriptionForm.
                    renewForm.ShowDialog();
                    break;
            }


        }

        private void registerButton_Click(object sender, EventArgs e) 
        {
            CloudSyncLogin cloudSyncLogin = new CloudSyncLogin();
            // Refreshing when login completes enables the activation buttons without reopening
            // this form.
            cloudSyncLogin.SyncLoginComplete += new CloudSyncLogin.SyncLoginCompleteDelegate(cloudSyncLogin_SyncLoginComplete);
            cloudSyncLogin.ShowDialog();

        }

        void cloudSyncLogin_SyncLoginComplete()
        {
            UpdateUI();
        }

        private void internetActivaitonBtn_Click(object sender, EventArgs e)
        {
            if(!m_syncProps.IsRegisteredForSync)
            {
                MessageBox.Show("Please register or log in to the Dramezo Sync Service first.", "Login Required", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Disabling the buttons first stops a second worker from being started while one is
            // still running.
            UpdateUI_InternetActivation(true);

            // Each click creates a new worker. The field keeps the latest one so that closing the
            // form can cancel it.
            m_checkSubscriptionWorker = new SubscriptionStatusChecker(DataModelStore.GetDataModel());
            m_checkSubscriptionWorker.DoWork += m_checkSubscriptionWorker.CheckSubscription;
            m_checkSubscriptionWorker.RunWorkerCompleted += m_checkSubscriptionWorker.PostProcessSubscriptionStatusResponse;
            m_checkSubscriptionWorker.SubscriptionRetrievalError += checkSubscriptionWorker_SubscriptionRetrievalError;
            m_checkSubscriptionWorker.SubscriptionStatusRetrieved += checkSubscriptionWorker_SubscriptionStatusRetrieved;
            m_checkSubscriptionWorker.SubscriptionRetrievalCompleted += checkSubscriptionWorker_SubscriptionRetrievalCompleted;
            // CancelAsync throws InvalidOperationException unless this is set.
            m_checkSubscriptionWorker.WorkerSupportsCancellation = true;
            m_checkSubscriptionWorker.RunWorkerAsync();
        }

        /// <summary>
        /// This message is shown even if the form has already closed.
        /// </summary>
        void checkSubscriptionWorker_SubscriptionRetrievalError(string errorMessage)
        {
            MessageBox.Show(errorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void checkSubscriptionWorker_SubscriptionStatusRetrieved(SyncPropsDBAdapter.SubscriptionStatus subsStatus)
        {
            // Only respond to user if the form is still open
            if (m_formClosed)
                return;

            // Close goes through Invoke so it runs on the thread that owns the form.
            // SubscriptionCancelled shows no message.
            switch (subsStatus)
            {
                case SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull:
                    MessageBox.Show("Your Dramezo Pro subscription has been activated successfully", "Activation Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Invoke((MethodInvoker)(() =>
                    {
                        Close(); // bye bye...
                    }));
                    break;
                case SyncPropsDBAdapter.SubscriptionStatus.SubscriptionNone:
                    MessageBox.Show("Our records indicate that you have not purchased Dramezo Pro under this account. If you believe this is an error please contact Dramezo customer support: support@vendor.example.", "Not A Buyer", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    break;
                case SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired:
                    // User has a valid internet subscription (or one that just became valid)
                    // however it has now expired. This is a normal occurence.
                    // Just turn to the next dialog.
                    RenewSubscriptionForm renewForm = new RenewSubscriptionForm();
                    renewForm.ShowDialog();
                    break;
                case SyncPropsDBAdapter.SubscriptionStatus.SubscriptionCancelled:
                    break;
            }
        }

        void checkSubscriptionWorker_SubscriptionRetrievalCompleted()
        {
            if (m_formClosed)
                return;

            // Restores the controls on the form's own thread. The check above skips this once the
            // form has closed.
            this.Invoke(new UpdateUI_InternetActivationDelegate(UpdateUI_InternetActivation), new object[] { false });
        }

        private void CancelPendingBackgroundWork()
        {
            // The worker is null until the first online check, so closing without one does
            // nothing.
            if(m_checkSubscriptionWorker != null)
            {
                m_checkSubscriptionWorker.CancelAsync();
            }
        }
    }
}
