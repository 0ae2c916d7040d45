/*
 * Carries the data of one upload to the sync server: its id, the trickle updates it sent, the
 * uploaded text, and then the server's reply or the exception that stopped it. Every field is set
 * from outside through its property; the class checks nothing and does no work itself.
 */
using System;
using System.Collections.Generic;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// One upload to the sync server: what was sent, and what came back or went wrong.
    /// </summary>
    class PendingSync
    {
        private int m_syncId;
        /// <summary>
        /// Null until set; the class makes no list of its own.
        /// </summary>
        private List<TrickleUpdate> m_trickleUpdates;
        private String m_uploadStr;
        private String m_serverResponse;
        private Exception m_syncException;
        private bool m_isConnectionError;

        public int SyncId
        {
            get { return m_syncId; }
            set { m_syncId = value; }
        }

        public List<TrickleUpdate> TrickleUpdates
        {
            get { return m_trickleUpdates; }
            set { m_trickleUpdates = value; }
        }

        public String UploadStr
        {
            get { return m_uploadStr; }
            set { m_uploadStr = value; }
        }

        public String ServerResponse
        {
            get { return m_serverResponse; }
            set { m_serverResponse = value; }
        }

        public Exception SyncException
        {
            get { return m_syncException; }
            set { m_syncException = value; }
        }

        public bool IsConnectionError
        {
            get { return m_isConnectionError; }
            set { m_isConnectionError = value; }
        }
    }
}
