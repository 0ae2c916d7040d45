/*
 * Static helpers shared across the add-in. They build an Outlook mail listing tasks, read value
 * names from a registry key, open web pages and mail links through the registry's browser, and
 * show the purchase dialog. They also give grid image cells a hover highlight and parse stored
 * date strings. DATE_NONE is the sentinel returned when parsing fails, and other code checks for
 * it to mean no date. LaunchBrowser is the single route for every web and mail action, so its
 * failure handling applies to all of them.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.Diagnostics;
using System.Data.SqlServerCe;
using System.Net.NetworkInformation;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    public class DramezoUtil
    {
        public static string WEBSITE_URL = "https://www.vendor.example";
        /// <summary>
        /// Quoted slashes make the separator a literal '/' whatever the current culture's date
        /// separator is.
        /// </summary>
        public static string  DATE_FORMAT = "yyyy'/'MM'/'dd";
        /// <summary>
        /// Far-future sentinel meaning no date; callers compare against it rather than against null
        /// or MinValue.
        /// </summary>
        public static DateTime DATE_NONE = new DateTime(4501, 1, 1);
        #region Task delegation

        /// <summary>
        /// Opens a new Outlook mail that lists the tasks under the heading, for the user to address
        /// and send.
        /// </summary>
        public static void delegateObject(string headingName, Collection<Task> taskList)
        {
            // The body is the heading, a blank line, then one dash-prefixed line per task, with
            // any note indented two spaces beneath it.
            System.Text.StringBuilder body = new System.Text.StringBuilder();
            body.AppendLine(headingName).AppendLine();
            foreach (Task task in taskList)
            {
                body.Append("- ").AppendLine(task.Name);
                if (!String.IsNullOrEmpty(task.Note))
                {
                    body.Append("  ").AppendLine(task.Note);
                }
            }
            // The cast relies on CreateItem returning a mail item for olMailItem; Display shows
            // the mail without sending it.
            Outlook.MailItem mail = (Outlook.MailItem)DataModelStore.OutlookApplication.CreateItem(Outlook.OlItemType.olMailItem);
            mail.Subject = "Delegated tasks: " + headingName;
            mail.Body = body.ToString();
            mail.Display();
        }

        /// <summary>
        /// Delegates to the registry reader, so it returns the semicolon-joined value names or an
        /// empty string.
        /// </summary>
        public static string getWindowsProductId()
        {
            return getWindowsProductId_Registry();
        }

        /// <summary>
        /// Lists the value names, not their data, under the local machine's current-version key,
        /// each followed by a semicolon. A missing key gives an empty string, and any exception is
        /// logged and also gives an empty string.
        /// </summary>
        private static string getWindowsProductId_Registry()
        {
            try
            {
                using (Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion", Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree))
                {
                    String keys= "";
                    if (regKey != null)
                    {
                        string[] subKeys = regKey.GetValueNames();
                        foreach (string subKey in subKeys)
                        {
                            keys += subKey + ";";
                        }            
                        return keys;
                    }
                    else
                        return keys;
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error("DramezoUtil", "Error reading Windows Product ID from registry", e);
            }
            return "";
        }

        #endregion

        #region Website action triggers

        public static void OnBuyDramezo()
        {
            LaunchBrowser("https://www.vendor.example/gtdoutlook/buy.php");
        }

        public static void OpenForgotPassword()
        {
            LaunchBrowser("https://www.syncservice.example/user/forgotpassword");
        }

        public static void OnRenewDramezoPro()
        {
            // The sync username is URL-encoded so characters such as '@' or '+' survive in the
            // query string.
            LaunchBrowser(WEBSITE_URL + "/gtdoutlook/renew.php?email=" + System.Web.HttpUtility.UrlEncode(DramezoApp.Instance.SyncProps.SyncUsername));
        }

        public static void OnManageSubscription()
        {
            LaunchBrowser(WEBSITE_URL + "/my_account.php?email=" + System.Web.HttpUtility.UrlEncode(DramezoApp.Instance.SyncProps.SyncUsername));
        }

        /// <summary>
        /// Starts the registry's default browser executable with the URL as its argument, so mailto
        /// links also go through it. Any failure is shown to the user in a message box instead of
        /// being thrown.
        /// </summary>
        public static void LaunchBrowser(string url)
        {
            try
            {
                // Looked up inside the try, so a missing registry key or an unquoted command shows
                // the message box like a failed start.
                string browserPath = GetDefaultBrowserPath();

                System.Diagnostics.Process.Start(browserPath, url);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reads the open command for the htmlfile class and returns the text between its first
        /// pair of double quotes; for a command of the form "&lt;exe path&gt;" "%1" that is &lt;exe
        /// path&gt;.
        /// </summary>
        private static String GetDefaultBrowserPath()
        {
            string urlAssociation = @"htmlfile\shell\open\command";
            using (Microsoft.Win32.RegistryKey browserKey =
                Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(urlAssociation, false))
            {
                string s = (string)browserKey.GetValue(null, null);
                return s.Split('"')[1];
            }
        }

        /// <summary>
        /// Shows the purchase form modally with the given message and returns only when it closes.
        /// </summary>
        public static void showBuyFullVersionNag(string message)
        {
            formBuyDramezo buyForm = new formBuyDramezo();
            buyForm.Message = message;
            buyForm.ShowDialog();
        }

        public static void sendFeedbackEmail()
        {
            LaunchBrowser("mailto:support@vendor.example?subject=Dramezo Desktop App " + DataModel.VERSION + " feedback");
        }

        public static void emailErrorLogToSupport()
        {
            string subject = "Error log from Dramezo Desktop App " + DataModel.VERSION;
            // The subject and body go into the mailto link as written, spaces included.
            LaunchBrowser("mailto:support@vendor.example?subject=" + subject + "&body=<Please copy and paste error log contents here>");
        }
        #endregion

        #region DataGridView highlighting for mouseover effect

        // Send mouse enter event to change cell formatting
        public static void gridView_ImageButton_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells (index -1) and column 1 get no highlight; other image cells get a pale
            // yellow background and a hand cursor.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.ColumnIndex != 1)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Determine if the new cell is of type DataGridViewImageCell
                if (cell is DataGridViewImageCell)
                {
                    DataGridViewImageCell buttonCell = (DataGridViewImageCell)cell;

                    // Update the cell backcolor when the mouse enter the cell.
                    buttonCell.Style.BackColor = System.Drawing.Color.FromArgb(255, 231, 162);
                    buttonCell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(255, 231, 162); 
                    dataGridView.Cursor = Cursors.Hand;
                }
            }

        }
        // Send mouse leave event to change cell formatting
        public static void gridView_ImageButton_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Unlike mouse enter, this does not exclude column 1, so leaving any image cell
            // restores the grid background, the default selection colour and the arrow cursor.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                DataGridView dataGridView = (DataGridView)sender;
                DataGridViewCell cell = dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];

                // Determine if the new cell is of type DataGridViewImageCell
                if (cell is DataGridViewImageCell)
                {
                    DataGridViewImageCell buttonCell = (DataGridViewImageCell)cell;

                    // Return the cell backcolor to its original color.
                    buttonCell.Style.BackColor = dataGridView.BackgroundColor;
                    buttonCell.Style.SelectionBackColor = dataGridView.DefaultCellStyle.SelectionBackColor; 
                    dataGridView.Cursor = Cursors.Arrow;
                }
            }
        }
        #endregion

        /// <summary>
        /// Attempts to extract a date from a string by trying a few differents date formats
        /// </summary>
        public static DateTime ExtractDateFromString(string dateStr)
        {
            // Reads fixed positions (year 0-3, month 5-6, day 8-9), so any single separator
            // character is accepted, and builds the date in the current culture's calendar.
            DateTime result;
            try
            {
                string yearStr = dateStr.Substring(0, 4);
                int year = int.Parse(yearStr);
                string monthStr = dateStr.Substring(5, 2);
                int month = int.Parse(monthStr);
                string dayStr = dateStr.Substring(8, 2);
                int day = int.Parse(dayStr);
                result = new DateTime(year, month, day, System.Globalization.CultureInfo.CurrentCulture.Calendar);

                return result;
            }
            catch (Exception)
            {
                // Reached when the string is null, too short, not numeric or an impossible date;
                // the exact format parse is tried before falling back to DATE_NONE.
                DateTime date;
                if (DateTime.TryParseExact(dateStr, DATE_FORMAT, null, System.Globalization.DateTimeStyles.None, out date))
                {
                    return date;
                }
            }
            return DramezoUtil.DATE_NONE;
        }

    }
}
