/*
 * Shared single instance that reorders tasks within a project by swapping their ProjectOrder
 * values and passing both tasks to UpdateTaskInDB. For example, orders 4 and 7 become 7 and 4.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public class ProjectViewUpDownStrategy : AbstractUpDownStrategy
    {
        private static ProjectViewUpDownStrategy _instance = new ProjectViewUpDownStrategy();

        public static ProjectViewUpDownStrategy getInstance()
        {
            return _instance;
        }
        public override void SwapItems(Task task1, Task task2)
        {
            int order1 = task1.ProjectOrder;
            task1.ProjectOrder = task2.ProjectOrder;
            task2.ProjectOrder = order1;
            DataModelStore.GetDataModel().UpdateTaskInDB(task1);
            DataModelStore.GetDataModel().UpdateTaskInDB(task2);
        }
    }
}
