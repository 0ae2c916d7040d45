/*
 * Defines a fixed set of three task statuses. Each has an int code and the text shown in lists,
 * and the code decides equality and hashing. getCompleteOptionFromValue turns a stored code of 0,
 * 1 or 2 back into the shared instance. GetStatusOptions builds, on first call, the list offered
 * for selection.
 */
using System;
using System.Collections.Generic;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskStatus
    {
        private const int VALUE_NOT_COMPLETED = 0;
        private const int VALUE_COMPLETED = 1;
        private const int VALUE_WAITING = 2;

        public static TaskStatus Completed = new TaskStatus(VALUE_COMPLETED, "Completed");
        public static TaskStatus Waiting = new TaskStatus(VALUE_WAITING, "Waiting");
        public static TaskStatus NotCompleted = new TaskStatus(VALUE_NOT_COMPLETED, "Not Completed");

        private int _value;
        private string _displayText;

        /// <summary>
        /// Public and filled lazily. Any change made to it is seen by later GetStatusOptions calls.
        /// </summary>
        public static List<TaskStatus> _statusOptions;

        /// <summary>
        /// Builds the list only on the first call, in the order Completed, Waiting, Not Completed,
        /// and then returns that same list instance every time.
        /// </summary>
        public static List<TaskStatus> GetStatusOptions()
        {
            if (_statusOptions == null)
            {
                _statusOptions = new List<TaskStatus>();
                _statusOptions.Add(Completed);
                _statusOptions.Add(Waiting);
                _statusOptions.Add(NotCompleted);
            }
            return _statusOptions;
        }

        public TaskStatus(int value, string displayText)
        {
            this._value = value;
            this._displayText = displayText;
        }

        public override string ToString()
        {
            return this._displayText;
        }

        public int getValue()
        {
            return this._value;
        }

        /// <summary>
        /// Maps 1 to Completed, 2 to Waiting and 0 to NotCompleted. Any other code, such as 3,
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        public static TaskStatus getCompleteOptionFromValue(int value)
        {
            switch (value)
            {
                case VALUE_COMPLETED:
                    return Completed;
                case VALUE_WAITING:
                    return Waiting;
                case VALUE_NOT_COMPLETED:
                    return NotCompleted;
                default:
                    throw new ArgumentOutOfRangeException("Inknown status type: " + value);                    
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is TaskStatus))
            {
                return false;
            }
            // Only the code is compared, so new TaskStatus(1, "Done") equals Completed even though
            // its text differs.
            return this.getValue() == ((TaskStatus)obj).getValue(); 
        }

        public override int GetHashCode()
        {
           // Uses the code as the hash so that equal statuses always hash alike, which keeps
           // dictionary and set lookups in line with Equals.
           return this.getValue();
        }
    }
}
