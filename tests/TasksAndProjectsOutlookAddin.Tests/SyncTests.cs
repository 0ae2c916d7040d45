/*
 * Runs the add-in's sync against a sync server on a fixed local port, and checks both the data
 * model and the main form's status label. Tests register or activate a client, change the model,
 * sync and check the result. Switching data folders with TestApp.Start plays two clients sharing
 * one account. Some tests stop the server and answer its port with an HttpListener that sends
 * chosen replies, to cover unreadable replies, replies without server changes and system messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class SyncTests : System.IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets a new server, started in the
        /// constructor and stopped in Dispose.
        /// </summary>
        private SyncServer.SyncServer m_server = new SyncServer.SyncServer();

        public SyncTests()
        {
            m_server.Start(18766);
        }

        public void Dispose()
        {
            m_server.Stop();
        }

        /// <summary>
        /// Read on every use, so after TestApp.Start switches folders the current model is used.
        /// </summary>
        private static DataModel Model
        {
            get { return DataModelStore.GetDataModel(); }
        }

        [Fact]
        public void TwoClientsShareTheirChanges()
        {
            string folderA = TestData.FreshDataFolder();
            TestApp.Start(folderA);
            // The first client registers, and its first sync must complete before local changes
            // are made.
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
            // The task refers to a project, a context and a contact attachment, so all three
            // references must survive the sync.
            Task task = Model.CreateNewTask(props);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
            // A completed sync has given the task a global id and leaves no outstanding trickles.
            Assert.True(task.IsAssignedGlobalId());
            Assert.False(Model.GetTrickleLogDBAdapter().HasOutstandingTrickles);

            string folderB = TestData.FreshDataFolder();
            TestApp.Start(folderB);
            // The second client activates on the existing account instead of registering. Its
            // first sync downloads the first client's data, which is looked up by the global id
            // shared between clients.
            Assert.True(Model.SyncActivator.ActivateClient("pat@example.org", "secret").IsStatusOK());
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.WaitForSyncEnd());
            Task copy = Model.FindTaskByGlobalId(task.GlobalId);
            Assert.Equal("Move house", copy.Project.Name);
            Assert.Equal("Phone", Assert.Single(copy.GetContexts()).Name);
            Assert.Equal("Movers Ltd", copy.ContactAttachment.CompanyName);
            Assert.Contains(copy, Model.GetContactTasks());

            // Changes on the second client: a rename and the deletion of the context, which must
            // also remove the context from the task on the first client.
            Dictionary<string, object> rename = new Dictionary<string, object>();
            rename.Add(DataModel.PROPNAME_NAME, "Call the movers again");
            Model.UpdateTask(copy, rename);
            Model.deleteContext(Model.FindContextByGlobalId(context.GlobalId), false);
            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());

            // Back on the first client's folder, one sync brings in both changes.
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
            // Syncing before any registration shows the error status.
            SyncController.GetInstance().StartSync();
            Assert.Equal("Sync Error", StatusText());
            string shown = null;
            CloudSyncLogin login = new CloudSyncLogin();
            login.SyncLoginComplete += delegate { shown = "complete"; };
            login.Show();
            TestApp.Find<TextBox>(login, "registerEmailTextBox").Text = "pat@example.org";
            // With the password blank, Register only shows the message and does not complete.
            TestApp.Press(login, "Register");
            Assert.Equal("Please enter an email and a password to register.", TestApp.Find<Label>(login, "errorLabel").Text);
            TestApp.Find<TextBox>(login, "registerPasswordTextBox").Text = "secret";
            TestApp.Press(login, "Register");
            // With a password, registration completes, raises SyncLoginComplete and marks the user
            // as registered.
            Assert.Equal("complete", shown);
            Assert.True(DramezoApp.Instance.SyncProps.IsRegisteredForSync);
            TestApp.WaitForSyncEnd();

            // The new folder talks to the same server, which still has the account made above.
            // Registering that email again is refused and a wrong password fails. Only the right
            // password hides the dialog and starts a sync.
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
            Registered();
            Model.createNewProject("Garden", "");
            // An invalid stored hash makes the server refuse the next sync's login.
            Model.SyncPropsDBAdapter.SyncPasswordHash = "stale";

            // The refused login opens a relogin dialog; the handler types the right password and
            // confirms.
            List<Form> relogin = TestApp.OnDialog(delegate(Form dialog)
            {
                TestApp.Find<TextBox>(dialog, "passwordTextBox").Text = "secret";
                TestApp.Press(dialog, "OK");
            });
            TestApp.Sync();
            Assert.IsType<ReloginForm>(Assert.Single(relogin));
            // The sync that asked for the password uploads nothing, so the project is still
            // pending. The next sync uploads it and gives it a global id.
            Assert.True(Model.GetTrickleLogDBAdapter().HasOutstandingTrickles);

            Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
            Assert.True(Model.findProjectByName("Garden").IsAssignedGlobalId());
            Assert.Equal("Sync Successful", StatusText());
        }

        [Fact]
        public void ServerDownShowsTheConnectionFailure()
        {
            Registered();
            // With nothing listening, the sync ends with a connection error, a red status and a
            // visible link to the log.
            m_server.Stop();

            Assert.Equal(SyncStatusUpdate.STATUS_CONNECTION_ERROR, TestApp.Sync());
            Assert.Equal("Network Connection Failure", StatusText());
            Assert.Equal(Color.Red, TestApp.Field<ToolStripStatusLabel>(DramezoApp.Instance.MainForm, "syncStatusLabel").ForeColor);
            Assert.True(TestApp.Field<ToolStripStatusLabel>(DramezoApp.Instance.MainForm, "viewLogLink").Visible);
        }

        /// <summary>
        /// Stops the stand-in and answers the next uploads on its port in its place: each reply
        /// gives one answer from the upload's delta.
        /// </summary>
        private HttpListener ReplyInstead(params Func<string, string>[] replies)
        {
            m_server.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18766/");
            listener.Start();
            // The answers run on their own thread because GetContext blocks until a request
            // arrives, while the test thread runs the sync.
            new Thread(delegate()
            {
                try
                {
                    foreach (Func<string, string> reply in replies)
                    {
                        HttpListenerContext context = listener.GetContext();
                        // The client posts form-encoded data, and the reply function receives only
                        // its delta field.
                        string delta = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["delta"];
                        byte[] body = Encoding.UTF8.GetBytes(reply(delta));
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        // Closing the response ends the request so the client reads the body.
                        // Replies are used one per request, in order, then the thread ends.
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                    // the test closed the listener before all the answers were asked for
                }
            }).Start();
            return listener;
        }

        /// <summary>
        /// A fresh folder registered with the running server and synced once, so later syncs start
        /// from a completed state.
        /// </summary>
        private static void Registered()
        {
            TestApp.StartFresh();
            Assert.True(Model.SyncActivator.RegisterForSync("pat@example.org", "secret", false).IsStatusOK());
            TestApp.WaitForSyncEnd();
        }

        [Fact]
        public void UnreadableReplyIsASyncError()
        {
            Registered();
            // An HTML page instead of the expected XML must end the sync with the error status.
            HttpListener junk = ReplyInstead(delegate { return "<html>Service moved"; });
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

        [Fact]
        public void ReplyWithoutServerDeltaIsAppliedAndAnEmptyNameIsKept()
        {
            Registered();
            Project garden = Model.createNewProject("Garden", "");
            HttpListener server = ReplyInstead(
                delegate(string delta)
                {
                    // First reply: reads the trickle id from the uploaded project and answers
                    // Added with global id 41. The client must store 41 on the project and drop
                    // the trickle.
                    string trickleId = Regex.Match(delta, "TR_ID=\"(\\d+)\"").Groups[1].Value;
                    return "<UploadResponse LastUpdated=\"7\"><DeltaResponse><Added TR_ID=\"" + trickleId +
                        "\"><project id=\"41\" /></Added></DeltaResponse></UploadResponse>";
                },
                delegate
                {
                    // Second reply: an empty DeltaResponse and a ServerDelta adding project 42
                    // with an empty name. The sync must still complete and store the project with
                    // its notes.
                    return "<UploadResponse LastUpdated=\"8\"><DeltaResponse /><ServerDelta><AddsUpdates>" +
                        "<project id=\"42\"><name></name><notes>unnamed</notes></project></AddsUpdates></ServerDelta></UploadResponse>";
                });
            try
            {
                Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
                Assert.Equal(41, garden.GlobalId);
                Assert.Empty(Model.GetTrickleLogDBAdapter().GetOutstandingTrickles());
                Assert.Equal(SyncStatusUpdate.STATUS_COMPLETED, TestApp.Sync());
                Assert.Equal("unnamed", Model.FindProjectByGlobalId(42).Note);
            }
            finally
            {
                server.Close();
            }
        }

        [Fact]
        public void InvalidTokenShowsTheWarningNotTheLogin()
        {
            Registered();
            // A SystemMessage reply of this type must show one System Message dialog, which the
            // handler closes.
            HttpListener server = ReplyInstead(delegate { return "<SystemMessage Type=\"-2\" />"; });
            List<Form> shown = TestApp.OnDialog(delegate(Form dialog) { dialog.Close(); });
            try
            {
                TestApp.Sync();
                Assert.Equal("System Message", Assert.Single(shown).Text);
            }
            finally
            {
                server.Close();
            }
        }
    }
}
