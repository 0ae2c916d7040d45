/*
 * Base class for objects that carry a name and a note. Both are held in protected fields that
 * start as empty strings, so subclasses can set them directly, and ToString shows the name.
 */
namespace TasksAndProjectsOutlookAddin {
    public class DramezoNameableObject : DramezoObject {
        virtual public string Name {
            get { return m_Name; }
            set { m_Name = value; }
        }

        virtual public string Note {
            get { return m_Notes; }
            set { m_Notes = value; }
        }

        public override string ToString() {
            return m_Name;
        }

        protected string m_Name = "";
        protected string m_Notes = "";

        /// <summary>
        /// Copies the fields directly rather than through the virtual properties, so overridden
        /// Name or Note setters do not run. The other object must not be null.
        /// </summary>
        virtual public void UpdateFromOther(DramezoNameableObject other) {
            m_Name = other.m_Name;
            m_Notes = other.m_Notes;
        }
    }
}
