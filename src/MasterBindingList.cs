using System.ComponentModel;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// A list that views follow. ItemDeleted only gives the old index, so the item that the last
    /// removal took out is kept in LastDeleted for the views to find it.
    /// </summary>
    public class MasterBindingList<T> : BindingList<T>
    {
        private T _lastDeleted;

        public T LastDeleted
        {
            get { return _lastDeleted; }
        }

        protected override void RemoveItem(int index)
        {
            _lastDeleted = this[index];
            base.RemoveItem(index);
        }
    }
}
