/*
 * Shared single instance that reorders tasks in the task list by swapping their TaskOrder values
 * and passing both tasks to UpdateTaskInDB. For example, orders 1 and 2 become 2 and 1.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskListUpDownStrategy : AbstractUpDownStrategy
    {
        private static TaskListUpDownStrategy _instance = new TaskListUpDownStrategy();

        public static TaskListUpDownStrategy getInstance()
        {
            return _instance;
        }
        public override void SwapItems(Task task1, Task task2)
        {
            int order1 = task1.TaskOrder;
            task1.TaskOrder = task2.TaskOrder;
            task2.TaskOrder = order1;
            DataModelStore.GetDataModel().UpdateTaskInDB(task1);
            DataModelStore.GetDataModel().UpdateTaskInDB(task2);
        }
    }
}
