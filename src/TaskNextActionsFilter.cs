/*
 * Keeps only tasks marked as next actions, and drops completed ones while the hide-completed
 * setting is on.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class TaskNextActionsFilter : TaskListFilter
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

            return task.IsNextAction;
        }
    }
}
