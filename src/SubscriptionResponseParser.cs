/*
 * Turns the sync server's subscription reply into a SubscriptionStatusResponse by one of three
 * paths. A system message found by SystemMessageChecker is returned alone in an otherwise empty
 * response; otherwise the SubscriptionStatus element is read by ParseStatus; a failure, including
 * a missing element, is logged with the raw reply and marked HasProcessingError. ParseStatus also
 * serves RegistrationResponseParser for the element it finds under its own root.
 */
using System;
using System.Xml;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Reads the server's subscription status: &lt;SubscriptionStatus Status="1" Recurring="1"
    /// RecurringStatus="1"&gt; with an ActivationCode and CodeExpiry, or a SystemMessage in its place.
    /// </summary>
    class SubscriptionResponseParser
    {
        /// <summary>
        /// Shared with RegistrationResponseParser, so both look for the same element name.
        /// </summary>
        internal static string ELEMENT_SUBSCRIPTION_STATUS = "SubscriptionStatus";

        public SubscriptionStatusResponse ParseResponse(string responseStr)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(responseStr);
                // Checked before the status element, so a system message wins even over a reply
                // that also carries a status.
                SystemMessage sysMsg = new SystemMessageChecker().CheckForSystemMessage(doc);
                if (sysMsg != null)
                {
                    SubscriptionStatusResponse response = new SubscriptionStatusResponse();
                    response.SystemMessage = sysMsg;
                    return response;
                }
                // On the document itself, a bare name matches only the root element, so here the
                // status must be the root, while RegistrationResponseParser finds it one level
                // down.
                XmlNode statusNode = doc.SelectSingleNode(ELEMENT_SUBSCRIPTION_STATUS);
                if (statusNode == null)
                {
                    // Thrown only to reach the catch below, so a missing element is logged and
                    // reported like any other unreadable reply.
                    throw new FormatException("No " + ELEMENT_SUBSCRIPTION_STATUS + " element");
                }
                return ParseStatus(statusNode);
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Unreadable subscription status: " + responseStr, e);
                SubscriptionStatusResponse response = new SubscriptionStatusResponse();
                response.HasProcessingError = true;
                return response;
            }
        }

        internal SubscriptionStatusResponse ParseStatus(XmlNode statusNode)
        {
            XmlElement element = (XmlElement)statusNode;
            SubscriptionStatusResponse response = new SubscriptionStatusResponse();
            response.SubscriptionStatus = SyncPropsDBAdapter.GetSubscriptionStatusFromInt(Int32.Parse(element.GetAttribute("Status")));
            // Any value other than exactly "1", including a missing attribute, means no recurring
            // subscription.
            response.HasRecurringSubscription = element.GetAttribute("Recurring") == "1";
            if (response.HasRecurringSubscription)
            {
                // Read only when Recurring is "1"; a missing or non-numeric RecurringStatus then
                // throws, and the catch blocks of both shown callers turn that into an error
                // response.
                response.RecurringSubscriptionStatus = SyncPropsDBAdapter.GetSubscriptionStatusFromInt(Int32.Parse(element.GetAttribute("RecurringStatus")));
            }
            response.ActivationCode = Utils.ExtractTextNodeValue(element, "ActivationCode");
            response.CodeExpiryStr = Utils.ExtractTextNodeValue(element, "CodeExpiry");
            return response;
        }
    }
}
