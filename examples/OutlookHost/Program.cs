using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using TasksAndProjectsOutlookAddin;

namespace OutlookHost
{
    /// <summary>
    /// Plays Outlook: creates the Outlook stand-in, starts the add-in and runs until its main window
    /// closes.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // As on Windows, an error in a window's event does not end the program: it is reported
            // and the message loop goes on.
            Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                Console.Error.WriteLine(e.Exception);
            };
            RegisterBrowserStandIn();
            DramezoApp.Instance.Start(new Microsoft.Office.Interop.Outlook.Application());
            Application.Run(DramezoApp.Instance.MainForm);
            DramezoApp.Instance.Shutdown();
        }

        /// <summary>
        /// Where no browser is registered for web pages, registers the stand-in script.
        /// </summary>
        static void RegisterBrowserStandIn()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"htmlfile\shell\open\command"))
            {
                if (key != null && key.GetValue(null) != null)
                {
                    return;
                }
            }
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "browser-standin.sh");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"htmlfile\shell\open\command"))
            {
                key.SetValue(null, "\"" + script + "\" \"%1\"");
            }
        }
    }
}
