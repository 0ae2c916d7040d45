using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Shown in place of the task views once the free trial is over with no subscription.
    /// </summary>
    public partial class BetaExpired : UserControl
    {
        public BetaExpired()
        {
            InitializeComponent();
        }

        private void buyButton_Click(object sender, EventArgs e)
        {
            DramezoUtil.OnBuyDramezo();
        }

        private void activateButton_Click(object sender, EventArgs e)
        {
            SyncSubscriptionForm form = new SyncSubscriptionForm();
            form.ShowDialog();
        }
    }
}
