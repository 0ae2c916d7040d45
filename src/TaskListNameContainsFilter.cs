/*
 * Matches tasks whose name contains the filter text, ignoring case under the current culture, and
 * drops completed tasks while hide-completed is on.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskListNameContainsFilter : TaskListFilter
    {
        string _strFilter;
        public TaskListNameContainsFilter(string strFilter)
        {
            _strFilter = strFilter;
        }

        public bool isMatch(Task task)
        {
            // Null or empty filter text is tested first, so it matches everything, even null or
            // completed tasks.
            if (string.IsNullOrEmpty(_strFilter))
            {
                return true;
            }

            if (task == null || task.Name == null)
            {
                return false;
            }

            if (VOSSettings.GetInstance().HideCompleted)
            {
                if (task.Completed)
                {
                    return false;
                }
            }

            // For example, "rep" matches a task named "Send Report".
            return task.Name.IndexOf(_strFilter, StringComparison.CurrentCultureIgnoreCase) != -1;
        }
    }
}
