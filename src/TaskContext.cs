using System;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// This class represents the many to many mapping between tasks and contexts
    /// </summary>
    public class TaskContext : DramezoObject, IComparable<TaskContext>
    {
        private Context _context;
        private Task _task;

        private int _contextOrder;

        // To simplify and speed up entities mapping, we added a layer of 
        // raw data below Context and Task objects.
        // The constants/variables in this layer should never be used outside 
        // this class. 
        private int _rawContextId;

        private int _rawTaskId;

        private int _rawTaskGlobalId;

        private int _rawContextGlobalId;


        public TaskContext()
        { }

        /// <summary>
        /// The raw id fields are not filled in from the task or context here and stay 0.
        /// </summary>
        public TaskContext(Task task, Context context, int contextOrder)
        {
            this._task = task;
            this._context = context;
            this._contextOrder = contextOrder;
        }

        public Context Context
        {
            get { return _context; }
            set { _context = value; }
        }

        public Task Task
        {
            get { return _task; }
            set { _task = value; }
        }

        public int ContextOrder
        {
            get { return _contextOrder; }
            set { _contextOrder = value; }
        }


        public int RawContextId
        {
            get
            {
                return this._rawContextId;
            }
            set
            {
                this._rawContextId = value;
            }
        }

        public int RawContextGlobalId
        {
            get
            {
                return this._rawContextGlobalId;
            }
            set
            {
                this._rawContextGlobalId = value;
            }
        }

        public int RawTaskId
        {
            get
            {
                return this._rawTaskId;
            }
            set
            {
                this._rawTaskId = value;
            }
        }

        public int RawTaskGlobalId
        {
            get
            {
                return this._rawTaskGlobalId;
            }
            set
            {
                this._rawTaskGlobalId = value;
            }
        }


        #region Object Overrides
        /// <summary>
        /// Equality compares only the context and ContextOrder and ignores the task.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is TaskContext))
            {
                return false;
            }

            TaskContext taskContext = (TaskContext)obj;
            // An instance without a context is never equal to anything, not even to itself.
            if (_context == null
                || taskContext.Context == null)
            {
                return false;
            }

            return _context.Equals(taskContext.Context)
                   && _contextOrder == taskContext._contextOrder;
        }

        public override int GetHashCode()
        {
            // Built from what Equals compares, so equal instances hash alike.
            return _context == null ? base.GetHashCode() : _context.GetHashCode() ^ _contextOrder;
        }
        #endregion

        #region IComparable<TaskContext> Members

        /// <summary>
        /// Ordering follows Context.CompareTo alone and ignores ContextOrder and the task.
        /// </summary>
        public int CompareTo(TaskContext other)
        {
            // A null other, or one without a context, returns -1 so this instance sorts first,
            // unless this one has no context either. Otherwise an instance without a context sorts
            // after one that has a context.
            if (other == null || other.Context == null)
            {
                return _context == null && other != null ? 0 : -1;
            }

            if (_context == null)
            {
                return 1;
            }

            return _context.CompareTo(other.Context);
        }

        #endregion

    }
}
