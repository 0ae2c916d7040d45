/*
 * Task subtype that gives a task a place in the ordering before it is moved to a project, given a
 * new date, or has its completion changed. Each of those overrides first takes the data model's
 * next free order number while TaskOrder is still zero, then defers to the base behaviour.
 * copyFromAnother simply reuses updateFromTask.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    public class OutlookInboxTask : Task
    {
        #region implementation of abstract methods

        bool _addedToModel = false;
        DataModel _dataModel;

        internal override void UpdateProject(Project prj)
        {
            insertTaskOrder();
            base.UpdateProject(prj);
        }

        public override void updateTaskDate(DateTime taskDate)
        {
            insertTaskOrder();
            base.updateTaskDate(taskDate);
        }

        public override bool DisplayCompleted
        {
            get
            {
                return base.DisplayCompleted;
            }
            set
            {
                insertTaskOrder();
                base.DisplayCompleted = value;
            }
        }

        private void insertTaskOrder()
        {
            if (TaskOrder == 0)
            {
                TaskOrder = DataModelStore.GetDataModel().GetNextAvailableTaskOrder();
            }
        }

        public void copyFromAnother(OutlookInboxTask otherTask)
        {
            updateFromTask(otherTask);
        }
        #endregion
    }
}
