/*
 * Shows the sender, subject, timestamp and summary of a task's email attachment, and opens the
 * email when the view button is clicked.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
	public partial class EmailPreviewControl : UserControl
	{
		private TaskEmailAttachment _emailAttachment;

		public EmailPreviewControl()
		{
			InitializeComponent();
		}


		public TaskEmailAttachment EmailInfo
		{
			get { return _emailAttachment; }
			set
			{
				// A null value is ignored, so the previous attachment and labels are kept.
				if (value != null)
				{
					_emailAttachment = value;
					PopulateUI();
				}
			}
		}


		private void PopulateUI()
		{
			subjectDisplayLabel.Text = EmailInfo.Subject;
			emailSummaryBox.Text = EmailInfo.Summary;
			// Attachments not created in the Outlook add-in show the sender address, a
			// "(BlackBerry)" timestamp suffix and a disabled view button.
			if (!_emailAttachment.CreatedInOutlookPlugin)
			{
				fromDisplayLabel.Text = EmailInfo.FromEmail;
				viewEmailButton.Text = "Preview Not Available";
				viewEmailButton.Enabled = false;
				timestampLabelField.Text = EmailInfo.Timestamp + " (BlackBerry)";
			}
			else
			{
				fromDisplayLabel.Text = EmailInfo.FromName;
				viewEmailButton.Text = "View Email";
				viewEmailButton.Enabled = true;
				timestampLabelField.Text = EmailInfo.Timestamp;
			}
		}


		private void viewEmailButton_Click(object sender, EventArgs e)
		{
			if (_emailAttachment != null)
			{
				_emailAttachment.FindAndDisplayEmailItem();
			}
		}


	}
}
