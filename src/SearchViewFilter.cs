/*
 * Passes every task except completed ones, which it drops only while the hide-completed setting is
 * on.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class SearchViewFilter : TaskListFilter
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

            return true;
        }
    }
}
