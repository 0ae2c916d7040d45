/*
 * Gives an email task its email fields by forwarding each property to one TaskEmailAttachment,
 * which is created on first access. When the instance is a BBEmailTask, that attachment gets its
 * creation flag set. EmailInfo is its own field, apart from the base EmailAttachment, so filling
 * it leaves IsEmailTask unchanged.
 */
using System;

namespace TasksAndProjectsOutlookAddin {
    public class EmailTask : Task{
        private TaskEmailAttachment _emailInfo = null;
		public EmailTask() {
		}

		public TaskEmailAttachment EmailInfo {
			get {
				// Every forwarding property below reads through this getter, so even reading a
				// property such as Subject creates the attachment.
				if (_emailInfo == null) {
					_emailInfo = new TaskEmailAttachment();
					if (this is BBEmailTask) {
					    _emailInfo.CreatedOnBlackBerry = true;
				    }
				}
				return _emailInfo;
			}
			// Setting null makes the next read build a fresh attachment, and a value assigned here
			// is not re-flagged for BBEmailTask.
			set { _emailInfo = value; }
		}

		public string EntryId {
			get { return this.EmailInfo.EntryId; }
			set { this.EmailInfo.EntryId = value; }
        }

        public string StoreId {
            get { return this.EmailInfo.StoreId; }
            set { this.EmailInfo.StoreId = value; }
        }

        public string FromEmail {
			get { return this.EmailInfo.FromEmail; }
			set { this.EmailInfo.FromEmail = value; }
		}

		public string FromName {
			get { return this.EmailInfo.FromName; }
			set { this.EmailInfo.FromName = value; }
		}

		public string Subject {
			get { return this.EmailInfo.Subject; }
			set { this.EmailInfo.Subject = value; }
		}

		public string Timestamp {
			get { return this.EmailInfo.Timestamp; }
			set { this.EmailInfo.Timestamp = value; }
		}

        public String Summary {
            get { return this.EmailInfo.Summary; }
            set { this.EmailInfo.Summary = value; }
        }
	}

    public class BBEmailTask : EmailTask  {

        public BBEmailTask() {
        }

    }

    public class OlEmailTask : EmailTask {

    public OlEmailTask() {
    }

}
}
