/*
 * Reads and writes the Task_Contexts rows that link a task to a context with a per-context order
 * and an optional global id, through the connection DBController supplies. Each database method
 * catches every exception, logs it through Logger and returns normally, so a failed call shows to
 * callers only through what it leaves unchanged, such as an Id never assigned. Loading yields raw
 * task and context ids, while inserting reads the ids from the linked Task and Context objects.
 * Also declares NullContext, a single shared Context with id 0 and an empty name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace TasksAndProjectsOutlookAddin
{
    class TaskContextsDBAdapter
    {
        internal static string TABLE_NAME = "Task_Contexts";

        public SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }

        /// <summary>
        /// Returns one TaskContext per row; on a failure part way through, the rows read before it
        /// are still returned, and on an immediate failure the list is empty.
        /// </summary>
        public List<TaskContext> GetAll()
        {
            List<TaskContext> taskContexts = new List<TaskContext>();
            try
            {
                SqlCeConnection conn = GetConnection();
                const string COMMAND_TEXT = "select id, global_id, task_id, context_id, context_order from Task_Contexts;";
                using (SqlCeCommand cmd = new SqlCeCommand(COMMAND_TEXT, conn))
                using (SqlCeDataReader reader = cmd.ExecuteReader())
                {
                    // Column positions are resolved once before the loop rather than for every
                    // row.
                    int idIndex = reader.GetOrdinal("id");
                    int globalIdIndex = reader.GetOrdinal("global_id");
                    int taskIdIndex = reader.GetOrdinal("task_id");
                    int contextIdIndex = reader.GetOrdinal("context_id");
                    int contextOrderIndex = reader.GetOrdinal("context_order");                
                    while (reader.Read())
                    {
                        TaskContext taskContext = new TaskContext();
                        taskContext.Id = reader.GetInt32(idIndex);
                        taskContext.RawTaskId = reader.GetInt32(taskIdIndex);
                        taskContext.RawContextId = reader.GetInt32(contextIdIndex);
                        taskContext.ContextOrder = reader.GetInt32(contextOrderIndex);
                        // global_id may be NULL; such rows keep the TaskContext default GlobalId.
                        if (!reader.IsDBNull(globalIdIndex))
                        {
                            taskContext.GlobalId = reader.GetInt32(globalIdIndex);
                        }
                        taskContexts.Add(taskContext);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error retrieving TaskContexts", e);
            }
            return taskContexts;
        }

        public void Insert(TaskContext taskContext)
        {
            try
            {
                SqlCeConnection conn = GetConnection();
                string COMMAND_TEXT =
                    "insert into Task_Contexts " +
                    "(global_id, task_id, context_id, context_order) " +
                    " values (@GLOBAL_ID, @TASK_ID, @CONTEXT_ID, @CONTEXT_ORDER);";
                using (SqlCeCommand cmd = new SqlCeCommand(COMMAND_TEXT, conn))
                {
                    // Writes NULL unless a global id has been assigned, matching the NULL check in
                    // GetAll.
                    cmd.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", taskContext.IsAssignedGlobalId() ? (object)taskContext.GlobalId : DBNull.Value));
                    cmd.Parameters.Add(new SqlCeParameter("@TASK_ID", taskContext.Task.Id));
                    cmd.Parameters.Add(new SqlCeParameter("@CONTEXT_ID", taskContext.Context.Id));
                    cmd.Parameters.Add(new SqlCeParameter("@CONTEXT_ORDER", taskContext.ContextOrder));                
                    cmd.ExecuteNonQuery();

                    // The same command and connection are reused right after the insert so
                    // @@IDENTITY reports the id just generated for this row; the earlier
                    // parameters stay attached but the new text does not use them. The cast
                    // expects the scalar to come back as decimal.
                    cmd.CommandText = "SELECT @@IDENTITY as NewID";
                    decimal newidAsDecimal = (decimal)cmd.ExecuteScalar();
                    taskContext.Id = decimal.ToInt32(newidAsDecimal);
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error inserting TaskContexts", e);
            }
        }

        /// <summary>
        /// Only context_order is written; the task, context and global id of an existing row are
        /// left as they are.
        /// </summary>
        public void Update(TaskContext taskContext)
        {
            try
            {
                SqlCeConnection conn = GetConnection();

                const string COMMAND_TEXT = "update Task_Contexts set context_order=@CONTEXT_ORDER where id=@ID;";
                using (SqlCeCommand cmd = new SqlCeCommand(COMMAND_TEXT, conn))
                {
                    cmd.Parameters.Add(new SqlCeParameter("@CONTEXT_ORDER", taskContext.ContextOrder));
                    cmd.Parameters.Add(new SqlCeParameter("@ID", taskContext.Id));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error updating TaskContext", e);
            }
        }

        public void Delete(TaskContext taskContext)
        {
            try
            {
                SqlCeConnection conn = GetConnection();

                // delete task contexts
                string COMMAND_TEXT = "delete from Task_Contexts where id = @ID;";
                using (SqlCeCommand cmd = new SqlCeCommand(COMMAND_TEXT, conn))
                {
                    cmd.Parameters.Add(new SqlCeParameter("@ID", taskContext.Id));
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error deleting TaskContext", e);
            }
        }

        /// <summary>
        /// Writes just global_id for the row with this Id, so the row must already have been
        /// inserted and given its Id.
        /// </summary>
        internal void UpdateTaskContextGlobalId(TaskContext taskContext)
        {
            try
            {
                SqlCeConnection conn = GetConnection();

                const string COMMAND_TEXT = "UPDATE task_contexts SET global_id=@GLOBAL_ID where id=@ID";
                SqlCeCommand cmd = new SqlCeCommand(COMMAND_TEXT, conn);
                cmd.Parameters.Add(new SqlCeParameter("@GLOBAL_ID", taskContext.GlobalId));
                cmd.Parameters.Add(new SqlCeParameter("@ID", taskContext.Id));
                cmd.ExecuteNonQuery();                
            }
            catch (Exception e)
            {
                Logger.GetInstance().Error(GetType().Name, "Error updating task global ID in DB", e);
            }
        }
    }

    /// <summary>
    /// Single shared instance with id 0; the constructor is private, so GetInstance is the only way
    /// to obtain it.
    /// </summary>
    public class NullContext : Context
    {
        private static NullContext _instance = new NullContext();
        private NullContext()
        {
            _id = 0;
        }
        public static NullContext GetInstance()
        {
            return _instance;
        }
        public override string Name
        {
            get { return ""; }
            // Assignments are ignored, so Name always reads as empty.
            set { ;}
        }
        public override bool Equals(object obj)
        {            
            // Any NullContext equals any other, and since only one instance can exist the
            // inherited hash code stays consistent with this.
            return obj is NullContext;
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();  
        }
    }
}
