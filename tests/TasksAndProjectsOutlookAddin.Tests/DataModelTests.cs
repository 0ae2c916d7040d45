/*
 * Checks that a project, a context and a task linked to both are saved to a fresh database and
 * come back from a second DataModel with the same links. Assert.Same shows that the reloaded task
 * points at the very Project and Context objects that the reloaded model holds. Assert.Single on
 * the tasks also shows that the initialized database starts with no other tasks.
 */
using System.Collections.Generic;
using Xunit;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class DataModelTests
    {
        [Fact]
        public void ProjectContextAndTaskSurviveReload()
        {
            TestData.FreshDataFolder();
            Assert.True(new DBController().initialize());
            DataModel dataModel = new DataModel();
            dataModel.LoadFromDB();
            DataModelStore.SetDataModel(dataModel);

            Project project = dataModel.createNewProject("Garden", "spring work");
            Context context = dataModel.createNewContext("Outside", "");
            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_NAME, "Dig beds");
            props.Add(DataModel.PROPNAME_PROJECT, project);
            props.Add(DataModel.PROPNAME_CONTEXTS, new List<Context> { context });
            dataModel.CreateNewTask(props);

            DataModel reloaded = new DataModel();
            reloaded.LoadFromDB();
            Project loadedProject = reloaded.findProjectByName("Garden");
            Assert.Equal("spring work", loadedProject.Note);
            Context loadedContext = Assert.Single(reloaded.GetContextsBindingList());
            Assert.Equal("Outside", loadedContext.Name);
            Task task = Assert.Single(reloaded.GetTasks());
            Assert.Equal("Dig beds", task.Name);
            Assert.Same(loadedProject, task.Project);
            Assert.Same(loadedContext, Assert.Single(task.GetContexts()));
        }
    }
}
