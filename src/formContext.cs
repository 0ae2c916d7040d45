namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The name and notes dialog of ProjectForm, asking for a context.
    /// </summary>
    public class formContext : ProjectForm
    {
        public formContext()
        {
            this.Text = "New Context";
        }

        public string ContextName
        {
            get { return ProjectName; }
            set { ProjectName = value; }
        }

        public string ContextNote
        {
            get { return ProjectNotes; }
            set { ProjectNotes = value; }
        }
    }
}
