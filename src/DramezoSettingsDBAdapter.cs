using System;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Settings held in the dramezo_settings table. Each property reads or writes one row, keyed by
    /// the name strings below.
    /// </summary>
    class DramezoSettingsDBAdapter : PropertyTableDBAdapter
    {
        private String PROP_INIT = "init";

        /// <summary>
        /// This format is not used by the members shown here; PropertyTableDBAdapter uses
        /// DramezoUtil.DATE_FORMAT instead.
        /// </summary>
        public static String DATE_FORMAT = "yyyy/MM/dd";

        private String FREE_TRIAL_START = "free_trial_start";

        private String DB_VERSION = "db_version";

        private String APPLICATION_VERSION = "version";

        public DramezoSettingsDBAdapter() : base("dramezo_settings") { }

        public String getInit()
        {
            return this.GetProperty(PROP_INIT);
        }

        public void setInit(String init)
        {
            this.SetProperty(PROP_INIT, init);
        }

        /// <summary>
        /// A property read returns null when the row is missing or when the database read fails.
        /// </summary>
        public String DbVersion
        {
            set { this.SetProperty(this.DB_VERSION, value); }
            get { return this.GetProperty(this.DB_VERSION); }
        }

        public String FreeTrialStart
        {
            set { this.SetProperty(this.FREE_TRIAL_START, value); }
            get { return this.GetProperty(this.FREE_TRIAL_START); }
        }

        public String Version
        {
             set { this.SetProperty(this.APPLICATION_VERSION, value); }
             get { return this.GetProperty(this.APPLICATION_VERSION); }
        }
    }
}
