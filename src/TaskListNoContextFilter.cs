/*
 * Matches tasks assigned to no context, without consulting the hide-completed setting.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class TaskListNoContextFilter : TaskListFilter
    {
        public bool isMatch(Task task)
        {
            return !task.IsAssignedToAnyContext();
        }
    }
}
