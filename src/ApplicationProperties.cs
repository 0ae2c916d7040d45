namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The add-in's version and the version of the database schema it creates.
    /// </summary>
    class ApplicationProperties
    {
        public static string APPLICATION_VERSION = "5.5";
        public static string DB_VERSION = "5.5";
    }
}
