using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TasksAndProjectsOutlookAddin
{ 
    // use this instead of Collections.ObjectModel.ObservableCollection
    // so that a "sort" method will be available
    public class ContextBindingList : System.ComponentModel.BindingList<Context>
    {
        public void ApplyTheSort()
        {
            // Sorts the backing list in place using Context's own comparison; no ListChanged event
            // is raised by this.
            List<Context> list = Items as List<Context>;
            list.Sort();
        }
    }
}
