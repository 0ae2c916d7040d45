using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Asks whether completed tasks go into the printed list; OK prints, Cancel does not.
    /// </summary>
    public partial class frmPrint : Form
    {
        public frmPrint()
        {
            InitializeComponent();
        }
    }
}
