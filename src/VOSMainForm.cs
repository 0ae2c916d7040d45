/*
 * The main window shows the VOS control above a status strip and keeps that strip in step with
 * status events from the shared SyncController. The constructor subscribes to those events and,
 * when the sync subscription is not activated and the free trial has expired, replaces the control
 * with the trial-expired screen before loading the control's data. A static field holds one form
 * instance that callers store and read through SetInstance and GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TasksAndProjectsOutlookAddin.Properties;

namespace TasksAndProjectsOutlookAddin
{
    public partial class VOSMainForm : Form
    {
        // singleton form variable to ensure only one instance per current
        // instance of dramezo.
        private static VOSMainForm _form;

        public VOSMainForm()
        {
            InitializeComponent();

            UpdateLastSyncLabel();
            // Clears the designer's "Syncing..." text so nothing shows until the first status
            // event arrives.
            syncStatusLabel.Text = "";
            SyncController controller = SyncController.GetInstance();
            controller.SyncStatusChanged += new SyncController.SyncStatusDelegate(syncController_SyncStatus);

            DramezoStateController stateController = DramezoApp.Instance.StateController;

            // Both conditions must hold, so an activated subscription keeps the normal view even
            // after the trial has expired.
            if (!stateController.SyncSubscriptionActivated && stateController.FreeTrialExpired)
            {
                _freeTrialExpired = true;
                InitializeBetaExpiredComponent();
            }

            vosControl.LoadData();
        }

        internal void UpdateLastSyncLabel()
        {
            SyncController controller = SyncController.GetInstance();
            string statusMessage = controller.LastSyncTimestamp;

            // An empty timestamp leaves the label's previous text, such as the designer's "Last
            // Sync:".
            if (!String.IsNullOrEmpty(statusMessage))
            {
                lastSyncLabel.Text = "Last Sync: " + statusMessage;
            }
        }

        internal void syncController_SyncStatus(SyncStatusUpdate statusUpdate)
        {
            UpdateLastSyncLabel();

            // Resetting the colour and link on every update keeps the red text and log link from
            // an earlier error from carrying over to a later stage.
            syncStatusLabel.ForeColor = Color.Green;
            viewLogLink.Visible = false;

            // set sync status.
            if (statusUpdate.SyncStage == SyncStatusUpdate.STATUS_STARTED)
            {
                syncStatusLabel.Text = "Syncing ...";
            }
            else if (statusUpdate.SyncStage == SyncStatusUpdate.STATUS_COMPLETED)
            {
                syncStatusLabel.Text = "Sync Successful";
            }
            else if (statusUpdate.SyncStage == SyncStatusUpdate.STATUS_CONNECTION_ERROR)
            {
                syncStatusLabel.ForeColor = Color.Red;
                viewLogLink.Visible = true;
                syncStatusLabel.Text = "Network Connection Failure";
            }
            else if (statusUpdate.SyncStage == SyncStatusUpdate.STATUS_ERROR)
            {
                syncStatusLabel.ForeColor = Color.Red;
                viewLogLink.Visible = true;
                syncStatusLabel.Text = "Sync Error";
            }
        }

        public static Form GetInstance()
        {
            // Returns null until SetInstance has been called.
            return _form;
        }

        public static void SetInstance(VOSMainForm form)
        {
            VOSMainForm._form = form;
        }

        private void InitializeBetaExpiredComponent()
        {
            this.SuspendLayout();

            this.Controls.Remove(this.vosControl);
            this.trialExpiredScreen = new TasksAndProjectsOutlookAddin.BetaExpired();
            this.Controls.Add(this.trialExpiredScreen);

            this.ResumeLayout(false);
        }

        private void buyNowStatusLabel_Click(object sender, EventArgs e)
        {
            DramezoUtil.OnBuyDramezo();
        }

        private void activateStatusLabel_Click(object sender, EventArgs e)
        {
            SyncSubscriptionForm form = new SyncSubscriptionForm();
            form.ShowDialog();
        }

        private void viewLogLink_Click(object sender, EventArgs e)
        {
            // The using block disposes the viewer once its dialog closes.
            using (Form form = new DramezoLogViewer())
            {
                form.ShowDialog();
            }
        }
    }
}
