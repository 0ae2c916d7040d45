namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Base of the model: the local database id and the id the sync server gave the object. A
    /// GlobalId of 0 means the server has not given one yet.
    /// </summary>
    public class DramezoObject
    {
        protected int _id;
        protected int _globalId;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int GlobalId
        {
            get { return _globalId; }
            set { _globalId = value; }
        }

        public bool IsAssignedGlobalId()
        {
            return _globalId != 0;
        }

        public virtual void Dispose()
        {
        }
    }
}
