using System.ComponentModel;

namespace TasksAndProjectsOutlookAddin.Data
{
    /// <summary>
    /// The data model's list of projects, which the project views bind to.
    /// </summary>
    public class ProjectBindingList : BindingList<Project>
    {
    }
}
