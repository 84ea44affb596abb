/*
 * Stand-in for the OLE DB classes (System.Data.OleDb) through which 002 reads the Access (Jet)
 * database; Mono has no OLE DB. Only the members 002 calls, compiled into 002 (CS0436). The Access
 * database is a SQLite file holding the Access tables (the connection string's Data Source); the
 * given SQL goes to it unchanged through Mono.Data.Sqlite and rows read as the SqlServer stand-in's
 * reader hands them (integers as Int32, like Access's Long). The Jet password is not checked.
 */
using System.Data.Common;
using System.Data.SqlClient;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }

    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection Sqlite;

        public string ConnectionString { get; set; }

        public void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = ConnectionString };
            var file = builder.ContainsKey("Data Source") ? ((string)builder["Data Source"]).Trim() : null;
            if (file == null || !File.Exists(file))
            {
                throw new OleDbException("Could not find file '" + file + "'.");
            }
            Sqlite = new SqliteConnection("Data Source=" + file + ";Read Only=True");
            Sqlite.Open();
        }

        public void Close()
        {
            Sqlite?.Dispose();
            Sqlite = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public sealed class OleDbDataReader : SqlDataReader
    {
        internal OleDbDataReader(SqliteDataReader reader, Action closed) : base(reader, closed)
        {
        }
    }

    public sealed class OleDbCommand : IDisposable
    {
        private readonly string commandText;
        private readonly OleDbConnection connection;

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public OleDbDataReader ExecuteReader()
        {
            if (connection.Sqlite == null)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            }
            var cmd = connection.Sqlite.CreateCommand();
            cmd.CommandText = commandText;
            try
            {
                return new OleDbDataReader(cmd.ExecuteReader(), cmd.Dispose);
            }
            catch (SqliteException e)
            {
                cmd.Dispose();
                throw new OleDbException(e.Message, e);
            }
        }

        public void Dispose()
        {
        }
    }
}
