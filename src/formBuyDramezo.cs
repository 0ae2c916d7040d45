/*
 * Shows an upgrade prompt whose text is set through Message. The buy button passes control to
 * DramezoUtil.OnBuyDramezo, and the activation button opens SyncSubscriptionForm modally.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin {
    public partial class formBuyDramezo : Form {
        public formBuyDramezo() {
            InitializeComponent();
        }

        private void buyButton_Click(object sender, EventArgs e) {
            DramezoUtil.OnBuyDramezo();
        }

        /// <summary>
        /// Message can only be written; it replaces the read-only text box content, so set it
        /// before the dialog is shown.
        /// </summary>
        public String Message {
            set { buyMessageTextBox.Text = value; }
        }

        /// <summary>
        /// The activation dialog is modal, and its result is not read here.
        /// </summary>
        private void activateSubscriptionBtn_Click(object sender, EventArgs e) {
            SyncSubscriptionForm form = new SyncSubscriptionForm();
            form.ShowDialog();
        }
    }
}
