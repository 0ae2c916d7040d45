/*
 * Matches tasks belonging to one project, as decided by the project's Equals, and drops completed
 * tasks while hide-completed is on.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskListProjectFilter : TaskListFilter
    {
        Project _project;
        public TaskListProjectFilter(Project project)
        {
            _project = project;
        }

        public bool isMatch(Task task)
        {
            // A null project disables the filter and lets every task through, completed ones too.
            if (_project == null)
            {
                return true;
            }

            if (VOSSettings.GetInstance().HideCompleted)
            {
                if (task.Completed)
                {
                    return false;
                }
            }

            if (_project.Equals(task.Project))
            {
                return true;
            }

            return false;
        }
    }
}
