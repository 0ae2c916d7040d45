using System;
using System.ComponentModel;
using System.Data;

namespace TasksAndProjectsOutlookAddin {
/// <summary>
/// Posts one sync delta on a background thread and reports the outcome to SyncController on the UI
/// thread.
/// </summary>
internal class UpdateUploader : BackgroundWorker {

	// Delegate to be called on the main thread when the background sync finishes
	private delegate void ProcessSyncResultDelegate();

	// Update string to send over to server
	string m_updateStr;
	// PendingSync object
	PendingSync m_pendingSync;

	// Callback invoked on the UI thread with the sync result
	UpdateUploader.ProcessSyncResultDelegate myDelegate;

	public UpdateUploader(PendingSync pendingSync, string updateStr) {
		m_pendingSync = pendingSync;
		m_updateStr = updateStr;
		// This needs to be turned on to allow cancellation
		this.WorkerSupportsCancellation = true;
		// Attach DoWork Event with the thread's action
		this.DoWork += new DoWorkEventHandler(DoWorkerEventDelegate);
	}

	public void StartUpload() {
		// BackgroundWorker throws if it is already busy, so one instance runs a single upload at a
		// time.
		this.RunWorkerAsync();
	}

	public void CancelUpload() {
		// Only sets CancellationPending; TransmitDelta does not read it.
		this.CancelAsync();
	}

	// Thread action
	public void DoWorkerEventDelegate(object sender, DoWorkEventArgs e) {
		TransmitDelta();
	}

	public void TransmitDelta() {
		try {
			// Runs on the worker thread; results reach the UI only through Invoke, which blocks
			// until the callback returns.
			System.Net.WebRequest request = System.Net.WebRequest.Create(SyncParameters.SYNC_UPLOAD_ENDPOINT);
			request.Method = "POST";
			System.Text.StringBuilder postData = new System.Text.StringBuilder();
			// The body is one form field. Example: an update of "a b" is sent as delta=a+b.
			postData.Append("delta=");
			postData.Append(System.Web.HttpUtility.UrlEncode(m_updateStr));


			// ContentLength is taken from these bytes and must be set before the request stream is
			// opened.
			byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(postData.ToString());

			// Set the ContentType property of the WebRequest.
			request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
			// Set the ContentLength property of the WebRequest.
			request.ContentLength = byteArray.Length;

			// Get the request stream.
			System.IO.Stream dataStream = request.GetRequestStream();
			// Write the data to the request stream.
			dataStream.Write(byteArray, 0, byteArray.Length);
			// Close the Stream object.
			dataStream.Close();

			// Get the response. Closing it, also when reading fails, frees its connection; the
			// connections to one host are few.
			using (System.Net.WebResponse response = request.GetResponse()) {
				// Display the status.
				Console.WriteLine(((System.Net.HttpWebResponse)response).StatusDescription);

				// Get the stream containing content returned by the server.
				dataStream = response.GetResponseStream();
				// Open the stream using a StreamReader for easy access.
				System.IO.StreamReader reader = new System.IO.StreamReader(dataStream);
				// Read the content.
				string serverResponse = reader.ReadToEnd();
				reader.Close();

				// Attach response to the PendingSync object
				m_pendingSync.ServerResponse = serverResponse;
			}
			// Wire up the resulting delegate
			myDelegate = new UpdateUploader.ProcessSyncResultDelegate(ProcessSyncResponse);
			// Call back to main thread passing in the result
			VOSMainForm.GetInstance().Invoke(myDelegate);
        }
        catch (System.Net.WebException webEx)
        {
            // Only network failures set IsConnectionError, so SyncController can tell them apart
            // from other errors.
            m_pendingSync.SyncException = webEx;
            m_pendingSync.IsConnectionError = true;
            // An error answer, such as a status 500, comes with a response that holds a connection.
            if (webEx.Response != null)
            {
                webEx.Response.Close();
            }
            // call back to the main thread with the error
            myDelegate = new UpdateUploader.ProcessSyncResultDelegate(ProcessSyncError);
            VOSMainForm.GetInstance().Invoke(myDelegate);
        }
		catch (Exception e) {
			// Attach exception to the PendingSync object
			m_pendingSync.SyncException = e;
			// call back to the main thread with the error
			myDelegate = new UpdateUploader.ProcessSyncResultDelegate(ProcessSyncError);
			// Other errors leave IsConnectionError unset and are marshalled through VOSMainForm.
			VOSMainForm.GetInstance().Invoke(myDelegate);
		}

	}

	/// <summary>
	/// Runs on the UI thread; only the SyncId is passed on.
	/// </summary>
	public void ProcessSyncResponse() {
		// let the SyncController do the dirty work
		SyncController.GetInstance().ProcessResponse(m_pendingSync.SyncId);
	}

	public void ProcessSyncError() {
		// let the SyncController do the dirty work
		SyncController.GetInstance().ProcessSyncError(m_pendingSync.SyncId);
	}

}
}
