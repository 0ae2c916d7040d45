/*
 * Holds one server reply as four plain get/set properties: the operation it answers, the trickle's
 * id, the affected object's global id and an error flag. isDelete and isUpdate compare the stored
 * operation type, so callers need not refer to TrickleUpdate's enum.
 */
namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The server's acknowledgement of one trickle: Added (with the new global id), Updated or
    /// Deleted.
    /// </summary>
    class TrickleUpdateResponse
    {
        private TrickleUpdate.TrickleOperationType m_operationType;
        private int m_trickleId;
        private int m_objectGlobalId;
        private bool m_error;

        public TrickleUpdate.TrickleOperationType OperationType
        {
            get { return m_operationType; }
            set { m_operationType = value; }
        }

        public int TrickleId
        {
            get { return m_trickleId; }
            set { m_trickleId = value; }
        }

        public int ObjectGlobalId
        {
            get { return m_objectGlobalId; }
            set { m_objectGlobalId = value; }
        }

        public bool Error
        {
            get { return m_error; }
            set { m_error = value; }
        }

        /// <summary>
        /// For an Add reply, both this check and isUpdate return false.
        /// </summary>
        public bool isDelete()
        {
            return m_operationType == TrickleUpdate.TrickleOperationType.Delete;
        }

        public bool isUpdate()
        {
            return m_operationType == TrickleUpdate.TrickleOperationType.Update;
        }
    }
}
