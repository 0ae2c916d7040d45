/*
 * Provides one shared placeholder project with id 0 and a fixed display name, built when the class
 * is first used. The private constructor prevents any other instance.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class NewProject : Project
    {
        public static NewProject Instance
        {
            get { return _instance; }
        }
        static NewProject _instance =  new NewProject();

        private NewProject()
            : base()
        {
            _id = 0;
            m_Name = "<New Project>";
        }
    }

    
}
