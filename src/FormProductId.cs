/*
 * Shows a small dialog whose disabled text box is filled at construction with
 * getWindowsProductId's result; Close dismisses it.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class FormProductId : Form
    {
        public FormProductId()
        {
            InitializeComponent();
            productIdText.Text = DramezoUtil.getWindowsProductId();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
