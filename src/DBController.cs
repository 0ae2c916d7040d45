/*
 * Owns the local SQL Server Compact database file under the user's LocalApplicationData folder.
 * initialize creates the folder, and on first run the database, its tables and the settings table.
 * Otherwise it makes sure the settings table exists. Either way it records the previous and
 * current schema versions. UpgradeDBFrom_5_4_5_to_5_5 relies on the previous version that
 * initialize stored, so it belongs after initialize. Callers either share one lazily opened static
 * connection, which Dispose releases, or take a fresh unopened one from CreateSqlCeConnection.
 * UpdateGlobalId writes an object's global ID into the table chosen by its runtime type.
 */
using System;
using System.IO;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    class DBController : IDisposable
    {
        /// <summary>
        /// Begins with a backslash because getDataDirPath appends it directly to the
        /// LocalApplicationData path. DB_PATH spells the same folder name out separately, so both
        /// must change together.
        /// </summary>
        public static string DATA_DIRECTORY_PATH = "\\TordaZa";
        public static string DB_PATH = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\TordaZa\\DramezoDB.sdf";
        /// <summary>
        /// Static initializers run in textual order, so DB_PATH must stay declared above this line.
        /// If it came later, this string would be built from a null path and read just "Data
        /// Source=".
        /// </summary>
        public static string CONNECTION_STRING = "Data Source=" + DB_PATH;

        /// <summary>
        /// Set by initialize. Both fields stay null until initialize runs.
        /// </summary>
        private string m_currentDbVersion;
        /// <summary>
        /// Null after a fresh creation, and it holds whatever the settings table stored when the
        /// database already existed.
        /// </summary>
        private string m_previousDbVersion;

        public string CurrentDbVersion {
            get { return m_currentDbVersion; }
        }

        public string PreviousDbVersion {
            get { return m_previousDbVersion; }
        }

        /// <summary>
        /// Set to true before the creation attempt, so it stays true even when creating the tables
        /// fails and the error is only logged.
        /// </summary>
        private bool m_isFirstRun;

        public bool IsFirstRun {
            get { return m_isFirstRun; }
        }

        /// <summary>
        /// One static connection shared by every instance and static caller of this class.
        /// </summary>
        private static SqlCeConnection _connection;

        private void initDataDirectory() {
            if (!Directory.Exists(getDataDirPath())) {
                Directory.CreateDirectory(getDataDirPath());
            }
        }

        /// <summary>
        /// The first call creates and opens the connection. Later calls return that same instance
        /// until Dispose sets the field back to null.
        /// </summary>
        public static SqlCeConnection GetSqlCeConnection() {
            if (_connection == null)
            {
                _connection = new SqlCeConnection(CONNECTION_STRING);
                _connection.Open();
            }
            return _connection;
        }

        /// <summary>
        /// Unlike GetSqlCeConnection, this returns a new connection that is not opened. The caller
        /// opens it and owns its closing.
        /// </summary>
        public static SqlCeConnection CreateSqlCeConnection()
        {
            return new SqlCeConnection(CONNECTION_STRING);
        }

        private static string getDataDirPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + DATA_DIRECTORY_PATH;
        }
        

        /// <summary>
        /// Returns true only when the database file was missing at the start of the call. The
        /// folder is created first because the engine creates the .sdf file inside it.
        /// </summary>
        public bool initialize() {
            m_isFirstRun = false;
            initDataDirectory();
            if (!File.Exists(DB_PATH)) {

                // The DB file does not exist. This must be the very first run
                // of the Outlook addin. Create the DB and the tables.
                m_isFirstRun = true;

                SqlCeConnection conn = null;
                try {
                    // Create the DB file @ the specified db path
                    using (SqlCeEngine engine = new SqlCeEngine(CONNECTION_STRING)) {
                        engine.CreateDatabase();
                    }

                    conn = new SqlCeConnection(CONNECTION_STRING);
                    conn.Open();

                    // create the tasks table
                    SqlCeCommand createTaskTableCommand = new SqlCeCommand("create table Tasks (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "ol_entry_id ntext," +
                        "name nvarchar(200), " +
                        "status INT, " +
                        "project_id INT, " +
                        "project_order INT, " +
                        "next_action INT, " +
                        "next_action_order INT, " +
                        "task_date nvarchar(20), " +
                        "date_order INT, " +
                        "reminder nvarchar(10), " +
                        "inbasket_order INT, " +
                        "notes ntext default NULL, " +
                        "ts TIMESTAMP);",
                        conn);


                    // create the projects table
                    SqlCeCommand createProjectsTableCommand = new SqlCeCommand("create table Projects (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "name nvarchar(200), " +
                        "notes ntext default null, " +
                        "star int default 0);",
                        conn);

                    // create the contexts table
                    SqlCeCommand createContextsTableCommand = new SqlCeCommand("create table Contexts (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "name nvarchar(200), " +
                        "notes ntext default null, " +
                        "star int default 0);",
                        conn);

                    // create the task_contexts map DB
                    SqlCeCommand createTaskContextsTableCommand = new SqlCeCommand("create table Task_Contexts (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "task_id int, " +
                        "context_id int, " +
                        "context_order int); ",
                        conn);

                    // create the contact attachments map DB
                    SqlCeCommand createContactAttachmentsTableCommand = new SqlCeCommand("create table Contact_Attachments (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "task_id int, " +
                        "ol_entry_id ntext, " +
                        "first_name ntext, " +
                        "last_name ntext, " +
                        "company_name ntext, " +
                        "contact_task_order INT, " +
                        "contact_name ntext);",
                        conn);

                    // create the email attachments map DB
                    SqlCeCommand createEmailAttachmentsTableCommand = new SqlCeCommand("create table Email_Attachments (" +
                        "id int primary key IDENTITY(1,1), " +
                        "global_id int," +
                        "task_id int, " +
                        "store_id ntext, " +
                        "entry_id ntext, " +
                        "subject ntext, " +
                        "summary ntext, " +
                        "from_email ntext,  " +
                        "display_name ntext, " +
                        "email_task_order INT, " +
                        "email_timestamp ntext);",
                        conn
                    );

                    // create the trickle_log table
                    SqlCeCommand createTrickleLogTableCommand = new SqlCeCommand("create table Trickle_Log (" +
                        "id INT PRIMARY KEY IDENTITY(1,1)," +
                        " object_id INT," +
                        "object_global_id INT NULL," +
                        "object_type INT," +
                        "operation_type INT," +
                        "ts timestamp," +
                        "committed INT DEFAULT 0);",
                        conn);

                    // create the sync_props table
                    SqlCeCommand createSyncPropsTableCommand = new SqlCeCommand("CREATE TABLE sync_props(" +
                        "id INTEGER PRIMARY KEY IDENTITY(1,1)," +
                        "prop_name nvarchar(50)," +
                        "prop_value nvarchar(100));",
                        conn);
                    

                    // Statements run in this order. If one throws, the remaining tables are
                    // skipped and the error is logged. The .sdf file already exists by then, so
                    // the next initialize takes the existing-database branch, which only adds
                    // dramezo_settings when it is missing.
                    createTaskTableCommand.ExecuteNonQuery();
                    createProjectsTableCommand.ExecuteNonQuery();
                    createContextsTableCommand.ExecuteNonQuery();
                    createTaskContextsTableCommand.ExecuteNonQuery();
                    createContactAttachmentsTableCommand.ExecuteNonQuery();
                    createEmailAttachmentsTableCommand.ExecuteNonQuery();
                    createTrickleLogTableCommand.ExecuteNonQuery();
                    createSyncPropsTableCommand.ExecuteNonQuery();
                    // The settings table has to exist before the adapter below stores the version
                    // in it.
                    CreateDramezoSettingsTable(conn);

                    DramezoSettingsDBAdapter settingsAdapter = new DramezoSettingsDBAdapter();
                    settingsAdapter.DbVersion = ApplicationProperties.DB_VERSION;

                    // A null previous version marks a database created in this run.
                    m_previousDbVersion = null;
                    m_currentDbVersion = ApplicationProperties.DB_VERSION;
                }
                catch (Exception e) {
                    Logger.GetInstance().Error(GetType().Name, "Error creating DB", e);
                } finally {
                    // Closed also when creating a table fails.
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }

            } else {
                // DB already exists. Means that this is one of the subsequent run
                // of Outlook Addin. Check to see if any of the tables need upgrade

                SqlCeConnection conn = null;
                // Opens its own connection rather than the shared one, and closes it in the
                // finally block.
                try {
                    conn = new SqlCeConnection(CONNECTION_STRING);
                    conn.Open();

                    // Older database files can lack dramezo_settings. Creating it here lets the
                    // adapter read and write the version below.
                    if (!TableExists("dramezo_settings", conn)) {
                        CreateDramezoSettingsTable(conn);
                    }

                    DramezoSettingsDBAdapter settingsAdapter = new DramezoSettingsDBAdapter();
                    // The stored version must be read before it is overwritten. For example, if
                    // the stored value is 5.4.5 and DB_VERSION is 5.5, the previous version
                    // becomes 5.4.5, the current one 5.5, and 5.5 is written back.
                    m_previousDbVersion = settingsAdapter.DbVersion;
                    m_currentDbVersion = ApplicationProperties.DB_VERSION;
                    settingsAdapter.DbVersion = m_currentDbVersion;
                } catch (Exception e) {
                    Logger.GetInstance().Error(GetType().Name, "Exception while updating DB", e);
                } finally {
                    if (conn != null)
                    {
                        conn.Close();
                    }
                }
            }

            return m_isFirstRun;
        }


        /*
        Upgrades the Database from version 5.4.5 to 5.5
        This updates the email_attachment and contact_attachment tables to 
        add email_task_order and contact_task_order fields.
        */
        public void UpgradeDBFrom_5_4_5_to_5_5() {
            try
            {
                // Uses the shared connection and leaves it open. If the first ALTER fails, the
                // second never runs; the error is logged and the stored version is set back, so
                // the next start runs the upgrade again.
                SqlCeConnection conn = DBController.GetSqlCeConnection();

                // initialize's CREATE TABLE statements already include email_task_order and
                // contact_task_order, so this targets files whose tables were made without them.
                SqlCeCommand addEmailTaskOrderCommand = new SqlCeCommand("ALTER TABLE Email_Attachments ADD email_task_order INT;", conn);

                addEmailTaskOrderCommand.ExecuteNonQuery();
                SqlCeCommand addContactTaskOrderCommand = new SqlCeCommand("ALTER TABLE Contact_Attachments ADD contact_task_order INT;", conn);

                addContactTaskOrderCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error Upgrading DB frmo 5.4.5 to 5.5", e);
                // Writes m_previousDbVersion back over the version that initialize stored. For
                // example, 5.5 reverts to 5.4.5.
                new DramezoSettingsDBAdapter().DbVersion = m_previousDbVersion;
            }
        }

        /// <summary>
        /// Uses a parameterized query against INFORMATION_SCHEMA.TABLES. Any returned row counts as
        /// existing, and an empty result gives false.
        /// </summary>
        private bool TableExists(string tableName, SqlCeConnection sqlConn) {
            SqlCeCommand command = new SqlCeCommand("SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE (TABLE_NAME = @TABLENAME);", sqlConn);
            command.Parameters.Add(new SqlCeParameter("@TABLENAME", tableName));
            using (SqlCeDataReader reader = command.ExecuteReader())
            {

                if (reader.Read())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Has the same column layout as sync_props: an identity id plus name/value text columns of
        /// 50 and 100 characters. It runs on the caller's connection and leaves that connection
        /// open.
        /// </summary>
        private void CreateDramezoSettingsTable(SqlCeConnection sqlConn) {
            SqlCeCommand createTableCommand =
                   new SqlCeCommand("CREATE TABLE dramezo_settings(id INTEGER PRIMARY KEY IDENTITY(1,1),"
                           + "prop_name nvarchar(50),prop_value nvarchar(100));", sqlConn);

            createTableCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs on the shared connection. Any exception, including ArgumentException for an
        /// unrecognized type, is caught and logged, so the row stays unchanged and nothing reaches
        /// the caller.
        /// </summary>
        public static void UpdateGlobalId(DramezoObject dramezoObject)
        {
            try
            {
                SqlCeConnection conn = DBController.GetSqlCeConnection();

                // The table name is concatenated into the SQL, but it only ever comes from the
                // adapter constants picked by GetTableNameForObject. The values themselves go in
                // as parameters.
                SqlCeCommand UpdateGlobalIdCommand = new SqlCeCommand("UPDATE " +
                    GetTableNameForObject(dramezoObject) +
                    " SET global_id=@GLOBAL_ID " + "where id=@ID", conn);

                UpdateGlobalIdCommand.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", dramezoObject.GlobalId));
                UpdateGlobalIdCommand.Parameters.Add(new SqlCeParameter("@ID", dramezoObject.Id));
                UpdateGlobalIdCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error("DBController", "Error updating global ID in DB for object " + dramezoObject, e);
            }
        }
        /// <summary>
        /// Picks the table by runtime type. Null matches none of the is tests and ends in the
        /// ArgumentException, whose message then has nothing after the colon.
        /// </summary>
        internal static string GetTableNameForObject(DramezoObject dramezoObject)
        {
            if (dramezoObject is Project)
            {
                return ProjectsDBAdapter.TABLE_NAME;
            }
            else if (dramezoObject is Context)
            {
                return ContextsDBAdapter.TABLE_NAME;
            }
            else if (dramezoObject is Task)
            {
                return TasksDBAdapter.TABLE_NAME;
            }
            else if (dramezoObject is TaskContext)
            {
                return TaskContextsDBAdapter.TABLE_NAME;
            }
            else if (dramezoObject is TaskContactAttachment)
            {
                return ContactAttachmentsDBAdapter.TABLE_NAME;
            }
            else if (dramezoObject is TaskEmailAttachment)
            {
                return EmailAttachmentsDBAdapter.TABLE_NAME;
            }
            else
            {
                throw new ArgumentException("Unrecognized object: " + dramezoObject);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Disposing any instance disposes the static connection shared by all callers; a later
        /// caller gets a new one.
        /// </summary>
        public void Dispose() {
            if (_connection != null)
            {
                _connection.Dispose();
                // The next GetSqlCeConnection opens a new one.
                _connection = null;
            }
        }

        #endregion
    }
}
