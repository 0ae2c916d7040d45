/*
 * Maintains a filtered, sorted view over one or more master task lists for data binding.
 * Construction copies the matching tasks from every master list, sorts them, then subscribes to
 * each master's ListChanged event. Later additions, deletions, edits and resets in the masters
 * then keep the view's membership in step. Removing a row through the view deletes the task from
 * the master lists and the data model instead; the row leaves only when the master's deletion
 * event comes back through RemoveItemExternal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskViewBindingList : BindingList<Task>
    {
        private bool _isDeletingExternally = false;

        public TaskViewBindingList(MasterBindingList<Task> masterList)
            : this(new MasterBindingList<Task>[] { masterList })
        {
        }

        #region boring old constructors
        private MasterBindingList<Task>[] _masterLists = new MasterBindingList<Task>[] { };
        /// <summary>
        /// One handler per master list at the same index, so DisconnectListeners and
        /// ReconnectListeners can pair them; reconnecting without disconnecting first subscribes
        /// twice.
        /// </summary>
        private List<ListChangedEventHandler> _masterEventHandlers = new List<ListChangedEventHandler>();
        private TaskListFilter _filter = new EverythingMatchesFilter();
        /// <summary>
        /// Used only on a full reload; tasks added later by events are appended at the end
        /// unsorted.
        /// </summary>
        private IComparer<Task> _orderComparer = new TaskIdComparer();

        public TaskViewBindingList(MasterBindingList<Task>[] masterLists)
        {
            _masterLists = masterLists;
            LoadFromMasterList();
            AttachListeners();
        }

        public IComparer<Task> OrderComparer
        {
            get { return _orderComparer; }
            set { _orderComparer = value; }
        }

        public string ViewName
        {
            get { return _viewName; }
            set { _viewName = value; }
        }
        #endregion

        private void AttachListeners()
        {
            foreach (MasterBindingList<Task> list in _masterLists)
            {
                var handler = new ListChangedEventHandler(masterList_ListChanged);
                _masterEventHandlers.Add(handler);
                list.ListChanged += handler;
            }
        }

        private void LoadFromMasterList()
        {
            List<Task> taskList = new List<Task>();
            for (int ctr = 0; ctr < _masterLists.Length; ctr++)
            {
                MasterBindingList<Task> masterList = _masterLists[ctr];
                for (int i = 0; i < masterList.Count; i++)
                {
                    Task task = masterList[i];
                    if (_filter.isMatch(task))
                    {
                        taskList.Add(task);
                    }
                }
            }
            // A null comparer keeps master-list order, list by list.
            if (OrderComparer != null)
            {
                taskList.Sort(OrderComparer);
            }

            foreach (Task t in taskList)
            {
                this.Add(t);
            }
        }

        public void DisconnectListeners()
        {
            for (int ctr = 0; ctr < _masterLists.Length; ctr++)
            {
                _masterLists[ctr].ListChanged -= _masterEventHandlers[ctr];
            }
        }

        public void ReconnectListeners()
        {
            for (int ctr = 0; ctr < _masterLists.Length; ctr++)
            {
                _masterLists[ctr].ListChanged += _masterEventHandlers[ctr];
            }
        }

        public void ApplyFilter()
        {
            // Clear goes through ClearItems, not RemoveItem, so emptying the view deletes nothing
            // from the master lists.
            this.Clear();
            LoadFromMasterList();
        }

        public TaskListFilter Filter
        {
            set
            {
                // Setting a filter rebuilds the view at once; there is no getter.
                _filter = value;
                ApplyFilter();
            }
        }

        public IList<Task> GetItems()
        {
            return this.Items;
        }

        private string _viewName;

        /// <summary>
        /// Removes the task from every master list that holds it and asks the data model to delete
        /// it once per such list.
        /// </summary>
        public void DeleteFromView(Task task)
        {
            foreach (MasterBindingList<Task> list in _masterLists)
            {
                if (list.Contains(task))
                {
                    list.Remove(task);

                    DataModelStore.GetDataModel().deleteTask(task);
                }
            }
        }

        /// <summary>
        /// Without the external flag, a removal becomes a deletion in the master lists; only
        /// RemoveItemExternal lets the base removal run.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            if (_isDeletingExternally)
            {
                base.RemoveItem(index);
            }
            else
            {
                Task task = this[index];
                DeleteFromView(task);
            }
        }

        // removed an item from range
        private void RemoveItemExternal(Task task)
        {
            // The flag is set only around Remove so the RemoveItem override takes the plain base
            // path.
            _isDeletingExternally = true;
            this.Remove(task);
            _isDeletingExternally = false;
        }

        private void masterList_ListChanged(object sender, ListChangedEventArgs e)
        {
            MasterBindingList<Task> masterList = sender as MasterBindingList<Task>;
            if (masterList == null)
            {
                return;
            }

            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                Task task = masterList[e.NewIndex];

                if (_filter.isMatch(task))
                {
                    this.Add(task);
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                // The task is taken from LastDeleted because the event's index no longer refers to
                // it in the master list.
                Task task = masterList.LastDeleted;

                if (task != null)
                {
                    if (this.Contains(task))
                    {
                        RemoveItemExternal(task);
                    }
                }
            }
            else if (e.ListChangedType == ListChangedType.ItemChanged)
            {

                Task task = masterList[e.NewIndex];

                // An edit can move a task into or out of the filter, so membership is re-evaluated
                // on every change.
                if (!this.Contains(task) && _filter.isMatch(task))
                {
                    this.Add(task);
                }
                else if (this.Contains(task) && !_filter.isMatch(task))
                {
                    RemoveItemExternal(task);
                }
            }
            else if (e.ListChangedType == ListChangedType.Reset)
            {
                // A master reset rebuilds the whole view with the current filter and comparer.
                ApplyFilter();
            }
        }
    }
}
