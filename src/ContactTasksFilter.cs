/*
 * Keeps only tasks the task itself reports as contact tasks, and drops completed ones while the
 * hide-completed setting is on.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class ContactTasksFilter : TaskListFilter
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

            return task.IsContactTask;
        }
    }
}
