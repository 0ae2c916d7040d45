// Stand-in for System.Data.SqlServerCe (SQL Server Compact), which is Windows-only. It keeps the
// members the add-in calls and hands the work on to SQLite through Mono.Data.Sqlite, carrying the
// SQL Server Compact dialect of the add-in's SQL over to SQLite's.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeEngine : IDisposable
    {
        private string m_connectionString;

        public SqlCeEngine(string connectionString)
        {
            m_connectionString = connectionString;
        }

        public void CreateDatabase()
        {
            string file = SqlCeConnection.FileOf(m_connectionString);
            if (File.Exists(file))
            {
                throw new SqlCeException("The database file already exists: " + file);
            }
            SqliteConnection.CreateFile(file);
        }

        public void Dispose()
        {
        }
    }

    public class SqlCeException : Exception
    {
        public SqlCeException(string message) : base(message) { }
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public class SqlCeConnection : IDisposable
    {
        private SqliteConnection m_connection;

        public SqlCeConnection(string connectionString)
        {
            // Only Data Source is carried over; other keywords, such as a password, are dropped,
            // whereas SQL Server Compact applies them.
            m_connection = new SqliteConnection("Data Source=" + FileOf(connectionString) + ";Version=3;Default Timeout=30");
        }

        /// <summary>
        /// The file named by "Data Source=...", with Windows separators turned into this platform's.
        /// </summary>
        internal static string FileOf(string connectionString)
        {
            Match match = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                throw new ArgumentException("No Data Source in connection string: " + connectionString);
            }
            return match.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }

        internal SqliteConnection Inner
        {
            get { return m_connection; }
        }

        public ConnectionState State
        {
            get { return m_connection.State; }
        }

        public void Open()
        {
            m_connection.Open();
        }

        public void Close()
        {
            m_connection.Close();
        }

        public void Dispose()
        {
            m_connection.Dispose();
        }
    }

    public class SqlCeParameter
    {
        private string m_name;
        private object m_value;

        public SqlCeParameter(string parameterName, object value)
        {
            m_name = parameterName;
            m_value = value;
        }

        public string ParameterName
        {
            get { return m_name; }
        }

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }

    public class SqlCeParameterCollection
    {
        private List<SqlCeParameter> m_parameters = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter parameter)
        {
            m_parameters.Add(parameter);
            return parameter;
        }

        internal List<SqlCeParameter> Items
        {
            get { return m_parameters; }
        }
    }

    public class SqlCeCommand : IDisposable
    {
        /// <summary>
        /// Only the int or integer primary key identity(1,1) form is rewritten. Other seeds or
        /// steps reach SQLite unchanged.
        /// </summary>
        private static readonly Regex IDENTITY_COLUMN = new Regex(@"\bint(eger)?\s+primary\s+key\s+identity\s*\(\s*1\s*,\s*1\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex LAST_IDENTITY = new Regex(@"@@IDENTITY", RegexOptions.IgnoreCase);
        private static readonly Regex SCHEMA_TABLES = new Regex(@"INFORMATION_SCHEMA\.TABLES", RegexOptions.IgnoreCase);

        private string m_commandText;
        private SqlCeConnection m_connection;
        private SqlCeParameterCollection m_parameters = new SqlCeParameterCollection();

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            m_commandText = commandText;
            m_connection = connection;
        }

        public string CommandText
        {
            get { return m_commandText; }
            set { m_commandText = value; }
        }

        public SqlCeParameterCollection Parameters
        {
            get { return m_parameters; }
        }

        /// <summary>
        /// The SQL Server Compact forms the add-in uses, in SQLite's words.
        /// </summary>
        internal static string ToSqlite(string sql)
        {
            sql = IDENTITY_COLUMN.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT");
            sql = LAST_IDENTITY.Replace(sql, "last_insert_rowid()");
            sql = SCHEMA_TABLES.Replace(sql, "(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type = 'table')");
            return sql;
        }

        private SqliteCommand CreateInner()
        {
            SqliteCommand command = new SqliteCommand(ToSqlite(m_commandText), m_connection.Inner);
            foreach (SqlCeParameter parameter in m_parameters.Items)
            {
                command.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value ?? DBNull.Value));
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateInner())
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// SQL Server Compact answers @@IDENTITY as a numeric, which arrives as a boxed decimal.
        /// </summary>
        public object ExecuteScalar()
        {
            using (SqliteCommand command = CreateInner())
            {
                object result = command.ExecuteScalar();
                if (LAST_IDENTITY.IsMatch(m_commandText) && result != null && result != DBNull.Value)
                {
                    return Convert.ToDecimal(result);
                }
                return SqlCeDataReader.AsCe(result);
            }
        }

        public SqlCeDataReader ExecuteReader()
        {
            using (SqliteCommand command = CreateInner())
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                return new SqlCeDataReader(reader);
            }
        }

        /// <summary>
        /// Empty, unlike SqlCeCommand's, because each execution creates and disposes its own
        /// SqliteCommand.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Holds the rows that the query gave, so no SQLite statement stays open behind a reader that
    /// its caller never closes.
    /// </summary>
    public class SqlCeDataReader : IDisposable
    {
        private string[] m_names;
        private List<object[]> m_rows = new List<object[]>();
        private int m_current = -1;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            m_names = new string[reader.FieldCount];
            for (int i = 0; i < m_names.Length; i++)
            {
                m_names[i] = reader.GetName(i);
            }
            while (reader.Read())
            {
                object[] row = new object[m_names.Length];
                for (int i = 0; i < row.Length; i++)
                {
                    row[i] = AsCe(reader.GetValue(i));
                }
                m_rows.Add(row);
            }
        }

        /// <summary>
        /// Integer columns read back as Int32, as SQL Server Compact's INT columns do.
        /// </summary>
        internal static object AsCe(object value)
        {
            if (value is long)
            {
                // SQL Server Compact keeps BIGINT columns as Int64. Here every SQLite integer is
                // narrowed, and a value outside the Int32 range makes Convert.ToInt32 throw
                // OverflowException.
                return Convert.ToInt32((long)value);
            }
            return value;
        }

        public bool Read()
        {
            m_current++;
            return m_current < m_rows.Count;
        }

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < m_names.Length; i++)
            {
                if (String.Equals(m_names[i], name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public object this[int ordinal]
        {
            get { return m_rows[m_current][ordinal]; }
        }

        public object this[string name]
        {
            get { return this[GetOrdinal(name)]; }
        }

        public bool IsDBNull(int ordinal)
        {
            return this[ordinal] == null || this[ordinal] == DBNull.Value;
        }

        public int GetInt32(int ordinal)
        {
            return Convert.ToInt32(this[ordinal]);
        }

        public string GetString(int ordinal)
        {
            return (string)this[ordinal];
        }

        /// <summary>
        /// A closed SqlCeDataReader refuses further reads. Here the rows stay in memory, so reading
        /// after Close or Dispose still works.
        /// </summary>
        public void Close()
        {
        }

        public void Dispose()
        {
        }
    }
}
