/*
 * Wraps one framework SQL connection together with a single reusable SqlCommand and an optional
 * transaction. Callers open the connection or begin a transaction, set the statement with
 * CreateCommandProcedure, add parameters, then call Execute, ExecuteWithOutput or Read. Close and
 * Dispose clear the parameters and close the underlying connection. The command object is created
 * only in Open, so Open, BeginTransaction or CreateCommandProcedure must run before AddParameter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    public class DbConnection : IDisposable
    {
        #region Private Variables

        private SqlTransaction transaction;
        private readonly ITorderelSqlConnection torderelSqlConnection;
        private SqlCommand command;
        private readonly string key;
        private bool disposed;

        #endregion

        public string Key { get { return key; } }

        public ITorderelSqlConnection TorderelConnection { get { return torderelSqlConnection; } }

        #region Public Methods

        /// <summary>
        /// Guard rejects a null connection and a null or empty key.
        /// </summary>
        public DbConnection(ITorderelSqlConnection connection, string key)
        {
            Guard.ArgumentNotNull(connection, "connection");
            Guard.ArgumentNotNullOrEmptyString(key, "key");

            torderelSqlConnection = connection;
            this.key = key;
        }

        public void Open()
        {
            // A new command is created only when the connection goes from not open to open, so
            // reopening after Close gives a fresh command. Calling Open on a connection that is
            // already open keeps the existing command and only clears its parameters.
            if (torderelSqlConnection.Connection.State != ConnectionState.Open)
            {
                torderelSqlConnection.Connection.Open();
                command = torderelSqlConnection.Connection.CreateCommand();
            }
            ClearParameters();
        }

        public void BeginTransaction()
        {
            Open();
            // The transaction is attached to the command at once so that later statements take
            // part in it; CreateCommandProcedure attaches it again on every call.
            transaction = torderelSqlConnection.Connection.BeginTransaction();
            command.Transaction = transaction;
        }

        public void Close()
        {
            if (torderelSqlConnection.Connection.State != ConnectionState.Closed)
            {
                ClearParameters();
                torderelSqlConnection.Connection.Close();
            }
        }

        public void Commit()
        {
            // Without a prior BeginTransaction, Commit and Rollback do nothing, so callers may
            // call them unconditionally.
            if (transaction != null) 
                transaction.Commit();
            transaction = null;
        }

        public void Rollback()
        {
            if (transaction != null) 
                transaction.Rollback();
            transaction = null;
        }

        public void CreateCommandProcedure(string procedure)
        {
            if (torderelSqlConnection.Connection.State != ConnectionState.Open)
            {
                Open();
            }            
            // Existing parameters are kept here; only Open, Close and ExecuteWithOutput clear
            // them.
            command.Transaction = transaction;
            // CommandType.Text runs the string as a SQL batch, so it has to be a complete
            // statement, such as an EXEC call.
            command.CommandType = CommandType.Text;
            command.CommandText = procedure;
        }

        public void AddParameter(string parameterName, object value, SqlDbType type)
        {
            AddParameter(parameterName, value, false, type);
        }

        public void AddParameter(string parameterName, object value)
        {
            // Passing SqlDbType.BigInt selects the branch of the full overload that lets the
            // parameter's type follow from the value.
            AddParameter(parameterName, value, false, SqlDbType.BigInt);
        }

        public void AddParameter(string parameterName, object value, bool output, SqlDbType type)
        {
            SqlParameter parameter;
            if (type != SqlDbType.BigInt)
            {
                parameter = new SqlParameter(parameterName, type) {Value = value ?? DBNull.Value};
            }
            else
            {
                // The SqlParameter(name, value) constructor infers the database type from the
                // value. Setting output marks the parameter to be read back through
                // ExecuteWithOutput.
                parameter = new SqlParameter(parameterName, value);
                if (output) 
                    parameter.Direction = ParameterDirection.Output;
            }
            command.Parameters.Add(parameter);
        }

        public void ClearParameters()
        {
            command.Parameters.Clear();
        }

        public SqlDataReader Read()
        {
            // CommandBehavior.CloseConnection closes the connection when the returned reader is
            // closed, so the next use must go through Open again, which also creates a new
            // command.
            return command.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// Runs the command, then reads the named output parameter as text and parses it: an output
        /// value 42 becomes "42" and then 42. A non-numeric value makes int.Parse throw. The
        /// parameters are cleared afterwards, so the next call starts with none.
        /// </summary>
        public int ExecuteWithOutput(string parameterName)
        {
            Execute();
            int returnValue = int.Parse(command.Parameters[parameterName].Value.ToString());
            ClearParameters();
            return returnValue;
        }

        /// <summary>
        /// Returns the number of affected rows reported by ExecuteNonQuery.
        /// </summary>
        public int Execute()
        {
            int rows;
            try
            {
                rows = command.ExecuteNonQuery();
            }
            catch (SqlException e)
            {
                #region generated Catch

                // A SqlException that carries a high-priority FrameworkException in its chain is
                // always rethrown.
                if (e.DoesExceptionNeedToBeShown())
                {
                    throw;
                }

                #endregion
                else
                {
                    // SQL Server uses error number 50000 for messages raised with RAISERROR and a
                    // text; such an error yields 0 instead of an exception, while any other number
                    // is rethrown.
                    if (e.Number == 50000)
                    {
                        return 0;
                    }
                    throw;
                }
            }
            return rows;
        }

        #endregion

        /// <summary>
        /// Use C# destructor syntax for finalization code.
        /// This destructor will run only if the Dispose method 
        /// does not get called.
        /// It gives your base class the opportunity to finalize.
        /// Do not provide destructors in types derived from this class.
        /// </summary>
        ~DbConnection()
        {
            // The finalizer passes false, so nothing is closed here; the call only marks the
            // object as disposed.
            Dispose(false);
        }

        // Implement IDisposable.
        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    // Dispose managed resources.
                    Close();
                }
            }
            // The flag is set on every call, so a second Dispose does nothing.
            disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            // Close has already run, so the finalizer is no longer needed.
            GC.SuppressFinalize(this);
        }
    }
}
