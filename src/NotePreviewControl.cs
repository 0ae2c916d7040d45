/*
 * Shows a note attachment's title and summary, with a button that opens the note. Assigning
 * NoteAttachment fills both fields at once; assigning null throws in PopulateUI, while the button
 * does nothing when no note is set.
 */
using System;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    public partial class NotePreviewControl : UserControl
    {
        private TaskNoteAttachment _noteAttachment;

        public NotePreviewControl()
        {
            InitializeComponent();
        }

        public TaskNoteAttachment NoteAttachment
        {
            get
            {
                return this._noteAttachment;
            }
            set
            {
                this._noteAttachment = value;

                PopulateUI();
            }
        }

        private void PopulateUI()
        {
            this.titleLabel.Text = this.NoteAttachment.Title;
            this.noteBodyTextBox.Text = this.NoteAttachment.Summary;
        }

        private void viewNoteButton_Click(object sender, EventArgs e)
        {
            if (this.NoteAttachment != null)
            {
                this.NoteAttachment.DisplayNote();
            }
        }
    }
}
