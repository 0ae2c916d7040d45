/*
 * Keeps short-lived, timestamped lists of entry IDs that were just added or updated, so callers
 * can ask whether an ID was touched within the last few seconds. New adds and updates are inserted
 * at the front, so each list runs from newest to oldest. The queries for recent adds and updates
 * first drop entries older than twenty seconds and then search. The update query also removes the
 * match it finds, so each update is reported only once.
 */
using System.Collections.Generic;
using System;

namespace TasksAndProjectsOutlookAddin
{
    class RecentOperationsList
    {
        private List<RecentOperation> m_adds = new List<RecentOperation>();
        /// <summary>
        /// Seconds within which an add counts as very recent; an add stamped 10:00:00 qualifies
        /// until just before 10:00:04.
        /// </summary>
        private static int VERY_RECENT_THRESHOLD = 4;
        private List<RecentOperation> m_updates = new List<RecentOperation>();
        private List<RecentOperation> m_deletes = new List<RecentOperation>();
        private static int CLEANUP_THRESHOLD = 20;

        public RecentOperationsList()
        {
        }

        public void AddNewlyAdded(string entryId)
        {
            m_adds.Insert(0, new RecentOperation(entryId, DateTime.Now));
        }

        public void AddNewlyUpdated(string entryId)
        {
            m_updates.Insert(0, new RecentOperation(entryId, DateTime.Now));
        }

        public bool IsRecentlyAdded(string entryId)
        {
            CleanUpOldEntries(m_adds);
            return ContainsEntryId(m_adds, entryId, false);
        }

        public bool IsVeryRecentlyAdded(string entryId)
        {
            DateTime now = DateTime.Now;
            // This scan does no cleanup, so stale adds stay in the list until IsRecentlyAdded
            // runs.
            foreach (RecentOperation operation in m_adds)
            {
                if (operation.EntryId.Equals(entryId))
                {
                    if (operation.Timestamp.AddSeconds(VERY_RECENT_THRESHOLD) > now)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool IsRecentlyUpdated(string entryId)
        {
            CleanUpOldEntries(m_updates);
            return ContainsEntryId(m_updates, entryId, true);
        }

        private void CleanUpOldEntries(List<RecentOperation> operations)
        {
            DateTime now = DateTime.Now;
            // Walks backward so RemoveAt does not shift entries not yet visited; an entry stamped
            // 10:00:00 is dropped once now passes 10:00:20.
            for (int i = operations.Count - 1; i >= 0; i--)
            {
                if (operations[i].Timestamp.AddSeconds(CLEANUP_THRESHOLD) < now)
                {
                    operations.RemoveAt(i);
                }
            }
        }

        private bool ContainsEntryId(List<RecentOperation> operations, string entryId, bool deleteMatchingEntry)
        {
            // Scanning from the end reaches the oldest matching entry first, so with duplicate IDs
            // that entry is the one removed.
            for (int i = operations.Count - 1; i >= 0; i--)
            {
                string id = operations[i].EntryId;
                if (id.Equals(entryId))
                {
                    if (deleteMatchingEntry)
                    {
                        operations.RemoveAt(i);
                    }
                    return true;
                }
            }

            return false;
        }

        private class RecentOperation
        {
            public string m_entryId;
            public DateTime m_timestamp;

            public RecentOperation(string entryId, DateTime timestamp)
            {
                m_entryId = entryId;
                m_timestamp = timestamp;
            }

            public string EntryId
            {
                get { return m_entryId; }
                set { m_entryId = value; }
            }

            public DateTime Timestamp
            {
                get { return m_timestamp; }
                set{ m_timestamp = value;}
            }
        }
    }
}
