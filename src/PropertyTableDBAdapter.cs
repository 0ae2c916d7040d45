/*
 * Treats a table with prop_name and prop_value columns as a string key/value store, with the table
 * name fixed at construction. Every read and write opens its command on the connection from
 * DBController. All errors are logged and swallowed. GetProperty answers null for a missing key, a
 * NULL value, or an error. SetProperty first asks PropertyExists and then either updates or
 * inserts, and both paths store an empty string as NULL. The int and date helpers are built on the
 * string methods, so they share the same missing-means-default behaviour.
 */
using System;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    class PropertyTableDBAdapter
    {
        /// <summary>
        /// Concatenated into every statement as the table name. Only the key and value are passed
        /// as parameters.
        /// </summary>
        private String m_tableName;

        public PropertyTableDBAdapter(String tableName)
        {
            this.m_tableName = tableName;
        }

        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        public String GetProperty(String propName)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT prop_value FROM " + this.m_tableName + " WHERE prop_name=@PROP_NAME", conn))
                {
                    cmd.Parameters.Add(new SqlCeParameter("@PROP_NAME", propName));
                    using (SqlCeDataReader rdr = cmd.ExecuteReader())
                    {
                        String propVal = null;
                        // Only the first matching row is read, so if a name is stored twice the
                        // other rows are ignored. A stored NULL reads as null.
                        if (rdr.Read())
                        {
                            propVal = rdr["prop_value"] as String;
                        }
                        return propVal;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error in GetProperty", e);
                // Returning null on error makes a failed read look the same as a missing key to
                // callers.
                return null;
            }

        }

        /// <summary>
        /// A key that has a row, even one whose stored value is NULL, is updated in place.
        /// </summary>
        public void SetProperty(String propName, String propValue)
        {
            if (this.PropertyExists(propName))
            {
                this.UpdateProperty(propName, propValue);
            }
            else
            {
                this.AddProperty(propName, propValue);
            }
        }

        public bool PropertyExists(String propName)
        {
            try
            {
                using (SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM " + this.m_tableName + " WHERE prop_name=@PROP_NAME", this.GetConnection()))
                {
                    cmd.Parameters.Add(new SqlCeParameter("@PROP_NAME", propName));
                    // Counts every row with the name, so a duplicated key still counts as
                    // existing. If the query fails, this returns false, and SetProperty then tries
                    // an insert.
                    return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error in PropertyExists", e);
                return false;
            }
        }

        public void AddProperty(String propName, String propValue)
        {
            try
            {
                SqlCeConnection conn = this.GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO " + this.m_tableName + " (prop_name, prop_value) VALUES(@PROP_NAME, @PROP_VALUE)", conn);
                cmd.Parameters.Add(new SqlCeParameter("@PROP_NAME", propName));
                // Empty and null values are stored as NULL, and GetProperty reads them back as
                // null.
                cmd.Parameters.Add(new SqlCeParameter("@PROP_VALUE", string.IsNullOrEmpty(propValue) ? (object)System.DBNull.Value : (object)propValue));
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error adding property " + propName + " value=" + propValue + " in DB", e);
            }
        }

        /// <summary>
        /// Changes every row with this name, including duplicates. If no row exists, nothing is
        /// changed.
        /// </summary>
        public void UpdateProperty(String propName, String propValue)
        {
            try
            {
                SqlCeConnection conn = this.GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("UPDATE " + this.m_tableName + " SET prop_value=@PROP_VALUE where prop_name=@PROP_NAME", conn);
                cmd.Parameters.Add(new SqlCeParameter("@PROP_NAME", propName));
                cmd.Parameters.Add(new SqlCeParameter("@PROP_VALUE", string.IsNullOrEmpty(propValue) ? (object)System.DBNull.Value : (object)propValue));            
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error updating property in DB. " + propName + " value=" + propValue, e);
            }
        }

        public void SetIntProperty(String propName, int value)
        {
            this.SetProperty(propName, value.ToString());
        }

        /// <summary>
        /// A missing, NULL or empty value returns defaultValue. A stored "42" returns 42. A
        /// non-numeric value makes Convert.ToInt32 throw, and this method does not catch it.
        /// </summary>
        public int GetIntProperty(String propName, int defaultValue)
        {
            String propValue = this.GetProperty(propName);
            if (string.IsNullOrEmpty(propValue))
            {
                return defaultValue;
            }
            else
            {
                return Convert.ToInt32(propValue);
            }
        }

        public void SetDateProperty(String propName, DateTime value)
        {
            // DramezoUtil.DATE_NONE is stored as NULL. GetDateProperty then maps NULL back to
            // DATE_NONE, so the round trip keeps the "no date" value.
            this.SetProperty(propName, value == DramezoUtil.DATE_NONE ? null : value.ToString(DramezoUtil.DATE_FORMAT));
        }

        /// <summary>
        /// Starts from DATE_NONE and returns it when nothing is stored. Otherwise it parses the
        /// text with DramezoUtil.ExtractDateFromString.
        /// </summary>
        public DateTime GetDateProperty(String propName)
        {
            DateTime result = DramezoUtil.DATE_NONE;

            String propValue = this.GetProperty(propName);
            if (string.IsNullOrEmpty(propValue))
            {
                return result;
            }
            return DramezoUtil.ExtractDateFromString(propValue);
        }

    }
}
