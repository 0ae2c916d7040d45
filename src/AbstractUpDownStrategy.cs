/*
 * Both moves are a single swap with the neighbouring task, so a subclass only decides which order
 * value SwapItems exchanges.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public abstract class AbstractUpDownStrategy : UpDownStrategy
    {
        public abstract void SwapItems(Task task1, Task task2);

        public virtual void MoveUp(Task taskToMove, Task taskAbove)
        {
            SwapItems(taskToMove, taskAbove);

        }

        public virtual void MoveDown(Task taskToMove, Task taskBelow)
        {
            SwapItems(taskToMove, taskBelow);
        }
    }
}
