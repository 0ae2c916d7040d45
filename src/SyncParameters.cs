using System;
using System.Configuration;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// The sync service's addresses, all under one base URL. The running program's config can set
    /// it with the appSettings key "SyncServiceUrl".
    /// </summary>
    class SyncParameters
    {
        public static string SYNC_SERVICE_URL = GetServiceUrl();

        public static string SYNC_REGISTRATION_ENDPOINT = SYNC_SERVICE_URL + "/sync/register";
        public static string SYNC_ACTIVATION_ENDPOINT = SYNC_SERVICE_URL + "/sync/activate";
        public static string SYNC_RELOGIN_ENDPOINT = SYNC_SERVICE_URL + "/sync/relogin";
        public static string SYNC_UPLOAD_ENDPOINT = SYNC_SERVICE_URL + "/sync/upload";
        public static string SUBSCRIPTION_STATUS_URL = SYNC_SERVICE_URL + "/subscription/status";

        private static string GetServiceUrl()
        {
            string url = ConfigurationManager.AppSettings["SyncServiceUrl"];
            return String.IsNullOrEmpty(url) ? "https://www.syncservice.example" : url.TrimEnd('/');
        }
    }
}
