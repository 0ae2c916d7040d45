/*
 * Models a named context that tasks can be assigned to, with a star flag that puts starred
 * contexts first when sorting and supplies a star image for UI binding. UiToggleStar, copyFrom and
 * UpdateFromServerContext raise PropertyChanged with the bound property names so controls refresh,
 * but setting Star directly raises nothing. Equality and hashing use only Id, so instances with
 * the same Id count as equal whatever their names. NewContext is one shared placeholder instance
 * whose _id is set to 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using TasksAndProjectsOutlookAddin.Properties;

namespace TasksAndProjectsOutlookAddin
{
    public class Context : DramezoNameableObject, IComparable<Context>, INotifyPropertyChanged
    {

        #region Variables
        /// <summary>
        /// Backing field for Star; UiToggleStar and copyFrom write it directly.
        /// </summary>
        protected Boolean _star;
        #endregion

        #region Properties

        public Context()
        {

        }

        public Context(string name)
        {
            this.m_Name = name;
        }

        public Context(string name, string notes)
        {
            this.m_Name = name;
            this.m_Notes = notes;
        }

        public Context Self
        {
            get
            {
                return (this);
            }
        }

        public Boolean Star
        {
            get
            {
                return this._star;
            }
            // Setting Star raises no notification, so a caller that needs the UI to refresh raises
            // UIPROP_STAR itself, as UpdateFromServerContext does.
            set
            {
                this._star = value;
            }
        }

        // Observables
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// With no subscribers this does nothing.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion

        #region Methods

        public void Save()
        {

        }

        public void updateSyncXml()
        {

        }

        /// <summary>
        /// Implementation of Icomparable that compares by Starred first then alphabetically
        /// </summary>
        /// <param name="c">An entity of type Context to compare with</param>

        #region Sorting
        public int CompareTo(Context c)
        {
            // A null other or one with a null Name returns -1, and a null own Name returns 1.
            // Otherwise a starred context sorts first, and equal star flags fall back to
            // culture-sensitive name order. Example: starred "Work" against unstarred "Errands"
            // returns -1, so Work comes first despite the name.
            if (c == null || c.Name == null)
                return -1;
            if (Name == null)
                return 1;
            if (c.Star == this.Star)
                return Name.CompareTo(c.Name);
            else if (this.Star)
                return -1;
            else
                return 1;
        }
        #endregion

        # region Equality
        /// <summary>
        /// Requires the exact runtime type, so a NewContext never equals a plain Context even with
        /// the same Id. After that only Id is compared.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            Context otherContext = (Context)obj;

            return (otherContext.Id == this.Id);
        }

        /// <summary>
        /// Matches Equals by hashing Id alone. A context whose Id changes while it sits in a
        /// hash-based collection will not be found there.
        /// </summary>
        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        #endregion

        /// <summary>
        /// DataModel places this instance at index 0 of its context display list.
        /// </summary>
        public static Context GetNullObject()
        {
            return NullContext.GetInstance();
        }

        /// <summary>
        /// Flips the field and raises the StarImage name, because the UI binds the image rather
        /// than the flag.
        /// </summary>
        public void UiToggleStar()
        {
            this._star = !this._star;
            this.NotifyPropertyChanged(Context.UIPROP_STAR);
        }

        #region UI
        private static String UIPROP_NAME = "Name";
        /// <summary>
        /// Named after the StarImage property, since that is what bound controls read.
        /// </summary>
        private static String UIPROP_STAR = "StarImage";

        /// <summary>
        /// One-pixel image returned for unstarred contexts so the binding never gets null; one
        /// instance is shared by all contexts.
        /// </summary>
        private static Bitmap EMPTY_BITMAP = new Bitmap(1, 1);
        /// <summary>
        /// Set star graphics in UI bind
        /// </summary>
        public System.Drawing.Image StarImage
        {
            get
            {
                if (this._star)
                    return global::TasksAndProjectsOutlookAddin.Properties.Resources.Star;
                else
                    return EMPTY_BITMAP;
            }
        }

        #endregion

        /// <summary>
        /// Copies name, note and star but not Id, then raises both notifications whether or not the
        /// values changed.
        /// </summary>
        public void copyFrom(Context otherContext)
        {
            m_Name = otherContext.Name;
            this.Note = otherContext.Note;
            this._star = otherContext.Star;

            // Update UI bindings
            NotifyPropertyChanged(Context.UIPROP_NAME);
            NotifyPropertyChanged(Context.UIPROP_STAR);
        }

        /// <summary>
        /// Takes notes, name and star from the server copy, raising a notification only for a name
        /// or star that actually differs; the notes change raises none.
        /// </summary>
        public void UpdateFromServerContext(Context otherContext)
        {
            this.m_Notes = otherContext.m_Notes;

            String localName = m_Name;
            m_Name = otherContext.m_Name;

            if (!String.Equals(localName, m_Name))
            {
                NotifyPropertyChanged(Context.UIPROP_NAME);
            }

            if (otherContext.Star != this.Star)
            {
                this.Star = otherContext.Star;
                NotifyPropertyChanged(Context.UIPROP_STAR);
            }
        }
        #endregion
    }

    /// <summary>
    /// Null object for "Place Holder" contexts that are not contained in the data model store.
    /// 
    /// For example when the user has initiated an Inbox move in the tasks pane but has not
    /// chosen a context for the task to move to yet (state transition) a NewContext is used to
    /// bind the context UI combo box.
    /// </summary>
    public class NewContext : Context
    {

        private static NewContext _instance = new NewContext();
        public static NewContext Instance { get { return _instance; } }
        /// <summary>
        /// The private constructor and the static field together allow only this one instance.
        /// </summary>
        private NewContext()
        {
            _id = 0;
            this.m_Name = "<New Context>";
        }
    }
}
