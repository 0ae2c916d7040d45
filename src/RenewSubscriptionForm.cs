/*
 * Dialog shown when the subscription has expired, offering to renew or to activate, and it closes
 * itself once the state controller reports the sync subscription as activated. The constructor
 * subscribes to StateChanged and FormClosing unsubscribes, with m_formClosed ignoring any change
 * that arrives after closing starts.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class RenewSubscriptionForm : Form
    {
        /// <summary>
        /// Set in FormClosing so that a late state change does not call Close again.
        /// </summary>
        private bool m_formClosed;
        private DramezoStateController m_stateController;

        public RenewSubscriptionForm()
        {
            InitializeComponent();

            m_stateController = DramezoApp.Instance.StateController;

            FormClosing += new FormClosingEventHandler(RenewSubscriptionForm_FormClosing);
            m_stateController.StateChanged += new DramezoStateController.StateChangedDelegate(StateController_StateChanged);
        }

        private void renewBtn_Click(object sender, EventArgs e) 
        {
            DramezoUtil.OnRenewDramezoPro();
        }

        public string TitleText
        {
            get
            {
                return titleLabel.Text;
            }
            set
            {
                titleLabel.Text = value;
            }
        }

        /// <summary>
        /// Modal, so this form waits until the activation dialog is closed.
        /// </summary>
        private void activateBtn_Click(object sender, EventArgs e)
        {
            SyncSubscriptionForm syncForm = new SyncSubscriptionForm();
            syncForm.ShowDialog();
        }

        void StateController_StateChanged()
        {
            if (m_formClosed)
                return;

            if(m_stateController.SyncSubscriptionActivated)
            {
                Close();
            }
        }

        void RenewSubscriptionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_formClosed = true;
            // A new delegate for the same method and target removes the earlier subscription,
            // because delegates compare by target and method.
            m_stateController.StateChanged -= new DramezoStateController.StateChangedDelegate(StateController_StateChanged);
        }
    }
}
