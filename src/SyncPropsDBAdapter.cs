/*
 * Reads and writes sync settings as string key/value properties through the PropertyTableDBAdapter
 * base, which is given "sync_props". Booleans are stored as "1" or "0", subscription status as an
 * int, and several timestamps as dates.
 */
using System;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    class SyncPropsDBAdapter : PropertyTableDBAdapter
    {
        /// <summary>
        /// Each key string names a stored value; renaming one leaves existing stored values unread
        /// by these accessors.
        /// </summary>
        private static string PROP_LAST_UPDATED = "last_updated";
        private static string LAST_SUCCESSFUL_SYNC = "last_sync";
        private static string REGISTERED_FOR_SYNC = "registered_for_sync";
        private static string SYNC_USERNAME = "username";
        private static string SYNC_PASSWORD_HASH = "pwdhash";
        private static string CLIENT_TOKEN = "client_token";
        private static string SYNC_AUTOMATICALLY = "sync_automatically";

        private static string SYNC_SUBSCRIPTION_CODE = "sync_subs_code";
        private static string SYNC_SUBSCRIPTION_EXPIRY = "sync_subs_expiry";
        private static string RECURRING_SUBSCRIPTION_STATUS = "recurring_subs_status";
        private static string LAST_SYNC_SUBS_CHECK = "last_subs_check";
        private static string LAST_RENEW_REMINDER_NAG = "last_renew_reminder";

        public static string DATE_FORMAT = "yyyy/MM/dd";

        /// <summary>
        /// Stored as their int values, so the numbers must stay stable.
        /// </summary>
        internal enum SubscriptionStatus
        {
            SubscriptionNone = 0,
            SubscriptionFull = 1,
            SubscriptionCancelled = 2,
            SubscriptionExpired = 3
        };

        public SyncPropsDBAdapter() : base("sync_props") 
        {
        }

        /// <summary>
        /// Maps stored ints back to the enum, and any undefined number falls back to
        /// SubscriptionNone: 2 gives SubscriptionCancelled, while 7 or -1 give SubscriptionNone.
        /// </summary>
        internal static SubscriptionStatus GetSubscriptionStatusFromInt(int status)
        {
            if (!Enum.IsDefined(typeof(SubscriptionStatus), status))
                return SubscriptionStatus.SubscriptionNone;
            return (SubscriptionStatus)status;
        }

        internal String GetLastUpdated()
        {
            return GetProperty(PROP_LAST_UPDATED);
        }

        internal void SetLastUpdated(String lastUpdated)
        {
            SetProperty(PROP_LAST_UPDATED, lastUpdated);
        }

        internal String GetLastSyncTimestamp()
        {
            return GetProperty(LAST_SUCCESSFUL_SYNC);
        }

        internal void SetLastSyncTimestamp(String lastSyncTimestamp)
        {
            SetProperty(LAST_SUCCESSFUL_SYNC, lastSyncTimestamp);
        }

        internal bool IsRegisteredForSync
        {
            get
            {
                string registeredProperty = GetProperty(REGISTERED_FOR_SYNC);
                // Only the exact string "1" means registered; null, empty, "0" or any other text
                // reads as false.
                if (!String.IsNullOrEmpty(registeredProperty) && "1".Equals(registeredProperty))
                    return true;
                return false;
            }
            set
            {
                SetProperty(REGISTERED_FOR_SYNC, value ? "1" : "0");
            }
        }

        internal String SyncUsername
        {
            get { return GetProperty(SYNC_USERNAME); }
            set { SetProperty(SYNC_USERNAME, value); }
        }

        internal String SyncPasswordHash
        {
            get { return GetProperty(SYNC_PASSWORD_HASH); }
            set { SetProperty(SYNC_PASSWORD_HASH, value); }
        }

        internal String ClientToken
        {
            get { return GetProperty(CLIENT_TOKEN); }
            set { SetProperty(CLIENT_TOKEN, value); }
        }

        internal String GetSyncSubscriptionCode()
        {
            return GetProperty(SYNC_SUBSCRIPTION_CODE);
        }

        internal void SetSyncSubscriptionCode(String code)
        {
            SetProperty(SYNC_SUBSCRIPTION_CODE, code);
        }

        internal String GetSyncSubscriptionExpiry()
        {
            return GetProperty(SYNC_SUBSCRIPTION_EXPIRY);
        }

        internal void SetSyncSubscriptionExpiry(String expiry)
        {
            SetProperty(SYNC_SUBSCRIPTION_EXPIRY, expiry);
        }

        /// <summary>
        /// Reads the same key as GetSyncSubscriptionExpiry, so the string stored by
        /// SetSyncSubscriptionExpiry is what gets read as a date here.
        /// </summary>
        internal DateTime GetSyncSubscriptionExpiryDate()
        {
            return GetDateProperty(SYNC_SUBSCRIPTION_EXPIRY);
        }

        internal SubscriptionStatus RecurringSubscriptionStatus
        {
            get
            {
                // The int from GetIntProperty, which is given 0 alongside the key, goes through
                // GetSubscriptionStatusFromInt, so a stored out-of-range value reads as
                // SubscriptionNone.
                return GetSubscriptionStatusFromInt(GetIntProperty(RECURRING_SUBSCRIPTION_STATUS, 0));
            }
            set { SetIntProperty(RECURRING_SUBSCRIPTION_STATUS, (int)value); }
        }

        /// <summary>
        /// Stored as dates through the base date helpers, not through the string getters used for
        /// the sync timestamps above.
        /// </summary>
        internal DateTime LastSubscriptionCheck
        {
            get { return GetDateProperty(LAST_SYNC_SUBS_CHECK); }
            set { SetDateProperty(LAST_SYNC_SUBS_CHECK, value); }
        }

        internal DateTime LastRenewReminderNag
        {
            get { return GetDateProperty(LAST_RENEW_REMINDER_NAG); }
            set { SetDateProperty(LAST_RENEW_REMINDER_NAG, value); }
        }
    }
}
