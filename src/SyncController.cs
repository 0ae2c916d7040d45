/*
 * Runs a two-way sync between the local task data and a server, using XML documents. StartSync or
 * StartBackgroundSync sets the m_isSyncing guard. UploadTricklesInternal then reads the
 * outstanding trickles from the trickle log, drops those whose object cannot be resolved, encodes
 * the rest with the credentials into a DeltaUpload document, and hands that document to an
 * UpdateUploader inside a numbered PendingSync. ProcessResponse(int) or ProcessSyncError(int)
 * finishes the sync, but acts only on the matching sync id: server adds, updates and deletes are
 * applied to the data model, acknowledged trickles are committed, and LastUpdated and the sync
 * timestamp are stored for the next upload. Status goes out through the SyncStatusChanged event,
 * and every path that ends a sync clears m_isSyncing.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using System.IO;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Holds the state of one sync in flight, shared through the single _instance. Initialize must
    /// run before any sync, because the upload and response paths read m_trickleLog and
    /// m_syncProps, which stay null until it is called.
    /// </summary>
    class SyncController
    {
        /// <summary>
        /// These element and attribute names are shared by the Encode and Decode methods, so both
        /// directions use the same tags. Renaming one changes the documents sent and the documents
        /// accepted.
        /// </summary>
        private static String ELEMENT_DELTA_UPLOAD = "DeltaUpload";
        private static String ELEMENT_VERSION = "Version";
        private static String ELEMENT_AUTH = "Auth";
        private static String ELEMENT_TRICKLES = "Trickles";
        private static String ELEMENT_ADD = "Add";
        private static String ELEMENT_DELETE = "Delete";
        private static String ELEMENT_UPDATE = "Update";
        private static String ELEMENT_PROJECT = "project";
        private static String ELEMENT_CONTEXT = "context";
        private static String ELEMENT_TASK = "task";
        private static String ELEMENT_TASK_CONTEXT = "task_context";
        private static String ELEMENT_NAME = "name";
        private static String ELEMENT_NOTES = "notes";
        private static String ELEMENT_NEXT_ACTION = "na";
        private static String ELEMENT_TASK_DATE = "date";
        private static String ELEMENT_CONTACT_ATTACHMENT = "contact";
        private static String ELEMENT_FIRST_NAME = "first_name";
        private static String ELEMENT_LAST_NAME = "last_name";
        private static String ELEMENT_DISPLAY_NAME = "display_name";
        private static String ELEMENT_COMPANY_NAME = "company_name";
        private static String ELEMENT_REMINDER = "reminder";
        private static String ELEMENT_EMAIL_ATTACHMENT = "email";
        private static String ELEMENT_SUBJECT = "subject";
        private static String ELEMENT_FROM_ADDRESS = "from_address";
        private static String ELEMENT_TIMESTAMP = "timestamp";
        private static String ATTRIB_ID = "id";
        private static String ATTRIB_CLIENT_ID = "client_id";
        private static String ATTRIB_ORDER = "O";
        private static String ATTRIB_TRICKLE_ID = "TR_ID";
        private static String ATTRIB_CLIENT_OBJ_ID = "CL_OBJ_ID";
        private static String ATTRIB_COMPLETED = "completed";
        private static String ATTRIB_LAST_UPDATED = "LastUpdated";
        private static String ATTRIB_STAR = "star";
        private static String ELEMENT_USER = "User";
        /// <summary>
        /// UserHash and ClientToken are also the two tags that RedactCredentials masks before an
        /// upload string is written to the log.
        /// </summary>
        private static String ELEMENT_USER_HASH = "UserHash";
        private static String ELEMENT_CLIENT_TOKEN = "ClientToken";

        public static int SYSMSG_LOGIN_FAIL = -1;
        public static int SYSMSG_SERV_UNAVAILABLE = -100;

        /// <summary>
        /// Created eagerly through the private constructor, so GetInstance returns this one object
        /// and all callers share the sync state below.
        /// </summary>
        private static SyncController _instance = new SyncController();

        /// <summary>
        /// Bound by Initialize. Foreground uploads and all response handling (commits and the
        /// HasOutstandingTrickles flag) go through this adapter, while background uploads read and
        /// delete trickles through a separate adapter on their own connection.
        /// </summary>
        private TrickleLogDBAdapter m_trickleLog;
        /// <summary>
        /// Holds the batch of trickles for the current upload after ResolveTrickle has filtered it.
        /// findTrickleById searches this list when matching server acknowledgements, so it must be
        /// set before a response is processed.
        /// </summary>
        private List<TrickleUpdate> m_trickleEntries;
        private SyncPropsDBAdapter m_syncProps;
        private SystemMessageChecker m_sysMsgChecker = new SystemMessageChecker();
        /// <summary>
        /// Holds only the most recent upload and is replaced on every upload. A response or error
        /// carrying an older SyncId therefore no longer matches and is ignored.
        /// </summary>
        private PendingSync m_pendingSync;
        /// <summary>
        /// Set only when a response has been fully processed. DATE_NONE means no sync has completed
        /// since this object was created, which WasLastSyncSufficientlyLongTimeAgo treats as long
        /// enough ago.
        /// </summary>
        private DateTime m_lastCompletedSync = Task.DATE_NONE;
        /// <summary>
        /// Starts at the int default of 0 and is incremented before each upload, so the first
        /// PendingSync gets SyncId 1.
        /// </summary>
        private int m_syncId;
        public delegate void SyncStatusDelegate(SyncStatusUpdate statusUpdate);
        public event SyncStatusDelegate SyncStatusChanged;

        /// <summary>
        /// Guards against overlapping syncs. StartSync or StartBackgroundSync sets it, and it is
        /// cleared on every path that ends a sync, including failures before the upload starts.
        /// </summary>
        private bool m_isSyncing;
        /// <summary>
        /// When true, ProcessSyncError and the activation check skip their status notifications.
        /// Response processing in ProcessResponse still notifies regardless of this flag.
        /// </summary>
        private bool m_quietMode;
        /// <summary>
        /// Reset at each sync request and set by every failure path, including a response that
        /// carries a system message.
        /// </summary>
        private bool m_lastSyncFailed;


        private SyncController()
        {
            m_isSyncing = false;
        }

        public static SyncController GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Must run before any sync. It binds the foreground trickle log adapter and the sync
        /// properties that supply credentials, LastUpdated and the last-sync timestamp.
        /// </summary>
        internal void Initialize(DataModel dataModel)
        {
            this.m_trickleLog = dataModel.GetTrickleLogDBAdapter();
            this.m_syncProps = dataModel.SyncPropsDBAdapter;
        }

        /// <summary>
        /// Starts a foreground sync. Quiet mode is cleared before the guard check, so calling this
        /// while a background sync runs makes that running sync report its errors too. In that case
        /// only a STARTED status is sent and no second upload begins.
        /// </summary>
        public void StartSync()
        {
            m_lastSyncFailed = false;
            m_quietMode = false;
            if (m_isSyncing)
            {
                NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_STARTED));
               return;
            }
            m_isSyncing = true;
            NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_STARTED));
            // Uses the adapter bound in Initialize instead of opening a new connection as the
            // background path does.
            UploadTrickles();
        }

        /// <summary>
        /// Starts a silent sync. If a sync is already running it returns before touching quiet
        /// mode, so a running foreground sync keeps reporting. No STARTED status is sent for a
        /// background sync.
        /// </summary>
        public void StartBackgroundSync()
        {
            m_lastSyncFailed = false;
            if (m_isSyncing)
            {
                return;
            }
            m_quietMode = true;
            m_isSyncing = true;
            UploadTricklesInBackground();
        }


        public bool QuietMode
        {
            get { return m_quietMode; }
            // The public setter changes reporting for a sync already in flight, because the flag
            // is read when each error is handled, not when the sync starts.
            set { this.m_quietMode = value;  }
        }

        public bool LastSyncFailed
        {
            // Describes the most recent sync request only. A response with a system message counts
            // as failed even though COMPLETED is reported for it.
            get { return m_lastSyncFailed; }
        }

        /// <summary>
        /// Returns true when no sync has completed yet, or when more than 75 seconds have passed
        /// since the last completed one. Example: a sync completed at 10:00:00 and a check at
        /// 10:01:10 gives false, because 10:01:15 is not earlier than now. A check at 10:01:20
        /// gives true.
        /// </summary>
        public bool WasLastSyncSufficientlyLongTimeAgo()
        {
            if (m_lastCompletedSync == Task.DATE_NONE)
            {
                return true;
            }

            return (m_lastCompletedSync.AddSeconds(75)).CompareTo(DateTime.Now) < 0;
        }

        /// <summary>
        /// Read from the sync properties, which ProcessResponse writes with DateTime.Now.ToString()
        /// after each fully processed response.
        /// </summary>
        public String LastSyncTimestamp
        {
            get
            {
                return m_syncProps.GetLastSyncTimestamp();
            }
        }

        /// <summary>
        /// The event field is null when nobody has subscribed, so the check avoids a
        /// NullReferenceException. Handlers run synchronously on the calling thread before this
        /// returns.
        /// </summary>
        private void NotifySyncStatus(SyncStatusUpdate statusUpdate)
        {
            if (this.SyncStatusChanged != null)
            {
                this.SyncStatusChanged.Invoke(statusUpdate);
            }
        }

        /// <summary>
        /// Builds a separate trickle log adapter on a freshly opened SQL Server Compact connection,
        /// and the finally closes that connection whether or not the upload starts. A failure to
        /// create or open the connection is logged and ends the sync as failed, without any status
        /// notification.
        /// </summary>
        private void UploadTricklesInBackground()
        {
            var trickleLog = new TrickleLogDBAdapter();
            System.Data.SqlServerCe.SqlCeConnection connection = null;
            try
            {
                connection = DBController.CreateSqlCeConnection();
                connection.Open();
                trickleLog.SetConnection(connection);
                UploadTricklesInternal(trickleLog);
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Exception uploading trickles in background", e);
                m_lastSyncFailed = true;
                m_isSyncing = false;
            }
            finally
            {
                if (connection != null)
                {
                    connection.Close();
                    connection = null;
                }
            }
        }

        private void UploadTrickles()
        {
            UploadTricklesInternal(m_trickleLog);
        }

        /// <summary>
        /// Runs the upload steps in a fixed order: activation check, reading outstanding trickles,
        /// dropping unresolvable ones, encoding, registering a new PendingSync, and only then
        /// starting the uploader. An exception along the way is logged, marks the sync failed and
        /// clears the guard, but this catch raises no status event.
        /// </summary>
        private void UploadTricklesInternal(TrickleLogDBAdapter trickleLog)
        {
            try
            {
                // Cancel sync if sync is not activated
                if (!DataModelStore.GetDataModel().SyncActivator.IsSyncActivated)
                {
                    Logger.GetInstance().Error("Cannot UploadTrickles when sync is not activated!");
                    // Ends the sync that StartSync announced, so a later request can start one.
                    m_isSyncing = false;
                    // The error status is reported only for a foreground sync.
                    if (!m_quietMode) NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
                    return;
                }
                // The adapter passed in decides which connection the trickles are read from. The
                // returned list is filtered in place below and stays in m_trickleEntries.
                m_trickleEntries = trickleLog.GetOutstandingTrickles();

                // Check if any trickles are obsolete (no related object exists) and delete them
                for (int i = m_trickleEntries.Count - 1; i >= 0; i--)
                {
                    // Walking backward keeps RemoveAt from shifting entries not yet visited. With
                    // [A, B, C], removing B at index 1 still leaves A at index 0 to visit next.
                    TrickleUpdate trickle = m_trickleEntries[i];
                    if (!ResolveTrickle(trickle))
                    {
                        m_trickleEntries.RemoveAt(i);
                        // A dropped trickle is also deleted from the log, so later syncs do not
                        // offer it again.
                        trickleLog.DeleteTrickle(trickle);
                    }
                }

                // Encode trickles into a trickle upload request object
                string trickleUpload = EncodeTrickleUpload(m_trickleEntries);
                m_pendingSync = new PendingSync();
                // Assigns the incremented id to both the field and the pending sync. After two
                // earlier uploads, for example, m_syncId goes from 2 to 3 and this PendingSync
                // gets SyncId 3.
                m_pendingSync.SyncId = m_syncId = m_syncId + 1;
                // This is the same list object as m_trickleEntries, and ProcessResponse(int)
                // restores m_trickleEntries from it. UploadStr is kept so ProcessSyncError can log
                // the request that failed.
                m_pendingSync.TrickleUpdates = m_trickleEntries;
                m_pendingSync.UploadStr = trickleUpload;

                // Create the Web request and do the upload to the server
                UpdateUploader uploader = new UpdateUploader(m_pendingSync, trickleUpload);
                // From here the sync stays marked as running until ProcessResponse(int) or
                // ProcessSyncError(int) is called. Both clear m_isSyncing, even for an id that
                // does not match.
                uploader.StartUpload();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Exception while uploading trickles", e);
                m_lastSyncFailed = true;
                m_isSyncing = false;
            }
        }

        /// <summary>
        /// Finishes a sync after the pending sync's ServerResponse has been filled in. With no
        /// pending sync or a different id, it only clears the running flag, so a stale response
        /// applies no changes. With SyncId 3 pending, for example, ProcessResponse(2) returns
        /// without touching any data.
        /// </summary>
        public void ProcessResponse(int syncId)
        {
            if (m_pendingSync == null || syncId != m_pendingSync.SyncId)
            {
                m_isSyncing = false;
                return;
            }

            m_trickleEntries = m_pendingSync.TrickleUpdates;
            ProcessResponse(m_pendingSync.ServerResponse);
            m_isSyncing = false;
        }

        /// <summary>
        /// Ends a failed sync. Both flags are updated first, so even a quiet or stale failure frees
        /// the guard and marks the last sync failed. Logging and the status event happen only for a
        /// foreground sync whose id matches and whose pending sync holds an exception.
        /// </summary>
        public void ProcessSyncError(int syncId)
        {
            m_isSyncing = false;
            m_lastSyncFailed = true;
            if (m_quietMode)
            {
                return;
            }
            if (m_pendingSync == null || syncId != m_pendingSync.SyncId)
            {
                return;
            }
            if (m_pendingSync.SyncException == null)
            {
                return;
            }

            ProcessSyncError(m_pendingSync);
        }

        /// <summary>
        /// Logs the request with credentials masked, the raw server response and the full
        /// exception. It then reports CONNECTION_ERROR or ERROR according to the pending sync's
        /// IsConnectionError flag.
        /// </summary>
        private void ProcessSyncError(PendingSync pendingSync)
        {
            m_isSyncing = false;
            m_lastSyncFailed = true;

            Logger.GetInstance().Error("Error during sync. Request: " + RedactCredentials(pendingSync.UploadStr));
            Logger.GetInstance().Error("Error during sync. Server Response: " + pendingSync.ServerResponse);
            Logger.GetInstance().Error("", "Error during sync. Full Exception: ", pendingSync.SyncException);

            if (pendingSync.IsConnectionError)
            {
                NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_CONNECTION_ERROR));
            }
            else
            {
                NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
            }
        }

        /// <summary>
        /// Masks the text inside UserHash and ClientToken elements, so the logged request keeps its
        /// shape without the credentials. The backreference \1 makes the closing tag match the
        /// opening one. [^&lt;]* spans the whole text because XmlWriter escapes any '&lt;' in text
        /// content. Example: &lt;UserHash&gt;abc&lt;/UserHash&gt; becomes
        /// &lt;UserHash&gt;***&lt;/UserHash&gt;. Null or empty input is returned unchanged.
        /// </summary>
        private static String RedactCredentials(String uploadStr)
        {
            if (String.IsNullOrEmpty(uploadStr)) return uploadStr;
            return Regex.Replace(uploadStr,
                "<(" + ELEMENT_USER_HASH + "|" + ELEMENT_CLIENT_TOKEN + ")>[^<]*</\\1>",
                "<$1>***</$1>");
        }

        /// <summary>
        /// Searches the current batch linearly by trickle id. It returns null for an id not in the
        /// batch, and the acknowledgement loop then skips that response.
        /// </summary>
        internal TrickleUpdate findTrickleById(int trickleId)
        {
            foreach (TrickleUpdate trickle in m_trickleEntries)
            {
                if (trickle.Id == trickleId)
                {
                    return trickle;
                }
            }

            return null;
        }


        //
        // Resolve trickle
        // Read last modified object and populate it into trickle.Object slot
        //
        private bool ResolveTrickle(TrickleUpdate trickle)
        {
            // Delete trickles are not looked up in the data model; they are kept only when
            // ObjectGlobalId is non-zero. A delete with ObjectGlobalId 0 makes this return false,
            // and the caller removes the trickle and deletes it from the log.
            if (trickle.OperationType == TrickleUpdate.TrickleOperationType.Delete)
            {
                return trickle.ObjectGlobalId != 0;
            }

            DramezoObject dramezoObject = null;
            // Other operations look the object up by its local id, and a null result marks the
            // trickle obsolete. The casts in EncodeTrickleUpload rely on the object found here
            // matching trickle.ObjectType.
            switch (trickle.ObjectType)
            {
                case TrickleUpdate.TrickleObjectType.Project:
                    dramezoObject = DataModelStore.GetDataModel().findProjectById(trickle.ObjectId); break;
                case TrickleUpdate.TrickleObjectType.Context:
                    dramezoObject = DataModelStore.GetDataModel().findContextById(trickle.ObjectId); break;
                case TrickleUpdate.TrickleObjectType.Task:
                    dramezoObject = DataModelStore.GetDataModel().findTaskById(trickle.ObjectId); break;
                case TrickleUpdate.TrickleObjectType.TaskContext:
                    dramezoObject = DataModelStore.GetDataModel().findTaskContextById(trickle.ObjectId); break;
                case TrickleUpdate.TrickleObjectType.ContactAttachment:
                    dramezoObject = DataModelStore.GetDataModel().findContactAttachmentById(trickle.ObjectId); break;
                case TrickleUpdate.TrickleObjectType.EmailAttachment:
                    dramezoObject = DataModelStore.GetDataModel().findEmailAttachmentById(trickle.ObjectId); break;
                default:
                    Logger.GetInstance().Error("Unknown trickle object type : " + trickle.ObjectType);
                    return false;
            }
            // Stored even when null, but only non-null results keep the trickle. Every Add or
            // Update trickle left in the batch therefore has a resolved object for encoding and
            // for updateAddedObjectId.
            trickle.Object = dramezoObject;
            return (dramezoObject != null);
        }

        /// <summary>
        /// Produces the upload document. It has a DeltaUpload root carrying the stored LastUpdated
        /// value, and an Auth block with user, password hash, client token and version. A Trickles
        /// element holds one Add, Update or Delete wrapper per trickle, each tagged with the
        /// trickle id so findTrickleById can match the server's reply. An empty list still yields a
        /// document with an empty Trickles element.
        /// </summary>
        private String EncodeTrickleUpload(List<TrickleUpdate> trickleEntries)
        {
            XmlDocument doc = Utils.CreateXmlDoc();
            XmlElement deltaUpload = doc.CreateElement(ELEMENT_DELTA_UPLOAD);
            doc.AppendChild(deltaUpload);
            deltaUpload.SetAttribute(ATTRIB_LAST_UPDATED, m_syncProps.GetLastUpdated());
            XmlElement auth = doc.CreateElement(ELEMENT_AUTH);
            // AppendTextNode skips null or empty values, so a missing credential leaves out its
            // element instead of sending an empty one.
            AppendTextNode(doc, auth, ELEMENT_USER, m_syncProps.SyncUsername);
            AppendTextNode(doc, auth, ELEMENT_USER_HASH, m_syncProps.SyncPasswordHash);
            AppendTextNode(doc, auth, ELEMENT_CLIENT_TOKEN, m_syncProps.ClientToken);
            AppendTextNode(doc, auth, ELEMENT_VERSION, DataModel.VERSION);
            deltaUpload.AppendChild(auth);
            XmlElement trickleEl = doc.CreateElement(ELEMENT_TRICKLES);
            deltaUpload.AppendChild(trickleEl);

            foreach (TrickleUpdate trickle in trickleEntries)
            {
                XmlElement operationEl = null;
                switch (trickle.OperationType)
                {
                    case TrickleUpdate.TrickleOperationType.Add:
                        operationEl = doc.CreateElement(ELEMENT_ADD); break;
                    case TrickleUpdate.TrickleOperationType.Update:
                        operationEl = doc.CreateElement(ELEMENT_UPDATE); break;
                    case TrickleUpdate.TrickleOperationType.Delete:
                        operationEl = doc.CreateElement(ELEMENT_DELETE); break;
                }
                // TR_ID carries the local trickle id, which DecodeTrickleUpdateResponse reads back
                // from the server's acknowledgement.
                operationEl.SetAttribute(ATTRIB_TRICKLE_ID, trickle.Id.ToString());

                XmlElement objectEl = null;
                // Deletes are written from the trickle's own ids only, because ResolveTrickle does
                // not load the object for them. The id attribute appears when the trickle has a
                // global id, and CL_OBJ_ID always carries the local object id.
                if (trickle.OperationType == TrickleUpdate.TrickleOperationType.Delete)
                {
                    switch (trickle.ObjectType)
                    {
                        case TrickleUpdate.TrickleObjectType.Project:
                            objectEl = doc.CreateElement(ELEMENT_PROJECT); break;
                        case TrickleUpdate.TrickleObjectType.Context:
                            objectEl = doc.CreateElement(ELEMENT_CONTEXT); break;
                        case TrickleUpdate.TrickleObjectType.Task:
                            objectEl = doc.CreateElement(ELEMENT_TASK); break;
                        case TrickleUpdate.TrickleObjectType.TaskContext:
                            objectEl = doc.CreateElement(ELEMENT_TASK_CONTEXT); break;
                        case TrickleUpdate.TrickleObjectType.ContactAttachment:
                            objectEl = doc.CreateElement(ELEMENT_CONTACT_ATTACHMENT); break;
                        case TrickleUpdate.TrickleObjectType.EmailAttachment:
                            objectEl = doc.CreateElement(ELEMENT_EMAIL_ATTACHMENT); break;
                    }
                    if (trickle.IsObjectAssignedGlobalId())
                    {
                        objectEl.SetAttribute(ATTRIB_ID, trickle.ObjectGlobalId.ToString());
                    }
                    objectEl.SetAttribute(ATTRIB_CLIENT_OBJ_ID, trickle.ObjectId.ToString());
                }
                else
                {
                    // Add and Update write the full object that ResolveTrickle stored in
                    // trickle.Object, so each cast must match ObjectType.
                    switch (trickle.ObjectType)
                    {
                        case TrickleUpdate.TrickleObjectType.Project:
                            objectEl = EncodeProject(doc, (Project)trickle.Object); break;
                        case TrickleUpdate.TrickleObjectType.Context:
                            objectEl = EncodeContext(doc, (Context)trickle.Object); break;
                        case TrickleUpdate.TrickleObjectType.Task:
                            objectEl = EncodeTask(doc, (Task)trickle.Object); break;
                        case TrickleUpdate.TrickleObjectType.TaskContext:
                            objectEl = EncodeTaskContext(doc, (TaskContext)trickle.Object); break;
                        case TrickleUpdate.TrickleObjectType.ContactAttachment:
                            objectEl = EncodeContactAttachment(doc, (TaskContactAttachment)trickle.Object); break;
                        case TrickleUpdate.TrickleObjectType.EmailAttachment:
                            objectEl = EncodeEmailAttachment(doc, (TaskEmailAttachment)trickle.Object); break;
                    }
                }
                operationEl.AppendChild(objectEl);
                trickleEl.AppendChild(operationEl);
            }

            // Flushing before reading the StringBuilder puts everything the XmlWriter buffered
            // into the returned string. The return sits inside both using blocks, which still
            // dispose the writers afterward.
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter xw = XmlWriter.Create(sw))
                {
                    doc.WriteTo(xw);
                    xw.Flush();
                    return sw.GetStringBuilder().ToString();
                }
            }
        }

        /// <summary>
        /// A project carries its ids, name, optional notes and a star flag written as "1" or "0".
        /// DecodeProject reads the flag back with the same two values.
        /// </summary>
        private XmlElement EncodeProject(XmlDocument doc, Project project)
        {
            XmlElement projectEl = doc.CreateElement(ELEMENT_PROJECT);
            PopulateBasicAttributes(projectEl, project);
            PopulateNameAndNotes(doc, projectEl, project);
            projectEl.SetAttribute(ATTRIB_STAR, project.Star ? "1" : "0");
            return projectEl;
        }

        private XmlElement EncodeContext(XmlDocument doc, Context context)
        {
            XmlElement contextEl = doc.CreateElement(ELEMENT_CONTEXT);
            PopulateBasicAttributes(contextEl, context);
            PopulateNameAndNotes(doc, contextEl, context);
            contextEl.SetAttribute(ATTRIB_STAR, context.Star ? "1" : "0");
            return contextEl;
        }

        /// <summary>
        /// Writes ids, name and notes, then optional children. These are a project element that
        /// names the assigned project by its ids and holds this task's position in it, the
        /// completion status as a number, an na element when the task is a next action, and, for
        /// day tasks, a date with its order plus a reminder if one is set.
        /// </summary>
        private XmlElement EncodeTask(XmlDocument doc, Task task)
        {
            XmlElement taskEl = doc.CreateElement(ELEMENT_TASK);
            PopulateBasicAttributes(taskEl, task);
            PopulateNameAndNotes(doc, taskEl, task);

            // Append assigned project info
            if (task.isAssignedToProject())
            {
                XmlElement projEl = doc.CreateElement(ELEMENT_PROJECT);
                PopulateBasicAttributes(projEl, task.Project);
                // The O attribute on this nested project element holds the task's ProjectOrder,
                // not a property of the project.
                projEl.SetAttribute(ATTRIB_ORDER, task.ProjectOrder.ToString());
                taskEl.AppendChild(projEl);
            }

            // Status is sent as its numeric value, and DecodeTask converts it back with
            // TaskStatus.getCompleteOptionFromValue.
            taskEl.SetAttribute(ATTRIB_COMPLETED, task.Status.getValue().ToString());

            // Set task as next action
            if (task.IsNextAction)
            {
                XmlElement naEl = doc.CreateElement(ELEMENT_NEXT_ACTION);
                naEl.SetAttribute(ATTRIB_ORDER, task.NextActionsOrder.ToString());
                taskEl.AppendChild(naEl);
            }

            // Set date/reminder info
            if (task.isDayTask())
            {
                XmlElement dateEl = doc.CreateElement(ELEMENT_TASK_DATE);
                dateEl.AppendChild(doc.CreateTextNode(task.GetTaskDateString()));
                dateEl.SetAttribute(ATTRIB_ORDER, task.DateOrder.ToString());
                taskEl.AppendChild(dateEl);

                if (task.HasReminder())
                {
                    XmlElement reminderEl = doc.CreateElement(ELEMENT_REMINDER);
                    reminderEl.AppendChild(doc.CreateTextNode(task.GetReminderString()));
                    taskEl.AppendChild(reminderEl);
                }
            }

            return taskEl;
        }

        /// <summary>
        /// A task-context link is sent by reference: its own ids and context order, plus task and
        /// context children that hold only the ids of the two linked objects.
        /// </summary>
        private XmlElement EncodeTaskContext(XmlDocument doc, TaskContext taskContext)
        {
            XmlElement taskContextEl = doc.CreateElement(ELEMENT_TASK_CONTEXT);
            PopulateBasicAttributes(taskContextEl, taskContext);
            taskContextEl.SetAttribute(ATTRIB_ORDER, taskContext.ContextOrder.ToString());

            XmlElement taskEl = doc.CreateElement(ELEMENT_TASK);
            PopulateBasicAttributes(taskEl, taskContext.Task);
            XmlElement contextEl = doc.CreateElement(ELEMENT_CONTEXT);
            PopulateBasicAttributes(contextEl, taskContext.Context);

            taskContextEl.AppendChild(taskEl);
            taskContextEl.AppendChild(contextEl);

            return taskContextEl;
        }

        /// <summary>
        /// Names the owning task by its ids and adds whichever of first, last, company and display
        /// names are non-empty. DecodeContactAttachment reads the same tags back and gets null for
        /// any that were left out.
        /// </summary>
        private XmlElement EncodeContactAttachment(XmlDocument doc, TaskContactAttachment contactAttachment)
        {
            XmlElement attachmentEl = doc.CreateElement(ELEMENT_CONTACT_ATTACHMENT);
            PopulateBasicAttributes(attachmentEl, contactAttachment);

            XmlElement taskEl = doc.CreateElement(ELEMENT_TASK);
            PopulateBasicAttributes(taskEl, contactAttachment.AttachmentTask);
            attachmentEl.AppendChild(taskEl);
            AppendTextNode(doc, attachmentEl, ELEMENT_FIRST_NAME, contactAttachment.FirstName);
            AppendTextNode(doc, attachmentEl, ELEMENT_LAST_NAME, contactAttachment.LastName);
            AppendTextNode(doc, attachmentEl, ELEMENT_COMPANY_NAME, contactAttachment.CompanyName);
            AppendTextNode(doc, attachmentEl, ELEMENT_DISPLAY_NAME, contactAttachment.ContactName);

            return attachmentEl;
        }

        /// <summary>
        /// Follows the contact pattern: a task reference, then subject, sender address, sender
        /// display name and timestamp, each left out when empty. ELEMENT_DISPLAY_NAME is shared
        /// with contacts and holds FromName here.
        /// </summary>
        private XmlElement EncodeEmailAttachment(XmlDocument doc, TaskEmailAttachment emailAttachment)
        {
            XmlElement attachmentEl = doc.CreateElement(ELEMENT_EMAIL_ATTACHMENT);
            PopulateBasicAttributes(attachmentEl, emailAttachment);

            XmlElement taskEl = doc.CreateElement(ELEMENT_TASK);
            PopulateBasicAttributes(taskEl, emailAttachment.AttachmentTask);
            attachmentEl.AppendChild(taskEl);

            AppendTextNode(doc, attachmentEl, ELEMENT_SUBJECT, emailAttachment.Subject);
            AppendTextNode(doc, attachmentEl, ELEMENT_FROM_ADDRESS, emailAttachment.FromEmail);
            AppendTextNode(doc, attachmentEl, ELEMENT_DISPLAY_NAME, emailAttachment.FromName);
            AppendTextNode(doc, attachmentEl, ELEMENT_TIMESTAMP, emailAttachment.Timestamp);

            return attachmentEl;
        }

        /// <summary>
        /// Null or empty content produces no element at all, so a reader must treat a missing
        /// element as empty; ExtractTextNodeValue returns null in that case.
        /// </summary>
        private void AppendTextNode(XmlDocument doc, XmlElement el, String nodeName, String content)
        {
            if (String.IsNullOrEmpty(content)) return;
            XmlElement childNode = doc.CreateElement(nodeName);
            childNode.AppendChild(doc.CreateTextNode(content));
            el.AppendChild(childNode);
        }

        /// <summary>
        /// The name element is written even when the name is empty, because ExtractNameAndNotes
        /// rejects any object that lacks a name element. Notes are written only when non-empty.
        /// </summary>
        private void PopulateNameAndNotes(XmlDocument doc, XmlElement parentEl, DramezoNameableObject nameableObject)
        {
            XmlElement nameEl = doc.CreateElement(ELEMENT_NAME);
            nameEl.AppendChild(doc.CreateTextNode(nameableObject.Name));
            parentEl.AppendChild(nameEl);
            if (!String.IsNullOrEmpty(nameableObject.Note))
            {
                XmlElement notesEl = doc.CreateElement(ELEMENT_NOTES);
                notesEl.AppendChild(doc.CreateTextNode(nameableObject.Note));
                parentEl.AppendChild(notesEl);
            }
        }

        /// <summary>
        /// Every encoded object carries its local id in CL_OBJ_ID. The server id attribute is added
        /// only when IsAssignedGlobalId reports one; updateAddedObjectId is where this class stores
        /// such an id after an Added acknowledgement.
        /// </summary>
        private void PopulateBasicAttributes(XmlElement xmlEl, DramezoObject dramezoObject)
        {
            if (dramezoObject.IsAssignedGlobalId())
            {
                xmlEl.SetAttribute(ATTRIB_ID, dramezoObject.GlobalId.ToString());
            }
            xmlEl.SetAttribute(ATTRIB_CLIENT_OBJ_ID, dramezoObject.Id.ToString());
        }

        
        /*** Server response-related methods ***/

        private void ProcessResponse(String responseStr)
        {
            // Applies a server response in a fixed order: parse, system-message check, the
            // required UploadResponse and DeltaResponse elements, server adds and updates, server
            // deletes, acknowledgements of the uploaded trickles, then the LastUpdated marker and
            // sync timestamp. The finally clears m_isSyncing on every exit, including the early
            // returns.
            try
            {
                XmlDocument document = Utils.CreateXmlDoc();
                try
                {
                    // Malformed XML ends the sync as failed before any data is touched. Exceptions
                    // of other types from LoadXml are not caught here and reach the outer catch.
                    document.LoadXml(responseStr);
                }
                catch (XmlException e)
                {
                    m_lastSyncFailed = true;
                    Logger.GetInstance().Error(GetType().Name, "Error parsing response XML. \nXML=" + responseStr, e);
                    NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
                    return;
                }

                // A system message stops processing before any server change or acknowledgement is
                // applied. The checker's dialog is shown only after the status event has gone out.
                SystemMessage sysMsg = m_sysMsgChecker.CheckForSystemMessage(document);
                if (sysMsg != null)
                {
                    m_lastSyncFailed = true;
                    NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_COMPLETED)); // Do not fail red about login errors
                    m_sysMsgChecker.ShowDialogForSystemMessage(sysMsg);
                    return;
                }

                // UploadResponse must be the document element, since a bare name selected from the
                // document node matches only a top-level element.
                XmlNode responseNode = document.SelectSingleNode("UploadResponse");
                if (responseNode == null)
                {
                    m_lastSyncFailed = true;
                    NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
                    return;
                }

                // DeltaResponse holds the per-trickle acknowledgements. Without it nothing is
                // committed and the sync is marked failed.
                XmlNode deltaResponseNode = responseNode.SelectSingleNode("DeltaResponse");
                if (deltaResponseNode == null)
                {
                    m_lastSyncFailed = true;
                    NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
                    return;
                }

                // ServerDelta is read from UploadResponse, not from DeltaResponse; when it is
                // absent there are no server changes to apply, and the trickle acknowledgements,
                // LastUpdated and the sync timestamp are still processed below.
                XmlNode serverDeltaNode = responseNode.SelectSingleNode("ServerDelta");

                XmlNode addOrUpdateListNode = serverDeltaNode == null ? null : serverDeltaNode.SelectSingleNode("AddsUpdates");
                // Each AddsUpdates child runs in its own try/catch, so a malformed or failing node
                // is logged and the loop moves on. Nodes with names that match no branch are
                // ignored.
                if (addOrUpdateListNode != null)
                {
                    XmlNodeList updateNodes = addOrUpdateListNode.ChildNodes;
                    for (int i = 0; i < updateNodes.Count; ++i)
                    {
                        try
                        {
                            XmlNode updatedObject = updateNodes.Item(i);
                            String nodeName = updatedObject.Name;
                            // Both operands are typed String, so == compares the text rather than
                            // the references.
                            if (ELEMENT_PROJECT == nodeName)
                            {
                                Project newProject = DecodeProject(updatedObject);
                                if (newProject == null)
                                    continue;
                                // Matching is by server global id. An unknown project is added,
                                // and a known one takes the server values through
                                // UpdateFromServerProject and is then saved.
                                Project existingProject = DataModelStore.GetDataModel().FindProjectByGlobalId(newProject.GlobalId);
                                if (existingProject == null)
                                {
                                    DataModelStore.GetDataModel().AddProjectInDB(newProject, false);
                                }
                                else
                                {
                                    existingProject.UpdateFromServerProject(newProject);
                                    DataModelStore.GetDataModel().UpdateProjectInDB(existingProject, false);
                                }
                            }
                            else if (ELEMENT_CONTEXT == nodeName)
                            {
                                Context newContext = DecodeContext(updatedObject);
                                if (newContext == null)
                                    continue;
                                Context existingContext = DataModelStore.GetDataModel().FindContextByGlobalId(newContext.GlobalId);
                                if (existingContext == null)
                                {
                                    DataModelStore.GetDataModel().AddContextInDB(newContext, false);
                                }
                                else
                                {
                                    existingContext.UpdateFromServerContext(newContext);
                                    DataModelStore.GetDataModel().UpdateContextInDB(existingContext, false);
                                }
                            }
                            else if (ELEMENT_TASK == nodeName)
                            {
                                Task newTask = DecodeTask(updatedObject);
                                if (newTask == null)
                                    continue;
                                // The project link is resolved by global id before the task is
                                // matched. A project not found locally is replaced by the
                                // NullProject instance.
                                if (newTask.RawProjectGlobalId.HasValue)
                                {
                                    Project assignedProject = DataModelStore.GetDataModel().FindProjectByGlobalId(
                                        newTask.RawProjectGlobalId.Value);
                                    if (assignedProject == null)
                                    {
                                        assignedProject = NullProject.GetInstance();
                                    }
                                    newTask.Project = assignedProject;
                                }
                                // Tasks are matched by server global id. The branch below decides
                                // which list positions to recompute before the task is added or
                                // merged.
                                Task existingTask = DataModelStore.GetDataModel().FindTaskByGlobalId(newTask.GlobalId);
                                if (existingTask == null)
                                {
                                    // Append new task at end of project tasks list
                                    if (newTask.isAssignedToProject())
                                    {
                                        // For a task not yet known locally, the orders decoded
                                        // from the server are replaced by the next free positions
                                        // in its project, the next-actions list and its day, which
                                        // puts the new task at the end of each list it joins.
                                        newTask.ProjectOrder = DataModelStore.GetDataModel().GetNextAvailableProjectOrder(newTask.Project);
                                    }

                                    // Append new next action at the end of the task list
                                    if (newTask.IsNextAction)
                                    {
                                        newTask.NextActionsOrder = DataModelStore.GetDataModel().GetNextAvailableNextActionsOrder();
                                    }

                                    // Append new day task at end of such day group
                                    if (newTask.isDayTask())
                                    {
                                        newTask.DateOrder = DataModelStore.GetDataModel().GetNextAvailableDateOrder(newTask.DueDate);
                                    }

                                    DataModelStore.GetDataModel().AddTaskInDB(newTask, false);
                                }
                                else
                                {
                                    // if moved to another project, change order appropriately
                                    if (newTask.isAssignedToProject() &&
                                        !newTask.Project.Equals(existingTask.Project))
                                    {
                                        // A known task gets a new project order only when it now
                                        // belongs to a different project; otherwise it keeps the
                                        // ProjectOrder decoded from the server.
                                        newTask.ProjectOrder = DataModelStore.GetDataModel().GetNextAvailableProjectOrder(newTask.Project);
                                    }

                                    // if moved as a nexta action, change order appropriately
                                    if (newTask.IsNextAction && !existingTask.IsNextAction)
                                    {
                                        // A new next-actions order is computed only when the task
                                        // was not a next action before.
                                        newTask.NextActionsOrder = DataModelStore.GetDataModel().GetNextAvailableNextActionsOrder();
                                    }

                                    // if moved to another date, change order appropriately
                                    if (newTask.isDayTask())
                                    {
                                        // A day task needs a new date order when it was not a day
                                        // task before or its due date changed. Moved from D1 to
                                        // D2, it gets GetNextAvailableDateOrder(D2); staying on
                                        // D1, it keeps the DateOrder decoded from the server.
                                        if (!existingTask.isDayTask() ||
                                            !existingTask.DueDate.Equals(newTask.DueDate))
                                        {
                                            newTask.DateOrder = DataModelStore.GetDataModel().GetNextAvailableDateOrder(newTask.DueDate);
                                        }
                                    }

                                    // Merges newTask into the existing object through
                                    // UpdateFromServerTask, then records the task's EntryId with
                                    // RecentOperations before saving.
                                    existingTask.UpdateFromServerTask(newTask);
                                    DataModelStore.GetDataModel().RecentOperations.AddNewlyUpdated(existingTask.EntryId);
                                    DataModelStore.GetDataModel().UpdateTaskInDB(existingTask, false);
                                }
                            }
                            else if (ELEMENT_TASK_CONTEXT == nodeName)
                            {
                                TaskContext taskContext = DecodeTaskContext(updatedObject);
                                if (taskContext == null)
                                    continue;
                                // Only links not yet known by global id are created, and an
                                // existing one is left unchanged. The task and the context must
                                // both be found by global id when this node is reached in list
                                // order; otherwise the node is skipped without logging.
                                TaskContext existingTaskContext = DataModelStore.GetDataModel().FindTaskContextByGlobalId(taskContext.GlobalId);
                                if (existingTaskContext == null)
                                {
                                    Task task = DataModelStore.GetDataModel().FindTaskByGlobalId(taskContext.RawTaskGlobalId);
                                    if (task == null)
                                        continue;
                                    Context context = DataModelStore.GetDataModel().FindContextByGlobalId(taskContext.RawContextGlobalId);
                                    if (context == null)
                                        continue;
                                    taskContext.Task = task;
                                    taskContext.Context = context;
                                    task.AddTaskContext(taskContext);
                                    // Gives the link the next free order in its context and saves
                                    // it. The task then raises a change for its contexts display
                                    // string.
                                    taskContext.ContextOrder = DataModelStore.GetDataModel().GetNextAvailableContextOrder(context);
                                    DataModelStore.GetDataModel().AddTaskContextInDB(taskContext, false);
                                    task.NotifyPropertyChanged(Task.DISPLAY_PROP_CONTEXTS_STRING);
                                }
                            }
                            else if (ELEMENT_CONTACT_ATTACHMENT == nodeName)
                            {
                                TaskContactAttachment contactAttachment = DecodeContactAttachment(updatedObject);
                                if (contactAttachment == null)
                                    continue;
                                // No existing attachment is looked up by global id here. Each node
                                // is added as a new attachment, becomes the task's
                                // ContactAttachment and takes the next free contact order. A node
                                // whose task is unknown locally is skipped.
                                Task task = DataModelStore.GetDataModel().FindTaskByGlobalId(contactAttachment.RawTaskGlobalId);
                                if (task == null)
                                    continue;
                                contactAttachment.AttachmentTask = task;
                                task.ContactAttachment = contactAttachment;
                                contactAttachment.Order = DataModelStore.GetDataModel().GetNextAvailableContactTaskOrder();
                                DataModelStore.GetDataModel().AddContactAttachmentInDB(contactAttachment, false);
                            }
                            else if (ELEMENT_EMAIL_ATTACHMENT == nodeName)
                            {
                                TaskEmailAttachment emailAttachment = DecodeEmailAttachment(updatedObject);
                                if (emailAttachment == null)
                                    continue;
                                // As with contacts, the attachment is linked to its task by global
                                // id and added with the next free email order. The task then
                                // raises a change for its display name property.
                                Task task = DataModelStore.GetDataModel().FindTaskByGlobalId(emailAttachment.RawTaskGlobalId);
                                if (task == null)
                                    continue;
                                emailAttachment.AttachmentTask = task;
                                task.EmailAttachment = emailAttachment;
                                emailAttachment.Order = DataModelStore.GetDataModel().GetNextAvailableEmailTaskOrder();
                                DataModelStore.GetDataModel().AddEmailAttachmentInDB(emailAttachment, false);
                                task.NotifyPropertyChanged(Task.UIPROP_DISPLAY_NAME);
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.GetInstance().Error(GetType().Name, "ServerDelta: Exception processing AddOrUpdates ", e);
                        }
                    }
                }

                // Handle server deletions
                XmlNode deleteListNode = serverDeltaNode == null ? null : serverDeltaNode.SelectSingleNode("Deletes");
                if (deleteListNode != null)
                {
                    // Deletes run after adds and updates, each node in its own try/catch. A
                    // throwaway DramezoObject is used only to read the id attribute. Nodes without
                    // an id are skipped after ExtractId logs them, and objects not found locally
                    // are ignored.
                    XmlNodeList deleteNodes = deleteListNode.ChildNodes;
                    for (int i = 0; i < deleteNodes.Count; ++i)
                    {
                        try
                        {
                            XmlNode deletedObject = deleteNodes[i];
                            String nodeName = deletedObject.Name;

                            DramezoObject deleteMetadata = new DramezoObject();
                            if (!ExtractId(deletedObject, deleteMetadata))
                            {
                                continue;
                            }

                            if (ELEMENT_PROJECT == nodeName)
                            {
                                Project existingProject =
                                    DataModelStore.GetDataModel().FindProjectByGlobalId(deleteMetadata.GlobalId);
                                if (existingProject != null)
                                {
                                    DataModelStore.GetDataModel().DeleteProjectInDB(existingProject, false);
                                }
                            }
                            else if (ELEMENT_CONTEXT == nodeName)
                            {
                                Context existingContext =
                                    DataModelStore.GetDataModel().FindContextByGlobalId(deleteMetadata.GlobalId);
                                if (existingContext != null)
                                {
                                    DataModelStore.GetDataModel().DeleteContextInDB(existingContext, false);
                                }
                            }
                            else if (ELEMENT_TASK == nodeName)
                            {
                                Task existingTask =
                                    DataModelStore.GetDataModel().FindTaskByGlobalId(deleteMetadata.GlobalId);
                                if (existingTask != null)
                                {
                                    DataModelStore.GetDataModel().DeleteTaskInDB(existingTask, false);
                                }
                            }
                            else if (ELEMENT_TASK_CONTEXT == nodeName)
                            {
                                TaskContext existingTaskContext =
                                    DataModelStore.GetDataModel().FindTaskContextByGlobalId(deleteMetadata.GlobalId);
                                if (existingTaskContext != null)
                                {
                                    // The link is removed from its task before the database
                                    // delete, and the task then announces the change to its
                                    // contexts display string.
                                    existingTaskContext.Task.RemoveContext(existingTaskContext.Context);
                                    DataModelStore.GetDataModel().DeleteTaskContextInDB(existingTaskContext, false);
                                    existingTaskContext.Task.NotifyPropertyChanged(Task.DISPLAY_PROP_CONTEXTS_STRING);
                                }
                            }
                            else if (ELEMENT_CONTACT_ATTACHMENT == nodeName)
                            {
                                TaskContactAttachment existingContactAttachment =
                                    DataModelStore.GetDataModel().FindContactAttachmentByGlobalId(deleteMetadata.GlobalId);
                                if (existingContactAttachment != null)
                                {
                                    // The task's reference is cleared before the attachment row is
                                    // deleted, so the task stops pointing at the removed
                                    // attachment.
                                    existingContactAttachment.AttachmentTask.ContactAttachment = null;
                                    DataModelStore.GetDataModel().DeleteContactAttachmentInDB(
                                        existingContactAttachment, false);
                                }
                            }
                            else if (ELEMENT_EMAIL_ATTACHMENT == nodeName)
                            {
                                TaskEmailAttachment existingEmailAttachment =
                                    DataModelStore.GetDataModel().FindEmailAttachmentByGlobalId(deleteMetadata.GlobalId);
                                if (existingEmailAttachment != null)
                                {
                                    // Same ordering as for contacts: the task's EmailAttachment
                                    // reference is cleared first, then the row is deleted.
                                    existingEmailAttachment.AttachmentTask.EmailAttachment = null;
                                    DataModelStore.GetDataModel().DeleteEmailAttachmentInDB(
                                        existingEmailAttachment, false);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Logger.GetInstance().Error(GetType().Name, "ServerDelta: Error processing Delete", e);
                        }
                    }
                }

                // Handle update response
                XmlNodeList responseNodeList = deltaResponseNode.ChildNodes;
                // Acknowledgements are applied last. Each child is decoded and matched by trickle
                // id against the batch restored from the pending sync. Undecodable or Error
                // responses are logged and skipped, and unknown trickle ids are skipped without
                // logging. A trickle with no acknowledgement is not committed here.
                for (int i = 0; i < responseNodeList.Count; ++i)
                {
                    try
                    {
                        XmlNode trickleResponseNode = responseNodeList.Item(i);
                        TrickleUpdateResponse trickleResponse = DecodeTrickleUpdateResponse(trickleResponseNode);
                        if (trickleResponse == null || trickleResponse.Error)
                        {
                            Logger.GetInstance().Error("Unable to extract TrickleResponse from node: " + trickleResponseNode.OuterXml);
                            continue;
                        }
                        TrickleUpdate trickle = findTrickleById(trickleResponse.TrickleId);
                        if (trickle == null)
                        {
                            continue;
                        }

                        // An Added response carries the new server id, which is written into the
                        // local object. Updated and Deleted responses only commit the trickle.
                        if (trickleResponse.OperationType == TrickleUpdate.TrickleOperationType.Add)
                        {
                            // new object added; update client object with globalId
                            updateAddedObjectId(trickle, trickleResponse.ObjectGlobalId);
                        }
                        else if (trickleResponse.isDelete())
                        {
                            processDeleteResponse(trickle, trickleResponse);
                        }
                        else if (trickleResponse.isUpdate())
                        {
                            processUpdateResponse(trickle, trickleResponse);
                        }
                    }
                    catch (Exception e)
                    {
                        // The whole DeltaResponse is logged along with the exception, and the loop
                        // continues with the next acknowledgement.
                        Logger.GetInstance().Error(GetType().Name, "UpdateResponse: Error processing TrickleResponse", e);
                        Logger.GetInstance().Error("DeltaResponse that triggered the error was : " + deltaResponseNode.OuterXml);
                    }
                }

                XmlAttributeCollection lastUpdatedAttrs = responseNode.Attributes;
                // The server's LastUpdated is stored only when present, non-empty and not "0"; any
                // other value leaves the previous marker in place. The stored value becomes the
                // LastUpdated attribute of the next upload.
                if (lastUpdatedAttrs.GetNamedItem(ATTRIB_LAST_UPDATED) != null)
                {
                    String lastUpdatedServer = lastUpdatedAttrs.GetNamedItem(ATTRIB_LAST_UPDATED).Value;
                    if (!String.IsNullOrEmpty(lastUpdatedServer) &&
                        "0" != lastUpdatedServer)
                    {
                        m_syncProps.SetLastUpdated(lastUpdatedServer);
                    }
                }

                // The text timestamp backs LastSyncTimestamp, and the in-memory time feeds the
                // 75-second check in WasLastSyncSufficientlyLongTimeAgo.
                m_syncProps.SetLastSyncTimestamp(DateTime.Now.ToString());
                m_lastCompletedSync = DateTime.Now;

                // The outstanding-trickles flag on the adapter bound in Initialize is cleared, and
                // COMPLETED is reported once the whole response has been processed.
                m_trickleLog.HasOutstandingTrickles = false;
                NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_COMPLETED));
            }
            catch (Exception e)
            {
                // Exceptions that escape the per-node handlers end processing with an ERROR
                // status, and the finally still clears m_isSyncing.
                Logger.GetInstance().Error(GetType().Name, "Error while processing server response", e);
                NotifySyncStatus(new SyncStatusUpdate(SyncStatusUpdate.STATUS_ERROR));
                return;
            }
            finally
            {
                m_isSyncing = false;
            }
        }

        /// <summary>
        /// Returns null when the id attribute or the name element is missing, so the caller skips
        /// the node. The star attribute applies only when present and non-empty: "1" gives true and
        /// any other value gives false. Without it, the new Project keeps its own default.
        /// </summary>
        private Project DecodeProject(XmlNode projectNode)
        {
            Project project = new Project();
            if (!ExtractId(projectNode, project))
            {
                return null;
            }
            if (!ExtractNameAndNotes(projectNode, project))
            {
                return null;
            }
            XmlAttributeCollection attributes = projectNode.Attributes;
            XmlNode starNode = attributes.GetNamedItem(ATTRIB_STAR);
            if (starNode != null && !String.IsNullOrEmpty(starNode.Value))
            {
                project.Star = starNode.Value == "1";
            }
            return project;
        }

        /// <summary>
        /// Follows the same rules as DecodeProject, building a Context.
        /// </summary>
        private Context DecodeContext(XmlNode node)
        {
            Context context = new Context();
            if (!ExtractId(node, context))
            {
                return null;
            }

            if (!ExtractNameAndNotes(node, context))
            {
                return null;
            }

            XmlAttributeCollection attributes = node.Attributes;
            XmlNode starNode = attributes.GetNamedItem(ATTRIB_STAR);
            if (starNode != null && !String.IsNullOrEmpty(starNode.Value))
            {
                context.Star = starNode.Value == "1";
            }
            return context;
        }

        /// <summary>
        /// Builds a Task from a server node. Id and name are required; the project reference,
        /// status, next-action flag and date are optional and keep the new Task's values when
        /// absent. The project's global id is kept in RawProjectGlobalId for ProcessResponse to
        /// resolve. Int32.Parse throws on a missing or non-numeric value, and the per-node catch in
        /// ProcessResponse logs that and moves on.
        /// </summary>
        private Task DecodeTask(XmlNode node)
        {
            Task task = new Task();
            if (!ExtractId(node, task))
            {
                return null;
            }
            if (!ExtractNameAndNotes(node, task))
            {
                return null;
            }

            // Parse assigned project
            XmlNode projectNode = node.SelectSingleNode(ELEMENT_PROJECT);
            if (projectNode != null)
            {
                XmlAttributeCollection attributes = projectNode.Attributes;
                int projGlobalId = Int32.Parse(attributes.GetNamedItem(ATTRIB_ID).Value);
                task.RawProjectGlobalId = projGlobalId;
                XmlNode orderNode = attributes.GetNamedItem(ATTRIB_ORDER);
                if (orderNode != null && !String.IsNullOrEmpty(orderNode.Value))
                {
                    int taskOrder = Int32.Parse(orderNode.Value);
                    task.ProjectOrder = taskOrder;
                }
            }

            // Parse task status
            XmlAttributeCollection taskAttributes = node.Attributes;
            XmlNode completedNode = taskAttributes.GetNamedItem(ATTRIB_COMPLETED);
            if (completedNode != null)
            {
                task.Status = TaskStatus.getCompleteOptionFromValue(Int32.Parse(completedNode.Value));
            }

            //Parse next action
            XmlNode nextActionNode = node.SelectSingleNode(ELEMENT_NEXT_ACTION);
            // An na element on its own makes the task a next action. Its O attribute, when
            // present, sets the next-actions order.
            if (nextActionNode != null)
            {
                task.IsNextAction = true;
                XmlAttributeCollection attributes = nextActionNode.Attributes;
                XmlNode orderNode = attributes.GetNamedItem(ATTRIB_ORDER);
                if (orderNode != null)
                {
                    task.NextActionsOrder = Int32.Parse(orderNode.Value);
                }
            }

            // Parse date and reminder information
            XmlNode dateNode = node.SelectSingleNode(ELEMENT_TASK_DATE);
            // The date text is converted by Task.ExtractTaskDateFromString. A result of DATE_NONE
            // leaves the task without a due date and also skips the date order and the reminder.
            // The reminder text is converted relative to the parsed task date.
            if (dateNode != null)
            {
                String taskDateStr = dateNode.FirstChild.Value;
                DateTime taskDate = Task.ExtractTaskDateFromString(taskDateStr);
                if (taskDate != Task.DATE_NONE)
                {
                    task.DueDate = taskDate;
                    XmlAttributeCollection attributes = dateNode.Attributes;
                    XmlNode orderNode = attributes.GetNamedItem(ATTRIB_ORDER);
                    if (orderNode != null)
                    {
                        task.DateOrder = Int32.Parse(orderNode.Value);
                    }

                    XmlNode reminderNode = node.SelectSingleNode(ELEMENT_REMINDER);
                    if (reminderNode != null)
                    {
                        String reminderTimeStr = reminderNode.FirstChild.Value;
                        DateTime reminderTime = Task.ExtractReminderTimeFromString(reminderTimeStr, taskDate);
                        if (reminderTime != Task.DATE_NONE)
                        {
                            task.Reminder = reminderTime;
                        }
                    }
                }
            }
            return task;
        }

        /// <summary>
        /// Requires the link's own id, a task child with an id and a context child with an id; any
        /// missing piece returns null. Both ids are kept raw and become object references only in
        /// ProcessResponse, once the local task and context are found.
        /// </summary>
        private TaskContext DecodeTaskContext(XmlNode node)
        {
            TaskContext taskContext = new TaskContext();
            if (!ExtractId(node, taskContext))
            {
                return null;
            }

            XmlNode taskNode = node.SelectSingleNode(ELEMENT_TASK);
            if (taskNode == null)
            {
                return null;
            }
            XmlAttributeCollection taskAttributes = taskNode.Attributes;
            XmlNode taskIdNode = taskAttributes.GetNamedItem(ATTRIB_ID);
            if (taskIdNode == null || String.IsNullOrEmpty(taskIdNode.Value))
            {
                Logger.GetInstance().Error("Incoming TaskContext did not contain task ID attribute. XML=" + node.ToString());
                return null;
            }
            taskContext.RawTaskGlobalId = Int32.Parse(taskIdNode.Value);

            XmlNode contextNode = node.SelectSingleNode(ELEMENT_CONTEXT);
            if (contextNode == null)
            {
                Logger.GetInstance().Error("Incoming TaskContext did not contain context tag. XML=" + node.ToString());
                return null;
            }
            XmlAttributeCollection contextAttributes = contextNode.Attributes;
            XmlNode contextIdNode = contextAttributes.GetNamedItem(ATTRIB_ID);
            if (contextIdNode == null || String.IsNullOrEmpty(contextIdNode.Value))
            {
                Logger.GetInstance().Error("Incoming TaskContext did not contain context ID attribute. XML=" + node.ToString());
                return null;
            }
            taskContext.RawContextGlobalId = Int32.Parse(contextIdNode.Value);
            return taskContext;
        }

        /// <summary>
        /// Needs its own id and a task child with an id, and otherwise logs and returns null. The
        /// name fields are optional and come back null when absent or empty.
        /// </summary>
        private TaskContactAttachment DecodeContactAttachment(XmlNode node)
        {
            TaskContactAttachment contact = new TaskContactAttachment();
            if (!ExtractId(node, contact))
            {
                Logger.GetInstance().Error("Unable to extract ids from ContactAttachment object. XML=" + node.ToString());
                return null;
            }

            XmlNode taskNode = node.SelectSingleNode(ELEMENT_TASK);
            if (taskNode == null)
            {
                Logger.GetInstance().Error("Incoming ContactAttachment did not contain task tag. XML=" + node.ToString());
                return null;
            }

            XmlAttributeCollection taskAttributes = taskNode.Attributes;
            XmlNode taskIdNode = taskAttributes.GetNamedItem(ATTRIB_ID);
            if (taskIdNode == null || String.IsNullOrEmpty(taskIdNode.Value))
            {
                Logger.GetInstance().Error("Incoming ContactAttachment did not contain a task id property. XML=" + node.ToString());
                return null;
            }
            contact.RawTaskGlobalId = Int32.Parse(taskIdNode.Value);

            contact.FirstName = ExtractTextNodeValue(node, ELEMENT_FIRST_NAME);
            contact.LastName = ExtractTextNodeValue(node, ELEMENT_LAST_NAME);
            contact.ContactName = ExtractTextNodeValue(node, ELEMENT_DISPLAY_NAME);
            contact.CompanyName = ExtractTextNodeValue(node, ELEMENT_COMPANY_NAME);

            return contact;
        }

        /// <summary>
        /// Mirrors DecodeContactAttachment, with subject, sender address, sender name and timestamp
        /// as the optional fields.
        /// </summary>
        private TaskEmailAttachment DecodeEmailAttachment(XmlNode node)
        {
            TaskEmailAttachment email = new TaskEmailAttachment();
            if (!ExtractId(node, email))
            {
                Logger.GetInstance().Error("Unable to extract ids from EmailAttachment object. XML=" + node.ToString());
                return null;
            }

            XmlNode taskNode = node.SelectSingleNode(ELEMENT_TASK);
            if (taskNode == null)
            {
                Logger.GetInstance().Error("Incoming EmailAttachment did not contain task tag. XML=" + node.ToString());
                return null;
            }

            XmlAttributeCollection taskAttributes = taskNode.Attributes;
            XmlNode taskIdNode = taskAttributes.GetNamedItem(ATTRIB_ID);
            if (taskIdNode == null || String.IsNullOrEmpty(taskIdNode.Value))
            {
                Logger.GetInstance().Error("Incoming EmailAttachment did not contain a task id property. XML=" + node.ToString());
                return null;
            }
            email.RawTaskGlobalId = Int32.Parse(taskIdNode.Value);

            email.Subject = ExtractTextNodeValue(node, ELEMENT_SUBJECT);
            email.FromEmail = ExtractTextNodeValue(node, ELEMENT_FROM_ADDRESS);
            email.FromName = ExtractTextNodeValue(node, ELEMENT_DISPLAY_NAME);
            email.Timestamp = ExtractTextNodeValue(node, ELEMENT_TIMESTAMP);

            return email;
        }

        /// <summary>
        /// Returns false when there is no name element, which makes the calling Decode method
        /// return null. Notes come from the first child's value, so an empty notes element leaves
        /// Note as it was.
        /// </summary>
        private bool ExtractNameAndNotes(XmlNode node, DramezoNameableObject nameableObject)
        {
            XmlNode nameNode = node.SelectSingleNode(ELEMENT_NAME);
            if (nameNode == null)
            {
                Logger.GetInstance().Error("Returned object XML did not conain name element. XML=" + node.ToString());
                return false;
            }
            // An empty name element, as the encoder writes for an empty name, gives "".
            nameableObject.Name = nameNode.InnerText;
            XmlNode notesNode = node.SelectSingleNode(ELEMENT_NOTES);
            if (notesNode != null)
            {
                XmlNode notesNodeContent = notesNode.FirstChild;
                if (notesNodeContent != null)
                {
                    nameableObject.Note = notesNodeContent.Value;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the first child's value, which for an element holding only text is that text. It
        /// returns null when the element is missing or has no children, which covers what
        /// AppendTextNode leaves out.
        /// </summary>
        private String ExtractTextNodeValue(XmlNode parent, String nodeName)
        {
            XmlNode node = parent.SelectSingleNode(nodeName);
            if (node == null) return null;
            XmlNode firstChild = node.FirstChild;
            if (firstChild == null) return null;
            return firstChild.Value;
        }

        /// <summary>
        /// Reads the server id attribute into GlobalId. A missing or empty attribute is logged and
        /// returns false, while a non-numeric value makes Int32.Parse throw to the caller.
        /// </summary>
        private bool ExtractId(XmlNode node, DramezoObject dramezoObject)
        {
            XmlAttributeCollection attributes = node.Attributes;
            XmlNode idNode = attributes.GetNamedItem(ATTRIB_ID);
            if (idNode == null || String.IsNullOrEmpty(idNode.Value))
            {
                Logger.GetInstance().Error("Returned object has no ID attribute. XML=" + node.ToString());
                return false;
            }
            dramezoObject.GlobalId = Int32.Parse(idNode.Value);
            return true;
        }

        /// <summary>
        /// Turns one acknowledgement element into a TrickleUpdateResponse. The element name selects
        /// the operation (Added, Updated or Deleted), and TR_ID is required in every case. Updated
        /// and Deleted need nothing more, while Added must have a first child with a present,
        /// non-zero id attribute. Example: &lt;Added TR_ID="7"&gt;&lt;task
        /// id="42"/&gt;&lt;/Added&gt; gives TrickleId 7 and ObjectGlobalId 42, while id="0" marks
        /// it Error.
        /// </summary>
        private TrickleUpdateResponse DecodeTrickleUpdateResponse(XmlNode node)
        {
            TrickleUpdateResponse trickleResponse = new TrickleUpdateResponse();

            String responseType = node.Name;
            if (responseType == "Added")
            {
                trickleResponse.OperationType = TrickleUpdate.TrickleOperationType.Add;
            }
            else if (responseType == "Updated")
            {
                trickleResponse.OperationType = TrickleUpdate.TrickleOperationType.Update;
            }
            else if (responseType == "Deleted")
            {
                trickleResponse.OperationType = TrickleUpdate.TrickleOperationType.Delete;
            }

            XmlAttributeCollection attributes = node.Attributes;
            XmlNode trickleIdNode = attributes.GetNamedItem(ATTRIB_TRICKLE_ID);
            if (trickleIdNode == null)
            {
                trickleResponse.Error = true;
                return trickleResponse;
            }
            int trickleId = Int32.Parse(trickleIdNode.Value);
            trickleResponse.TrickleId = trickleId;
            if (trickleResponse.isDelete())
            {
                return trickleResponse;
            }
            // Allow object update/status update in update response
            if (trickleResponse.isUpdate())
            {
                return trickleResponse;
            }

            // For add trickle we expect add object to be present
            if (node.ChildNodes.Count == 0)
            {
                Logger.GetInstance().Error("TrickleResponse does not contain object payload. Response=" + node.OuterXml);
                trickleResponse.Error = true;
                return trickleResponse;
            }
            XmlNode updateNode = node.FirstChild;
            XmlAttributeCollection updatedObjectAttrs = updateNode.Attributes;
            XmlNode serverGlobalIdNode = updatedObjectAttrs.GetNamedItem(ATTRIB_ID);
            if (serverGlobalIdNode == null)
            {
                trickleResponse.Error = true;
                return trickleResponse;
            }
            int objectHostGlobalId = Int32.Parse(serverGlobalIdNode.Value);
            if (objectHostGlobalId == 0)
            {
                trickleResponse.Error = true;
                return trickleResponse;
            }
            trickleResponse.ObjectGlobalId = objectHostGlobalId;
            return trickleResponse;
        }

        /// <summary>
        /// Acknowledged updates only mark the trickle committed in the log; no object data changes.
        /// </summary>
        private void processUpdateResponse(TrickleUpdate trickle, TrickleUpdateResponse trickleResponse)
        {
            m_trickleLog.SetTrickleCommitted(trickle);
        }

        /// <summary>
        /// Acknowledged deletes are handled the same way and only commit the trickle.
        /// </summary>
        private void processDeleteResponse(TrickleUpdate trickle, TrickleUpdateResponse trickleResponse)
        {
            m_trickleLog.SetTrickleCommitted(trickle);
        }

        /// <summary>
        /// Stores the server id on the object that ResolveTrickle found at upload time and persists
        /// it through DBController.UpdateGlobalId. Only after that is the trickle marked committed.
        /// </summary>
        private void updateAddedObjectId(TrickleUpdate trickle, int globalId)
        {
            trickle.Object.GlobalId = globalId;
            DBController.UpdateGlobalId(trickle.Object);
            m_trickleLog.SetTrickleCommitted(trickle);
        }
    }
}
