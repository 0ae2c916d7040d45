using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// A checkbox that remembers which context it stands for.
    /// </summary>
    public class ContextCheckBox : CheckBox
    {
        private Context _context;

        public ContextCheckBox(Context context)
        {
            _context = context;
        }

        public Context Context
        {
            get { return _context; }
        }
    }
}
