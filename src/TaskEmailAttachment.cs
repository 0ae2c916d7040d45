/*
 * Holds the link between a task and one email: Outlook's store and entry IDs for finding the mail,
 * a nullable message ID, sender, subject, timestamp, summary, an order value, the raw task IDs and
 * the owning Task. String fields start as empty strings and the message ID as null, so unset text
 * reads as empty rather than null. CreatedInOutlookPlugin is derived from the entry ID, and
 * FindAndDisplayEmailItem uses the store and entry IDs together to open the mail in Outlook.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    public class TaskEmailAttachment : DramezoObject, ITaskAttachment   
    {
        private String _storeId = "";
        private String _entryId = "";
        /// <summary>
        /// Stays null until a message ID is assigned.
        /// </summary>
        private int? _messageId = null;
        private String _fromEmail = "";
        private String _fromName = "";
        private String _subject = "";
        private String _timestamp = "";
        private String _summary = "";

        private bool _createdOnBlackBerry = false;

        /// <summary>
        /// Order, RawTaskId and RawTaskGlobalId are plain stored values that this class does not
        /// check.
        /// </summary>
        private int _order;
        private int _rawTaskId;
        private int _rawTaskGlobalId;

        private Task _task;
        private static int MAX_SUMMARY_LENGTH = 200;

        public TaskEmailAttachment()
        {
        }
        
        /// <summary>
        /// Sets only the two Outlook IDs; with a non-empty entryId, CreatedInOutlookPlugin returns
        /// true.
        /// </summary>
        public TaskEmailAttachment(String storeId, String entryId)
        {
            this.StoreId = storeId;
            this.EntryId = entryId;
        }

        public Task AttachmentTask
        {
            get
            {
                return _task;
            }
            set
            {
                _task = value;
            }
        }

        public int RawTaskId
        {
            get
            {
                return _rawTaskId;
            }
            set
            {
                _rawTaskId = value;
            }
        }

        public int RawTaskGlobalId
        {
            get
            {
                return _rawTaskGlobalId;
            }
            set
            {
                _rawTaskGlobalId = value;
            }
        }

        public String StoreId
        {
            get
            {
                return _storeId;
            }
            set
            {
                _storeId = value;
            }
        }

        public String EntryId
        {
            get
            {
                return _entryId;
            }
            set
            {
                _entryId = value;
            }
        }

        public String FromEmail
        {
            get
            {
                return _fromEmail;
            }
            set
            {
                _fromEmail = value;
            }
        }

        public String Timestamp
        {
            get
            {
                return _timestamp;
            }
            set
            {
                _timestamp = value;
            }
        }

        public String Summary
        {
            get
            {
                return _summary;
            }
            set
            {
                _summary = value;
            }
        }

        public String Subject
        {
            get
            {
                return _subject;
            }
            set
            {
                _subject = value;
            }
        }

        public String FromName
        {
            get
            {
                return _fromName;
            }
            set
            {
                _fromName = value;
            }
        }

        public int? MessageId
        {
            get
            {
                return _messageId;
            }
            set
            {
                _messageId = value;
            }
        }

        public bool CreatedOnBlackBerry
        {
            get
            {
                return _createdOnBlackBerry;
            }
            set
            {
                _createdOnBlackBerry = value;
            }
        }

        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public bool CreatedInOutlookPlugin
        {
            // True only when an entry ID is present; an object built with the parameterless
            // constructor returns false until EntryId is set.
            get { return !String.IsNullOrEmpty(_entryId); }
        }
        
        /// <summary>
        /// Shows the mail in Outlook; a mail Outlook no longer has is logged and nothing is shown.
        /// </summary>
        public void FindAndDisplayEmailItem()
        {
            try
            {
                // The entry ID is looked up in the given store through the MAPI namespace. A
                // failed lookup, an item that is not a MailItem (the cast then throws) or a
                // Display error all end in the catch below.
                Outlook.MailItem mail = (Outlook.MailItem)DataModelStore.OutlookApplication.GetNamespace("MAPI").GetItemFromID(_entryId, _storeId);
                mail.Display();
            }
            catch (Exception e)
            {
                // The error is logged with the entry ID and not rethrown, so callers get no sign
                // of the failure.
                Logger.GetInstance().Error(GetType().Name, "Email not found in Outlook: " + _entryId, e);
            }
        }
    }
}
