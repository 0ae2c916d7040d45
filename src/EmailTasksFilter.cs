/*
 * Keeps only tasks the task itself reports as email tasks, and drops completed ones while the
 * hide-completed setting is on.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class EmailTasksFilter : TaskListFilter
    {
        public bool isMatch(Task task)
        {
            if (VOSSettings.GetInstance().HideCompleted)
            {
                if (task.Completed)
                {
                    return false;
                }
            }

            return task.IsEmailTask;
        }
    }
}
