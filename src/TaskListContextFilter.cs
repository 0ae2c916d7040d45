/*
 * Matches tasks assigned to a given context and drops completed ones while hide-completed is on.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class TaskListContextFilter : TaskListFilter
    {
        Context _context;
        public TaskListContextFilter(Context context)
        {
            _context = context;
        }

        public bool isMatch(Task task)
        {
            // The null context check comes before the completed check, so a null context lets
            // every task through, completed ones too.
            if (_context == null)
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

            if (task.IsAssignedToContext(_context))
                {
                    return true;
                }
            

            return false;
        }
    }
}
