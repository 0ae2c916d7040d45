using Outlook = Microsoft.Office.Interop.Outlook;

using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Keeps a short copy of an Outlook note. EntryId is kept to find the note again.
    /// </summary>
    public class TaskNoteAttachment : ITaskAttachment
    {
        public static int MAX_SUMMARY_LENGTH = 150;
        public static int MAX_TITLE_LENGTH = 40;

        private string _entryId; // Outlook EntryID

        private string _uuid; // Our UUID 
        private string _title; // is the subject of the note
        private string _summary; // is the body of the note
        /// <summary>
        /// Only EntryId, Title and Summary are filled; UUID is left unset.
        /// </summary>
        public static TaskNoteAttachment CreateFromNoteItem(Outlook.NoteItem noteItem)
        {
            TaskNoteAttachment taskAttach = new TaskNoteAttachment();
            taskAttach.EntryId = noteItem.EntryID;

            // make sure the content is not too big 
            taskAttach.Title = TrimStringToMaxLength(noteItem.Subject, MAX_TITLE_LENGTH);
            taskAttach.Summary = TrimStringToMaxLength(noteItem.Body, MAX_SUMMARY_LENGTH);
            return taskAttach;
        }

        /// <summary>
        /// A trimmed result can be longer than maxLength because " ..." is appended. A
        /// 200-character body becomes 150 + 4 = 154 characters. Null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string TrimStringToMaxLength(string str, int maxLength)
        {
            if (String.IsNullOrEmpty(str))
            {
                // if it is null or empty then just return it
                return str;
            }

            if (str.Length > maxLength)
            {
                return str.Substring(0, maxLength) + " ...";
            }
            else
            {
                return str;
            }
        }

        public string EntryId
        {
            get { return this._entryId; }
            set { this._entryId = value; }
        }

        public string UUID
        {
            get { return this._uuid; }
            set { this._uuid = value; }
        }



        public string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }


        public string Summary
        {
            get { return this._summary; }
            set { this._summary = value; }
        }

        /// <summary>
        /// Shows the note in Outlook; a note Outlook no longer has is logged and nothing is shown.
        /// </summary>
        public void DisplayNote()
        {
            try
            {
                Outlook.NoteItem note = (Outlook.NoteItem)DataModelStore.OutlookApplication.GetNamespace("MAPI").GetItemFromID(_entryId, null);
                note.Display();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Note not found in Outlook: " + _entryId, e);
            }
        }
    }


}
