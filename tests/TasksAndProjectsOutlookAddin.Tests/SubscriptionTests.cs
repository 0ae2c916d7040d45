/*
 * Checks paid-subscription handling: the activation code validator, the activation form, the
 * background status check, how a status response changes stored properties and state, the
 * trial-date rules, the buy link and the error log viewer. Tests share data through
 * DramezoApp.Instance and new adapter objects, so a value written through one adapter is read back
 * by the state controller or a dialog. The online test starts a sync server on a fixed local port
 * and stops it in finally, so the check after it finds no server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class SubscriptionTests
    {
        /// <summary>
        /// Account used both to register with the server and as the user a code must be signed for.
        /// </summary>
        private const string USER = "pat@example.org";

        [Fact]
        public void ValidatorRefusesCodesThatAreNotSignedForTheUser()
        {
            LicenseKeyValidator validator = new LicenseKeyValidator();
            // A code is a yyyymmdd end date, a dash and a base64 part; this one has a valid date
            // but a base64 part not signed for the user.
            string forged = "20991231-" + Convert.ToBase64String(new byte[256]);
            Assert.Equal(LicenseKeyValidator.ActivationCodeState.CodeInvalid, validator.VerifySyncSubscriptionCode(USER, forged));
            // A non-base64 part, a code with no dash-separated part and a null user are each
            // refused with CodeInvalid rather than an exception.
            Assert.Equal(LicenseKeyValidator.ActivationCodeState.CodeInvalid, validator.VerifySyncSubscriptionCode(USER, "20991231-not base64!"));
            Assert.Equal(LicenseKeyValidator.ActivationCodeState.CodeInvalid, validator.VerifySyncSubscriptionCode(USER, "2099-12-31"));
            Assert.Equal(LicenseKeyValidator.ActivationCodeState.CodeInvalid, validator.VerifySyncSubscriptionCode(null, forged));
            // Reading the end date does not check the signature: it reformats the leading date
            // with slashes, and returns null when the text has no date part.
            Assert.Equal("2099/12/31", validator.ExtractSyncSubscriptionEndStr(forged));
            Assert.Null(validator.ExtractSyncSubscriptionEndStr("garbage"));
        }

        [Fact]
        public void ActivationFormRefusesEmptyRepeatedAndInvalidCodes()
        {
            TestApp.StartFresh();
            // Stores a code so that the second attempt below repeats the stored one.
            DramezoApp.Instance.SyncProps.IsRegisteredForSync = true;
            DramezoApp.Instance.SyncProps.SyncUsername = USER;
            DramezoApp.Instance.SyncProps.SetSyncSubscriptionCode("20200101-AAAA");
            SyncSubscriptionForm form = new SyncSubscriptionForm();
            List<string> messages = new List<string>();
            // Tries a blank code, the already stored code and a forged one in turn. Each click
            // must raise one message box, whose title is recorded and which the handler closes so
            // the click returns.
            foreach (string code in new[] { " ", "20200101-AAAA", "20991231-" + Convert.ToBase64String(new byte[256]) })
            {
                TestApp.Find<TextBox>(form, "activationCodeBox").Text = code;
                TestApp.OnDialog(delegate(Form message) { messages.Add(message.Text); message.Close(); });
                form.Show();
                TestApp.Find<Button>(form, "activateBtn").PerformClick();
            }
            // One title per attempt, in order, and none of the codes may turn on the full version.
            Assert.Equal(new[] { "Invalid Code", "Activation Code Error", "Invalid Activation Code" }, messages);
            Assert.False(DramezoApp.Instance.StateController.FullVersionActivated);
            form.Close();
        }

        /// <summary>
        /// Runs the check as the checker's background work and collects status names on success and
        /// error text on failure. It pumps messages until the checker reports completion, so the
        /// completed handler can run on this thread.
        /// </summary>
        private static List<string> CheckOnline(SyncServer.SyncServer server)
        {
            List<string> results = new List<string>();
            SubscriptionStatusChecker checker = new SubscriptionStatusChecker(DataModelStore.GetDataModel());
            // Wires the checker's own methods as work and completion steps, so the request runs
            // off the test thread and its reply is processed afterwards.
            checker.DoWork += checker.CheckSubscription;
            checker.RunWorkerCompleted += checker.PostProcessSubscriptionStatusResponse;
            checker.SubscriptionRetrievalError += delegate(string error) { lock (results) results.Add(error); };
            checker.SubscriptionStatusRetrieved += delegate(SyncPropsDBAdapter.SubscriptionStatus status) { results.Add(status.ToString()); };
            bool done = false;
            checker.SubscriptionRetrievalCompleted += delegate { done = true; };
            checker.RunWorkerAsync();
            TestApp.PumpUntil(delegate { return done; });
            return results;
        }

        [Fact]
        public void InternetActivationAsksTheServerWhichAnswersUnpaid()
        {
            TestApp.StartFresh();
            SyncServer.SyncServer server = new SyncServer.SyncServer();
            server.Start(18766);
            try
            {
                // Registration creates the account on the server; the sync it starts is awaited so
                // it does not overlap the check.
                Assert.True(TestApp.Model.SyncActivator.RegisterForSync(USER, "secret", false).IsStatusOK());
                TestApp.WaitForSyncEnd();
                // Clears the last check date so the assertion below proves the check stored
                // today's date.
                DramezoApp.Instance.SyncProps.LastSubscriptionCheck = DramezoUtil.DATE_NONE;
                // A newly registered account has not paid, so the server answers SubscriptionNone.
                Assert.Equal(new[] { "SubscriptionNone" }, CheckOnline(server));
                Assert.Equal(DateTime.Now.Date, DramezoApp.Instance.SyncProps.LastSubscriptionCheck);
            }
            finally
            {
                server.Stop();
            }
            // With the server stopped, the same check reports a retrieval error instead of a
            // status.
            List<string> offline = CheckOnline(server);
            Assert.Contains("Error retrieving subscription status", offline);
        }

        [Fact]
        public void ProcessStatusResponseAppliesRecurringAndRefusesInvalidCodes()
        {
            TestApp.StartFresh();
            DramezoApp.Instance.SyncProps.SyncUsername = USER;
            DramezoApp.Instance.SyncProps.IsRegisteredForSync = true;
            SubscriptionStatusChecker checker = new SubscriptionStatusChecker(TestApp.Model);
            List<string> results = new List<string>();
            checker.SubscriptionRetrievalError += delegate(string error) { results.Add(error); };
            checker.SubscriptionStatusRetrieved += delegate(SyncPropsDBAdapter.SubscriptionStatus status) { results.Add(status.ToString()); };

            // A Full status that carries a code not signed for the user is refused: an error is
            // reported and no code is stored.
            SubscriptionStatusResponse withCode = new SubscriptionStatusResponse();
            withCode.SubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;
            withCode.ActivationCode = "20991231-" + Convert.ToBase64String(new byte[256]);
            checker.ProcessStatusResponse(withCode);
            Assert.StartsWith("Invalid or expired activation code", results.Last());
            Assert.Null(DramezoApp.Instance.SyncProps.GetSyncSubscriptionCode());

            // The service dialog, made but not yet shown, follows the change once it is shown.
            SyncServiceInfo info = new SyncServiceInfo();
            // A recurring subscription needs no code. Its Full status is reported, turns on the
            // full version and is persisted, so a new adapter reads it back.
            SubscriptionStatusResponse recurring = new SubscriptionStatusResponse();
            recurring.HasRecurringSubscription = true;
            recurring.RecurringSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;
            checker.ProcessStatusResponse(recurring);
            Assert.Equal("SubscriptionFull", results.Last());
            Assert.True(DramezoApp.Instance.StateController.FullVersionActivated);
            Assert.Equal(SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull, new SyncPropsDBAdapter().RecurringSubscriptionStatus);
            info.Show();
            Assert.Equal("Full Version", TestApp.Find<Label>(info, "fullVersionStatus").Text);
            info.Close();
        }

        [Fact]
        public void StateFollowsStoredStatusesAndTrialDates()
        {
            TestApp.StartFresh();
            SyncPropsDBAdapter syncProps = new SyncPropsDBAdapter();
            DramezoSettingsDBAdapter settings = new DramezoSettingsDBAdapter();
            syncProps.IsRegisteredForSync = true;

            // 13 days into the trial it is still running, and a registered user has sync active.
            // At 15 days the trial has expired and sync is off.
            settings.FreeTrialStart = DateTime.Now.AddDays(-13).ToString(DramezoSettingsDBAdapter.DATE_FORMAT);
            DramezoStateController state = new DramezoStateController(syncProps, settings);
            Assert.False(state.FreeTrialExpired);
            Assert.True(state.IsSyncActive());

            settings.FreeTrialStart = DateTime.Now.AddDays(-15).ToString(DramezoSettingsDBAdapter.DATE_FORMAT);
            state = new DramezoStateController(syncProps, settings);
            Assert.True(state.FreeTrialExpired);
            Assert.False(state.IsSyncActive());

            // A stored Full recurring status outweighs the past trial dates and turns on full
            // version and sync.
            syncProps.RecurringSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;
            state = new DramezoStateController(syncProps, settings);
            Assert.False(state.FreeTrialExpired);
            Assert.True(state.FullVersionActivated && state.SyncSubscriptionActivated && state.IsSyncActive());

            // Setting an Expired recurring status marks the subscription expired and drops the
            // full version. The trial is still not reported expired, although its dates are past.
            state.SetRecurringSubscriptionStatus(SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired);
            Assert.True(state.SyncSubscriptionExpired);
            Assert.False(state.FullVersionActivated);
            Assert.False(state.FreeTrialExpired);
        }

        [Fact]
        public void BuyWithABrowserCommandItCannotReadShowsTheError()
        {
            // Points the htmlfile open command at a command the buy action cannot use, so opening
            // the buy page fails. Finally restores the old value, or removes it if there was none.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"htmlfile\shell\open\command"))
            {
                object registered = key.GetValue(null);
                key.SetValue(null, "/usr/bin/browser %1");
                try
                {
                    List<Form> shown = TestApp.OnDialog(delegate(Form message) { message.Close(); });
                    // The failure must surface as exactly one dialog, which the handler closes.
                    DramezoUtil.OnBuyDramezo();
                    Assert.Single(shown);
                }
                finally
                {
                    if (registered == null) key.DeleteValue("", false);
                    else key.SetValue(null, registered);
                }
            }
        }

        [Fact]
        public void LogViewerShowsAndClearsTheErrorLog()
        {
            TestApp.StartFresh();
            // Logs an error with an exception, so the viewer must show both the source and message
            // line and the exception text.
            Logger.GetInstance().Error("Test", "Something failed", new InvalidOperationException("boom"));
            DramezoLogViewer viewer = new DramezoLogViewer();
            TextBox log = TestApp.Find<TextBox>(viewer, "logDisplayBox");
            Assert.Contains("Test: Something failed", log.Text);
            Assert.Contains("boom", log.Text);
            viewer.Show();
            // Clearing empties the displayed log.
            TestApp.Press(viewer, "Clear Log");
            Assert.Equal("", log.Text);
            viewer.Close();
        }
    }
}
