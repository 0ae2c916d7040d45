/*
 * Plain data holder for an activation request: username, password, product, machine ID, OS version
 * and Outlook version strings, each behind a read-write property. It is marked [Serializable], and
 * it has the implicit public parameterless constructor and public read-write properties that
 * property-based serializers need.
 */
using System;
using System.Xml.Serialization;

using System.Windows.Forms;

namespace TasksAndProjectsOutlookAddin
{
    [Serializable]
    public class ActivationRequest {
        private string _username;
        private string _password;
        /// <summary>
        /// Product keeps this initializer value unless a caller assigns Product. The other five
        /// fields start as null until they are set.
        /// </summary>
        private string _product = "VOS Outlook Plugin 2";
        private string _machineId;
        private string _osVersion;
        private string _outlookVersion;


        
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        
        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }


        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }

        
        public string MachineId
        {
            get { return _machineId; }
            set { _machineId = value; }
        }

        
        public string OSVersion
        {
            get { return _osVersion; }
            set { _osVersion = value; }
        }

        
        public string OutlookVersion
        {
            get { return _outlookVersion; }
            set { _outlookVersion = value; }
        }
    
    }
}
