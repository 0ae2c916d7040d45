// Stand-in for Microsoft.Office.Interop.Outlook: Outlook itself is the host program and is not
// rebuilt. Items live in memory in the Application; Save gives an item its EntryID, and Display
// records that it ran and writes one line to standard output. No other Outlook behaviour.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0,
        olContactItem = 2,
        olTaskItem = 3,
        olNoteItem = 5
    }

    public interface _Application
    {
        object CreateItem(OlItemType itemType);
        NameSpace GetNamespace(string type);
    }

    public class Application : _Application
    {
        private Dictionary<string, OutlookItem> m_items = new Dictionary<string, OutlookItem>();
        private int m_nextEntryId = 1;
        private NameSpace m_session;

        public Application()
        {
            m_session = new NameSpace(this);
        }

        public object CreateItem(OlItemType itemType)
        {
            switch (itemType)
            {
                case OlItemType.olMailItem: return new MailItem(this);
                case OlItemType.olContactItem: return new ContactItem(this);
                case OlItemType.olTaskItem: return new TaskItem(this);
                case OlItemType.olNoteItem: return new NoteItem(this);
            }
            // This stub knows four item types and throws ArgumentException for any other; Outlook
            // creates further kinds, such as appointments.
            throw new ArgumentException("Unknown item type: " + itemType);
        }

        /// <summary>
        /// The type argument is ignored here and the same session always comes back; Outlook
        /// expects "MAPI".
        /// </summary>
        public NameSpace GetNamespace(string type)
        {
            return m_session;
        }

        internal void Store(OutlookItem item)
        {
            if (item.EntryID == null)
            {
                // EntryIDs here are a 16-digit hex counter, far shorter than Outlook's.
                item.EntryID = String.Format("{0:X16}", m_nextEntryId++);
            }
            m_items[item.EntryID] = item;
        }

        internal OutlookItem Find(string entryId)
        {
            OutlookItem item;
            if (entryId == null || !m_items.TryGetValue(entryId, out item))
            {
                throw new COMException("The item could not be found: " + entryId);
            }
            return item;
        }
    }

    public class NameSpace
    {
        private Application m_application;

        internal NameSpace(Application application)
        {
            m_application = application;
        }

        /// <summary>
        /// Throws a COMException when no saved item has this EntryID, as Outlook does.
        /// </summary>
        public object GetItemFromID(string EntryIDItem, object EntryIDStore)
        {
            return m_application.Find(EntryIDItem);
        }
    }

    public abstract class OutlookItem
    {
        private Application m_application;
        private string m_entryId;
        private string m_subject;
        private string m_body;
        private int m_displayCount;

        protected OutlookItem(Application application)
        {
            m_application = application;
        }

        public string EntryID
        {
            get { return m_entryId; }
            internal set { m_entryId = value; }
        }

        public string Subject
        {
            get { return m_subject; }
            set { m_subject = value; }
        }

        public string Body
        {
            get { return m_body; }
            set { m_body = value; }
        }

        /// <summary>
        /// How many times Display ran on this item.
        /// </summary>
        public int DisplayCount
        {
            get { return m_displayCount; }
        }

        public void Save()
        {
            m_application.Store(this);
        }

        public void Display()
        {
            // Outlook opens the item in its own window; this stub only counts the call and prints
            // a line.
            m_displayCount++;
            Console.WriteLine("Outlook: display " + GetType().Name + " \"" + m_subject + "\"");
        }
    }

    public class MailItem : OutlookItem
    {
        internal MailItem(Application application) : base(application) { }
    }

    public class NoteItem : OutlookItem
    {
        internal NoteItem(Application application) : base(application) { }
    }

    public class TaskItem : OutlookItem
    {
        internal TaskItem(Application application) : base(application) { }
    }

    public class ContactItem : OutlookItem
    {
        private string m_firstName;
        private string m_lastName;
        private string m_companyName;
        private string m_businessTelephoneNumber;
        private string m_mobileTelephoneNumber;
        private string m_homeTelephoneNumber;
        private string m_email1Address;
        private string m_email2Address;

        internal ContactItem(Application application) : base(application) { }

        public string FirstName { get { return m_firstName; } set { m_firstName = value; } }
        public string LastName { get { return m_lastName; } set { m_lastName = value; } }
        public string CompanyName { get { return m_companyName; } set { m_companyName = value; } }
        public string BusinessTelephoneNumber { get { return m_businessTelephoneNumber; } set { m_businessTelephoneNumber = value; } }
        public string MobileTelephoneNumber { get { return m_mobileTelephoneNumber; } set { m_mobileTelephoneNumber = value; } }
        public string HomeTelephoneNumber { get { return m_homeTelephoneNumber; } set { m_homeTelephoneNumber = value; } }
        public string Email1Address { get { return m_email1Address; } set { m_email1Address = value; } }
        public string Email2Address { get { return m_email2Address; } set { m_email2Address = value; } }
    }
}
