using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Text;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// A BackgroundWorker that posts the sync credentials to the status URL, then applies the
    /// result and raises events. The constructor does not wire CheckSubscription or
    /// PostProcessSubscriptionStatusResponse; the caller must attach them as the DoWork and
    /// RunWorkerCompleted handlers.
    /// </summary>
    class SubscriptionStatusChecker : BackgroundWorker
    {
        //
        //----DELEGATES AND EVENTS
        //

        // Status Retrieved Handler
        public delegate void SubscriptionStatusRetrievedHandler(SyncPropsDBAdapter.SubscriptionStatus status);

        // Status Retrieved Event
        public event SubscriptionStatusRetrievedHandler SubscriptionStatusRetrieved;


        // Retrieval Error Handler
        public delegate void SubscriptionRetrievalErrorHandler(string errorMessage);

        // Retrieval Error Event
        public event SubscriptionRetrievalErrorHandler SubscriptionRetrievalError; 


        // Retrieval Complete Handler
        public delegate void SubstrictionRetrievalCompletedHandler();

        // Retrieval Complete Event
        public event SubstrictionRetrievalCompletedHandler SubscriptionRetrievalCompleted;


        //
        //----Private fields
        //

        private SubscriptionStatusResponse m_subsStatusResponse;
        private DataModel m_dataModel;
        private DramezoStateController m_stateController;
        private SyncPropsDBAdapter m_syncProperties;
        private bool m_cancelled;

        //
        // ----CONTRUCTOR
        // 

        public SubscriptionStatusChecker(DataModel dataModel)
        {
            m_dataModel = dataModel;
            m_stateController = DramezoApp.Instance.StateController;
            m_syncProperties = DramezoApp.Instance.SyncProps;
        }

        //
        //-----IMPLEMENTATION OF THE BACKGROUND WORKER
        //

        // Runs asynchronously on the background worker and retrieves the subscription status
        public void CheckSubscription(Object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It only stores the parsed response in
            // m_subsStatusResponse, and all state changes happen later in the completed handler.
            SyncPropsDBAdapter syncPropsAdapter = m_dataModel.SyncPropsDBAdapter;

            using (WebClient wb = new WebClient())
            {
                try
                {
                    NameValueCollection data = new NameValueCollection();
                    data.Add("email", syncPropsAdapter.SyncUsername);
                    data.Add("pwhash", syncPropsAdapter.SyncPasswordHash);
                    var response = wb.UploadValues(SyncParameters.SUBSCRIPTION_STATUS_URL, "POST", data);
                    string responseInString = Encoding.UTF8.GetString(response);

                    // Cancellation is noticed only after the blocking upload returns. m_cancelled
                    // records it so the completed handler skips processing.
                    if (CancellationPending)
                    {
                        m_cancelled = true;
                        return;
                    }

                    // parse response
                    SubscriptionResponseParser responseParser = new SubscriptionResponseParser();
                    m_subsStatusResponse = responseParser.ParseResponse(responseInString);
                }
                catch (Exception e1)
                {
                    // On failure this error event is raised from the worker thread, not the thread
                    // that started the worker.
                    Logger.GetInstance().Error(this.GetType().Name, "Error retrieving subscription status", e1);
                    SignalErrorOccurred("Error retrieving subscription status");
                }
            }
        }

        internal void ProcessStatusResponse(SubscriptionStatusResponse statusResponse)
        {
            // The check date is stamped with today's date (time set to midnight) before any
            // outcome is decided, so it is updated on the error paths below as well.
            m_syncProperties.LastSubscriptionCheck = DateTime.Now.Date;

            // process recurring subscription before full subscription
            // because some people may have a failed recurring subscription
            // but still a full subscription until the one-time product expires...
            if (statusResponse.HasRecurringSubscription)
            {
                m_stateController.SetRecurringSubscriptionStatus(statusResponse.RecurringSubscriptionStatus);
                // A full recurring subscription wins: it is reported and the activation-code
                // handling below is skipped.
                if (statusResponse.RecurringSubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull)
                {
                    SingalSubscriptionRetrieved(SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull);
                    return;
                }
            }

            if (statusResponse.SubscriptionStatus == SyncPropsDBAdapter.SubscriptionStatus.SubscriptionFull && statusResponse.HasActivationCode())
            {
                // check if activation code is a newer code that the cached code
                string newActivationCode = statusResponse.ActivationCode;
                LicenseKeyValidator validator = new LicenseKeyValidator();
                LicenseKeyValidator.ActivationCodeState codeState = validator.VerifySyncSubscriptionCode(m_syncProperties.SyncUsername, newActivationCode);
                // Only invalid and expired codes stop here. Any other state goes on to the
                // comparison with the stored code.
                if (codeState == LicenseKeyValidator.ActivationCodeState.CodeInvalid || codeState == LicenseKeyValidator.ActivationCodeState.CodeExpired)
                {
                    SignalErrorOccurred("Invalid or expired activation code. Please contact support for further assistance");
                    return;
                }
                else if (newActivationCode.Equals(m_syncProperties.GetSyncSubscriptionCode()))
                {
                    SignalErrorOccurred("Dramezo could not find a newer activation code than the one you already have. If you believe this is an error please contact support for further assistance.");
                    return;
                }
                else
                {
                    // save new activation code and expiry date and call for update in app state
                    m_stateController.ActivateWithCode(newActivationCode);
                }
            }

            
            
            // Also reached when the status is not full or there is no activation code. It reports
            // the response's SubscriptionStatus, not the recurring status.
            SingalSubscriptionRetrieved(statusResponse.SubscriptionStatus);
        }

        // Will be launched by the completed handler of the backgroundworker. Used for signaling completion to
        // external listeners and for checking for errors
        public void PostProcessSubscriptionStatusResponse(Object sender, RunWorkerCompletedEventArgs e)
        {
            // The completed event always fires first, even on cancellation or error, so listeners
            // see completion before any error or status event.
            SingalSubscriptionRetrievalCompleted();

            if (this.CancellationPending || m_cancelled)
            {
                return;
            }

            // A null response means CheckSubscription never stored a parsed response.
            if (m_subsStatusResponse == null || m_subsStatusResponse.HasProcessingError)
            {
                // signal internal server error
                SignalErrorOccurred("Internal error retrieving subscription status. Please try again or contact customer support for further assistance.");
                return;
            }

            // A server message takes precedence over the status and is passed to listeners as the
            // error text.
            if (m_subsStatusResponse.SystemMessage != null)
            {
                SignalErrorOccurred(m_subsStatusResponse.SystemMessage.serverMessage);
                return;
            }

            ProcessStatusResponse(m_subsStatusResponse);
        }

        //
        //-----Ancillary private methods 
        //-----to perform specific actions

        // Signals any external listeners on the SubscriptionRetrievalError Event
        private void SignalErrorOccurred(string errorMessage)
        {
            // Each Signal method does nothing when no listener is attached, and it runs the
            // handlers on the calling thread.
            if (SubscriptionRetrievalError != null)
                SubscriptionRetrievalError(errorMessage);
        }

        // Signals any external listeners on the SubscriptionStatusRetrieved Event
        private void SingalSubscriptionRetrieved(SyncPropsDBAdapter.SubscriptionStatus subsStatus)
        {
            if (SubscriptionStatusRetrieved != null)
                SubscriptionStatusRetrieved(subsStatus);
        }

        // Signals any external listeners on the SubscriptionRetrievalCompleted Event
        private void SingalSubscriptionRetrievalCompleted()
        {
            if (SubscriptionRetrievalCompleted != null)
                SubscriptionRetrievalCompleted();
        }

    }
}
