using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// One line of the contact preview: a caption such as "Email:" and its value.
    /// </summary>
    public partial class ContactLineItemControl : UserControl
    {
        public ContactLineItemControl()
        {
            InitializeComponent();
        }

        public string ItemLabel
        {
            get { return itemLabel.Text; }
            set { itemLabel.Text = value; }
        }

        public string ItemContents
        {
            get { return itemContents.Text; }
            set { itemContents.Text = value; }
        }
    }
}
