/*
 * Reads, inserts, deletes and reorders rows of the email attachment table through SQL Server
 * Compact commands, mapping each row to a TaskEmailAttachment. Each method takes its connection
 * from GetConnection, builds its SQL around TABLE_NAME and binds the values as parameters. Each
 * one catches any exception, logs it with the class name and returns normally, so callers see no
 * failure: GetAll may return a partial or empty list, and Insert may leave the attachment's Id
 * unset. UpdateOrder and Delete find the row by Id alone, and that Id comes either from GetAll or
 * from Insert writing back the new identity.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    class EmailAttachmentsDBAdapter
    {

        /// <summary>
        /// Concatenated into every statement below, so changing it changes the table for all four
        /// queries; it is not readonly and is shared by all instances.
        /// </summary>
        public static string TABLE_NAME = "Email_Attachments";

        /// <summary>
        /// Each method calls this at the start of its work and neither closes nor disposes the
        /// connection it gets.
        /// </summary>
        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        /// <summary>
        /// Retrieves all EmailAttachments from db
        /// </summary>
        internal List<TaskEmailAttachment> GetAll()
        {
            // Created before the try, so a failure part way through still returns the rows already
            // added, or an empty list if the query itself fails.
            List<TaskEmailAttachment> emailAttachmentsList = new List<TaskEmailAttachment>();
            try
            {
                SqlCeConnection connection = GetConnection();
                using (SqlCeCommand selectCommand = new SqlCeCommand("select id, global_id, task_id, entry_id, store_id, subject, summary, from_email, display_name, email_timestamp, email_task_order from " + EmailAttachmentsDBAdapter.TABLE_NAME, connection))
                using (SqlCeDataReader reader = selectCommand.ExecuteReader())
                {
                    // Ordinals are looked up once by name, so the loop does not depend on the
                    // column order in the select text.
                    int idOrd = reader.GetOrdinal("id");
                    int globalIdOrd = reader.GetOrdinal("global_id");
                    int taskIdOrd = reader.GetOrdinal("task_id");
                    int entryIdOrd = reader.GetOrdinal("entry_id");
                    int storeIdOrd = reader.GetOrdinal("store_id");
                    int subjectOrd = reader.GetOrdinal("subject");
                    int fromEmailOrd = reader.GetOrdinal("from_email");
                    int displayNameOrd = reader.GetOrdinal("display_name");
                    int timestampOrd = reader.GetOrdinal("email_timestamp");
                    int summaryOrd = reader.GetOrdinal("summary");
                    int emailTaskOrderOrd = reader.GetOrdinal("email_task_order");

                    while (reader.Read())
                    {
                        TaskEmailAttachment emailAttachment = new TaskEmailAttachment();
                        // id and task_id are read without a null check; a NULL in either throws,
                        // and the catch ends the loop with only the rows read before it.
                        emailAttachment.Id = reader.GetInt32(idOrd);
                        // Only the raw number is kept; no Task object is looked up here.
                        emailAttachment.RawTaskId = reader.GetInt32(taskIdOrd);

                        // Each nullable column is copied only when present, and a NULL leaves the
                        // property at whatever a new TaskEmailAttachment starts with. Insert
                        // stores an empty Subject as NULL, so it comes back unset rather than as
                        // "".
                        if (!reader.IsDBNull(globalIdOrd))
                        {
                            emailAttachment.GlobalId = reader.GetInt32(globalIdOrd);
                        }

                        if (!reader.IsDBNull(entryIdOrd))
                        {
                            emailAttachment.EntryId = reader.GetString(entryIdOrd);
                        }

                        if (!reader.IsDBNull(storeIdOrd))
                        {
                            emailAttachment.StoreId = reader.GetString(storeIdOrd);
                        }

                        if (!reader.IsDBNull(subjectOrd))
                        {
                            emailAttachment.Subject = reader.GetString(subjectOrd);
                        }

                        if (!reader.IsDBNull(fromEmailOrd))
                        {
                            emailAttachment.FromEmail = reader.GetString(fromEmailOrd);
                        }

                        if (!reader.IsDBNull(displayNameOrd))
                        {
                            emailAttachment.FromName = reader.GetString(displayNameOrd);
                        }

                        if (!reader.IsDBNull(timestampOrd))
                        {
                            emailAttachment.Timestamp = reader.GetString(timestampOrd);
                        }

                        if (!reader.IsDBNull(summaryOrd))
                        {
                            emailAttachment.Summary = reader.GetString(summaryOrd);
                        }

                        if (!reader.IsDBNull(emailTaskOrderOrd))
                        {
                            emailAttachment.Order = reader.GetInt32(emailTaskOrderOrd);
                        }

                        emailAttachmentsList.Add(emailAttachment);
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error retrieving EmailAttachments", ex);
            }
            return emailAttachmentsList;
        }

        /// <summary>
        /// Inserts the new email attachment into database
        /// </summary>
        internal void Insert(TaskEmailAttachment emailAttachment)
        {
            try
            {
                SqlCeConnection connection = GetConnection();
                // Every value is bound as a parameter below.
                String sql =
                    "insert into " + EmailAttachmentsDBAdapter.TABLE_NAME
                         + " (global_id, task_id, entry_id, store_id, subject, summary, from_email,"
                         + " display_name, email_timestamp, email_task_order) "
                         + " values (@GLOBAL_ID, @TASK_ID, "
                         + " @ENTRY_ID, @STORE_ID, @SUBJECT, @SUMMARY, @FROM_EMAIL, @DISPLAY_NAME, @EMAIL_TIMESTAMP, @EMAIL_TASK_ORDER);";

                SqlCeCommand command = new SqlCeCommand(sql, connection);
                // GlobalId is bound as NULL when IsAssignedGlobalId reports false, and as the
                // number otherwise.
                command.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", emailAttachment.IsAssignedGlobalId() ? emailAttachment.GlobalId : (object)DBNull.Value));
                // A null AttachmentTask throws here, before the statement runs, so the catch logs
                // it and no row is written.
                command.Parameters.Add(new SqlCeParameter("@TASK_ID", emailAttachment.AttachmentTask.Id));
                // EntryId is bound as given; the string fields after it go through
                // convertStringParameterForDB, which turns "" and null into NULL.
                command.Parameters.Add(new SqlCeParameter("@ENTRY_ID", emailAttachment.EntryId));
                command.Parameters.Add(new SqlCeParameter("@STORE_ID", convertStringParameterForDB(emailAttachment.StoreId)));
                command.Parameters.Add(new SqlCeParameter("@SUBJECT", convertStringParameterForDB(emailAttachment.Subject)));
                command.Parameters.Add(new SqlCeParameter("@SUMMARY", convertStringParameterForDB(emailAttachment.Summary)));
                command.Parameters.Add(new SqlCeParameter("@FROM_EMAIL", convertStringParameterForDB(emailAttachment.FromEmail)));
                command.Parameters.Add(new SqlCeParameter("@DISPLAY_NAME", convertStringParameterForDB(emailAttachment.FromName)));
                command.Parameters.Add(new SqlCeParameter("@EMAIL_TIMESTAMP", convertStringParameterForDB(emailAttachment.Timestamp)));
                command.Parameters.Add(new SqlCeParameter("@EMAIL_TASK_ORDER", emailAttachment.Order));
                command.ExecuteNonQuery();
                // The same command and connection are reused for the identity query right after
                // the insert, so @@IDENTITY reports this row's id; the bound parameters stay
                // attached, but this query does not use them.
                command.CommandText = "SELECT @@IDENTITY as NewID";
                // SQL Server Compact returns @@IDENTITY as a numeric value that arrives as
                // decimal, so it is unboxed as decimal and then narrowed; for example, 42m becomes
                // 42.
                decimal id = (decimal)command.ExecuteScalar();
                emailAttachment.Id = Decimal.ToInt32(id);

            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error inserting TaskContactAttachment", ex);
            }
        }

        /// <summary>
        /// Returns DBNull.Value if the specified parameter is null or empty.  Used when inserting a string value into the database.
        /// Will return a string if there is something to return. 
        /// </summary>
        private object convertStringParameterForDB(String parameter)
        {
            // Only null and "" map to DBNull; a whitespace string such as " " is stored as it is.
            if (!String.IsNullOrEmpty(parameter))
            {
                return parameter;
            }

            return DBNull.Value;
        }
        /// <summary>
        /// Deletes the specified EmailAttachment from the database
        /// </summary>
        internal void Delete(TaskEmailAttachment emailAttachment)
        {
            try
            {
                SqlCeConnection connection = GetConnection();
                // When no row has this Id, the statement affects nothing and raises no error.
                SqlCeCommand command = new SqlCeCommand("delete from " + EmailAttachmentsDBAdapter.TABLE_NAME + " where id = @ID;", connection);
                command.Parameters.Add(new SqlCeParameter("@ID", emailAttachment.Id));
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error deleting EmailAttachment", ex);
            }
        }

        /// <summary>
        /// Updates the order field for the specified email attachment
        /// </summary>
        internal void UpdateOrder(TaskEmailAttachment emailAttachment)
        {
            try
            {
                SqlCeConnection connection = GetConnection();
                // Only email_task_order changes; every other column of the row matched by Id keeps
                // its value.
                SqlCeCommand command = new SqlCeCommand("UPDATE " + EmailAttachmentsDBAdapter.TABLE_NAME + " SET email_task_order=@EMAIL_TASK_ORDER WHERE id = @ID;", connection);
                command.Parameters.Add(new SqlCeParameter("@ID", emailAttachment.Id));
                command.Parameters.Add(new SqlCeParameter("@EMAIL_TASK_ORDER", emailAttachment.Order));
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error updating the order of EmailAttachment", ex);
            }
        }
    }
}
