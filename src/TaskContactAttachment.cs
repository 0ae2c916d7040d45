/*
 * Links a task to one Outlook contact. The names, order and task link are plain stored values,
 * while phone numbers and email addresses are fetched afresh from Outlook on every read by looking
 * the contact up through the MAPI namespace with the stored EntryId; DisplayContact opens that
 * same item. Each read does its own lookup, so reading several of these values means several
 * lookups, and a contact that cannot be found gives empty strings, or no window, in place of an
 * exception.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// One Outlook contact linked to a task. The names are stored; the phone numbers and email
    /// addresses are read from the Outlook contact found by EntryId, and are empty when Outlook no
    /// longer has it.
    /// </summary>
    public class TaskContactAttachment : DramezoObject, ITaskAttachment
    {
        /// <summary>
        /// Empty by default, which FindContactItem takes as a contact with no Outlook item.
        /// </summary>
        private String _entryId = "";
        private String _firstName = "";
        private String _lastName = "";
        private String _companyName = "";
        private String _contactName = "";
        private int _order;
        /// <summary>
        /// The task's ids as plain numbers, set apart from AttachmentTask.
        /// </summary>
        private int _rawTaskId;
        private int _rawTaskGlobalId;
        private Task _task;

        public Task AttachmentTask
        {
            get { return _task; }
            set { _task = value; }
        }

        public int RawTaskId
        {
            get { return _rawTaskId; }
            set { _rawTaskId = value; }
        }

        public int RawTaskGlobalId
        {
            get { return _rawTaskGlobalId; }
            set { _rawTaskGlobalId = value; }
        }

        public String EntryId
        {
            get { return _entryId; }
            set { _entryId = value; }
        }

        public String FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public String LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public String CompanyName
        {
            get { return _companyName; }
            set { _companyName = value; }
        }

        public String ContactName
        {
            get { return _contactName; }
            set { _contactName = value; }
        }

        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        public String PhoneNumberWork
        {
            // The pattern all five contact properties share: an empty EntryId or no Outlook
            // application gives "" without calling Outlook at all.
            get { Outlook.ContactItem contact = FindContactItem(); return contact == null ? "" : contact.BusinessTelephoneNumber; }
        }

        public String PhoneNumberMobile
        {
            get { Outlook.ContactItem contact = FindContactItem(); return contact == null ? "" : contact.MobileTelephoneNumber; }
        }

        public String PhoneNumberHome
        {
            get { Outlook.ContactItem contact = FindContactItem(); return contact == null ? "" : contact.HomeTelephoneNumber; }
        }

        public String EmailAddress
        {
            // Nothing is cached, so a contact edited in Outlook shows its new address on the next
            // read.
            get { Outlook.ContactItem contact = FindContactItem(); return contact == null ? "" : contact.Email1Address; }
        }

        public String EmailAddress2
        {
            get { Outlook.ContactItem contact = FindContactItem(); return contact == null ? "" : contact.Email2Address; }
        }

        public void DisplayContact()
        {
            Outlook.ContactItem contact = FindContactItem();
            if (contact != null)
            {
                // Opens the contact in Outlook's own window; when no contact is found, nothing is
                // shown and the user gets no message.
                contact.Display();
            }
        }

        /// <summary>
        /// Null for a contact made elsewhere (no EntryId) or one Outlook no longer has; the latter
        /// is logged.
        /// </summary>
        private Outlook.ContactItem FindContactItem()
        {
            // Checked before any Outlook call: with no EntryId there is nothing to look up, and
            // with no Outlook application there is no one to ask.
            if (String.IsNullOrEmpty(_entryId) || DataModelStore.OutlookApplication == null)
            {
                return null;
            }
            try
            {
                // An item of another kind becomes null through "as" with no log entry, while an id
                // Outlook cannot resolve throws and is logged below.
                return DataModelStore.OutlookApplication.GetNamespace("MAPI").GetItemFromID(_entryId, null) as Outlook.ContactItem;
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Contact not found in Outlook: " + _entryId, e);
                return null;
            }
        }
    }
}
