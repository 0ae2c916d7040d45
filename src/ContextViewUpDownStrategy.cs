/*
 * Reorders two tasks inside one context by swapping their per-context order values, then saving
 * each task's TaskContext record for that context.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public class ContextViewUpDownStrategy : AbstractUpDownStrategy
    {
        private Context _context;

        public ContextViewUpDownStrategy(Context context)
        {
            _context = context;
        }

        public override void SwapItems(Task task1, Task task2)
        {
            // Only this context's order changes. For example, context orders 1 and 3 become 3 and
            // 1. The TaskContext objects are fetched after the swap and then updated.
            int order1 = task1.GetContextOrder(_context);
            task1.SetContextOrder(_context, task2.GetContextOrder(_context));
            task2.SetContextOrder(_context, order1);
            TaskContext taskContext1 = task1.GetTaskContextForContext(_context);
            TaskContext taskContext2 = task2.GetTaskContextForContext(_context);
            DataModelStore.GetDataModel().UpdateTaskContextInDB(taskContext1);
            DataModelStore.GetDataModel().UpdateTaskContextInDB(taskContext2);
        }
    }
}
