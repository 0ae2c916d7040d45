/*
 * Supplies the orderings used to sort tasks, each as an IComparer<Task> returning negative when t1
 * goes first, zero for a tie and positive when t2 goes first. Most view comparers call
 * CompareCommon first and fall back to their own integer order field only when it returns 0, so in
 * those comparers incomplete tasks lead complete ones and next actions lead the rest within each
 * group. Integer keys are compared by subtraction; for example orders 3 and 7 give -4 and put t1
 * first.
 */
using System;
using System.Collections.Generic;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            return t1.TaskOrder - t2.TaskOrder;
        }
    }
    
    public class TaskIdComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            return t1.Id - t2.Id;
        }
    }

    // Some order comparisons are standard
    // They will have commonality in the beginning, and specifics afterwards
    // Allow each function below to handle the specific comparison
    // as needed
    public class TaskCommonComparer
    {
        /// <summary>
        /// Ranks completion before next-action status: a completed t1 against an incomplete t2
        /// returns 1 whatever either task's next-action flag, and only when completion matches does
        /// a next-action t1 against a non-next-action t2 return -1. Returns 0 when both flags
        /// match, leaving the decision to the caller.
        /// </summary>
        public static int CompareCommon(Task t1, Task t2)
        {
            // If they're different completed statuses, compare the completion status
            // the complete ones will be sorted after incomplete ones
            if (t1.Completed != t2.Completed)
            {
                if (t1.Completed)
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else if (t1.IsNextAction != t2.IsNextAction)
            {
                if (t1.IsNextAction)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            return 0;
        }
    }

    public class TaskProjectOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }
            return t1.ProjectOrder - t2.ProjectOrder;
        }
    }


    public class TaskContextOrderComparer : IComparer<Task>
    {
        /// <summary>
        /// The context whose per-task order is compared; it is fixed for the comparer's lifetime,
        /// so each context needs its own instance.
        /// </summary>
        private Context _context;

        public TaskContextOrderComparer(Context context)
        {
            _context = context;
        }
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }
            return t1.GetContextOrder(_context) - t2.GetContextOrder(_context);
        }
    }

    public class TaskDateOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }
            return t1.DateOrder - t2.DateOrder;
        }
    }

    public class TaskDateComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            // The ordering is whatever DueDate's own CompareTo defines; completion and next-action
            // status are not consulted.
            return t1.DueDate.CompareTo(t2.DueDate);
        }
    }

	public class TaskNextActionOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            // Applies only the completion rule, not the next-action rule of CompareCommon, before
            // comparing NextActionsOrder.
            if (t1.Completed != t2.Completed)
            {
                if (t1.Completed)
                {
                    return 1;
                }

                else
                {
                    return -1;
                }
            }
            return t1.NextActionsOrder - t2.NextActionsOrder;
        }
    }

    public class TaskSearchViewOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }
            return t1.Id - t2.Id;
        }
    }

    public class EmailTasksOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }

            // Both tasks are expected to carry an email attachment, since its Order is read from
            // each without a check.
            TaskEmailAttachment attachment1 = t1.EmailAttachment;
            TaskEmailAttachment attachment2 = t2.EmailAttachment;
            return attachment1.Order - attachment2.Order;
        }
    }

    public class ContactTasksOrderComparer : IComparer<Task>
    {
        public int Compare(Task t1, Task t2)
        {
            int cmpValue = TaskCommonComparer.CompareCommon(t1, t2);
            if(cmpValue != 0)
            {
                return cmpValue;
            }

            // Both tasks are expected to carry a contact attachment here in the same way.
            TaskContactAttachment attachment1 = t1.ContactAttachment;
            TaskContactAttachment attachment2 = t2.ContactAttachment;
            return attachment1.Order - attachment2.Order;
        }
    }
}
