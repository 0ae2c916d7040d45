/*
 * Holds one app object, made by the static initializer, and wires the parts together in a fixed
 * order: database, data model, state and sync, then the main window. MainForm, StateController and
 * SyncProps stay null until Start has run. Shutdown releases the database only if Start got as far
 * as creating it.
 */
using System;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The add-in's start. Outlook calls Start with its application when it loads the add-in and
    /// Shutdown when it unloads it.
    /// </summary>
    public class DramezoApp
    {
        private static DramezoApp _instance = new DramezoApp();

        private DBController m_dbController;
        private SyncPropsDBAdapter m_syncProps;
        private DramezoStateController m_stateController;
        private VOSMainForm m_mainForm;

        public static DramezoApp Instance
        {
            get { return _instance; }
        }

        internal DramezoStateController StateController
        {
            get { return m_stateController; }
        }

        internal SyncPropsDBAdapter SyncProps
        {
            get { return m_syncProps; }
        }

        public VOSMainForm MainForm
        {
            get { return m_mainForm; }
        }

        /// <summary>
        /// Opens the database (creating it on the first run), loads the data, and shows the main
        /// window.
        /// </summary>
        public void Start(Outlook._Application outlookApp)
        {
            m_dbController = new DBController();
            bool isFirstRun = m_dbController.initialize();
            string previousVersion = m_dbController.PreviousDbVersion;
            // An empty previous version means the database was just created and needs no schema
            // upgrade. Otherwise "5.4.5" compares below 5.5 and is upgraded, while "5.5" is not.
            if (!String.IsNullOrEmpty(previousVersion) && new Version(previousVersion) < new Version("5.5"))
            {
                m_dbController.UpgradeDBFrom_5_4_5_to_5_5();
            }

            DataModel dataModel = new DataModel();
            dataModel.LoadFromDB();
            // Stored before the rest of Start runs, so code that reads it through the store, such
            // as CloudSyncLogin, finds this same object.
            DataModelStore.SetDataModel(dataModel);
            DataModelStore.OutlookApplication = outlookApp;
            new DataModelUpgrader(dataModel).Upgrade(previousVersion, m_dbController.CurrentDbVersion);
            if (isFirstRun)
            {
                // Only a newly created database gets the starting tasks, so tasks a user deleted
                // do not come back on the next start.
                new Prepopulator(dataModel).PrepopulateInitialTasks();
            }

            m_syncProps = new SyncPropsDBAdapter();
            m_stateController = new DramezoStateController(m_syncProps, new DramezoSettingsDBAdapter());
            m_stateController.InitFreeTrialState();
            SyncController.GetInstance().Initialize(dataModel);

            m_mainForm = new VOSMainForm();
            VOSMainForm.SetInstance(m_mainForm);
            m_mainForm.Show();

            // Background sync starts only after the main window is shown, and only when the state
            // controller reports sync as active.
            if (m_stateController.IsSyncActive())
            {
                SyncController.GetInstance().StartBackgroundSync();
            }
        }

        public void Shutdown()
        {
            if (m_dbController != null)
            {
                m_dbController.Dispose();
            }
        }
    }
}
