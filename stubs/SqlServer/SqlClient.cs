/*
 * Stand-in for SQL Server's client classes (System.Data.SqlClient), which cannot reach a SQL Server
 * here: only the classes and members 002 and 005 call, compiled into those programs (they take
 * precedence over System.Data's, warning CS0436). The given SQL goes unchanged to SQLite through
 * Mono.Data.Sqlite. The database (AttachDbFilename of the connection string, a SQLite file made from
 * 002_TorderelDruckservice/TORDEREL.sql) is attached as schema TORDEREL, so [TORDEREL].[u_ps_X] and
 * u_ps_X both resolve; an attached INFORMATION_SCHEMA answers REFERENTIAL_CONSTRAINTS and
 * CONSTRAINT_COLUMN_USAGE from the file's foreign keys as SQL Server does. Foreign keys are checked.
 * Integer values read back as Int32 (the layout database's int columns).
 */
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(string message, int number, Exception inner = null) : base(message, inner)
        {
            Number = number;
        }

        /// <summary>SQL Server's error number: 547 foreign key/check, 2627 unique, 515 NULL, 208 unknown object, 50000 RAISERROR (a trigger's RAISE).</summary>
        public int Number { get; }

        internal static Exception From(SqliteException e)
        {
            var m = e.Message;
            var number = m.Contains("FOREIGN KEY") || m.Contains("CHECK constraint") ? 547 : m.Contains("UNIQUE") ? 2627 : m.Contains("NOT NULL") ? 515
                : m.Contains("no such table") || m.Contains("no such column") ? 208 : e.ErrorCode == SQLiteErrorCode.Constraint ? 50000 : 0;
            return new SqlException(m, number, e);
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw From(e);
            }
        }
    }

    /// <summary>REPLACE as SQL Server's case-insensitive default collation does it (SQLite's is case-sensitive).</summary>
    [SqliteFunction(Name = "REPLACE", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class ReplaceFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Any(a => a == null || a is DBNull))
            {
                return DBNull.Value;
            }
            var text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            var pattern = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            return pattern.Length == 0 ? text : Text.RegularExpressions.Regex.Replace(text, Text.RegularExpressions.Regex.Escape(pattern),
                Convert.ToString(args[2], CultureInfo.InvariantCulture).Replace("$", "$$"), Text.RegularExpressions.RegexOptions.IgnoreCase);
        }
    }

    /// <summary>
    /// Unlike SqlClient's SqlConnection, this class derives from no DbConnection and implements no
    /// IDbConnection, so code that takes those base types cannot be given it.
    /// </summary>
    public sealed class SqlConnection : IDisposable
    {
        internal SqliteConnection Sqlite;
        internal SqlTransaction Pending;

        static SqlConnection()
        {
            SqliteFunction.RegisterFunction(typeof(ReplaceFunction));
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
        public ConnectionState State { get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; } }

        public void Open()
        {
            if (Sqlite != null)
            {
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            }
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            var file = builder.ContainsKey("AttachDbFilename") ? (string)builder["AttachDbFilename"] : null;
            if (file == null || !File.Exists(file))
            {
                throw new SqlException("Cannot open database file \"" + file + "\".", 5120);
            }
            var sqlite = new SqliteConnection("Data Source=:memory:");
            sqlite.Open();
            using (var cmd = sqlite.CreateCommand())
            {
                cmd.CommandText = "ATTACH DATABASE @file AS TORDEREL; ATTACH DATABASE ':memory:' AS INFORMATION_SCHEMA; PRAGMA foreign_keys = ON;" +
                    "CREATE TABLE INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS (CONSTRAINT_SCHEMA, CONSTRAINT_NAME, UNIQUE_CONSTRAINT_SCHEMA, UNIQUE_CONSTRAINT_NAME);" +
                    "CREATE TABLE INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE (TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME, CONSTRAINT_SCHEMA, CONSTRAINT_NAME);" +
                    // A foreign key FK_<table>_<n> uses its columns; the key it references, PK_<table>_<columns>, uses the referenced ones.
                    "INSERT INTO INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS SELECT DISTINCT 'TORDEREL', 'FK_' || t.name || '_' || f.id, 'TORDEREL', 'PK_' || f.\"table\" || '_' || f.\"to\" " +
                    "FROM TORDEREL.sqlite_master t, pragma_foreign_key_list(t.name, 'TORDEREL') f WHERE t.type = 'table';" +
                    "INSERT INTO INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE SELECT 'TORDEREL', t.name, f.\"from\", 'TORDEREL', 'FK_' || t.name || '_' || f.id " +
                    "FROM TORDEREL.sqlite_master t, pragma_foreign_key_list(t.name, 'TORDEREL') f WHERE t.type = 'table' " +
                    "UNION SELECT 'TORDEREL', f.\"table\", f.\"to\", 'TORDEREL', 'PK_' || f.\"table\" || '_' || f.\"to\" " +
                    "FROM TORDEREL.sqlite_master t, pragma_foreign_key_list(t.name, 'TORDEREL') f WHERE t.type = 'table';";
                cmd.Parameters.AddWithValue("@file", file);
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    sqlite.Dispose();
                    throw SqlException.From(e);
                }
            }
            Sqlite = sqlite;
        }

        public void Close()
        {
            if (Pending != null)
            {
                Pending.Rollback();
            }
            Sqlite?.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }

        public SqlCommand CreateCommand()
        {
            return new SqlCommand(null, this);
        }

        public SqlTransaction BeginTransaction()
        {
            if (Sqlite == null)
            {
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            }
            if (Pending != null)
            {
                throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            }
            Pending = new SqlTransaction(this, Sqlite.BeginTransaction());
            // Foreign keys are checked at commit: 005 deletes an application's rows parents first
            // (DeleteTables), which the layout database accepts inside its transaction.
            using (var pragma = new SqliteCommand("PRAGMA defer_foreign_keys = ON", Sqlite))
            {
                // SQL Server has no deferred foreign keys and rejects the violating statement
                // itself. Here a violation made inside the transaction surfaces only from Commit,
                // as SqlException 547 mapped from SQLite's message.
                pragma.ExecuteNonQuery();
            }
            return Pending;
        }
    }

    public sealed class SqlTransaction : IDisposable
    {
        private SqliteTransaction sqlite;

        internal SqlTransaction(SqlConnection connection, SqliteTransaction sqlite)
        {
            Connection = connection;
            this.sqlite = sqlite;
        }

        public SqlConnection Connection { get; private set; }

        private SqliteTransaction Take()
        {
            if (sqlite == null)
            {
                throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            }
            var t = sqlite;
            sqlite = null;
            Connection.Pending = null;
            Connection = null;
            return t;
        }

        public void Commit()
        {
            // A COMMIT that fails leaves the transaction open for the caller's Rollback.
            var t = sqlite;
            SqlException.Run(() => { t?.Commit(); return 0; });
            Take();
        }

        public void Rollback()
        {
            Take().Rollback();
        }

        public void Dispose()
        {
            if (sqlite != null)
            {
                Rollback();
            }
        }
    }

    public sealed class SqlParameter
    {
        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
        }

        public string ParameterName { get; set; }
        /// <summary>
        /// A null Value is sent here as SQL NULL. SqlClient instead treats a parameter whose Value
        /// is null as not supplied, and a text command that uses it fails.
        /// </summary>
        public object Value { get; set; }
        public SqlDbType SqlDbType { get; set; }
        /// <summary>
        /// SqlDbType and Direction are stored but never passed to SQLite, so every parameter acts
        /// as an input and an Output or ReturnValue parameter keeps its Value. SqlClient writes the
        /// result back into such a parameter.
        /// </summary>
        public ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        /// <summary>The value as SQLite stores it: GUIDs as text, null as NULL.</summary>
        internal object SqliteValue { get { return Value is Guid g ? g.ToString() : Value ?? DBNull.Value; } }
    }

    public sealed class SqlParameterCollection : IEnumerable<SqlParameter>
    {
        private readonly List<SqlParameter> parameters = new List<SqlParameter>();

        public SqlParameter this[string parameterName]
        {
            get { return parameters.FirstOrDefault(p => p.ParameterName == parameterName) ?? throw new IndexOutOfRangeException("Invalid parameter name " + parameterName); }
        }

        public SqlParameter Add(SqlParameter parameter)
        {
            parameters.Add(parameter);
            return parameter;
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public void Clear()
        {
            parameters.Clear();
        }

        public IEnumerator<SqlParameter> GetEnumerator()
        {
            return parameters.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        public SqlCommand()
        {
        }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction = null)
        {
            CommandText = commandText;
            Connection = connection;
            Transaction = transaction;
        }

        public string CommandText { get; set; }
        /// <summary>
        /// CommandType is stored but ignored, so with StoredProcedure the text is run as SQL, where
        /// SqlClient would call the procedure of that name.
        /// </summary>
        public CommandType CommandType { get; set; } = CommandType.Text;
        public SqlConnection Connection { get; set; }
        public SqlTransaction Transaction { get; set; }
        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        /// <summary>Checks as SqlClient does: an open connection and, while it has a pending transaction, that one.</summary>
        private SqliteCommand Prepare(string method)
        {
            if (Connection?.Sqlite == null)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection.");
            }
            if (Transaction != null && Transaction.Connection != Connection)
            {
                throw new InvalidOperationException("The transaction is either not associated with the current connection or has been completed.");
            }
            if (Connection.Pending != null && Transaction == null)
            {
                throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.");
            }
            var cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = CommandText;
            foreach (var p in Parameters)
            {
                cmd.Parameters.AddWithValue(p.ParameterName, p.SqliteValue);
            }
            return cmd;
        }

        public int ExecuteNonQuery()
        {
            using (var cmd = Prepare("ExecuteNonQuery"))
            {
                return SqlException.Run(() => cmd.ExecuteNonQuery());
            }
        }

        public object ExecuteScalar()
        {
            using (var reader = ExecuteReader())
            {
                return reader.Read() ? reader.GetValue(0) : null;
            }
        }

        public SqlDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            // Unlike SqlClient on a connection without MultipleActiveResultSets, no check refuses
            // this or another command while a reader on this connection is still open.
            var cmd = Prepare("ExecuteReader");
            var connection = Connection;
            return new SqlDataReader(SqlException.Run(() => cmd.ExecuteReader()), () =>
            {
                cmd.Dispose();
                if ((behavior & CommandBehavior.CloseConnection) != 0)
                {
                    connection.Close();
                }
            });
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Reads a SQLite result as SQL Server would hand it: int for integers, GUIDs and dates typed.</summary>
    public class SqlDataReader : DbDataReader
    {
        private readonly SqliteDataReader reader;
        private Action closed;

        internal SqlDataReader(SqliteDataReader reader, Action closed)
        {
            this.reader = reader;
            this.closed = closed;
        }

        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override int Depth { get { return 0; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override bool Read() { return SqlException.Run(() => reader.Read()); }
        public override bool NextResult() { return reader.NextResult(); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }

        private string Declared(int ordinal)
        {
            return (reader.GetDataTypeName(ordinal) ?? string.Empty).ToUpperInvariant();
        }

        public override Type GetFieldType(int ordinal)
        {
            var declared = Declared(ordinal);
            var type = declared.StartsWith("DATE") ? typeof(DateTime) : declared == "UNIQUEIDENTIFIER" ? typeof(Guid) : reader.GetFieldType(ordinal);
            return type == typeof(long) ? typeof(int) : type;
        }

        public override object GetValue(int ordinal)
        {
            if (reader.IsDBNull(ordinal))
            {
                return DBNull.Value;
            }
            var declared = Declared(ordinal);
            if (declared.StartsWith("DATE") || declared == "UNIQUEIDENTIFIER")
            {
                object raw;
                try
                {
                    raw = reader.GetValue(ordinal);
                }
                catch (FormatException)
                {
                    raw = reader.GetString(ordinal);
                }
                if (raw is string text)
                {
                    // SQL Server stores '' in a datetime column as 1900-01-01 (005 writes '' for a missing InsertDate).
                    return declared == "UNIQUEIDENTIFIER" ? (object)Guid.Parse(text) : text.Length == 0 ? new DateTime(1900, 1, 1) : DateTime.Parse(text, CultureInfo.CurrentCulture);
                }
                return raw is byte[] bytes ? new Guid(bytes) : raw;
            }
            var value = reader.GetValue(ordinal);
            // The Int32 conversion follows the value, not the declared column type. A bigint
            // column holding a small number reads as int here, where SQL Server gives long, and an
            // int-declared value outside Int32 range stays long.
            return value is long l && l >= int.MinValue && l <= int.MaxValue ? (int)l : value;
        }

        public override int GetValues(object[] values)
        {
            var n = Math.Min(values.Length, FieldCount);
            for (var i = 0; i < n; i++)
            {
                values[i] = GetValue(i);
            }
            return n;
        }

        /// <summary>Columns with name, ordinal and type only, without key information (as read without KeyInfo).</summary>
        public override DataTable GetSchemaTable()
        {
            var schema = new DataTable("SchemaTable");
            foreach (var name in new[] { SchemaTableColumn.ColumnName, SchemaTableColumn.ColumnOrdinal, SchemaTableColumn.ColumnSize, SchemaTableColumn.NumericPrecision,
                SchemaTableColumn.NumericScale, SchemaTableColumn.DataType, SchemaTableColumn.ProviderType, SchemaTableColumn.IsLong, SchemaTableColumn.AllowDBNull,
                SchemaTableOptionalColumn.IsReadOnly, SchemaTableOptionalColumn.IsRowVersion, SchemaTableColumn.IsUnique, SchemaTableColumn.IsKey,
                SchemaTableOptionalColumn.IsAutoIncrement, SchemaTableColumn.BaseSchemaName, SchemaTableOptionalColumn.BaseCatalogName,
                SchemaTableColumn.BaseTableName, SchemaTableColumn.BaseColumnName })
            {
                schema.Columns.Add(name, name == SchemaTableColumn.DataType ? typeof(Type) : name == SchemaTableColumn.ColumnName || name.StartsWith("Base") ? typeof(string)
                    : name.StartsWith("Is") || name == SchemaTableColumn.AllowDBNull ? typeof(bool) : typeof(int));
            }
            for (var i = 0; i < FieldCount; i++)
            {
                schema.Rows.Add(GetName(i), i, -1, 0, 0, GetFieldType(i), 0, false, true, false, false, false, false, false, null, null, null, GetName(i));
            }
            return schema;
        }

        /// <summary>
        /// These getters go through Convert, so GetInt32 on a text column holding "5" yields 5 and
        /// GetString on an integer yields its digits. SqlClient's typed getters do no conversion
        /// and throw InvalidCastException on a type mismatch.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }
        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }
        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }
        public override DateTime GetDateTime(int ordinal) { var v = GetValue(ordinal); return v is string s ? DateTime.Parse(s, CultureInfo.CurrentCulture) : (DateTime)v; }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }
        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { var v = GetValue(ordinal); return v is Guid g ? g : Guid.Parse(v.ToString()); }
        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }
        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal) is DBNull ? throw new InvalidCastException("Data is Null. This method or property cannot be called on Null values.") : GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { var v = GetValue(ordinal); return v is string s ? s : v is DBNull ? throw new InvalidCastException("Data is Null. This method or property cannot be called on Null values.") : Convert.ToString(v, CultureInfo.InvariantCulture); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override void Close()
        {
            reader.Close();
            closed?.Invoke();
            closed = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        private readonly SqlCommand selectCommand;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            this.selectCommand = selectCommand;
        }

        public int Fill(DataTable dataTable)
        {
            // The select command's connection must already be open, since Prepare throws
            // otherwise. SqlClient's Fill opens a closed connection itself and closes it again
            // afterwards.
            using (var reader = selectCommand.ExecuteReader())
            {
                var before = dataTable.Rows.Count;
                dataTable.Load(reader);
                return dataTable.Rows.Count - before;
            }
        }

        public void Dispose()
        {
        }
    }

    [Flags]
    public enum SqlBulkCopyOptions
    {
        Default = 0,
        CheckConstraints = 2
    }

    public sealed class SqlBulkCopyColumnMapping
    {
        public SqlBulkCopyColumnMapping(string sourceColumn, string destinationColumn)
        {
            SourceColumn = sourceColumn;
            DestinationColumn = destinationColumn;
        }

        public string SourceColumn { get; set; }
        public string DestinationColumn { get; set; }
    }

    public sealed class SqlBulkCopyColumnMappingCollection : List<SqlBulkCopyColumnMapping>
    {
    }

    /// <summary>
    /// Inserts the rows of a DataTable inside the transaction, mapped columns only, names matched
    /// exactly. The identity column is not written: the server gives new ids. With CheckConstraints the
    /// table's foreign keys are checked after the inserts, a violation throws SqlException 547.
    /// </summary>
    public sealed class SqlBulkCopy : IDisposable
    {
        private readonly SqlConnection connection;
        private readonly SqlTransaction transaction;
        private readonly bool checkConstraints;

        public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions options, SqlTransaction externalTransaction)
        {
            this.connection = connection;
            transaction = externalTransaction;
            checkConstraints = (options & SqlBulkCopyOptions.CheckConstraints) != 0;
        }

        public string DestinationTableName { get; set; }
        public SqlBulkCopyColumnMappingCollection ColumnMappings { get; } = new SqlBulkCopyColumnMappingCollection();

        public void WriteToServer(DataTable table)
        {
            var name = DestinationTableName.Split('.').Last().Trim('[', ']');
            var columns = new Dictionary<string, string>();
            var keys = new List<string>();
            using (var info = new SqlCommand("SELECT name, type, pk FROM pragma_table_info(@table, 'TORDEREL')", connection, transaction))
            {
                info.Parameters.AddWithValue("@table", name);
                using (var reader = info.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        columns[reader.GetString(0)] = reader.GetString(1).ToUpperInvariant();
                        if (reader.GetInt32(2) > 0)
                        {
                            keys.Add(reader.GetString(0));
                        }
                    }
                }
            }
            if (columns.Count == 0)
            {
                throw new InvalidOperationException("Cannot access destination table '" + DestinationTableName + "'.");
            }
            var identity = keys.Count == 1 && columns[keys[0]] == "INTEGER" ? keys[0] : null;
            if (ColumnMappings.Any(m => !columns.ContainsKey(m.DestinationColumn) || !table.Columns.Contains(m.SourceColumn)))
            {
                throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");
            }
            // Unlike SqlBulkCopy, which maps source to destination columns by position when
            // ColumnMappings is empty, only the listed mappings are copied here.
            var mappings = ColumnMappings.Where(m => m.DestinationColumn != identity).ToList();
            var sql = "INSERT INTO [TORDEREL].[" + name + "] (" + string.Join(", ", mappings.Select(m => "[" + m.DestinationColumn + "]")) + ") VALUES ("
                + string.Join(", ", mappings.Select((m, i) => "@p" + i)) + ")";
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                using (var insert = new SqlCommand(sql, connection, transaction))
                {
                    for (var i = 0; i < mappings.Count; i++)
                    {
                        var value = row[mappings[i].SourceColumn];
                        if (value is string text && columns[mappings[i].DestinationColumn].StartsWith("DATE"))
                        {
                            value = DateTime.Parse(text, CultureInfo.CurrentCulture);
                        }
                        insert.Parameters.AddWithValue("@p" + i, value);
                    }
                    // Each row goes in as its own INSERT, so any SQLite trigger on the table
                    // fires. SqlBulkCopy fires insert triggers only with the FireTriggers option,
                    // which this stub does not offer.
                    insert.ExecuteNonQuery();
                }
            }
            // SQL Server without CheckConstraints accepts rows that break a foreign key. Here
            // SQLite keeps enforcing foreign keys, so such rows fail anyway, at the INSERT or,
            // inside a transaction, at Commit.
            if (!checkConstraints)
            {
                return;
            }
            using (var check = new SqlCommand("SELECT 'FK_' || @table || '_' || c.fkid, c.parent, f.\"to\" FROM pragma_foreign_key_check(@table, 'TORDEREL') c " +
                "JOIN pragma_foreign_key_list(@table, 'TORDEREL') f ON f.id = c.fkid", connection, transaction))
            {
                check.Parameters.AddWithValue("@table", name);
                using (var reader = check.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        throw new SqlException("The INSERT statement conflicted with the FOREIGN KEY constraint \"" + reader.GetString(0) + "\". The conflict occurred in table \"TORDEREL."
                            + reader.GetString(1) + "\", column '" + reader.GetString(2) + "'.", 547);
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
