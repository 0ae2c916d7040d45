/*
 * Looks for a SystemMessage child in a server XML response and turns its numeric Type attribute
 * into a SystemMessage object. Type -1 is a login failure, -2 an invalid client token, and -100 a
 * server-unavailable notice that carries the server's own text. Any other type is logged with the
 * whole XML and thrown as an ArgumentException. ShowDialogForSystemMessage takes the result and
 * picks the UI: a relogin form or a warning box.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    class SystemMessageChecker
    {
        private static string ELEMENT_SYSTEM_MESSAGE = "SystemMessage";
        private static string ELEMENT_SERVER_MESSAGE = "ServerMessage";
        private static string ATTRIB_TYPE = "Type";

        private static int SYSMSG_LOGIN_FAIL = -1;
        private static int SYSMSG_INVALID_TOKEN = -2;
        private static int SYSMSG_SERV_UNAVAILABLE = -100;

        public SystemMessage CheckForSystemMessage(XmlNode node)
        {
            // The relative path matches only a direct child element named SystemMessage. When
            // there is none, the method returns null, meaning the response carries no system
            // message.
            XmlNode systemMessageNode = node.SelectSingleNode(ELEMENT_SYSTEM_MESSAGE);
            if (systemMessageNode != null)
            {
                // A missing Type attribute or non-numeric text throws here rather than falling
                // through to the unrecognized-type branch.
                int type = Int32.Parse(systemMessageNode.Attributes[ATTRIB_TYPE].Value);
                if (type == SYSMSG_LOGIN_FAIL)
                {
                    Logger.GetInstance().Error("Authentication failure: invalid user credentials");
                    return new SystemMessage(SYSMSG_LOGIN_FAIL, "Authentication failure: invalid user credentials");
                }
                else if (type == SYSMSG_INVALID_TOKEN)
                {
                    Logger.GetInstance().Error("Authentication failure: invalid client token");
                    return new SystemMessage(SYSMSG_INVALID_TOKEN, "Authentication failure: invalid client token");
                }
                else if (type == SYSMSG_SERV_UNAVAILABLE)
                {
                    // Only the -100 case reads the ServerMessage text, and that text becomes the
                    // message shown to the user.
                    String message = Utils.ExtractTextNodeValue(systemMessageNode, ELEMENT_SERVER_MESSAGE);
                    return new SystemMessage(SYSMSG_SERV_UNAVAILABLE, message);
                }
                else 
                {
                    String errorMessage = "Unrecognized system message type = " + type;
                    Logger.GetInstance().Error(errorMessage + "\nXML=" + node.OuterXml);
                    throw new ArgumentException(errorMessage);
                }
            }
            return null;
        }

        private void ShowSystemMessageDialog(string message)
        {
            MessageBox.Show(message, "System Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// sysMsg must be non-null. A type that is not one of the three known codes shows nothing.
        /// </summary>
        public void ShowDialogForSystemMessage(SystemMessage sysMsg)
        {
            if (sysMsg.type == SYSMSG_LOGIN_FAIL)
            {
                // The relogin form is shown modally and disposed afterwards. Its dialog result is
                // not used here.
                using (ReloginForm reloginForm = new ReloginForm())
                {
                    reloginForm.ShowDialog();
                }
            }
            else if (sysMsg.type == SYSMSG_INVALID_TOKEN)
            {
                ShowSystemMessageDialog("Authentication failure: invalid client token");
            }
            else if (sysMsg.type == SYSMSG_SERV_UNAVAILABLE)
            {
                ShowSystemMessageDialog(sysMsg.serverMessage);
            }
        }
    }
}
