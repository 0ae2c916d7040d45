/*
 * A dialog that fills its read-only text box with the logger's error-log contents when it is
 * constructed. Clear Log empties the log and reloads the box. Email Log To Support hands off to
 * DramezoUtil.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    public partial class DramezoLogViewer : Form
    {
        public DramezoLogViewer()
        {
            InitializeComponent();
            loadLogContents();
        }

        private void loadLogContents() {
            logDisplayBox.Text = Logger.GetInstance().GetErrorLogContents();
        }

        private void clearButton_Click(object sender, EventArgs e) {
            Logger.GetInstance().ClearLog();
            // Reloads from the logger, so the box shows whatever the log holds after ClearLog.
            loadLogContents();
        }

        private void emailButton_Click(object sender, EventArgs e) {
            DramezoUtil.emailErrorLogToSupport();
        }

    }
}
