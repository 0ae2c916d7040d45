/*
 * An in-memory form of one change-log entry. Its fields line up with the Trickle_Log columns that
 * DBController creates: id, object_id, object_global_id, object_type, operation_type and
 * committed. It also carries a reference to the changed object itself. Everything is read-write
 * through properties.
 */
using System;
using System.Xml.Serialization;

namespace TasksAndProjectsOutlookAddin
{
    class TrickleUpdate
    {
        /// <summary>
        /// Numbered explicitly from 1, so a field left at its default of 0 matches no named member.
        /// The six kinds match the six types that GetTableNameForObject maps to tables.
        /// </summary>
        public enum TrickleObjectType {
            Task = 1,
            Project = 2,
            Context = 3,
            TaskContext = 4,
            ContactAttachment = 5,
            EmailAttachment = 6
        }

        /// <summary>
        /// Also starts at 1. Renumbering changes what each stored integer code means.
        /// </summary>
        public enum TrickleOperationType {
            Add = 1,
            Update = 2,
            Delete = 3
        }

        private int m_id;
        private int m_objectId;
        /// <summary>
        /// Zero means no global ID has been assigned yet, as IsObjectAssignedGlobalId shows.
        /// </summary>
        private int m_objectGlobalId;

        private TrickleObjectType m_objectType;
        private TrickleOperationType m_operationType;

        private DramezoObject m_Object;

        /// <summary>
        /// Starts false, which matches the committed column's default of 0.
        /// </summary>
        private bool m_committed = false;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        public int ObjectId
        {
            get { return m_objectId; }
            set { m_objectId = value; }
        }

        public int ObjectGlobalId {
            get { return m_objectGlobalId; }
            set { m_objectGlobalId = value; }
        }
        
        public TrickleObjectType ObjectType
        {
            get { return m_objectType; }
            set { m_objectType = value; }
        }

        public TrickleOperationType OperationType
        {
            get { return m_operationType; }
            set { m_operationType = value; }
        }

        public DramezoObject Object
        {
            get { return m_Object; }
            set { m_Object = value; }
        }

        public bool Committed
        {
            get { return m_committed; }
            set { m_committed = value; }
        }


        /// <summary>
        /// True for any nonzero value, including a negative one. False only for 0.
        /// </summary>
        public bool IsObjectAssignedGlobalId() {
            return m_objectGlobalId != 0;
        }

    }
    
}
