using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    /**
     * Stores state during program use.
     */
    public class DataModelStore
    {
        /// <summary>
        /// These are plain static fields with no locking or null checks. GetDataModel and
        /// OutlookApplication return null until the setters have been called.
        /// </summary>
        private static DataModel _dataModel;
        private static Outlook._Application _outlookApp;

        /**
         * Retrieves the reference to the dataModel.
         */
        public static DataModel GetDataModel()
        {
            return _dataModel;
        }

        /**
        * Sets the reference to the dataModel pointing to its singleton instance.
        */
        public static void SetDataModel(DataModel dataModel)
        {
            _dataModel = dataModel;
        }

        /**
        * Gets or sets the reference to the Outlook application. Provides a central access to it.
        */
        public static Outlook._Application OutlookApplication
        {
            get { return _outlookApp; }
            set { _outlookApp = value; }
        }
    }
}
