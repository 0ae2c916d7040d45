using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class SyncTests : System.IDisposable
    {
        private SyncServer.SyncServer m_server = new SyncServer.SyncServer();

        public SyncTests()
        {
            m_server.Start(18766);
        }

        public void Dispose()
        {
            m_server.Stop();
        }

        private static DataModel Model
        {
            get { return DataModelStore.GetDataModel(); }
        }

        [Fact]
        public void TwoClientsShareTheirChanges()
        {
            string folderA = TestData.FreshDataFolder();
            TestApp.Start(folderA);
            Assert.True(Model.SyncActivator.RegisterForSync("pat@example.org", "secret", false).IsStatusOK());
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.WaitForSyncEnd());

            Project project = Model.createNewProject("Move house", "before May");
            Context context = Model.createNewContext("Phone", "");
            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_NAME, "Call the movers");
            props.Add(DataModel.PROPNAME_PROJECT, project);
            props.Add(DataModel.PROPNAME_CONTEXTS, new List<Context> { context });
            TaskContactAttachment contact = new TaskContactAttachment();
            contact.FirstName = "Sam";
            contact.CompanyName = "Movers Ltd";
            props.Add(DataModel.PROPNAME_CONTACT, contact);
            Task task = Model.CreateNewTask(props);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
            Assert.True(task.IsAssignedGlobalId());
            Assert.False(Model.GetTrickleLogDBAdapter().HasOustandingTrickles);

            string folderB = TestData.FreshDataFolder();
            TestApp.Start(folderB);
            Assert.True(Model.SyncActivator.ActivateClient("pat@example.org", "secret").IsStatusOK());
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.WaitForSyncEnd());
            Task copy = Model.FindTaskByGlobalId(task.GlobalId);
            Assert.Equal("Move house", copy.Project.Name);
            Assert.Equal("Phone", Assert.Single(copy.GetContexts()).Name);
            Assert.Equal("Movers Ltd", copy.ContactAttachment.CompanyName);
            Assert.Contains(copy, Model.GetContactTasks());

            Dictionary<string, object> rename = new Dictionary<string, object>();
            rename.Add(DataModel.PROPNAME_NAME, "Call the movers again");
            Model.UpdateTask(copy, rename);
            Model.deleteContext(Model.FindContextByGlobalId(context.GlobalId), false);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());

            TestApp.Start(folderA);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
            Task back = Model.FindTaskByGlobalId(task.GlobalId);
            Assert.Equal("Call the movers again", back.Name);
            Assert.Empty(back.GetContexts());
            Assert.Null(Model.FindContextByGlobalId(context.GlobalId));
        }
    
        private static string StatusText()
        {
            return TestApp.Field<ToolStripStatusLabel>(DramezoApp.Instance.MainForm, "syncStatusLabel").Text;
        }

        [Fact]
        public void LoginDialogRegistersOrLogsInAndShowsFailures()
        {
            TestApp.StartFresh();
            string shown = null;
            CloudSyncLogin login = new CloudSyncLogin();
            login.SyncLoginComplete += delegate { shown = "complete"; };
            login.Show();
            TestApp.Find<TextBox>(login, "registerEmailTextBox").Text = "pat@example.org";
            TestApp.Press(login, "Register");
            Assert.Equal("Please enter an email and a password to register.", TestApp.Find<Label>(login, "errorLabel").Text);
            TestApp.Find<TextBox>(login, "registerPasswordTextBox").Text = "secret";
            TestApp.Press(login, "Register");
            Assert.Equal("complete", shown);
            Assert.True(DramezoApp.Instance.SyncProps.IsRegisteredForSync);
            TestApp.WaitForSyncEnd();

            TestApp.StartFresh();
            login = new CloudSyncLogin();
            login.Show();
            TestApp.Find<TextBox>(login, "registerEmailTextBox").Text = "pat@example.org";
            TestApp.Find<TextBox>(login, "registerPasswordTextBox").Text = "other";
            TestApp.Press(login, "Register");
            Assert.Equal("An account with this email already exists.", TestApp.Find<Label>(login, "errorLabel").Text);
            TestApp.Find<TextBox>(login, "loginEmailTextBox").Text = "pat@example.org";
            TestApp.Find<TextBox>(login, "loginPasswordTextBox").Text = "wrong";
            TestApp.Press(login, "Log In");
            Assert.Equal("Invalid email or password.", TestApp.Find<Label>(login, "errorLabel").Text);
            Assert.False(DramezoApp.Instance.SyncProps.IsRegisteredForSync);
            TestApp.Find<TextBox>(login, "loginPasswordTextBox").Text = "secret";
            TestApp.Press(login, "Log In");
            Assert.False(login.Visible);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.WaitForSyncEnd());
        }

        [Fact]
        public void RefusedLoginAsksThePasswordAgainThenSyncs()
        {
            TestApp.StartFresh();
            Assert.True(Model.SyncActivator.RegisterForSync("pat@example.org", "secret", false).IsStatusOK());
            TestApp.WaitForSyncEnd();
            Model.createNewProject("Garden", "");
            Model.SyncPropsDBAdapter.SyncPasswordHash = "stale";

            List<Form> relogin = TestApp.OnDialog(delegate(Form dialog)
            {
                TestApp.Find<TextBox>(dialog, "passwordTextBox").Text = "secret";
                TestApp.Press(dialog, "OK");
            });
            TestApp.Sync();
            Assert.IsType<ReloginForm>(Assert.Single(relogin));
            Assert.True(Model.GetTrickleLogDBAdapter().HasOustandingTrickles);

            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
            Assert.True(Model.findProjectByName("Garden").IsAssignedGlobalId());
            Assert.Equal("Sync Successful", StatusText());
        }

        [Fact]
        public void ServerDownShowsTheConnectionFailure()
        {
            TestApp.StartFresh();
            Assert.True(Model.SyncActivator.RegisterForSync("pat@example.org", "secret", false).IsStatusOK());
            TestApp.WaitForSyncEnd();
            m_server.Stop();

            Assert.Equal(SyncStatusUpdate.STATUS_CONNECTION_ERROR, TestApp.Sync());
            Assert.Equal("Network Connection Failure", StatusText());
            Assert.Equal(Color.Red, TestApp.Field<ToolStripStatusLabel>(DramezoApp.Instance.MainForm, "syncStatusLabel").ForeColor);
            Assert.True(TestApp.Field<ToolStripStatusLabel>(DramezoApp.Instance.MainForm, "viewLogLink").Visible);
        }

        [Fact]
        public void UnreadableReplyIsASyncError()
        {
            TestApp.StartFresh();
            Assert.True(Model.SyncActivator.RegisterForSync("pat@example.org", "secret", false).IsStatusOK());
            TestApp.WaitForSyncEnd();
            m_server.Stop();

            HttpListener junk = new HttpListener();
            junk.Prefixes.Add("http://127.0.0.1:18766/");
            junk.Start();
            new Thread(delegate()
            {
                HttpListenerContext context = junk.GetContext();
                byte[] body = Encoding.UTF8.GetBytes("<html>Service moved");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }).Start();
            try
            {
                Assert.Equal(SyncStatusUpdate.STATUS_ERROR, TestApp.Sync());
                Assert.Equal("Sync Error", StatusText());
            }
            finally
            {
                junk.Close();
            }
        }
    }
}
