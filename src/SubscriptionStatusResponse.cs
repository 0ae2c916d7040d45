/*
 * Carries the parts of a subscription status answer between the code that fills it and the code
 * that reads it: the current status, an activation code with its expiry kept as text, whether a
 * recurring subscription exists and its status, an error flag and an optional system message. It
 * holds values only; nothing here checks or links them.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    class SubscriptionStatusResponse
    {       
        private SyncPropsDBAdapter.SubscriptionStatus m_subscriptionStatus;
        private String m_activationCode;
        private String m_codeExpiryStr;
        private bool m_hasRecurringSubscription;
        private SyncPropsDBAdapter.SubscriptionStatus m_recurringSubscriptionStatus;
        private bool m_processingError;
        private SystemMessage m_systemMessage;

        public SyncPropsDBAdapter.SubscriptionStatus SubscriptionStatus
        {
            get { return m_subscriptionStatus; }
            set { m_subscriptionStatus = value; }
        }

        public String ActivationCode
        {
            get { return m_activationCode; }
            set { m_activationCode = value; }
        }

        public String CodeExpiryStr
        {
            get { return m_codeExpiryStr; }
            set { m_codeExpiryStr = value; }
        }

        public bool HasRecurringSubscription
        {
            get { return m_hasRecurringSubscription; }
            set { m_hasRecurringSubscription = value; }
        }

        public SyncPropsDBAdapter.SubscriptionStatus RecurringSubscriptionStatus
        {
            get { return m_recurringSubscriptionStatus; }
            set { m_recurringSubscriptionStatus = value; }
        }

        public bool HasProcessingError
        {
            get { return m_processingError; }
            set { m_processingError = value; }
        }

        public SystemMessage SystemMessage
        {
            get { return m_systemMessage; }
            set { m_systemMessage = value; }
        }

        /// <summary>
        /// True only when an activation code is set and not empty; a null code and an empty one
        /// both count as none.
        /// </summary>
        internal bool HasActivationCode()
        {
            return !String.IsNullOrEmpty(m_activationCode);
        }
    }
}
