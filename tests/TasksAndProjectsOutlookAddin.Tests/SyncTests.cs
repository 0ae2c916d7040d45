using System.Collections.Generic;
using TasksAndProjects.ServiceClasses;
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
    }
}
