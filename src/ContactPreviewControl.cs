/*
 * Shows one contact attachment in a 300 by 120 layout: a header row with picture, name line,
 * company line and a View Contact button, then five 16-pixel rows of labelled details. Setting
 * ContactAttachment stores it and at once refills every label from it through PopulateUI, and the
 * button passes the stored attachment's DisplayContact call back to it.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class ContactPreviewControl : UserControl
    {
        /// <summary>
        /// Backing field for ContactAttachment; null until the property is first set.
        /// </summary>
        private TaskContactAttachment _attachment;

        public ContactPreviewControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each assignment, even of the same object again, repaints the whole control, so changes
        /// made to the attachment show only after it is assigned again.
        /// </summary>
        public TaskContactAttachment ContactAttachment
        {
            get { return _attachment; }
            set
            {
                _attachment = value;
                PopulateUI();
            }
        }

        /// <summary>
        /// With either name part present, the header shows the two parts joined by one space and
        /// the company goes underneath; only when both are null or empty does the company move up
        /// to the header line.
        /// </summary>
        private void PopulateUI()
        {
            // display name (individual or company)
            if (!String.IsNullOrEmpty(ContactAttachment.FirstName) ||
                !String.IsNullOrEmpty(ContactAttachment.LastName))
            {
                displayNameLabel.Text = ContactAttachment.FirstName + " " + ContactAttachment.LastName;
                companyLabel.Text = ContactAttachment.CompanyName;
            }
            else
            {
                // The company becomes the main line, and the company line is left empty.
                displayNameLabel.Text = ContactAttachment.CompanyName;
                companyLabel.Text = "";
            }

            // Details are packed upward in a fixed order (work, mobile and home phone, then first
            // and second email), skipping empty fields; for a contact with only a mobile number
            // and one email, rows 1 and 2 get those and rows 3 to 5 are blanked. Five fields and
            // five rows mean index never passes 5.
            ContactLineItemControl[] lineItemControls = new ContactLineItemControl[]
                {
                    contactLineItemControl1,
                    contactLineItemControl2,
                    contactLineItemControl3,
                    contactLineItemControl4,
                    contactLineItemControl5
                };
            int index = 0;

            if (!String.IsNullOrEmpty(ContactAttachment.PhoneNumberWork))
            {
                lineItemControls[index].ItemLabel = "Phone (work):";
                lineItemControls[index].ItemContents = ContactAttachment.PhoneNumberWork;
                index++;
            }

            if (!String.IsNullOrEmpty(ContactAttachment.PhoneNumberMobile))
            {
                lineItemControls[index].ItemLabel = "Phone (mobile):";
                lineItemControls[index].ItemContents = ContactAttachment.PhoneNumberMobile;
                index++;
            }

            if (!String.IsNullOrEmpty(ContactAttachment.PhoneNumberHome))
            {
                lineItemControls[index].ItemLabel = "Phone (home):";
                lineItemControls[index].ItemContents = ContactAttachment.PhoneNumberHome;
                index++;
            }

            if (!String.IsNullOrEmpty(ContactAttachment.EmailAddress))
            {
                lineItemControls[index].ItemLabel = "Email:";
                lineItemControls[index].ItemContents = ContactAttachment.EmailAddress;
                index++;
            }

            if (!String.IsNullOrEmpty(ContactAttachment.EmailAddress2))
            {
                lineItemControls[index].ItemLabel = "Email2:";
                lineItemControls[index].ItemContents = ContactAttachment.EmailAddress2;
                index++;
            }

            // The rows left over are emptied, so no earlier contact's entries stay on them.
            for (; index < lineItemControls.Length; index++)
            {
                lineItemControls[index].ItemLabel = "";
                lineItemControls[index].ItemContents = "";
            }
        }

        private void viewContactBtn_Click(object sender, EventArgs e)
        {
            // Clicking before any attachment has been assigned does nothing.
            if (ContactAttachment != null)
            {
                ContactAttachment.DisplayContact();
            }
        }
    }
}
