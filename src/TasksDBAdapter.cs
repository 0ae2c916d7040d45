/*
 * Maps Task objects to and from rows of the Tasks table in the SQL Server Compact database, using
 * the connection DBController supplies. GetAllTasks reads every row in id order, turns database
 * nulls into empty strings, zeros or the Task defaults, and parses the stored date and reminder
 * strings. InsertTask and UpdateTask share AddTaskParameters for the twelve columns they both
 * write. Insert also adds the global id and then reads the new identity back into Task.Id, while
 * update matches rows on that local id. DeleteTask needs only the local id.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    /// <summary>
    /// Access to the Tasks table. A task's project is stored as the project's local id and read
    /// back into RawProjectId; DataModel.LoadFromDB joins it to the project. Every method logs and
    /// swallows its exceptions.
    /// </summary>
    class TasksDBAdapter
    {
        internal static string TABLE_NAME = "Tasks";

        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        /// <summary>
        /// If a read fails part way, the catch leaves the list holding the rows already built, so
        /// callers can get a partial list rather than an empty one.
        /// </summary>
        public List<Task> GetAllTasks()
        {
            List<Task> tasks = new List<Task>();
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("select id, global_id, ol_entry_id, name, status, project_id, project_order, next_action, " +
                    "next_action_order, task_date, date_order, reminder, inbasket_order, notes from Tasks order by id;", GetConnection());
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Task task = new Task();
                    task.Id = rdr.GetInt32(rdr.GetOrdinal("id"));
                    if (!rdr.IsDBNull(rdr.GetOrdinal("global_id"))) task.GlobalId = rdr.GetInt32(rdr.GetOrdinal("global_id"));
                    if (!rdr.IsDBNull(rdr.GetOrdinal("ol_entry_id"))) task.EntryId = rdr.GetString(rdr.GetOrdinal("ol_entry_id"));
                    // Null name and notes become empty strings, while a null global id, entry id,
                    // status or project id leaves whatever the new Task holds by default.
                    task.Name = rdr.IsDBNull(rdr.GetOrdinal("name")) ? "" : rdr.GetString(rdr.GetOrdinal("name"));
                    task.Note = rdr.IsDBNull(rdr.GetOrdinal("notes")) ? "" : rdr.GetString(rdr.GetOrdinal("notes"));
                    if (!rdr.IsDBNull(rdr.GetOrdinal("status"))) task.Status = TaskStatus.getCompleteOptionFromValue(rdr.GetInt32(rdr.GetOrdinal("status")));
                    if (!rdr.IsDBNull(rdr.GetOrdinal("project_id"))) task.RawProjectId = rdr.GetInt32(rdr.GetOrdinal("project_id"));
                    task.ProjectOrder = GetInt(rdr, "project_order");
                    // The flag is stored as an integer and only 1 counts as true, so a null column
                    // (read as 0 by GetInt) or any other value gives false.
                    task.IsNextAction = GetInt(rdr, "next_action") == 1;
                    task.NextActionsOrder = GetInt(rdr, "next_action_order");
                    if (!rdr.IsDBNull(rdr.GetOrdinal("task_date")))
                    {
                        task.DueDate = Task.ExtractTaskDateFromString(rdr.GetString(rdr.GetOrdinal("task_date")));
                    }
                    task.DateOrder = GetInt(rdr, "date_order");
                    // The reminder is parsed after DueDate is set because
                    // ExtractReminderTimeFromString is given the due date; moving this block above
                    // the task_date read would pass it the unset due date.
                    if (!rdr.IsDBNull(rdr.GetOrdinal("reminder")))
                    {
                        task.Reminder = Task.ExtractReminderTimeFromString(rdr.GetString(rdr.GetOrdinal("reminder")), task.DueDate);
                    }
                    task.TaskOrder = GetInt(rdr, "inbasket_order");
                    tasks.Add(task);
                }
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error retrieving all Tasks from DB", ex);
            }
            return tasks;
        }

        /// <summary>
        /// Reads an integer column by name and maps database null to 0, so a null inbasket_order
        /// gives TaskOrder = 0.
        /// </summary>
        private static int GetInt(SqlCeDataReader rdr, string column)
        {
            int index = rdr.GetOrdinal(column);
            return rdr.IsDBNull(index) ? 0 : rdr.GetInt32(index);
        }

        private static void AddTaskParameters(SqlCeCommand cmd, Task task)
        {
            cmd.Parameters.Add(new SqlCeParameter("@OL_ENTRY_ID", task.EntryId == null ? (object)DBNull.Value : task.EntryId));
            cmd.Parameters.Add(new SqlCeParameter("@NAME", task.Name));
            cmd.Parameters.Add(new SqlCeParameter("@STATUS", task.Status.getValue()));
            cmd.Parameters.Add(new SqlCeParameter("@PROJECT_ID", task.isAssignedToProject() ? (object)task.Project.Id : DBNull.Value));
            cmd.Parameters.Add(new SqlCeParameter("@PROJECT_ORDER", task.ProjectOrder));
            cmd.Parameters.Add(new SqlCeParameter("@NEXT_ACTION", task.IsNextAction ? 1 : 0));
            cmd.Parameters.Add(new SqlCeParameter("@NEXT_ACTION_ORDER", task.NextActionsOrder));
            cmd.Parameters.Add(new SqlCeParameter("@TASK_DATE", task.isDayTask() ? (object)task.GetTaskDateString() : DBNull.Value));
            cmd.Parameters.Add(new SqlCeParameter("@DATE_ORDER", task.DateOrder));
            cmd.Parameters.Add(new SqlCeParameter("@REMINDER", task.HasReminder() ? (object)task.GetReminderString() : DBNull.Value));
            cmd.Parameters.Add(new SqlCeParameter("@INBASKET_ORDER", task.TaskOrder));
            cmd.Parameters.Add(new SqlCeParameter("@NOTES", task.Note));
        }

        public void InsertTask(Task task)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("insert into Tasks (global_id, ol_entry_id, name, status, project_id, project_order, next_action, " +
                    "next_action_order, task_date, date_order, reminder, inbasket_order, notes) values (@GLOBAL_ID, @OL_ENTRY_ID, @NAME, @STATUS, " +
                    "@PROJECT_ID, @PROJECT_ORDER, @NEXT_ACTION, @NEXT_ACTION_ORDER, @TASK_DATE, @DATE_ORDER, @REMINDER, @INBASKET_ORDER, @NOTES);", GetConnection());
                // An unassigned global id is stored as NULL, and UpdateTask never writes
                // global_id, so this insert is the only place in this class that sets it.
                cmd.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", task.IsAssignedGlobalId() ? (object)task.GlobalId : DBNull.Value));
                AddTaskParameters(cmd, task);
                cmd.ExecuteNonQuery();

                // The same command is reused on the same connection for the identity query, and
                // the decimal scalar is narrowed to int; if anything above throws, Task.Id keeps
                // its earlier value.
                cmd.CommandText = "SELECT @@IDENTITY as NewID";
                task.Id = decimal.ToInt32((decimal)cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error inserting task in DB", ex);
            }
        }

        public void UpdateTask(Task task)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("update Tasks set ol_entry_id = @OL_ENTRY_ID, name = @NAME, status = @STATUS, project_id = @PROJECT_ID, " +
                    "project_order = @PROJECT_ORDER, next_action = @NEXT_ACTION, next_action_order = @NEXT_ACTION_ORDER, task_date = @TASK_DATE, " +
                    "date_order = @DATE_ORDER, reminder = @REMINDER, inbasket_order = @INBASKET_ORDER, notes = @NOTES where id = @ID;", GetConnection());
                cmd.Parameters.Add(new SqlCeParameter("@ID", task.Id));
                AddTaskParameters(cmd, task);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error updating task in DB", ex);
            }
        }

        public void DeleteTask(Task task)
        {
            try
            {
                // Only task.Id is used; if no row has that id, the statement affects nothing and
                // raises no error.
                SqlCeCommand cmd = new SqlCeCommand("delete from Tasks where id = @ID;", GetConnection());
                cmd.Parameters.Add(new SqlCeParameter("@ID", task.Id));
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Logger.GetInstance().Error(GetType().Name, "Error deleting task from DB", ex);
            }
        }
    }
}
