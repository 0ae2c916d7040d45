/*
 * Defines a named project that can be starred, sorted and bound to UI lists. It raises
 * PropertyChanged only from UiToggleStar and UpdateFromServerProject, for the "Name" and
 * "StarImage" properties. Equality and hashing both rest on Id, so projects behave consistently as
 * keys in sets and dictionaries. CompareTo sorts starred projects first and then orders by name.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace TasksAndProjectsOutlookAddin {
    [TypeConverter(typeof(ProjectConverter))]
    public class Project : DramezoNameableObject, System.IComparable<Project>, INotifyPropertyChanged {
        public Project() { }

        public Project(string name) {
            m_Name = name;
        }

        public Project(string name, string notes) {
            m_Name = name;
            m_Notes = notes;
        }

        public Project Self {
            get { return this; }
        }
        protected bool _star;
        public bool Star {
            get { return _star; }
            set {
                _star = value;
            }
        }

        private static string UIPROP_NAME = "Name";
        private static string UIPROP_STAR = "StarImage";

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String info) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// Two objects are equal only when their runtime types match exactly and their Ids match,
        /// so a NewProject never equals a plain Project with the same Id.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            if (obj.GetType() != this.GetType()) {
                return false;
            }
            Project p = (Project)obj;
            return p.Id == Id;
        }

        public override int GetHashCode() {
            return Id.GetHashCode();
        }

        /// <summary>
        /// This 1x1 bitmap is shared by all unstarred projects, so StarImage never returns null to
        /// a bound grid.
        /// </summary>
        private static System.Drawing.Bitmap EMPTY_BITMAP = new Bitmap(1, 1);

        public static Project GetNullObject() {
            return NullProject.GetInstance();
        }

        /// <summary>
        /// Raises the change for StarImage rather than Star, because the UI binds to the image.
        /// Setting Star directly raises no event.
        /// </summary>
        public void UiToggleStar() {
            _star = !_star;
            NotifyPropertyChanged(UIPROP_STAR);
        }

        public Image StarImage {
            get {
                if (_star)
                    return Properties.Resources.Star;
                return EMPTY_BITMAP;
            }
        }

        public void Save() {
        }

        /// <summary>
        /// Starred projects come before unstarred ones, and ties are broken by name. For example, a
        /// starred "Zed" sorts before an unstarred "Alpha". A null argument, or one with a null
        /// name, sorts after this project.
        /// </summary>
        public int CompareTo(Project p) {
            if (p == null || p.Name == null)
                return -1;

            if (Name == null)
                return 1;
            if (p.Star == this.Star) {
                return Name.CompareTo(p.Name);
            } else {
                if (Star)
                    return -1;
                return 1;
            }
        }

        public void updateSyncXml() {
        }

        public void copyFrom(Project otherProject) {
            m_Name = otherProject.Name;
            this.Note = otherProject.Note;
        }

        public void Delete() {

        }

        /// <summary>
        /// Notes are copied silently, while a name or star change raises its event only when the
        /// value actually differs. oldName must not be null here, because Equals is called on it.
        /// </summary>
        internal void UpdateFromServerProject(Project otherProject) {
            m_Notes = otherProject.m_Notes;

            string oldName = m_Name;
            m_Name = otherProject.m_Name;
            if (!oldName.Equals(m_Name))
            {
                NotifyPropertyChanged(UIPROP_NAME);
            }
            if (otherProject.Star != this.Star)
            {
                this.Star = otherProject.Star;
                NotifyPropertyChanged(UIPROP_STAR);
            }
        }
    }
}
