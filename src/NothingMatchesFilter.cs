/*
 * Filter that rejects every task, so a view using it loads and adds nothing.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class NothingMatchesFilter : TaskListFilter
    {
        public bool isMatch(Task task)
        {
            return false;
        }
    }
}
