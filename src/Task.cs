using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using TasksAndProjectsOutlookAddin.Properties;

namespace TasksAndProjectsOutlookAddin {
    /// <summary>
    /// A task in the data model. Equality and hash code go by Id alone, so two instances with the
    /// same Id count as the same task in lists and dictionaries.
    /// </summary>
    public class Task : DramezoNameableObject, INotifyPropertyChanged {
        public static String UIPROP_DISPLAY_NAME = "Name";
        private static String UIPROP_PROJECT = "DisplayProject";
        private static String UIPROP_DATE = "DisplayTaskDate";
        public static String UIPROP_COMPLETED = "DisplayCompleted";
        private static String UIPROP_NEXT_ACTION = "NextActionImage";
        public static String DISPLAY_PROP_CONTEXTS_STRING = "DisplayContextsString";
        
        /// <summary>
        /// Sentinel meaning "no date" for both DueDate and Reminder. It is compared with Equals
        /// throughout, so a real date must never equal it.
        /// </summary>
        public static DateTime DATE_NONE = new DateTime(4501, 1, 1);
        /// <summary>
        /// A shared 1x1 bitmap is returned when there is no next-action icon, so the grid always
        /// gets an image instead of null.
        /// </summary>
        public static Bitmap EMPTY_BITMAP = new Bitmap(1, 1);
        
        public static String TASK_DATE_FORMAT = "yyyy'/'MM'/'dd";
        public static String TASK_REMINDER_FORMAT = "HH:mm";

        // "time" values indicating the order that the object appears in its project.
        // for example, a value of 0 indicates that the object is the first object in
        // its project. A value of 1 indicates that it is the second object in its
        // project, etc.
        private string m_entryId = null;
        Project project = Project.GetNullObject();
        Context context = Context.GetNullObject();
        int _projectOrder;
        int _contextOrder;
        int _taskOrder;
        int _dateOrder;
        /// <summary>
        /// Project id as read from storage, kept apart from the Project object.
        /// </summary>
        int? _rawProjectId = null;
        int? _rawProjectGlobalId = null;
        ITaskAttachment _attachment = null;
        DateTime _taskDate = DATE_NONE;
        TaskContactAttachment _contactAttachment = null;
        TaskEmailAttachment _emailAttachment = null;
        TaskStatus _status = TaskStatus.NotCompleted;
        DateTime _reminder = DATE_NONE;
        /// <summary>
        /// Kept sorted by SortTaskContexts so DisplayContextsString lists the contexts in order.
        /// </summary>
        List<TaskContext> _taskContexts = new List<TaskContext>();
        bool _isNextAction = false;
        int _nextActionsOrder = 0;

        protected IOrderProvider _orderProvider = null;
        bool _bulkUpdateOngoing = false;

        public Task() {
        }

        public Task(String name) {
            m_Name = name;
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The argument must match one of the UIPROP_ names, or bound views will not refresh the
        /// column.
        /// </summary>
        internal void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(info));
            }
        }
        

        public string EntryId {
            get { return m_entryId; }
            set { m_entryId = value; }
        }

        public override String Name {
            get {
                return m_Name;
            }
            set {
                m_Name = value;
                NotifyPropertyChanged(UIPROP_DISPLAY_NAME);
            }
        }

        /// <summary>
        /// Types must match exactly, so an EmailTask never equals a plain Task with the same Id.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null)
                return false;
            else if (obj.GetType() != this.GetType())
                return false;
            else {
                Task otherObj = (Task)obj;

                return otherObj.Id == Id;
            }
        }

        public override int GetHashCode() {
            return this.Id.GetHashCode();
        }

        /**
         * Gets the raw project id associated with this task.
         * 
         * @return
         */
        public int? RawProjectId {
            get { return _rawProjectId; }
            set { _rawProjectId = value; }
        }

        /**
         * Gets the raw global project id associated with this task.
         * 
         * @return
         */
        public int? RawProjectGlobalId {
            get { return _rawProjectGlobalId; }
            set { _rawProjectGlobalId = value; }
        }

        /**
         * Gets the project associated with this Task.
         * 
         * @return
         */
        public Project Project {
            get { return project; }
            set { project = value; }
        }

        /**
         * Gets the project associated with this Task.
         * 
         * @return
         */
        public Project DisplayProject {
            get { return project; }
            // The value is not stored here. It is sent to the data model's UpdateTask, which is
            // expected to call UpdateProject on this task.
            set {
                Dictionary<String, Object> data = new Dictionary<string,object>();
                data.Add(DataModel.PROPNAME_PROJECT, value);
                DataModelStore.GetDataModel().UpdateTask(this, data); 
            }
        }

        /**
         * Gets the names of the contexts associated with this Task, separated by commas.
         */
        public string DisplayContextsString {
            // A null context is skipped, but the separator is still decided by position. If the
            // last entry is null, the string ends with ", ". For example, [A, B, null] gives "A,
            // B, ".
            get {
                StringBuilder contextsString = new StringBuilder();
                for (int i = 0; i < _taskContexts.Count; i++) {
                    Context context = _taskContexts[i].Context;
                    if (context != null) {
                        if (i == (_taskContexts.Count - 1)) {
                            contextsString.Append(context.Name);
                        } else {
                            contextsString.Append(context.Name).Append(", ");
                        }
                    }
                }

                return contextsString.ToString();
            }
        }

		/**
		 * Updates the completed state of this task.
		 * 
		 * @param isComplete
		 */
		public bool Completed {
            get { return _status == TaskStatus.Completed; }
            // Setting false always gives NotCompleted, whatever the status was before.
            set { _status = value ? TaskStatus.Completed : TaskStatus.NotCompleted; }
		}

        /// <summary>
        /// The setter raises no change notice. ToggleCompleted raises it afterwards.
        /// </summary>
        public virtual bool DisplayCompleted {
            get { return Completed; }
            set { Completed = value; }
        }

        /**
        * Gets the name of the task.
        * 
        * @return
        */
        public string DisplayName {
            get {
                return Name;
            }
            // Empty, blank or unchanged names are ignored. The name is trimmed, stored, and then
            // passed to the data model. No notice is raised here; the Name setter is bypassed.
            set {
                if (!String.IsNullOrEmpty(value) && !value.Equals(Name) && !String.IsNullOrEmpty(value.Trim())) {
                    m_Name = value.Trim();
                    Dictionary<String, Object> data = new Dictionary<string, object>();
                    data.Add(DataModel.PROPNAME_NAME, m_Name);
                    DataModelStore.GetDataModel().UpdateTask(this, data);
                }
            }
        }

        /**
         * Gets the project order for this task, which is "time" value indicating
         * the order that this object appears in the objects
         * project.
         * 
         * Note that this method won't always make sense for a given model.
         * Although most models allow an object to appear in only one
         * project at a time,this isn't true of all models.
         * 
         * For example, our current data model allows an item to appear within
         * many projects and only one day.
         * 
         * @return
         */
		public int ProjectOrder {
			get { return _projectOrder; }
			set { _projectOrder = value; }
        }

        /**
        * Gets the context order for this task, which is "time" value indicating
        * the order that this object appears in its context.
        * 
        * @return
        */
		public int ContextOrder {
			get { return _contextOrder; }
            set { _contextOrder = value; }
        }

        /**
        * Gets the task order for this task, which is "time" value indicating
        * the order that this object appears among the tasks.
        * 
        * @return
        */
        public int TaskOrder {
            get { return _taskOrder; }
            set { _taskOrder = value; }
        }

		/**
		 * Gets the date order for this task, which is "time" value indicating the
		 * order that this object appears in the tasks's day.
		 * 
		 * Note that this method won't always make sense for a given model.
		 * Although most models allow an object to appear on only one date,this
		 * isn't true of all models.
		 * 
		 * @return
		 */
		public int DateOrder {
			get { return _dateOrder; }
			set { _dateOrder = value; }
        }

        /**
		 * Gets the date of the task. A return value of DATE_NONE indicates
		 * that the Task has no date.
		 * 
		 * @return
		 */
        public DateTime DueDate {
            get { return _taskDate; }
            set { _taskDate = value; }
        }

		public ITaskAttachment Attachment {
			get { return _attachment; }
			set { _attachment = value; }
		}

		public TaskContactAttachment ContactAttachment {
			get { return _contactAttachment; }
			set { _contactAttachment = value; }
		}

		public TaskEmailAttachment EmailAttachment {
			get { return _emailAttachment; }
			set { _emailAttachment = value; }
		}

		public TaskStatus Status {
			get { return _status; }
			set { _status = value; }
		}

        /// <summary>
        /// Gets a string value of the task's date
        /// </summary>
        public string DisplayTaskDate {
            get {
                // Formatting uses the current culture. GetTaskDateString gives the fixed
                // yyyy/MM/dd form.
                if (!DueDate.Equals(DATE_NONE))
                    return DueDate.ToShortDateString();
                return "";
            }
        }

		public bool BulkUpdateOngoing {
			get { return _bulkUpdateOngoing; }
			set { _bulkUpdateOngoing = value; }
		}

		/**
		 * Gets the reminder of the task. A return value of DATE_NONE
		 * indicates that the Task has no reminder.
		 * 
		 * @return
		 */
		public DateTime Reminder {
			get { return _reminder; }
			set { _reminder = value; }
		}

		public bool HasReminder() {
			return !DATE_NONE.Equals(_reminder);
		}

		public bool isDayTask() {
			return !_taskDate.Equals(DATE_NONE);
		}

		/// <summary>
		/// A task sits in the inbasket only when it has no project, no context, no date and no
		/// next-action flag, and is not completed.
		/// </summary>
		public bool IsInbasketTask() {
            bool inboxTask = !isAssignedToProject()
                && !IsAssignedToAnyContext()
                && !Completed
                && !IsNextAction
                && !isDayTask();
            return inboxTask;
		}
        /**
            * Returns whether or not this Task is from a contact.
            */
        public bool IsContactTask {
            get {
                return _contactAttachment != null;
            }
        }

        /**
            * Returns whether or not this Task represents an email.
            * 
            * @return
            */
        public bool IsEmailTask {
            get {
                return _emailAttachment != null;
            }
        }

        /**
            * Returns whether or not this Task represents a note.
            * 
            * @return
            */
        public bool IsNoteTask {
            get {
                return _attachment is TaskNoteAttachment;
            }
        }

        /**
        * Gets if this Task is a next action.
        * 
        * @return
        */
        public bool IsNextAction {
            get { return _isNextAction; }
            set { _isNextAction = value; }
        }

		public System.Drawing.Image NextActionImage {
			get {
				if (IsNextAction) {
					return Resources.next_action_small;
				} else {
                    return EMPTY_BITMAP;
                }
			}
        }

		/**
		 * Gets the next actions order for this task, which is "time" value
		 * indicating the order that this object appears in the next actions list.
		 * 
		 * @return
		 */
		public int NextActionsOrder {
			get { return _nextActionsOrder; }
            set { _nextActionsOrder = value; }
        }

		public void updateName(String name) {
			// Throws if the current Name is null.
			if (!Name.Equals(name)) {
				Name = name;
			}
		}

		internal virtual void UpdateProject(Project prj) {
			// Compares by reference. Passing null is stored as the project null object, so Project
			// never stays null.
			if (this.Project != prj) {
				this.Project = prj;
                if (prj == null) {
					this.Project = Project.GetNullObject();
				}
                NotifyPropertyChanged(UIPROP_PROJECT);
            }
		}

		/*
		 * Updates the task's schedule, which could be a day or NONE
		 */
		public virtual void updateTaskDate(DateTime taskDate) {
			if (taskDate == this.DueDate)
				return;
			else {
				this.DueDate = taskDate;

                NotifyPropertyChanged(UIPROP_DATE);
            }
		}

        /// <summary>
        /// No change notice is raised for the date order.
        /// </summary>
        public void updateDateOrder(int order) {
            if (order == this.DateOrder)
                return;
            else {
                DateOrder = order;
            }
        }

		/**
		 * Returns a string representing the task date. Returns null if there is
		 * not a task date.
		 */
		public String GetTaskDateString() {
			if (!isDayTask())
				return null;
			else {
		        // Quoting '/' keeps a slash even in cultures whose date separator is different.
		        return String.Format("{0:" + TASK_DATE_FORMAT + "}", _taskDate);
            }
		}

		/**
		 * Returns a string representing the task reminder time. Returns null if
		 * there is no reminder.
		 */
		internal String GetReminderString() {
			if (!HasReminder())
				return null;
			else {
                return String.Format("{0:" + TASK_REMINDER_FORMAT + "}", _reminder);
            }
		}

		/**
		 * Extracts a task date from a date string expressed in this format: yyyy/MM/dd
		 * 
		 * @param dateStr
		 *            the date string passed in.
		 * @return a task date from a date string.
		 */
		public static DateTime ExtractTaskDateFromString(String dateStr) {
			// Fast path: reads fixed positions 0-3, 5-6 and 8-9, so "2024/03/07" gives 2024, 3, 7.
			// Any separator character is accepted. A short or non-numeric string throws and falls
			// through to the exact parse.
			try {
				String yearStr = dateStr.Substring(0, 4);
                int year = int.Parse(yearStr);

				String monthStr = dateStr.Substring(5, 2);
				int month = int.Parse(monthStr);

				String dayStr = dateStr.Substring(8, 2);
                int day = int.Parse(dayStr);

		        DateTime dt = new DateTime(year, month, day, CultureInfo.CurrentCulture.Calendar);
				return dt;

			} catch (Exception) {
                DateTime dt;
                // A null provider means the current culture. If this also fails, DATE_NONE is
                // returned.
                if (DateTime.TryParseExact(dateStr, TASK_DATE_FORMAT, null, DateTimeStyles.None, out dt)) {
                    return dt;
                }
            }

			return DATE_NONE;
		}

	    /**
	     * Extracts a task Reminder from a date string expressed in this format: HH:mm
	     * 
	     * @param dateStr
	     *            the date string passed in.
	     * @return a task Reminder from a date string.
	     */
		public static DateTime ExtractReminderTimeFromString(String dateStr, DateTime taskDate) {
			try {
				// Reads positions 0-1 and 3-4, so "09:30" gives 09:30 on taskDate's day. Seconds
				// are always zero.
				String hourStr = dateStr.Substring(0, 2);
                int hour = int.Parse(hourStr);

				String minStr = dateStr.Substring(3, 2);
                int minute = int.Parse(minStr);
                // If taskDate is DATE_NONE, the reminder lands on 4501-01-01, so it can still be
                // recognised as undated.
                return new DateTime(taskDate.Year, taskDate.Month, taskDate.Day, hour, minute, 0);
            }
            catch (Exception) {
                DateTime dt;
                if (DateTime.TryParseExact(dateStr, TASK_REMINDER_FORMAT, null, DateTimeStyles.None, out dt)) {
                    return new DateTime(taskDate.Year, taskDate.Month, taskDate.Day, dt.Hour, dt.Minute, 0);
                }
            }

			return DATE_NONE;
		}

        private void updateSyncXML() {
        }

        public virtual void updateFromTask(Task otherTask)
		{
		}

		/// <summary>
		/// Copies the other task's state, raising a notice only for the name, date, project,
		/// completion and next-action fields that actually changed. The project, next-action and
		/// date orders and the reminder are copied without notices. The contexts are not copied.
		/// </summary>
		public void UpdateFromServerTask(Task otherTask) {
			// update notes but not the sync xml.
			this.m_Notes = otherTask.m_Notes;

			// update task name
			String oldName = this.m_Name;
			this.m_Name = otherTask.m_Name;
			// Throws if the new name is null.
			if (!this.m_Name.Equals(oldName)) {
				NotifyPropertyChanged(UIPROP_DISPLAY_NAME);
            }

			// update date
			DateTime oldDate = _taskDate;
			this._taskDate = otherTask.DueDate;
			if (!oldDate.Equals(_taskDate)) {
				NotifyPropertyChanged(UIPROP_DATE);
            }

			// update project
			Project oldPrj = project;
			project = otherTask.project;
			// Assumes project is never null. UpdateProject keeps this true by storing the null
			// object instead of null.
			if (!project.Equals(oldPrj)) {
				NotifyPropertyChanged(UIPROP_PROJECT);
			}

			// update is completed
			bool oldIsCompleted = Completed;
			_status = otherTask._status;
			if (oldIsCompleted != Completed) {
				NotifyPropertyChanged(UIPROP_COMPLETED);
			}

			// update next action
			bool oldIsNextAction = IsNextAction;
			_isNextAction = otherTask.IsNextAction;
			if (oldIsNextAction != IsNextAction) {
				NotifyPropertyChanged(UIPROP_NEXT_ACTION);
			}

			_projectOrder = otherTask.ProjectOrder;
			_nextActionsOrder = otherTask.NextActionsOrder;
			_dateOrder = otherTask.DateOrder;
			_reminder = otherTask.Reminder;
		}

		public List<TaskContext> TaskContexts {
			get { return _taskContexts; }
			set { _taskContexts = value; }
		}

		public bool isAssignedToProject() {
			return project != null
					&& !Project.GetNullObject().Equals(project);
		}

        /**
         * Returns whether or not this task is assigned to any of its contexts.
         */
        public bool IsAssignedToAnyContext() {
            foreach (TaskContext taskContext in TaskContexts) {
                // Only null-object contexts are treated as unassigned. A null Context entry counts
                // as assigned.
                if (!Context.GetNullObject().Equals(taskContext.Context))
                    return true;
            }

            return false;
        }

        /**
         * Returns whether or not this task is assigned to the passed in context.
         */
		public bool IsAssignedToContext(Context context) {
			if (context == null)
				return false;

			foreach (TaskContext taskContext in TaskContexts) {
                if (context.Equals(taskContext.Context))
					return true;
			}

			return false;
		}

        public void AddContext(Context context, int contextOrder) {
			// Null and the null-object context are ignored. The duplicate check below keeps each
			// context listed at most once.
			if (context == null || Context.GetNullObject().Equals(context))
				return;

			/*
			 * Make sure we don't add the context twice. This could happen if the
			 * task's contexts are being assigned in the UI.
			 */
			if (!IsAssignedToContext(context)) {
				TaskContext taskContext = new TaskContext(this, context, contextOrder);
                AddTaskContext(taskContext);
            }
		}
        	
		internal void AddTaskContext(TaskContext taskContext) {
			_taskContexts.Add(taskContext);
		}

		public void RemoveContext(Context context) {
			if (context == null)
				return;

			// Removes only the first match. AddContext does not allow duplicates, so one removal
			// is enough.
			int indexToRemove = -1;
			for (int i=0; i<_taskContexts.Count; i++) {
				if (context.Equals(_taskContexts[i].Context)) {
                    indexToRemove = i;
                    break;
                }
			}

			if (indexToRemove != -1) {
				_taskContexts.RemoveAt(indexToRemove);
            }
		}

		public List<Context> GetContexts() {
            List<Context> contextsArray = new List<Context>(_taskContexts.Count);
			foreach (TaskContext ctx in _taskContexts) {
			    contextsArray.Add(ctx.Context);
			}

			return contextsArray;
		}


		/// <summary>
		/// Throws if context is null.
		/// </summary>
		public int GetContextOrder(Context context) {
			foreach (TaskContext taskContext in _taskContexts) {
                if (context.Equals(taskContext.Context)) {
                    return taskContext.ContextOrder;
                }
            }

			/*
			 * if we didn't find it, return -1.
			 */
			return -1;
		}

		/// <summary>
		/// Changing the order does not re-sort the list. The caller must call SortTaskContexts
		/// afterwards.
		/// </summary>
		public void SetContextOrder(Context context, int order) {
			foreach (TaskContext taskContext in _taskContexts) {
				if (context.Equals(taskContext.Context)) {
					taskContext.ContextOrder = order;                    
                }
			}
		}

		public TaskContext GetTaskContextForContext(Context context) {
			foreach (TaskContext taskContext in _taskContexts) {
				if (context.Equals(taskContext.Context)) {
					return taskContext;
				}
			}

			/*
			 * if we didn't find it, return null.
			 */
			return null;
		}

        /*
        * This gets called by the Context to let us know that our context order
        * changed. This means we might have to change our index in our internal
        * vector list. We always want to internally maintain our list in the
        * internal order.
        */
        internal void SortTaskContexts() {
            // Sorts a copy and then swaps it in, so a caller already holding the old list does not
            // see its order change. The sort relies on TaskContext's own comparison.
            List<TaskContext> sortedList = new List<TaskContext>(_taskContexts);
            sortedList.Sort();
            _taskContexts = sortedList;
            NotifyPropertyChanged(DISPLAY_PROP_CONTEXTS_STRING);
        }

        public void ToggleNextAction() {
            _isNextAction = !_isNextAction;
            NotifyPropertyChanged(UIPROP_NEXT_ACTION);
        }

        public void ToggleCompleted() {
            DisplayCompleted = !DisplayCompleted;
            NotifyPropertyChanged(UIPROP_COMPLETED);
        }

	    public void Delete() {

        }
    }
}
