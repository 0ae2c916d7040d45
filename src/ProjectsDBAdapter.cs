/*
 * Reads and writes rows of the Projects table in a SQL Server Compact database, taking a
 * connection from DBController for each operation. Each method maps between Project objects and
 * the id, global_id, name, notes and star columns, with the star flag stored as 1 or 0. Every
 * failure is logged under the class name and swallowed, so callers get an empty or partial list,
 * or an unchanged Project, instead of an exception. InsertProject writes the generated identity
 * back into Project.Id, which the update, delete and global-ID methods use as their key.
 * NullProject is one shared Project with Id 0 and a name that always reads empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace TasksAndProjectsOutlookAddin
{
    class ProjectsDBAdapter
    {
        internal static string TABLE_NAME = "Projects";

        public ProjectsDBAdapter()
        {
        }


        /// <summary>
        /// Each data method calls this once per operation and uses the returned connection as-is,
        /// without opening or disposing it here.
        /// </summary>
        public System.Data.SqlServerCe.SqlCeConnection GetConnection()
        {
            return DBController.GetSqlCeConnection();
        }



        /// <summary>
        /// Returns projects in id order and never null; if reading fails partway, the projects read
        /// before the error are returned, possibly none.
        /// </summary>
        public List<Project> getAllProjects()
        {
            List<Project> projects = new List<Project>();

            try
            {
                System.Data.SqlServerCe.SqlCeConnection conn = GetConnection();

                using (System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("select id, global_id, name, notes, star from Projects order by id;", conn))
                using (System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader())
                {
                    // Ordinals are looked up by column name once, so the loop reads each row by
                    // index.
                    int idColIndex = rdr.GetOrdinal("id");
                    int globalIdColIndex = rdr.GetOrdinal("global_id");
                    int nameColIndex = rdr.GetOrdinal("name");
                    int notesColIndex = rdr.GetOrdinal("notes");
                    int starColIndex = rdr.GetOrdinal("star");
                
                    while (rdr.Read())
                    {
                        Project project = new Project();
                        project.Id = rdr.GetInt32(idColIndex);

                        // A NULL global_id leaves GlobalId at whatever value a newly constructed
                        // Project holds.
                        if (!rdr.IsDBNull(globalIdColIndex))
                        {
                            project.GlobalId = rdr.GetInt32(globalIdColIndex);
                        }

                        project.Name = rdr.GetString(nameColIndex);
                        // NULL notes become an empty string, so a loaded project never has a null
                        // Note.
                        project.Note = rdr.IsDBNull(notesColIndex) ? "" : rdr.GetString(notesColIndex);

                        int star = rdr.GetInt32(starColIndex);

                        // Only a stored 1 counts as starred; for example 0 or 2 both give false.
                        project.Star = (star == 1);
                        projects.Add(project);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error retrieving all Projects from DB", ex);
            }

            return projects;
        }

        /// <summary>
        /// Matches on Project.Id alone; if no row has that id, nothing is deleted and no error is
        /// raised, because the affected-row count is ignored.
        /// </summary>
        public void DeleteProject(Project project)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection conn = GetConnection();
                
                string q = "delete from Projects where id = @ID;";
                
                System.Data.SqlServerCe.SqlCeCommand cmd=new System.Data.SqlServerCe.SqlCeCommand(q, conn);
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@ID", project.Id));
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error deleting Project from DB", ex);
            }
        }

        /// <summary>
        /// Rewrites name, star and notes of the row keyed by project.Id; id and global_id are left
        /// untouched, and UpdateProjectGlobalId is the method that changes the global ID.
        /// </summary>
        public void UpdateProject(Project project)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection conn = GetConnection();

                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("Update Projects set name = @NAME, star = @STAR, notes = @NOTES where id = @ID;", conn);

                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@ID", project.Id));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@NAME",project.Name));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@NOTES", project.Note));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@STAR", project.Star ? 1 : 0));

                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error updating Project in DB", ex);
            }
        }

        /// <summary>
        /// The database generates the id, so the insert lists only the other four columns and the
        /// new id is read back afterwards.
        /// </summary>
        public void InsertProject(Project project)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection conn = GetConnection();

                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("insert into Projects (global_id, name, notes, star) values(@GLOBAL_ID, @NAME, @NOTES, @STAR);", conn);

                // A project without an assigned global ID stores NULL, which getAllProjects reads
                // back without setting GlobalId; the cast to object lets the conditional mix an
                // int with DBNull.Value.
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@GLOBAL_ID", project.IsAssignedGlobalId() ? (object)project.GlobalId : System.DBNull.Value));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@NAME", project.Name));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@NOTES", project.Note));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@STAR", project.Star ? 1 : 0));
                
                cmd.ExecuteNonQuery();

                // The following is for returning the Identity.
                // http://www.connectionstrings.com/sql-server-2005/identity-example/
                cmd.CommandText = "SELECT @@IDENTITY as NewID";
                // Must return as Decimal, according to http://www.errorbank.com/asp/error_msg.asp?number=0x800700B1
                decimal result = (decimal)cmd.ExecuteScalar();
                // The identity query reuses the same command and connection, because @@IDENTITY
                // reports the last identity generated on that connection; a result of 42M gives Id
                // 42. If the insert throws, Id keeps its old value.
                project.Id = decimal.ToInt32(result);
            }
            catch (System.Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error inserting project in DB", ex);
            }
        }

        /// <summary>
        /// Writes only global_id for the row keyed by project.Id, so the project must already have
        /// the id that InsertProject or getAllProjects gave it.
        /// </summary>
        internal void UpdateProjectGlobalId(Project project)
        {
            try
            {
                System.Data.SqlServerCe.SqlCeConnection conn = GetConnection();

                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("UPDATE projects SET global_id=@GLOBAL_ID where id=@ID", conn);

                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@GLOBAL_ID", project.GlobalId));
                cmd.Parameters.Add(new System.Data.SqlServerCe.SqlCeParameter("@ID", project.Id));

                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                Logger.GetInstance().Error(this.GetType().Name, "Error updating project global ID in DB", ex);
            }
        }
    }

    /// <summary>
    /// A single shared Project with Id 0 whose Name always reads as an empty string.
    /// </summary>
    public class NullProject : Project
    {
        /// <summary>
        /// Created once when the class is first used; GetInstance always hands out this object, so
        /// it can be recognised by reference.
        /// </summary>
        static NullProject _instance = new NullProject();

        private NullProject()
        {
            Id = 0;
        }

        public static NullProject GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// The setter discards the value, so Name stays empty even after an assignment.
        /// </summary>
        public override string Name
        {
            get { return ""; }
            set { }
        }

    }
}
