/*
 * Reads and writes rows of the Contact_Attachments table, where each row links a contact to a task
 * by name fields, an entry id and a display order. Every method takes its connection from
 * DBController and catches and logs any exception instead of throwing. A failure therefore shows
 * up as a shorter list or an unchanged object. Insert sets the object's Id from the new row's
 * identity value, and Delete, UpdateOlEntryId and UpdateOrder all find their row by that Id.
 * Objects that never got an Id from Insert or GetAll will match no row.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace TasksAndProjectsOutlookAddin
{
    class ContactAttachmentsDBAdapter
    {
        internal static string TABLE_NAME = "Contact_Attachments";

        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        /// <summary>
        /// Builds one TaskContactAttachment per row. Nullable columns that hold NULL leave the
        /// matching property at its default. If an exception is thrown partway through, the rows
        /// already added are still returned.
        /// </summary>
        internal List<TaskContactAttachment> GetAll()
        {
            List<TaskContactAttachment> attachments = new List<TaskContactAttachment>();

            try
            {
                SqlCeConnection conn = GetConnection();
                using (SqlCeCommand cmd = new SqlCeCommand("select id, global_id, task_id, ol_entry_id, contact_name, first_name, last_name, company_name, contact_task_order from " + TABLE_NAME, conn))
                using (SqlCeDataReader rdr = cmd.ExecuteReader())
                {
                    // Column ordinals are looked up once before the loop, so each row is read by
                    // index rather than by name.
                    int idColumn = rdr.GetOrdinal("id");
                    int globalIdColumn = rdr.GetOrdinal("global_id");
                    int taskIdColumn = rdr.GetOrdinal("task_id");
                    int olEntryIdColumn = rdr.GetOrdinal("ol_entry_id");
                    int contactNameColumn = rdr.GetOrdinal("contact_name");
                    int firstNameColumn = rdr.GetOrdinal("first_name");
                    int lastNameColumn = rdr.GetOrdinal("last_name");
                    int companyNameColumn = rdr.GetOrdinal("company_name");
                    int contactOrderColumn = rdr.GetOrdinal("contact_task_order");

                    while (rdr.Read())
                    {
                        TaskContactAttachment att = new TaskContactAttachment();
                        // id and task_id are read without a null check, so a NULL in either
                        // throws. The catch then returns only the rows read before it.
                        att.Id = rdr.GetInt32(idColumn);
                        // The stored task id goes into RawTaskId, while Insert takes task_id from
                        // AttachmentTask.Id.
                        att.RawTaskId = rdr.GetInt32(taskIdColumn);
                        if (!rdr.IsDBNull(globalIdColumn))
                        {
                            att.GlobalId = rdr.GetInt32(globalIdColumn);
                        }
                        if (!rdr.IsDBNull(olEntryIdColumn))
                        {
                            att.EntryId = rdr.GetString(olEntryIdColumn);
                        }
                        if (!rdr.IsDBNull(contactNameColumn))
                        {
                            att.ContactName = rdr.GetString(contactNameColumn);
                        }
                        if (!rdr.IsDBNull(firstNameColumn))
                        {
                            att.FirstName = rdr.GetString(firstNameColumn);
                        }
                        if (!rdr.IsDBNull(lastNameColumn))
                        {
                            att.LastName = rdr.GetString(lastNameColumn);
                        }
                        if (!rdr.IsDBNull(companyNameColumn))
                        {
                            att.CompanyName = rdr.GetString(companyNameColumn);
                        }
                        if (!rdr.IsDBNull(contactOrderColumn))
                        {
                            att.Order = rdr.GetInt32(contactOrderColumn);
                        }


                        attachments.Add(att);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error retrieving ContactAttachments", e);
            }
            return attachments;
        }

        internal void Insert(TaskContactAttachment contactAttachment)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                // id is left out of the column list so the database assigns it, and that value is
                // read back below.
                String insert = 
                    "insert into " + TABLE_NAME + " (global_id, task_id, ol_entry_id, contact_name, first_name, last_name, company_name, contact_task_order)" +
                        "  values (@GLOBAL_ID, @TASK_ID, @OL_ENTRY_ID, @CONTACT_NAME, @FIRST_NAME, @LAST_NAME, @COMPANY_NAME, @CONTACT_TASK_ORDER);";
                SqlCeCommand cmd = new SqlCeCommand(insert, conn);
                // global_id is written only when IsAssignedGlobalId() says so, otherwise NULL.
                cmd.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", contactAttachment.IsAssignedGlobalId() ? (object)contactAttachment.GlobalId : System.DBNull.Value));
                cmd.Parameters.Add(new SqlCeParameter("@TASK_ID", contactAttachment.AttachmentTask.Id));
                // Null and empty strings are both stored as NULL, so an empty string is read back
                // by GetAll as an unset property.
                cmd.Parameters.Add(new SqlCeParameter("@OL_ENTRY_ID", string.IsNullOrEmpty(contactAttachment.EntryId) ? (object)System.DBNull.Value : (object)contactAttachment.EntryId));
                cmd.Parameters.Add(new SqlCeParameter("@CONTACT_NAME", string.IsNullOrEmpty(contactAttachment.ContactName) ? (object)System.DBNull.Value : (object)contactAttachment.ContactName));
                cmd.Parameters.Add(new SqlCeParameter("@FIRST_NAME", string.IsNullOrEmpty(contactAttachment.FirstName) ? (object)System.DBNull.Value : (object)contactAttachment.FirstName));
                cmd.Parameters.Add(new SqlCeParameter("@LAST_NAME", string.IsNullOrEmpty(contactAttachment.LastName) ? (object)System.DBNull.Value : (object)contactAttachment.LastName));
                cmd.Parameters.Add(new SqlCeParameter("@COMPANY_NAME", string.IsNullOrEmpty(contactAttachment.CompanyName) ? (object)System.DBNull.Value : (object)contactAttachment.CompanyName));
                // Order is always written, so an unset order is stored as the int default rather
                // than NULL.
                cmd.Parameters.Add(new SqlCeParameter("@CONTACT_TASK_ORDER", contactAttachment.Order));

                cmd.ExecuteNonQuery();

                // The same command and connection are reused so that @@IDENTITY returns the
                // identity value created by the insert just run.
                cmd.CommandText = "SELECT @@IDENTITY as NewID";
                // The cast to decimal relies on @@IDENTITY coming back as a numeric value. For
                // example, a new row with id 15 comes back as 15m and is stored as Id = 15.
                decimal newId = (decimal)cmd.ExecuteScalar();
                // If the insert or this lookup throws, Id keeps its previous value.
                contactAttachment.Id = decimal.ToInt32(newId);
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error inserting TaskContactAttachment", e);
            }
        }

        /// <summary>
        /// Removes only the row whose id equals the object's Id. Matching no row is not treated as
        /// an error.
        /// </summary>
        internal void Delete(TaskContactAttachment contactAttachment)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("delete from " + TABLE_NAME + " where id = @ID;", conn);
                cmd.Parameters.Add(new SqlCeParameter("@ID", contactAttachment.Id));

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error deleting ContactAttachment", e);
            }
        }

        /// <summary>
        /// Updates only ol_entry_id. Unlike Insert, an empty EntryId is passed through as given
        /// instead of being mapped to NULL.
        /// </summary>
        internal void UpdateOlEntryId(TaskContactAttachment contactAttachment)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("update " + TABLE_NAME + " set ol_entry_id=@OL_ENTRY_ID where id = @ID;", conn);
                cmd.Parameters.Add(new SqlCeParameter("@ID", contactAttachment.Id));
                cmd.Parameters.Add(new SqlCeParameter("@OL_ENTRY_ID", contactAttachment.EntryId));

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error deleting ContactAttachment", e);
            }
        }

        /// <summary>
        /// Writes only contact_task_order for the row with the object's Id, leaving every other
        /// column unchanged.
        /// </summary>
        internal void UpdateOrder(TaskContactAttachment contactAttachment)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                SqlCeCommand cmd = new SqlCeCommand("UPDATE " + TABLE_NAME + " SET contact_task_order=@CONTACT_TASK_ORDER WHERE id = @ID;", conn);
                cmd.Parameters.Add(new SqlCeParameter("@ID", contactAttachment.Id));
                cmd.Parameters.Add(new SqlCeParameter("@CONTACT_TASK_ORDER", contactAttachment.Order));

                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error updating the order of ContactAttachment", e);
            }
        }
    }
}
