/*
 * Sends account registration, client activation and relogin requests to the sync server as form
 * POSTs, and returns the server's reply as a RegistrationResponse. Each public entry point hashes
 * the clear-text password, builds the form fields and passes a request object with those fields to
 * PostToServer. PostToServer posts the form, parses the reply and hands both the request and the
 * response to ProcessRegResponse. The request's runtime type decides what is stored on success: a
 * relogin replaces only the password hash, while registration and login also store the username
 * and client token and mark sync as activated. Failures during the post are logged and returned as
 * error-status responses instead of being thrown.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using TasksAndProjects.ServiceClasses;
using System.Xml.Serialization;
using System.Windows.Forms;


namespace TasksAndProjectsOutlookAddin
{
	/// <summary>
	/// SyncServiceActivator posts registration, activation and relogin requests to the sync server. On success it stores
	/// the credentials and the client token in the SyncableProperties and returns the parsed server response.
	/// </summary>
	internal class SyncServiceActivator
	{
		/// <summary>
		/// Carries the email and hash from the public call through to ProcessRegResponse. The
		/// subclasses add nothing, and their type alone selects the storage path.
		/// </summary>
		public class RegistrationRequest
		{
			public string m_email;
			public string m_pwhash;

			public RegistrationRequest(string email, string pwhash)
			{
				m_email = email;
				m_pwhash = pwhash;
			}
		}

		public class ReloginRequest : RegistrationRequest
		{
			public ReloginRequest(string email, string pwhash) : base(email, pwhash) {}
		}
		public class LoginRequest : RegistrationRequest
		{
			public LoginRequest(string email, string pwhash) : base(email, pwhash) {}
		}

		public class RegistrationWebClient : WebClient
		{
			private RegistrationRequest m_regRequest;
			public RegistrationRequest Request
			{
				get { return m_regRequest; }
				set { m_regRequest = value; }
			}
		}


		public delegate void ActivateCompletedDelegate(int resultCode);

		public delegate void SyncActivatedDelegate();
		private SyncActivatedDelegate SyncActivatedDel;

		//
		// Events
		//
		public event SyncActivatedDelegate SyncActivated
		{
			add { SyncActivatedDel += value; }
			remove { SyncActivatedDel -= value; }
		}

		private ActivateCompletedDelegate ActivateCompletedDel;
		public event ActivateCompletedDelegate ActivateOrRegisterCompleted
		{
			add {	ActivateCompletedDel += value; }
			remove { ActivateCompletedDel -= value; }
		}


		private RegistrationWebClient m_webClient;
		SyncPropsDBAdapter m_syncProps;
		static string SYNC_REGISTRATION_URL = SyncParameters.SYNC_REGISTRATION_ENDPOINT;
		static string SYNC_ACTIVATION_URL = SyncParameters.SYNC_ACTIVATION_ENDPOINT;

		private bool m_isSyncActivated;

		public SyncServiceActivator(SyncPropsDBAdapter syncPropsDbAdapter)
		{
			m_syncProps = syncPropsDbAdapter;
			// Seeds the flag from stored props, so a client registered in an earlier session
			// reports IsSyncActivated without sending a new request.
			m_isSyncActivated = m_syncProps.IsRegisteredForSync;
        }

		public bool IsSyncActivated
		{
			get { return m_isSyncActivated; }
		}

		/// <param name="pwd">Password in clear text</param>
		public RegistrationResponse RegisterForSync(string email, string pwd, bool keepUpdated)
		{
			// Only this hash is sent and stored; the clear-text password is not kept.
			string pwHash = Utils.ComputeMD5Hash(pwd);
			NameValueCollection nameValues = BuildNameValues(email, pwHash);
			
			// The registration form is the activation form plus this flag, sent as "1" or "0".
			nameValues.Add("keep_updated", (keepUpdated ? "1" : "0"));

			return PostToServer(new RegistrationRequest(email, pwHash), nameValues, SYNC_REGISTRATION_URL);
		}

		/// <param name="pwd">Password in clear text</param>
		public RegistrationResponse ActivateClient(string email, string pwd)
		{
			string pwHash = Utils.ComputeMD5Hash(pwd);
			NameValueCollection nameValues = BuildNameValues(email, pwHash);
			return PostToServer(new LoginRequest(email, pwHash),
				nameValues,
				SYNC_ACTIVATION_URL
			);
		}

		public RegistrationResponse Relogin(string email, string pwd)
		{
			string pwHash = Utils.ComputeMD5Hash(pwd);
			// Relogin sends only email and hash, without the OS, machine-name and version fields
			// that BuildNameValues adds.
			NameValueCollection nameValues = new NameValueCollection();
			nameValues.Add("email", email);
			nameValues.Add("pwhash", pwHash);

			return PostToServer(new ReloginRequest(email, pwHash), 
				nameValues, 
				SyncParameters.SYNC_RELOGIN_ENDPOINT
			);
		}

		private NameValueCollection BuildNameValues(string email, string hash)
		{
			string machineName = Environment.MachineName;

			NameValueCollection nameValues = new NameValueCollection();
			nameValues.Add("email", email);
			nameValues.Add("pwhash", hash);
			nameValues.Add("client_os", "Windows");
			nameValues.Add("client_os_descr", Environment.OSVersion.ToString());
			nameValues.Add("client_name", machineName);
			nameValues.Add("version", DataModel.VERSION);
			return nameValues;
		}

		private RegistrationResponse PostToServer(RegistrationRequest regRequest, NameValueCollection nameValues, string postURL)
		{
			using(WebClient wc = new WebClient())
			{
				try
				{
					// The fields are sent form-url-encoded, and the reply bytes are decoded as
					// UTF-8 before parsing.
					byte[] resp = wc.UploadValues(postURL, "POST", nameValues);
					string respStr = Encoding.UTF8.GetString(resp);

					RegistrationResponseParser rrp = new RegistrationResponseParser();
					RegistrationResponse regResponse = rrp.ParseResponse(respStr);

					// Stored state changes only here. If the post or the parse throws, this step
					// is skipped and the props stay unchanged.
					ProcessRegResponse(regRequest, regResponse);

					return regResponse;
				}
				catch(WebException we)
				{
					// Connection and send failures get their own status codes so callers can tell
					// them apart. Every other exception becomes STATUS_ERROR.
					if(we.Status == WebExceptionStatus.ConnectFailure)
					{
						Logger.GetInstance().Error(GetType().Name, "ConnectFailure: unable to connect with sync server", we);
						return new RegistrationResponse(RegistrationResponse.STATUS_CONNECTION_ERROR);
					}
					else if(we.Status == WebExceptionStatus.SendFailure)
					{
						Logger.GetInstance().Error(GetType().Name, "SendFailure: unable to send request to sync server", we);
						return new RegistrationResponse(RegistrationResponse.STATUS_SEND_ERROR);
					}

					Logger.GetInstance().Error(GetType().Name, "Sync service registration error", we);
					return new RegistrationResponse(RegistrationResponse.STATUS_ERROR);
				}
				catch(Exception e)
				{
					Logger.GetInstance().Error(GetType().Name, "Sync service registration error", e);
					return new RegistrationResponse(RegistrationResponse.STATUS_ERROR);
				}
			}
		}


		private void ProcessRegResponse(RegistrationRequest registrationRequest, RegistrationResponse regResponse)
		{
			// A response that is not OK leaves all stored props untouched and starts no background
			// sync.
			if(regResponse.IsStatusOK())
			{
				if(registrationRequest is ReloginRequest)
				{
					// Keeps the existing username, token and activation state and replaces only
					// the hash.
					m_syncProps.SyncPasswordHash = registrationRequest.m_pwhash;
				}
				else
				{
					m_syncProps.SyncUsername = registrationRequest.m_email;
					m_syncProps.SyncPasswordHash = registrationRequest.m_pwhash;
					m_syncProps.IsRegisteredForSync = true;
					m_isSyncActivated = true;
					DramezoApp.Instance.StateController.SetSyncActivated(true);
					
					m_syncProps.ClientToken = regResponse.ClientToken;

					// Subscription status is applied only for activation (LoginRequest), not for
					// registration, and only when the server sent one.
					bool isLoginResponse = registrationRequest is LoginRequest;
					if(isLoginResponse && regResponse.SubscriptionStatus != null)
					{
						SubscriptionStatusChecker subsChecker = new SubscriptionStatusChecker(DataModelStore.GetDataModel());
						subsChecker.ProcessStatusResponse(regResponse.SubscriptionStatus);
					}

					// Subscribers run synchronously on the calling thread, before background sync
					// starts.
					if(SyncActivatedDel != null)
						SyncActivatedDel();
				}
				
				// Reached for every OK response, relogin included.
				SyncController.GetInstance().StartBackgroundSync();
			}
		}

	}
}
