/*
 * Keeps the add-in's per-user settings in one shared instance, stored as XML in a file under the
 * local application data folder. GetInstance loads that file on its first call and caches the
 * object for later calls. If the file is missing, it builds defaults and writes them. Save creates
 * the folder when needed and overwrites the file with the public properties. The setters and
 * ToggleHideCompleted change memory only.
 */
using System;

namespace TasksAndProjectsOutlookAddin {
    [Serializable]
    public class VOSSettings {
        private static string SETTINGS_DIRECTORY_PATH = "\\TordaZa";
        private static string SETTINGS_FILE_PATH = "\\vdcSettings.xml";

        public static string DATE_FORMAT = "dd/MM/yyyy";

        private string _principal;
        private string _licenseKey;
        private string _init;
        private string _version;
        private bool _hideCompleted;

        private static VOSSettings _instance;

        /// <summary>
        /// XmlSerializer runs this constructor before filling properties from the file, so stored
        /// values replace these defaults, and a file lacking Version keeps DataModel.VERSION.
        /// HideCompleted starts false.
        /// </summary>
        public VOSSettings() {
            ResetInit();
            _principal = "";
            _licenseKey = "";
            _version = DataModel.VERSION;
        }

        public string Principal {
            get { return _principal; }
            set { _principal = value; }
        }

        public string LicenseKey {
            get { return _licenseKey; }
            set { _licenseKey = value; }
        }

        public string Init {
            get { return _init; }
            set { _init = value; }
        }

        public string Version {
            get { return _version; }
            set { _version = value; }
        }

        public void UpdateVersion() {
            Version = DataModel.VERSION;
            Save();
        }

        public bool HideCompleted {
            get { return _hideCompleted; }
            set { _hideCompleted = value; }
        }

        public static VOSSettings GetInstance() {
            if (_instance == null) {
                _instance = LoadSettings();
                // LoadSettings returns null only when the file does not exist. An unreadable file
                // throws from Deserialize instead, and no defaults are written.
                if (_instance == null) {
                    _instance = new VOSSettings();
                    _instance.Save();
                }
            }

            return _instance;
        }

        private static VOSSettings LoadSettings() {
            if (System.IO.File.Exists(getSettingsFilePath())) {

                System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(VOSSettings));
                using (System.IO.Stream reader = new System.IO.FileStream(
                    getSettingsFilePath(),
                    System.IO.FileMode.Open,
                    System.IO.FileAccess.Read
                ))
                {
                    // Call the Deserialize method to restore the object's state. The stream is
                    // closed also when Deserialize throws.
                    object result = ser.Deserialize(reader);

                    return (VOSSettings)result;
                }
            }

            return null;
        }

        public void Save() {
            initSettingsDirectory();

            System.Xml.Serialization.XmlSerializer ser = new System.Xml.Serialization.XmlSerializer(typeof(VOSSettings));
            // FileMode.Create truncates any existing file, and FileShare.None keeps other opens
            // out while writing.
            System.IO.Stream writer = new System.IO.FileStream(
                getSettingsFilePath(),
                System.IO.FileMode.Create,
                System.IO.FileAccess.Write,
                System.IO.FileShare.None
            );
            
            ser.Serialize(writer, this);
            writer.Close();
        }

        public void ResetInit() {
            // The '/' in DATE_FORMAT is the current culture's date separator, so the stored text
            // depends on culture: a two-digit day, then a two-digit month, then a four-digit year.
            _init = String.Format("{0:" + DATE_FORMAT + "}", DateTime.Now);
        }

        private void initSettingsDirectory() {
            if (!System.IO.Directory.Exists(getSettingsDirPath()))
                System.IO.Directory.CreateDirectory(getSettingsDirPath());
        }

        private static String getSettingsDirPath() {
            // The directory constant starts with a backslash, so plain concatenation puts the
            // folder directly under LocalApplicationData.
            return System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.LocalApplicationData)
                    + SETTINGS_DIRECTORY_PATH;
        }

        /// <summary>
        /// For example, LocalApplicationData + "\TordaZa" + "\vdcSettings.xml".
        /// </summary>
        private static String getSettingsFilePath() {
            string path = getSettingsDirPath() + SETTINGS_FILE_PATH;
            return path;
        }

        /// <summary>
        /// This changes memory only; call Save to keep the new value.
        /// </summary>
        internal void ToggleHideCompleted() {
            _hideCompleted = !_hideCompleted;
        }
    }
}
