/*
 * Matches tasks whose due date falls on the same calendar day as the stored date, skipping
 * completed tasks while hide-completed is on.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskListDateFilter : TaskListFilter
    {
        DateTime _dateTime;
        public TaskListDateFilter(DateTime dateTime)
        {
            _dateTime = dateTime;
        }

        public bool isMatch(Task task)
        {
            if (VOSSettings.GetInstance().HideCompleted)
            {
                if (task.Completed)
                {
                    return false;
                }
            }

            // Only the date parts are compared, so a task due at 17:30 matches a filter built at
            // 09:00 on that same day.
            DateTime date1 = _dateTime.Date;
            DateTime date2 = task.DueDate.Date;
            if (date1.Equals(date2))
                {
                    return true;
                }
            

            return false;
        }
    }
}
