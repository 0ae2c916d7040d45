/*
 * Turns the sync server's reply text into a RegistrationResponse. The root's Status attribute
 * becomes the status and its ClientToken child the token, and a SubscriptionStatus child, when
 * present, goes to SubscriptionResponseParser.ParseStatus. A failure anywhere on this path is
 * logged with the raw reply and becomes STATUS_ERROR, so callers get a response object in place of
 * an exception.
 */
using System;
using System.Xml;
using TasksAndProjectsOutlookAddin;

namespace TasksAndProjects.ServiceClasses
{
    /// <summary>
    /// Reads the server's reply: &lt;RegistrationResponse Status="0"&gt; with a ClientToken and,
    /// after a login, a SubscriptionStatus element. A reply that cannot be read is STATUS_ERROR.
    /// </summary>
    class RegistrationResponseParser
    {
        public RegistrationResponse ParseResponse(string responseStr)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(responseStr);
                XmlElement root = doc.DocumentElement;
                if (root == null || root.Name != "RegistrationResponse")
                {
                    return new RegistrationResponse(RegistrationResponse.STATUS_ERROR);
                }
                // A missing Status gives an empty string, and Int32.Parse throws on it or on any
                // non-number, which the catch turns into STATUS_ERROR. A number outside the
                // STATUS_ constants is kept as it is.
                RegistrationResponse response = new RegistrationResponse(Int32.Parse(root.GetAttribute("Status")));
                response.ClientToken = Utils.ExtractTextNodeValue(root, "ClientToken");
                // A bare name here matches only the root's direct children.
                XmlNode subscriptionNode = root.SelectSingleNode(SubscriptionResponseParser.ELEMENT_SUBSCRIPTION_STATUS);
                if (subscriptionNode != null)
                {
                    response.SubscriptionStatus = new SubscriptionResponseParser().ParseStatus(subscriptionNode);
                }
                return response;
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Unreadable reply from sync server: " + responseStr, e);
                return new RegistrationResponse(RegistrationResponse.STATUS_ERROR);
            }
        }
    }
}
