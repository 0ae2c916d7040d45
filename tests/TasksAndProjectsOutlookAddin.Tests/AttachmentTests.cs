/*
 * xUnit tests that tie saved Outlook mail, contact and note items to tasks, select each task in
 * its tab's task list on the main form, and check what the preview controls show and that their
 * view buttons open the item. xUnit builds a new instance for each test, so the constructor runs
 * TestApp.StartFresh and picks up the main form before every test. Each item is saved before its
 * EntryID is read, the attachment is built from that EntryID, and the task is added to
 * TestApp.Model before the UI is driven. The last test uses entry ids that no item has and checks
 * only the error log.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin.Tests
{
    public class AttachmentTests
    {
        private Outlook.Application m_outlook;
        private Control m_main;

        public AttachmentTests()
        {
            m_outlook = TestApp.StartFresh();
            m_main = DramezoApp.Instance.MainForm;
        }

        /// <summary>
        /// The item is saved before it is returned because callers read its EntryID next, and
        /// Outlook gives an item its EntryID only when it is saved.
        /// </summary>
        private T Saved<T>(Outlook.OlItemType type, string subject) where T : Outlook.OutlookItem
        {
            T item = (T)m_outlook.CreateItem(type);
            item.Subject = subject;
            item.Save();
            return item;
        }

        /// <summary>
        /// The props hold only the name and one attachment under the given key, and the task that
        /// CreateNewTask returns is what the tests select and compare against rows.
        /// </summary>
        private static Task AddTask(string name, string key, object attachment)
        {
            Dictionary<string, object> props = new Dictionary<string, object>();
            props.Add(DataModel.PROPNAME_NAME, name);
            props.Add(key, attachment);
            return TestApp.Model.CreateNewTask(props);
        }

        /// <summary>
        /// The task's row is found by its index in TestApp.Rows(list), so a task missing from that
        /// list gives -1 and the Rows indexer throws before any assertion runs. The current cell is
        /// then put in column 3 of that row.
        /// </summary>
        private void ShowTab(int index, string taskList, Task task)
        {
            TestApp.Find<TabControl>(m_main, "tabControl").SelectedIndex = index;
            TaskListControl list = TestApp.TaskList(taskList);
            TestApp.Select(list, task);
            list.DataGridView.CurrentCell = list.DataGridView.Rows[TestApp.Rows(list).IndexOf(task)].Cells[3];
        }

        [Fact]
        public void EmailPreviewShowsTheMailOrSaysItIsNotAvailable()
        {
            Outlook.MailItem mail = Saved<Outlook.MailItem>(Outlook.OlItemType.olMailItem, "Quarterly report");
            TaskEmailAttachment attachment = new TaskEmailAttachment("store", mail.EntryID);
            attachment.Subject = mail.Subject;
            Task task = AddTask("Read report", DataModel.PROPNAME_EMAIL, attachment);
            Button view = TestApp.Find<Button>(m_main, "viewEmailButton");

            // Single requires exactly one email task whose name starts with "How-To", and for it
            // the test expects the view button to be disabled with the not-available text.
            ShowTab(5, "emailTaskList", TestApp.Model.GetEmailTasks().Single(t => t.Name.StartsWith("How-To")));
            Assert.Equal("Preview Not Available", view.Text);
            Assert.False(view.Enabled);

            // With the saved mail selected, the subject label must show the mail's subject, and
            // one click on the now usable view button must leave DisplayCount at 1.
            ShowTab(5, "emailTaskList", task);
            Assert.Equal("Quarterly report", TestApp.Find<Label>(m_main, "subjectDisplayLabel").Text);
            view.PerformClick();
            Assert.Equal(1, mail.DisplayCount);
        }

        [Fact]
        public void ContactPreviewShowsTheContactsPhonesAndEmails()
        {
            Outlook.ContactItem contact = Saved<Outlook.ContactItem>(Outlook.OlItemType.olContactItem, "Ann");
            // The phone and email are set only on the Outlook contact, not on the attachment, so
            // the line items asserted below must come from the contact found by EntryId.
            contact.MobileTelephoneNumber = "555-0101";
            contact.Email1Address = "ann@example.org";
            TaskContactAttachment attachment = new TaskContactAttachment();
            attachment.EntryId = contact.EntryID;
            attachment.FirstName = "Ann";
            attachment.LastName = "Lee";
            attachment.CompanyName = "Acme";
            Task task = AddTask("Call Ann", DataModel.PROPNAME_CONTACT, attachment);

            ShowTab(6, "contactTaskList", task);
            Assert.Equal("Ann Lee", TestApp.Find<Label>(m_main, "displayNameLabel").Text);
            Assert.Equal("Acme", TestApp.Find<Label>(m_main, "companyLabel").Text);
            // Both line item controls are kept and checked again for the second contact, which
            // shows that the same controls are refilled when the selection changes.
            ContactLineItemControl first = TestApp.Find<ContactLineItemControl>(m_main, "contactLineItemControl1");
            ContactLineItemControl second = TestApp.Find<ContactLineItemControl>(m_main, "contactLineItemControl2");
            Assert.Equal("Phone (mobile):555-0101", first.ItemLabel + first.ItemContents);
            Assert.Equal("Email:ann@example.org", second.ItemLabel + second.ItemContents);
            TestApp.Find<Button>(m_main, "viewContactBtn").PerformClick();
            Assert.Equal(1, contact.DisplayCount);

            Outlook.ContactItem company = Saved<Outlook.ContactItem>(Outlook.OlItemType.olContactItem, "Bolt Ltd");
            company.BusinessTelephoneNumber = "555-0199";
            TaskContactAttachment companyOnly = new TaskContactAttachment();
            companyOnly.EntryId = company.EntryID;
            companyOnly.CompanyName = "Bolt Ltd";
            // With only a company name, the display name label is expected to show the company and
            // the company label to be empty. The single work phone fills the first line item and
            // leaves the second blank.
            ShowTab(6, "contactTaskList", AddTask("Order bolts", DataModel.PROPNAME_CONTACT, companyOnly));
            Assert.Equal("Bolt Ltd", TestApp.Find<Label>(m_main, "displayNameLabel").Text);
            Assert.Equal("", TestApp.Find<Label>(m_main, "companyLabel").Text);
            Assert.Equal("Phone (work):555-0199", first.ItemLabel + first.ItemContents);
            Assert.Equal("", second.ItemLabel + second.ItemContents);
        }

        [Fact]
        public void NotePreviewShowsTheNoteAndViewsIt()
        {
            Outlook.NoteItem note = Saved<Outlook.NoteItem>(Outlook.OlItemType.olNoteItem, "Gift ideas");
            note.Body = "Books, tea";
            // The note task is built with the Task constructor and AddNewTask rather than
            // CreateNewTask, and it is found through the search tab's list.
            Task task = new Task("Gift ideas");
            task.Attachment = TaskNoteAttachment.CreateFromNoteItem(note);
            TestApp.Model.AddNewTask(task);

            ShowTab(7, "searchTaskList", task);
            NotePreviewControl preview = TestApp.Find<NotePreviewControl>(m_main, "notePreviewControl");
            Assert.Equal("Gift ideas", TestApp.Find<Label>(preview, "titleLabel").Text);
            Assert.Equal("Books, tea", TestApp.Find<RichTextBox>(preview, "noteBodyTextBox").Text);
            TestApp.Find<Button>(preview, "viewNoteButton").PerformClick();
            Assert.Equal(1, note.DisplayCount);
        }

        [Fact]
        public void AnItemOutlookNoLongerHasIsLoggedAndNothingShows()
        {
            // No item has the entry id "GONE", so each of the three lookups is expected to write
            // its own not-found line to the error log and show nothing.
            TaskEmailAttachment email = new TaskEmailAttachment("store", "GONE");
            email.FindAndDisplayEmailItem();
            TaskNoteAttachment note = new TaskNoteAttachment();
            note.EntryId = "GONE";
            note.DisplayNote();
            TaskContactAttachment contact = new TaskContactAttachment();
            contact.EntryId = "GONE";
            contact.DisplayContact();
            // The contact's work phone stays an empty string when its contact cannot be found.
            Assert.Equal("", contact.PhoneNumberWork);

            string log = Logger.GetInstance().GetErrorLogContents();
            Assert.Contains("Email not found in Outlook: GONE", log);
            Assert.Contains("Note not found in Outlook: GONE", log);
            Assert.Contains("Contact not found in Outlook: GONE", log);
        }
    }
}
