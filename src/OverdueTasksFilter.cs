/*
 * Matches tasks that are not completed and whose due date is earlier than the date given at
 * construction.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    public class OverdueTasksFilter : TaskListFilter
    {
        private DateTime _date;

        public OverdueTasksFilter(DateTime date)
        {
            _date = date;
        }

        public bool isMatch(Task task)
        {
            DateTime dueDate = task.DueDate;
            // A task with no due date is never overdue.
            if (dueDate == Task.DATE_NONE)
            {
                return false;
            }

            return dueDate.CompareTo(_date) < 0 && !task.Completed;
        }
    }
}
