/*
 * Matches exactly the tasks whose own in-basket test returns true, and does not consult the
 * hide-completed setting.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class TaskListInBasketFilter : TaskListFilter
    {
        TaskListProjectFilter _noProjectFilter = new TaskListProjectFilter(Project.GetNullObject());
        TaskListNoContextFilter _noContextFilter = new TaskListNoContextFilter();
        TaskListDateFilter _noDateFilter = new TaskListDateFilter(Task.DATE_NONE);

        public bool isMatch(Task task)
        {
            if (task.IsInbasketTask())
            {
                return true;
            }

            return false;
        }
    }
}
