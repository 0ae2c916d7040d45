using TasksAndProjectsOutlookAddin;

namespace TasksAndProjects.ServiceClasses
{
    /// <summary>
    /// The sync server's answer to a registration, login or relogin, or the reason there was none.
    /// </summary>
    class RegistrationResponse
    {
        public static int STATUS_OK = 0;
        public static int STATUS_ERROR = 1;
        public static int STATUS_CONNECTION_ERROR = 2;
        public static int STATUS_SEND_ERROR = 3;
        public static int STATUS_LOGIN_FAILED = 4;
        public static int STATUS_EMAIL_TAKEN = 5;

        private int m_status;
        private string m_clientToken;
        private SubscriptionStatusResponse m_subscriptionStatus;

        public RegistrationResponse(int status)
        {
            m_status = status;
        }

        public int Status
        {
            get { return m_status; }
        }

        public bool IsStatusOK()
        {
            return m_status == STATUS_OK;
        }

        public string ClientToken
        {
            get { return m_clientToken; }
            set { m_clientToken = value; }
        }

        /// <summary>
        /// Null unless the server sent the account's subscription with the answer.
        /// </summary>
        public SubscriptionStatusResponse SubscriptionStatus
        {
            get { return m_subscriptionStatus; }
            set { m_subscriptionStatus = value; }
        }
    }
}
