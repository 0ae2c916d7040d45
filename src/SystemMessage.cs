namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// A message the sync server sends in place of a normal reply, such as a failed login.
    /// </summary>
    class SystemMessage
    {
        public int type;
        public string serverMessage;

        public SystemMessage(int type, string serverMessage)
        {
            this.type = type;
            this.serverMessage = serverMessage;
        }
    }
}
