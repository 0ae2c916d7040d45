/*
 * Reads and writes rows of the Contexts table over the connection DBController hands out, mapping
 * each row to a Context and back. A failure part way through getAllContexts gives a shorter list
 * rather than an exception. InsertContext is the only method that changes its argument, filling in
 * the new database id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Access to the Contexts table. Like ProjectsDBAdapter, every method logs and swallows its
    /// exceptions.
    /// </summary>
    class ContextsDBAdapter
    {
        internal static string TABLE_NAME = "Contexts";

        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        public List<Context> getAllContexts()
        {
            // The list is made before the try, so a failure still returns it, empty or partial.
            List<Context> contexts = new List<Context>();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("select id, global_id, name, notes, star from Contexts order by id;", GetConnection());
                SqlCeDataReader rdr = cmd.ExecuteReader();
                // Column positions are looked up once by name, so the loop does not depend on the
                // order of the select list.
                int idColIndex = rdr.GetOrdinal("id");
                int globalIdColIndex = rdr.GetOrdinal("global_id");
                int nameColIndex = rdr.GetOrdinal("name");
                int notesColIndex = rdr.GetOrdinal("notes");
                int starColIndex = rdr.GetOrdinal("star");
                while (rdr.Read())
                {
                    Context context = new Context();
                    context.Id = rdr.GetInt32(idColIndex);
                    // A null global_id leaves GlobalId at 0, which IsAssignedGlobalId reads as not
                    // yet given by the server.
                    if (!rdr.IsDBNull(globalIdColIndex))
                    {
                        context.GlobalId = rdr.GetInt32(globalIdColIndex);
                    }
                    context.Name = rdr.GetString(nameColIndex);
                    // Null notes become an empty string. Star counts as set only when it holds
                    // exactly 1, so a null or a 2 both read as false.
                    context.Note = rdr.IsDBNull(notesColIndex) ? "" : rdr.GetString(notesColIndex);
                    context.Star = !rdr.IsDBNull(starColIndex) && rdr.GetInt32(starColIndex) == 1;
                    contexts.Add(context);
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error retrieving all Contexts from DB", ex);
            }
            return contexts;
        }

        public void InsertContext(Context context)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("insert into Contexts (global_id, name, notes, star) values(@GLOBAL_ID, @NAME, @NOTES, @STAR);", GetConnection());
                // Mirror of the read: an unassigned GlobalId of 0 is stored as NULL, not 0, and
                // Star is stored as 1 or 0.
                cmd.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", context.IsAssignedGlobalId() ? (object)context.GlobalId : DBNull.Value));
                cmd.Parameters.Add(new SqlCeParameter("@NAME", context.Name));
                cmd.Parameters.Add(new SqlCeParameter("@NOTES", context.Note));
                cmd.Parameters.Add(new SqlCeParameter("@STAR", context.Star ? 1 : 0));
                cmd.ExecuteNonQuery();

                // Reuses the same command on the same connection to read the identity just
                // generated. The cast goes through decimal to match the numeric value the query
                // returns, so 42m becomes Id 42.
                cmd.CommandText = "SELECT @@IDENTITY as NewID";
                context.Id = decimal.ToInt32((decimal)cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error inserting context in DB", ex);
            }
        }

        public void UpdateContext(Context context)
        {
            try
            {
                // Only name, star and notes are written, and the row is chosen by Id. An Id with
                // no row changes nothing and raises no error.
                SqlCeCommand cmd = new SqlCeCommand("update Contexts set name = @NAME, star = @STAR, notes = @NOTES where id = @ID;", GetConnection());
                cmd.Parameters.Add(new SqlCeParameter("@ID", context.Id));
                cmd.Parameters.Add(new SqlCeParameter("@NAME", context.Name));
                cmd.Parameters.Add(new SqlCeParameter("@NOTES", context.Note));
                cmd.Parameters.Add(new SqlCeParameter("@STAR", context.Star ? 1 : 0));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error updating context in DB", ex);
            }
        }

        public void DeleteContext(Context context)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("delete from Contexts where id = @ID;", GetConnection());
                cmd.Parameters.Add(new SqlCeParameter("@ID", context.Id));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error deleting context from DB", ex);
            }
        }
    }
}
