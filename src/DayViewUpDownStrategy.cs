/*
 * Shared single instance that reorders day-view tasks by swapping their DateOrder values and
 * passing both tasks to UpdateTaskInDB. For example, orders 2 and 5 become 5 and 2.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public class DayViewUpDownStrategy : AbstractUpDownStrategy
    {
        private static DayViewUpDownStrategy _instance = new DayViewUpDownStrategy();

        public static DayViewUpDownStrategy getInstance()
        {
            return _instance;
        }
        public override void SwapItems(Task task1, Task task2)
        {
            int order1 = task1.DateOrder;
            task1.DateOrder = task2.DateOrder;
            task2.DateOrder = order1;
            DataModelStore.GetDataModel().UpdateTaskInDB(task1);
            DataModelStore.GetDataModel().UpdateTaskInDB(task2);
        }
    }
}
