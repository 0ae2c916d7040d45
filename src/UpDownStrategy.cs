/*
 * Contract for moving a task past its neighbour in one particular ordering.
 */
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public interface UpDownStrategy
    {
        void MoveUp(Task taskToMove, Task taskAbove);
        void MoveDown(Task taskToMove, Task taskBelow);
    }
}
