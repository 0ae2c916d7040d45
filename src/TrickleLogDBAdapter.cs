/*
 * Keeps a Trickle_Log table of pending changes to local objects. addTrickleEntry inserts an
 * uncommitted row for an object and operation. GetOutstandingTrickles reads uncommitted rows in id
 * order, and SetTrickleCommitted or DeleteTrickle then settle each row. Every query uses the
 * connection given to SetConnection, or else DBController's connection. The HasOutstandingTrickles
 * flag starts from a count made in the constructor and is reported through TrickleCountChanged.
 * Database errors are logged and swallowed, never thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;

namespace TasksAndProjectsOutlookAddin {
internal class TrickleLogDBAdapter {
	public delegate void TrickleCountChangedDelegate(bool hasTrickles);
	public event TrickleCountChangedDelegate TrickleCountChanged;

	/// <summary>
	/// This is a cached flag, not a live count; only the constructor and the property setter change
	/// it.
	/// </summary>
	bool m_hasOutstandingTrickles = false;
	private SqlCeConnection m_connection;

	public TrickleLogDBAdapter() {
		// A failed count returns -1, which leaves the flag false.
		m_hasOutstandingTrickles = CountOutstandingTrickles() > 0;
	}

	public SqlCeConnection GetConnection() {
        if (m_connection != null) {
            return m_connection;
        } else {
            return DBController.GetSqlCeConnection();
        }
	}

	public void SetConnection(SqlCeConnection connection) {
		m_connection = connection;
	}

	/// <summary>
	/// The setter raises TrickleCountChanged on every assignment, even when the value does not
	/// change.
	/// </summary>
	public bool HasOutstandingTrickles {
		get { return m_hasOutstandingTrickles; }
		set {
			m_hasOutstandingTrickles = value;
			if (TrickleCountChanged != null) {
				TrickleCountChanged(m_hasOutstandingTrickles);
			}
		}
	}

	/// <summary>
	/// On a database error this logs and returns whatever rows were read before the failure,
	/// possibly none. The id ordering keeps changes in the order they were recorded.
	/// </summary>
	public List<TrickleUpdate> GetOutstandingTrickles() {
		List<TrickleUpdate> trickles = new List<TrickleUpdate>();
		try {
			SqlCeConnection conn = GetConnection();
			using (SqlCeCommand command = new SqlCeCommand("select id, object_id, object_global_id, object_type, operation_type, committed from Trickle_Log where committed = 0 order by id;", conn))
			using (SqlCeDataReader reader = command.ExecuteReader()) {
				// The ordinal is looked up once, because this column is the only one that needs an
				// IsDBNull check.
				int objectGlobalField = reader.GetOrdinal("object_global_id");
				while (reader.Read()) {
					TrickleUpdate update = new TrickleUpdate();
					update.Id = (int)reader["id"];
					update.ObjectId = (int)reader["object_id"];
					// When the global id is NULL, ObjectGlobalId keeps its default value.
					if (!reader.IsDBNull(objectGlobalField)) {
						update.ObjectGlobalId = (int)reader[objectGlobalField];
					}
					update.ObjectType = (TrickleUpdate.TrickleObjectType)(int)reader["object_type"];
					update.OperationType = (TrickleUpdate.TrickleOperationType)(int)reader["operation_type"];
					// Committed is stored as an int, and only 1 means true; the where clause means
					// it is always false here.
					int committed = (int)reader["committed"];
					update.Committed = committed == 1;

					trickles.Add(update);
				}
			}
		}
		catch (Exception ee) {
			Logger.GetInstance().Error(GetType().Name, "Error retrieving TrickleUpdates", ee);
		}
		return trickles;
	}

	/// <summary>
	/// Deleting a row leaves HasOutstandingTrickles unchanged; callers must update it themselves.
	/// </summary>
	public void DeleteTrickle(TrickleUpdate trickle) {
		try {
			SqlCeConnection conn = GetConnection();
			SqlCeCommand command = new SqlCeCommand("DELETE FROM trickle_log WHERE id = @ID;", conn);
			command.Parameters.Add(new SqlCeParameter("@ID", trickle.Id));
			command.ExecuteNonQuery();
		} catch (Exception ee) {
			Logger.GetInstance().Error(GetType().Name, "Error deleting TrickleUpdate", ee);
		}
	}

	/// <summary>
	/// The object's runtime type is mapped to a TrickleObjectType by testing the classes in this
	/// order, and the first match wins. An unlisted type throws ArgumentException before any
	/// database work, and that exception is not caught here.
	/// </summary>
	public void addTrickleEntry(DramezoObject dramezoObject, TrickleUpdate.TrickleOperationType opType) {
		TrickleUpdate.TrickleObjectType type = TrickleUpdate.TrickleObjectType.Task;
		Debug.Assert(dramezoObject != null);
		if (dramezoObject is Project) {
			type = TrickleUpdate.TrickleObjectType.Project;
		} else if (dramezoObject is Context) {
			type = TrickleUpdate.TrickleObjectType.Context;
		} else if (dramezoObject is TaskContext) {
			type = TrickleUpdate.TrickleObjectType.TaskContext;
        } else if (dramezoObject is Task)
        {
            type = TrickleUpdate.TrickleObjectType.Task;
        }
        else if (dramezoObject is TaskContactAttachment)
        {
            type = TrickleUpdate.TrickleObjectType.ContactAttachment;
        }
        else if (dramezoObject is TaskEmailAttachment)
        {
            type = TrickleUpdate.TrickleObjectType.EmailAttachment;
        } else {
			throw new ArgumentException("Unexpected object type: " + dramezoObject);
		}
		try {
			SqlCeConnection conn = GetConnection();
			string sql = "insert into Trickle_Log (object_id, object_global_id, object_type, operation_type, committed) " +
										 " values ( @OBJECT_ID, @OBJECT_GLOBAL_ID, @OBJECT_TYPE, @OPERATION_TYPE, @COMMITTED);";
			SqlCeCommand command = new SqlCeCommand(sql, conn);
			command.Parameters.Add(new SqlCeParameter("@OBJECT_ID", dramezoObject.Id));
			// The global id is written as DBNull until the object has been assigned one.
			command.Parameters.Add(new SqlCeParameter("@OBJECT_GLOBAL_ID", dramezoObject.IsAssignedGlobalId() ? (object)dramezoObject.GlobalId : DBNull.Value));
			command.Parameters.Add(new SqlCeParameter("@OBJECT_TYPE", Convert.ToInt32(type)));
			command.Parameters.Add(new SqlCeParameter("@OPERATION_TYPE", Convert.ToInt32(opType)));
			command.Parameters.Add(new SqlCeParameter("@COMMITTED", 0));
			command.ExecuteNonQuery();
			// Set only after the insert succeeds; an insert failure is logged and leaves the flag
			// as it was.
			HasOutstandingTrickles = true;
		} catch (Exception ee) {
			Logger.GetInstance().Error(GetType().Name, "Error inserting TrickleUpdate", ee);
		}

	}

	/// <summary>
	/// Marking a row committed does not reset HasOutstandingTrickles; callers must do that.
	/// </summary>
	public void SetTrickleCommitted(TrickleUpdate trickle) {
		try {
			SqlCeConnection conn = GetConnection();
			SqlCeCommand command = new SqlCeCommand("UPDATE trickle_log SET committed = 1 WHERE id = @ID", conn);
			command.Parameters.Add(new SqlCeParameter("@ID", trickle.Id));
			command.ExecuteNonQuery();
		} catch (Exception ee) {
			Logger.GetInstance().Error(GetType().Name, "Error updating Trickle_Log", ee);
		}
	}

	/// <summary>
	/// Returns the number of uncommitted rows, or -1 when no row is read or the query fails.
	/// </summary>
	internal int CountOutstandingTrickles() {
		try {
			SqlCeConnection conn = GetConnection();
			using (SqlCeCommand command = new SqlCeCommand("select count(*) AS pending FROM trickle_log WHERE committed = 0;", conn))
			using (SqlCeDataReader reader = command.ExecuteReader()) {
				if (reader.Read()) {
					int val = reader.GetInt32(0);

					return val;
				} else {
					return -1;
				}
			}
		} catch (Exception ee) {
			Logger.GetInstance().Error(GetType().Name, "Error counting outstanding trickles", ee);
			return -1;
		}
	}
}
}
