/*
 * Works out licence and sync state from stored subscription data and trial settings, and exposes
 * it as flags. LoadState checks the stored activation code against the sync username and reads the
 * recurring subscription status. From those two it derives the activated, expired, full-version,
 * free-trial and expiring-soon flags; the constructor runs it once. SetRecurringSubscriptionStatus
 * and ActivateWithCode write to the adapters, reload, then raise StateChanged so listeners read
 * fresh flags. The free-trial methods only rewrite the stored start date, so the expired flag
 * follows on the next load, except where ExtendFreeTrial clears it directly.
 */
using System;

namespace TasksAndProjectsOutlookAddin
{
    class DramezoStateController
    {
        /// <summary>
        /// StateChanged is raised after SetRecurringSubscriptionStatus or ActivateWithCode has
        /// reloaded the state; handlers get no arguments and must re-read the properties.
        /// </summary>
        public delegate void StateChangedDelegate();
        public event StateChangedDelegate StateChanged;
        private LicenseKeyValidator m_keyValidator;
        private SyncPropsDBAdapter m_syncProps;
        private DramezoSettingsDBAdapter m_dramezoSettings;
        private bool m_syncSubscriptionActivated;
        private bool m_freeTrialExpired;
        /// <summary>
        /// Set from the stored sync registration on each load, but SetSyncActivated can override it
        /// until the next load.
        /// </summary>
        private bool m_syncActivated;
        private bool m_fullVersionActivated;

        /// <summary>
        /// Trial length in days, added to the stored start date by GetTrialExpiryDate.
        /// </summary>
        private static int FREE_TRIAL_LIMIT_DAYS = 14;
        private static int FREE_TRIAL_EXTENSION_DAYS = 14;

        /// <summary>
        /// What the free version permits; the first run's samples take 2 projects and 16 tasks.
        /// </summary>
        public static int MAX_FREE_TRIAL_PROJECTS = 5;
        public static int MAX_FREE_TRIAL_CONTEXTS = 5;
        public static int MAX_FREE_TRIAL_TO_DO_ITEMS = 25;

        /// <summary>
        /// Result of checking the stored activation code: Full when valid, Expired when out of
        /// date, otherwise None.
        /// </summary>
        private SyncPropsDBAdapter.SubscriptionStatus m_activationCodeSubscriptionStatus;
        /// <summary>
        /// Recurring subscription status as last read from the sync properties.
        /// </summary>
        private SyncPropsDBAdapter.SubscriptionStatus m_recurringSubscriptionStatus;
        private bool m_syncSubscriptionExpired;
        private bool m_isSyncSubscriptionExpiringSoon;

        public DramezoStateController(SyncPropsDBAdapter syncProps, DramezoSettingsDBAdapter dramezoSettings)
        {
            m_syncProps = syncProps;
            m_dramezoSettings = dramezoSettings;
            m_keyValidator = new LicenseKeyValidator();
            // Loading here means the flags hold real values as soon as the object exists.
            LoadState();
        }

        private void LoadState()
        {
            // Flags are reset first so a reload after the code or subscription changes cannot keep
            // stale results.
            m_activationCodeSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionNone;
            m_syncSubscriptionExpired = false;
            m_freeTrialExpired = false;

            m_syncActivated = m_syncProps.IsRegisteredForSync;
            // The code is only checked for a registered sync user, because the validator needs the
            // username; otherwise the code status stays None.
            if (m_syncProps.IsRegisteredForSync)
            {
                String code = m_syncProps.GetSyncSubscriptionCode();
                if (!String.IsNullOrEmpty(code))
                {
                    LicenseKeyValidator.ActivationCodeState acState = m_keyValidator.VerifySyncSubscriptionCode(m_syncProps.SyncUsername, code);
                    switch (acState)
                    {
                        case LicenseKeyValidator.ActivationCodeState.CodeValid:
                            m_activationCodeSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;
                            break;
                        case LicenseKeyValidator.ActivationCodeState.CodeExpired:
                            m_activationCodeSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired;
                            break;
                        default:
                            m_activationCodeSubscriptionStatus = SyncPropsDBAdapter.SubscriptionStatus.SubscriptionNone;
                            break;
                    }
                }
            }

            m_recurringSubscriptionStatus = m_syncProps.RecurringSubscriptionStatus;

            // Pro is activated if EITHER the user has a pro
            //  or has an active sync subscription

            m_syncSubscriptionActivated = m_activationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull ||
                    m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;

            // Expired means a lapsed or cancelled recurring subscription not covered by a valid
            // code, or an expired code not covered by a full recurring subscription. For example,
            // code Expired with recurring None gives true, while code Full with recurring
            // Cancelled gives false.
            m_syncSubscriptionExpired = ((m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired ||
                    m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionCancelled) &&
                    (m_activationCodeSubscriptionStatus != SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
                    || (m_activationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired &&
                    !(m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)));

            // An expired activation code still counts as the full version, so only sync lapses:
            // code Expired with recurring None gives full version true but sync subscription
            // activated false.
            m_fullVersionActivated = m_activationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull ||
                                     m_activationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired ||
                                     m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull;


            // Evaluate free trial state
            if (!m_fullVersionActivated && m_activationCodeSubscriptionStatus != SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired)
            {
                // Reached only without a full version. With no stored start the trial has not
                // begun and stays unexpired; otherwise it is expired once the start plus the trial
                // length has passed.
                String freeTrialStart = m_dramezoSettings.FreeTrialStart;
                if (!String.IsNullOrEmpty(freeTrialStart))
                {
                    m_freeTrialExpired = GetTrialExpiryDate() < DateTime.Now;
                }
            }

            // Runs last because it depends on the code and recurring statuses computed above.
            EvaluateIsSubscriptionExipiringSoon();
        }

        /// <summary>
        /// Stores the current date as the trial start only if none is stored yet, so calling it
        /// again leaves an existing start untouched.
        /// </summary>
        public void InitFreeTrialState()
        {
            String freeTrialStart = m_dramezoSettings.FreeTrialStart;
            if (String.IsNullOrEmpty(freeTrialStart))
            {
                m_dramezoSettings.FreeTrialStart = String.Format("{0:" + DramezoSettingsDBAdapter.DATE_FORMAT + "}", DateTime.Now);
            }
        }

        /// <summary>
        /// Flags expiring-soon only when an activation code alone, not a full recurring
        /// subscription, carries the user and the stored expiry is set and falls before today plus
        /// 22 days. An expiry 21 days from today counts as soon; one exactly 22 days away does not.
        /// </summary>
        private void EvaluateIsSubscriptionExipiringSoon()
        {
            m_isSyncSubscriptionExpiringSoon = false;

            if (m_activationCodeSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull &&
                    m_recurringSubscriptionStatus != SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
            {
                DateTime expiryDate = m_syncProps.GetSyncSubscriptionExpiryDate();
                if (expiryDate != DramezoUtil.DATE_NONE)
                {
                    if (expiryDate < DateTime.Now.Date.AddDays(22))
                    {
                        m_isSyncSubscriptionExpiringSoon = true;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// The setter changes only the in-memory flag; the next LoadState recomputes it from stored
        /// data.
        /// </summary>
        public bool SyncSubscriptionActivated
        {
            get
            {
                return m_syncSubscriptionActivated;
            }
            set
            {
                m_syncSubscriptionActivated = value;
            }
        }

        public bool SyncSubscriptionExpired
        {
            get
            {
                return m_syncSubscriptionExpired;
            }
        }

        public bool FullVersionActivated
        {
            get
            {
                return m_fullVersionActivated;
            }
        }

        public SyncPropsDBAdapter.SubscriptionStatus RecurringSubscriptionStatus
        {
            get
            {
                return m_recurringSubscriptionStatus;
            }
        }

        public SyncPropsDBAdapter.SubscriptionStatus AcivationCodeSubscriptionStatus
        {
            get
            {
                return m_activationCodeSubscriptionStatus;
            }
        }

        public bool IsSyncSubscriptionExpiringSoon()
        {
            return m_isSyncSubscriptionExpiringSoon;
        }

        public bool FreeTrialExpired
        {
            get
            {
                return m_freeTrialExpired;
            }
        }

        /// <summary>
        /// Evaluated as activated OR (registered AND not expired AND trial not expired), because
        /// &amp;&amp; binds tighter than ||. So an active subscription enables sync even after the
        /// trial has ended.
        /// </summary>
        public bool IsSyncActive()
        {
            return (m_syncSubscriptionActivated ||
                    (m_syncActivated && !m_syncSubscriptionExpired) && !m_freeTrialExpired);
        }

        /// <summary>
        /// Parses the stored start with the settings date format and adds the trial length; a start
        /// 10 days ago gives an expiry 4 days after it. An unreadable start falls back to
        /// DateTime.MinValue, giving a date far in the past.
        /// </summary>
        public DateTime GetTrialExpiryDate()
        {
            string freeTrialStart = m_dramezoSettings.FreeTrialStart;
            DateTime result = Utils.ExtractDateTimeFromString(freeTrialStart, DramezoSettingsDBAdapter.DATE_FORMAT, DateTime.MinValue);
            return result.AddDays(FREE_TRIAL_LIMIT_DAYS);
        }

        /// <summary>
        /// Overwrites any stored start with today, unlike InitFreeTrialState; the expired flag is
        /// not updated until the next load.
        /// </summary>
        public void StartFreeTrial()
        {
            m_dramezoSettings.FreeTrialStart = String.Format("{0:" + DramezoSettingsDBAdapter.DATE_FORMAT + "}", DateTime.Now);
        }

        /// <summary>
        /// Rewrites the start to the extension length before now and clears the expired flag at
        /// once, without reloading or raising StateChanged.
        /// </summary>
        public void ExtendFreeTrial()
        {
            m_dramezoSettings.FreeTrialStart = String.Format("{0:" + DramezoSettingsDBAdapter.DATE_FORMAT + "}", DateTime.Now.Subtract(new TimeSpan(FREE_TRIAL_EXTENSION_DAYS, 0, 0, 0)));
            m_freeTrialExpired = false;
        }

        /// <summary>
        /// Moves the stored start later by numDays, which pushes the expiry out by the same amount.
        /// An unreadable start is left unchanged, and the expired flag waits for the next load.
        /// </summary>
        public void ExtendFreeTrial(int numDays)
        {
            String freeTrialStart = m_dramezoSettings.FreeTrialStart;
            DateTime result = Utils.ExtractDateTimeFromString(freeTrialStart, DramezoSettingsDBAdapter.DATE_FORMAT, DateTime.MinValue);
            if (result != DateTime.MinValue)
            {
                DateTime newDate = result.Add(new TimeSpan(numDays, 0, 0, 0));
                m_dramezoSettings.FreeTrialStart = newDate.ToString(DramezoSettingsDBAdapter.DATE_FORMAT);
            }
        }

        /// <summary>
        /// A status equal to the current one is ignored, so no reload or event happens.
        /// </summary>
        public void SetRecurringSubscriptionStatus(SyncPropsDBAdapter.SubscriptionStatus status)
        {
            if (m_recurringSubscriptionStatus == status)
            {
                return;
            }
            // Only a change away from Full into Expired or Cancelled restarts the trial; other
            // transitions keep the stored start.
            if (m_recurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
            {
                if (status == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionExpired || status == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionCancelled)
                {
                    // User's recurring subscription has just expired; restart their free trial time
                    StartFreeTrial();
                }
            }
            // The status is persisted before LoadState because LoadState reads it back from the
            // sync properties.
            m_syncProps.RecurringSubscriptionStatus = status;
            LoadState();
            FireStateChanged();
        }

        /// <summary>
        /// Stores the code and the end date extracted from it, then reloads so the validator judges
        /// the new code, and notifies listeners.
        /// </summary>
        public void ActivateWithCode(String activationCode)
        {
            m_syncProps.SetSyncSubscriptionCode(activationCode);
            m_syncProps.SetSyncSubscriptionExpiry(m_keyValidator.ExtractSyncSubscriptionEndStr(activationCode));
            LoadState();
            FireStateChanged();
        }

        internal void ActivateRecurringSubscription()
        {

        }

        /// <summary>
        /// Does nothing when no handler is attached, since invoking a null delegate would throw.
        /// </summary>
        private void FireStateChanged()
        {
            if (StateChanged != null)
            {
                StateChanged();
            }
        }

        /// <summary>
        /// Changes only the in-memory flag used by IsSyncActive; LoadState resets it from the
        /// stored registration.
        /// </summary>
        public void SetSyncActivated(bool activated)
        {
            m_syncActivated = activated;
        }
    }
}
