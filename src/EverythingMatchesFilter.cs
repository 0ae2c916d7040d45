/*
 * Filter that accepts every task, completed or not; the view list uses it until another filter is
 * set.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class EverythingMatchesFilter : TaskListFilter
    {
        public bool isMatch(Task task)
        {
            return true;
        }
    }
}
