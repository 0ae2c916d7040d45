/*
 * Wraps one sync status code in an object whose stage can be read or replaced. The static codes
 * use positive numbers for started and completed, and negative numbers for general and connection
 * errors.
 */
namespace TasksAndProjectsOutlookAddin
{
    class SyncStatusUpdate
    {
        public static int STATUS_STARTED = 1;
        public static int STATUS_COMPLETED = 2;
        public static int STATUS_ERROR = -1;
        public static int STATUS_CONNECTION_ERROR = -2;

        int m_syncStage = 0;

        public SyncStatusUpdate(int status)
        {
            m_syncStage = status;
        }

        public int SyncStage
        {
            get
            {
                return m_syncStage;
            }
            set
            {
                m_syncStage = value;
            }
        }
    }

}
