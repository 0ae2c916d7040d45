using System;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Text;
using System.Globalization;

namespace TasksAndProjectsOutlookAddin
{
    class Utils
    {
        /// <summary>
        /// function to create XML document - common for all functions
        /// </summary>
        public static XmlDocument CreateXmlDoc()
        {
            XmlDocument doc = new XmlDocument();

            //create xml declaration
            XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", null, null);
            xmlDeclaration.Encoding = "UTF-8";
            xmlDeclaration.Standalone = "yes";
            XmlElement root = doc.DocumentElement;
            doc.InsertBefore(xmlDeclaration, root);
            return doc;
        }

        /// <summary>
        /// helper function to extract value from a text node - common for most functions
        /// </summary>
        public static string ExtractTextNodeValue(XmlNode parent, string nodeName)
        {
            // nodeName is an XPath expression evaluated relative to parent.
            XmlNode node = parent.SelectSingleNode(nodeName);
            if (node == null)
            {
                return null;
            }

            // Returns null when the node is missing or has no children. Only the first child's
            // Value is returned, and that is null when the first child is an element.
            XmlNode textnode = node.FirstChild;
            if (textnode == null)
            {
                return null;
            }

            return textnode.Value;
        }

        /// <summary>
        /// Function to get MD5 Hash for a given string
        /// </summary>
        public static string ComputeMD5Hash(string str)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The 16-byte MD5 digest becomes 32 lowercase hex characters once the dashes
                // BitConverter inserts are removed.
                byte[] encoded = System.Text.Encoding.UTF8.GetBytes(str);
                string hash = BitConverter.ToString(md5.ComputeHash(encoded)).Replace("-", string.Empty).ToLower();
                return hash;
            }
        }

        /// <summary>
        /// Function to build date from given year, month and day
        /// </summary>
        /// <param name="dateStr"></param>
        /// <param name="format">a string indicating the date format used in the xml.  This parameter is used only if the Date format can not be parsed by the default parsing algorithm.  Specify null if the format is yyyy-MM-ddT00:00:00</param>
        /// <param name="defaultDateTime">the default value to return should the specified dateStr not parse.</param>
        public static DateTime ExtractDateTimeFromString(string dateStr, string format, DateTime defaultDateTime)
        {
            try
            {
                // Fixed positions: characters 0-3 are the year, 5-6 the month and 8-9 the day.
                // Separators and any time part are ignored, and the result always has a zero time
                // of day.
                string yyStr = dateStr.Substring(0, 4);
                int yyyy = Convert.ToInt32(yyStr);

                string mmStr = dateStr.Substring(5, 2);
                int mm = Convert.ToInt32(mmStr);

                string ddStr = dateStr.Substring(8, 2);
                int dd = Convert.ToInt32(ddStr);

                DateTime entryDate = new DateTime(yyyy, mm, dd);
                return entryDate;
            }
            catch (Exception)
            {
                //Attempt to parse the string using the traditional method
                DateTime parsedDateTime;
                if (format != null && DateTime.TryParseExact(dateStr, format, null, DateTimeStyles.None, out parsedDateTime))
                {
                    return parsedDateTime;
                }
            }

            return defaultDateTime;
        }
    }
}
