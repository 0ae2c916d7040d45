/*
 * Dialog that shows sync registration and subscription status, built from the application's state
 * controller and sync properties. UpdateUI clears the login, code and expiry fields and hides the
 * three links, then picks one state (not registered, activated, expired or free) and enables
 * either the activation group or the renewal group. It runs on Load, right after the login dialog
 * opened from the Activate link, and on each StateChanged event from the controller, which the
 * constructor subscribes to and FormClosing unsubscribes from. The remaining buttons and links
 * open the subscription form or call utility actions for buying, renewing and managing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class SyncServiceInfo : Form
    {
        /// <summary>
        /// Holds the activation and expiry flags that UpdateUI reads; its StateChanged event
        /// triggers refreshes.
        /// </summary>
        DramezoStateController m_stateController;
        SyncPropsDBAdapter m_syncProps;

        /// <summary>
        /// Set in FormClosing so a StateChanged call arriving during or after closing does nothing.
        /// </summary>
        bool m_formClosed;

        public SyncServiceInfo()
        {
            InitializeComponent();
            m_stateController = DramezoApp.Instance.StateController;
            m_syncProps = DramezoApp.Instance.SyncProps;
            // Subscribed here and removed in FormClosing; without the removal the controller would
            // keep calling into this form after it has closed.
            m_stateController.StateChanged += new DramezoStateController.StateChangedDelegate(m_stateController_StateChanged);
            this.FormClosing += new FormClosingEventHandler(SyncServiceInfo_FormClosing);
        }

        private void SyncServiceInfo_Load(object sender, EventArgs e)
        {
            UpdateUI();            
        }

        void SyncServiceInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_formClosed = true;
            // Removing through a new delegate instance works because delegates compare equal when
            // their target and method match.
            m_stateController.StateChanged -= new DramezoStateController.StateChangedDelegate(m_stateController_StateChanged);
        }

        void m_stateController_StateChanged()
        {
            // Before the window exists, or once it is gone, there is nothing to Invoke on; Load
            // fills the fields when the form is shown.
            if (m_formClosed || !this.IsHandleCreated)
            {
                return;
            }

            // Invoke runs UpdateUI on the thread that owns the form's handle and waits for it to
            // finish, so the controls are only touched on that thread.
            this.Invoke(new MethodInvoker(() =>
            {
                UpdateUI();
            }));
        }

        delegate void UpdateUIDelegate();
        
        /// <summary>
        /// Starts by clearing the text fields and hiding all three links, so at most one link is
        /// shown afterwards, set by the branch taken.
        /// </summary>
        void UpdateUI()
        {
            syncServiceLoginTextBox.Text = "";
            activationCodeTextBox.Text = "";
            activationCodeExpiry.Text = "";

            upgradeLinkLabel.Visible = false;
            renewLinkLabel.Visible = false;
            activateLinkLabel.Visible = false;
            
            if (m_syncProps.IsRegisteredForSync)
            {
                syncServiceLoginTextBox.Text = m_syncProps.SyncUsername;

                // The recurring check comes first, so when both subscription kinds are full, the
                // recurring display wins; when neither is full, the code and expiry fields stay
                // blank.
                if (m_stateController.SyncSubscriptionActivated)
                {
                    fullVersionStatus.Text = "Full Version";
                    fullVersionStatus.ForeColor = Color.Green;

                    if (m_stateController.RecurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
                    {
                        manageSubscriptionBtn.Visible = true;
                        activationCodeTextBox.Text = "-";
                        activationCodeExpiry.Text = "<recurring>";
                    }
                    else if (m_stateController.AcivationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
                    {
                        activationCodeTextBox.Text = m_syncProps.GetSyncSubscriptionCode();
                        // The time of day is dropped, and the date is shown as a two-digit day,
                        // abbreviated month name and four-digit year.
                        activationCodeExpiry.Text = m_syncProps.GetSyncSubscriptionExpiryDate().Date.ToString("dd MMM yyyy");
                    }

                    // Expiring soon overrides the green status with a red warning and shows the
                    // Renew link.
                    if (m_stateController.IsSyncSubscriptionExpiringSoon())
                    {
                        syncSubscriptionStatus.Text = "Expires Soon!";
                        syncSubscriptionStatus.ForeColor = Color.Red;
                        renewLinkLabel.Visible = true;
                    }
                    else
                    {
                        syncSubscriptionStatus.Text = "Full Version";
                        syncSubscriptionStatus.ForeColor = Color.Green;
                    }
                }
                else if (m_stateController.SyncSubscriptionExpired)
                {
                    // When the sync subscription has expired, the add-in itself still shows as the
                    // full version; only the sync status turns red.
                    syncSubscriptionStatus.Text = "Expired";
                    syncSubscriptionStatus.ForeColor = Color.Red;

                    fullVersionStatus.Text = "Full Version";
                    fullVersionStatus.ForeColor = Color.Green;
                    renewLinkLabel.Visible = true;
                }
                else
                {
                    // Registered but neither activated nor expired counts as the free version and
                    // offers the Upgrade link.
                    syncSubscriptionStatus.Text = "Free Version"; 
                    syncSubscriptionStatus.ForeColor = Color.Orange;

                    fullVersionStatus.Text = "Free Version";
                    fullVersionStatus.ForeColor = Color.Orange;
                    upgradeLinkLabel.Visible = true;
                }
            }
            else
            {
                // Not registered for sync at all: only the Activate link is offered.
                syncSubscriptionStatus.Text = "NOT Activated";
                syncSubscriptionStatus.ForeColor = Color.Red;

                fullVersionStatus.Text = "Free Version";
                fullVersionStatus.ForeColor = Color.Orange;                
                activateLinkLabel.Visible = true;
            }

            // The activation group is enabled exactly when the renewal group is disabled, since
            // one condition is the negation of the other, so exactly one group is usable at a
            // time.
            activationGroupBox.Enabled = !m_stateController.SyncSubscriptionActivated &&
                                          !m_stateController.SyncSubscriptionExpired;

            renewalGroupBox.Enabled = m_stateController.SyncSubscriptionActivated || m_stateController.SyncSubscriptionExpired;
        }        


        private void syncSubscriptionExpiryLabel_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the subscription form modally; unlike the Activate link handler, no UpdateUI call
        /// follows here.
        /// </summary>
        private void activateSubscriptionBtn_Click(object sender, EventArgs e)
        {
            SyncSubscriptionForm activationForm = new SyncSubscriptionForm();
            activationForm.ShowDialog();
        }

        private void activateRenewalBtn_Click(object sender, EventArgs e)
        {
            SyncSubscriptionForm activationForm = new SyncSubscriptionForm();
            activationForm.ShowDialog();
        }

        private void renewSubscriptionBtn_Click(object sender, EventArgs e)
        {
            DramezoUtil.OnRenewDramezoPro();
        }

        private void activateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // UpdateUI runs as soon as the modal login dialog returns, whatever the dialog's
            // result.
            CloudSyncLogin loginForm = new CloudSyncLogin();
            loginForm.ShowDialog();

            UpdateUI();
        }

        private void upgradeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DramezoUtil.OnBuyDramezo();
        }

        private void renewLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DramezoUtil.OnRenewDramezoPro();
        }

        private void manageSubscriptionBtn_Click(object sender, EventArgs e)
        {
            DramezoUtil.OnManageSubscription();
        }
    }
}
