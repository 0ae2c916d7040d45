/*
 * Pairs an XML string with a notes string, storing both exactly as passed and exposing them
 * through read-write properties with no parsing or checks.
 */
namespace TasksAndProjectsOutlookAddin
{
    public class DramezoTaskItemRawData
    {
        public DramezoTaskItemRawData(string syncXML, string notes)
        {
            SyncXML = syncXML;
            Notes = notes;
        }

        public string SyncXML
        {
            get
            {
                return _syncXML;
            }
            set
            {
                _syncXML = value;
            }
        }

        public string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        string _syncXML;
        string _notes;
    }
}
