/*
 * Data-access services over the print database tables, each built as a plugin service from a
 * WorkItem. The abstract base Data gets one DbConnection wrapper from DataManager and keeps it for
 * the lifetime of the service. Every method uses that wrapper in the same sequence: Open,
 * CreateCommandProcedure, AddParameter, Execute or Read, then Close, clearing the parameters
 * between commands. ApplicationData reads and writes the application rows behind data path items,
 * deletes an application's dependent rows and rewrites server names. UserData lists users and
 * deletes them together with their layouts, and PrinterData rewrites server names in printer
 * paths.
 */
using Torderel.Framework.Diagnostics;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    public abstract class Data
    {
        #region Constructors

        /// <summary>
        /// A null connection does not stop construction; it is only recorded in a DBMessage of type
        /// DBNotAvailable, with the current time formatted in the invariant culture.
        /// </summary>
        public Data([ServiceDependency] WorkItem workItem)
        {

            DataManager manager = new DataManager(workItem);
            _connection = manager.GetConnection();

            if (_connection == null)
            {
                _dbMessageConnection = new DBMessage(DBMessageType.DBNotAvailable, ComponentId, DateTime.Now.ToString(CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #region Public

        /// <summary>
        /// Removes every row of the given application from twelve dependent tables, inside the
        /// transaction of the caller (DeleteItem, Copy), in the fixed order shown. The method
        /// neither opens nor closes the connection; ApplicationData.DeleteItem opens it before
        /// calling. On any failure it rolls back and rethrows the original exception.
        /// </summary>
        public void DeleteTables(int key)
        {
            try
            {
                // The integer key is written into the statement text as a quoted literal; key 7,
                // for example, gives [AppId] = '7'.
                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_User] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_Tool] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_Printer] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_Integrity] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_ExtendedAttributesDocType] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_ExtendedAttributes] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DuplicateText] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DuplicateLayoutAssign] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DfltLayoutAssign] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DBGeneral] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DocType] WHERE [AppId] = '" + key + "'");
                _connection.Execute();

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_LayoutVariant] WHERE [AppId] = '" + key + "'");
                _connection.Execute();
            }
            catch (Exception)
            {
                _connection.Rollback();
                throw;
            }
        }

        #endregion

        #region Objects

        /// <summary>
        /// Shared by all methods of a derived service, so the current command and its parameter
        /// list are state that carries over from one call to the next.
        /// </summary>
        protected readonly DbConnection _connection;
        private readonly DBMessage _dbMessageConnection;

        /// <summary>
        /// Passed as the message text of the DBMessage created when no connection is available.
        /// </summary>
        private const string ComponentId = "B0000014";
        #endregion
    }

    #region PrinterData

    /// <summary>
    /// Interface for printer item
    /// </summary>
    [Torderel.Framework.PlugInModel.ServiceAttribute(typeof(IPrinterData))]
    public class PrinterData : Data, IPrinterData
    {
        public PrinterData([Torderel.Framework.ServiceModel.ServiceDependency] Torderel.Framework.WorkItemModel.WorkItem workItem) : base(workItem)
        {
        }

        List<DbItemPrinter> IPrinterData.GetAllPrinters()
        {
            throw new NotImplementedException();
        }

        void IPrinterData.SaveItem(DbItemPrinter item)
        {
            throw new NotImplementedException();
        }

        void IPrinterData.DeleteItem(DbItemPrinter item)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Example: old "SRV1" and new "SRV2" give the prefix "\\SRV1\" and the search pattern
        /// "\\SRV1\%". LIKE selects only paths that start with that prefix, and REPLACE then
        /// changes every occurrence of it in the value. "\\SRV10\..." is left alone because the
        /// prefix requires a backslash right after the name.
        /// </summary>
        public void RenameServernames(string oldServername, string newServername)
        {
            Tracer.Information("TORDEREL.Druckservice.LayoutDBAdministration.Database", "Printer: RenameServername from " + oldServername + " to " + newServername);

            string oldPattern = string.Format("\\\\{0}\\", oldServername);
            string newPattern = string.Format("\\\\{0}\\", newServername);
            string searchPattern = string.Format(@"{0}%", oldPattern);

            _connection.Open();
            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_Printer] SET Printer = REPLACE([Printer], @patternOldName, @patternNewName) WHERE [Printer] LIKE @searchPattern");
            _connection.AddParameter("@patternOldName", oldPattern);
            _connection.AddParameter("@patternNewName", newPattern);
            _connection.AddParameter("@searchPattern", searchPattern);

            _connection.Execute();
            _connection.Close();
        }
    }

    #endregion

    #region UserData

    /// <summary>
    /// Interface for user items 
    /// </summary>
    [Torderel.Framework.PlugInModel.ServiceAttribute(typeof(IUserData))]
    public class UserData : Data, IUserData
    {
        public UserData([Torderel.Framework.ServiceModel.ServiceDependency] Torderel.Framework.WorkItemModel.WorkItem workItem) : base(workItem)
        {
        }
        /// <summary>
        /// DISTINCT means users whose name occurs in several rows come back once; each DbItemUser
        /// is built from the name alone.
        /// </summary>
        List<DbItemUser> IUserData.GetAllUser()
        {
            List<DbItemUser> result = new List<DbItemUser>();

            _connection.Open();
            _connection.CreateCommandProcedure("SELECT  distinct [Name] FROM [TORDEREL].[u_ps_User]  ");

            using (SqlDataReader reader = _connection.Read())
            {
                while (reader.Read())
                {
                    // GetString throws if a Name value is NULL.
                    string userName = reader.GetString(0); 
                    DbItemUser user = new DbItemUser(userName);

                    result.Add(user);
                }
            }
            _connection.Close();
            return result;
        }

        /// <summary>
        /// Updates the Name of the row whose UserID equals item.Key; a null name is stored as an
        /// empty string.
        /// </summary>
        void IUserData.SaveItem(DbItemUser item)
        {

            DbItemUser user = new DbItemUser("Test");
            _connection.Open();
            _connection.CreateCommandProcedure(" UPDATE [TORDEREL].[u_ps_User] SET [Name] = @userName WHERE [UserID] = '" + item.Key + "'");
            _connection.AddParameter("@userName", item.UserName ?? string.Empty);
            _connection.Execute();
            _connection.ClearParameters();
            _connection.Close();
        }

        /// <summary>
        /// Deletes everything owned by all user rows with this name, in this order: default layout
        /// assignments, duplicate layout assignments and extended attributes of the users' layout
        /// variants, references to those variants in document types, then the variants and finally
        /// the user rows. The user rows must go last because every earlier subquery finds its
        /// UserIDs through them.
        /// </summary>
        void IUserData.DeleteItem(DbItemUser item)
        {
            string userName = item.UserName ?? string.Empty;

            _connection.Open();

            _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DfltLayoutAssign] WHERE [UserID] in (Select" +
                                                "[UserID] from [Torderel].[u_ps_User]" +
                                                    " where [Name] = @userName)");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();

            _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_DuplicateLayoutAssign] WHERE" +
                                                                        " [LayoutVariantID] IN " +
                                                                        " (SELECT [LayoutVariantID] " +
                                                                        " FROM [TORDEREL].[u_ps_LayoutVariant] " +
                                                                        " WHERE [Owner] IN (SELECT " +
                                                                        " [UserID] from [Torderel].[u_ps_User] " +
                                                                        " where [Name] = @userName))");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();

            _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_ExtendedAttributes] WHERE" +
                                                                        " [LayoutVariantID] IN " +
                                                                        " (SELECT [LayoutVariantID] " +
                                                                        " FROM [TORDEREL].[u_ps_LayoutVariant] " +
                                                                        " WHERE [Owner] IN (SELECT " +
                                                                        " [UserID] from [Torderel].[u_ps_User] " +
                                                                        " where [Name] = @userName))");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();

            // Document types that point to a removed layout variant are kept; only their
            // KanzleiLayoutID is set to NULL, so the variants can then be deleted.
            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_DocType] SET [KanzleiLayoutID] = NULL WHERE [KanzleiLayoutID] IN (SELECT [LayoutVariantID] " +
                                                "  FROM [TORDEREL].[u_ps_LayoutVariant] " +
                                                "  WHERE[Owner] in  (Select [UserID] from [Torderel].[u_ps_User] where [Name] = @userName))");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();

            _connection.CreateCommandProcedure("DELETE  FROM [TORDEREL].[u_ps_LayoutVariant] " +
                                                "  WHERE[Owner] in  (Select [UserID] from [Torderel].[u_ps_User] where [Name] = @userName)");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();

            _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_User] " +
                                                "  WHERE[Name] = @userName");
            _connection.AddParameter("@userName", userName);
            _connection.Execute();
            _connection.ClearParameters();



            _connection.Close();
        }

        void IUserData.Copy(DbItemUser source, DbItemUser destination)
        {
            throw new NotImplementedException();
        }
    }
    #endregion

    #region DBMessage

    /// <summary>
    /// Status record with a type, a message text and a timestamp string; the parameterless
    /// constructor creates a Failure with empty texts.
    /// </summary>
    public class DBMessage : Result
    {

        public DBMessageType MessageType { get; set; }
        public string Message { get; set; }
        public string Timestamp { get; set; }

        public DBMessage(DBMessageType messageType, string message, string timeStamp)
        {
            MessageType = messageType;
            Message = message;
            Timestamp = timeStamp;
        }

        public DBMessage()
        {
            MessageType = DBMessageType.Failure;
            Message = string.Empty;
            Timestamp = string.Empty;
        }
    }

    #endregion

    #region ApplicationData

    [Torderel.Framework.PlugInModel.ServiceAttribute(typeof(IApplicationData))]
    public class ApplicationData : Data, IApplicationData
    {
        public ApplicationData([Torderel.Framework.ServiceModel.ServiceDependency] Torderel.Framework.WorkItemModel.WorkItem workItem) : base(workItem)
        {
        }

        /// <summary>
        /// Reads SELECT * by column position: 0 key, 1 DataPathId GUID as text, 2 path, 3 component
        /// id, 4 description, 5 index, 6 insert date and 7 last-used date, so the table's column
        /// order must match. Columns 0–3 must not be NULL. A NULL description becomes "", a NULL
        /// index becomes 0 and NULL dates become null.
        /// </summary>
        List<DbItemApplication> IApplicationData.GetAllItems()
        {
            List<DbItemApplication> result = new List<DbItemApplication>();

            _connection.Open();
            _connection.CreateCommandProcedure("SELECT * FROM [TORDEREL].[u_ps_Application]");

            using (SqlDataReader reader = _connection.Read())
            {
                while (reader.Read())
                {
                    int key = reader.GetInt32(0);
                    // Guid.ToString gives the hyphenated lower-case form, which is what the
                    // registry comparison then works with, ignoring case.
                    string dpID = reader.GetGuid(1).ToString();
                    string dataPath = reader.GetString(2);
                    string compID = reader.GetString(3);
                    string description = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);
                    int index = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                    DateTime? insertDate = reader.IsDBNull(6) ? null : (DateTime?)reader.GetDateTime(6);
                    DateTime? lastUsed = reader.IsDBNull(7) ? null : (DateTime?)reader.GetDateTime(7);

                    DbItemApplication item = new DbItemApplication(key, dpID, dataPath, compID, index, description, insertDate, lastUsed);

                    result.Add(item);
                }
            }
            _connection.Close();

            return result;
        }

        void IApplicationData.SaveItem(DbItemApplication item)
        {
            _connection.Open();
            // Key 0 marks a new row: it is INSERTed with InsertDate and LastUsed set to now. Any
            // other key UPDATEs the row with that AppId, keeping the item's InsertDate and setting
            // LastUsed to now.
            if (item.Key == 0)
            {
                _connection.CreateCommandProcedure("INSERT INTO[TORDEREL].[u_ps_Application] ([DataPathId], [DataPath], [KomponentId], [ServerName], [IndexKonfig], [InsertDate], [LastUsed]) " +
                                                   "VALUES  (@dpId, @dataPath, @compId, @machineName, '" + item.InternalIndex + "', '" + DateTime.Now + "', '" + DateTime.Now + "')");
            }
            else
            {
                _connection.CreateCommandProcedure("UPDATE[TORDEREL].[u_ps_Application] " +
                                                    "SET[DataPathId] = @dpId" +
                                                    ",[DataPath] =  @dataPath" +
                                                    ",[KomponentId] = @compId" +
                                                    ",[ServerName] = @machineName" +
                                                    ",[IndexKonfig] = '" + item.InternalIndex + "'" +
                                                    ",[InsertDate] = '" + item.InsertDate + "'" +
                                                    ",[LastUsed] = '" + DateTime.Now + "'" +
                                                    "WHERE [AppId] = '" + item.Key + "'");
            }

            // Added after either command has been created, because the INSERT and the UPDATE use
            // the same four parameter names; null values are stored as empty strings.
            _connection.AddParameter("@dpId", item.DpId ?? string.Empty);
            _connection.AddParameter("@dataPath", item.DataPath ?? string.Empty);
            _connection.AddParameter("@compId", item.CompId ?? string.Empty);
            _connection.AddParameter("@machineName", item.MachineName ?? string.Empty);

            _connection.Execute();
            _connection.ClearParameters();
            _connection.Close();
        }

        /// <summary>
        /// Deletes the dependent rows through DeleteTables first and the application row last, then
        /// commits.
        /// </summary>
        void IApplicationData.DeleteItem(DbItemApplication item)
        {
            try
            {
                _connection.Open();
                _connection.BeginTransaction();
                DeleteTables(item.Key);

                _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_Application] WHERE [AppId] = '" + item.Key + "'");
                _connection.Execute();

                _connection.Commit();

                _connection.Close();
            }
            catch (Exception)
            {
                // Any failure is rolled back and reported as KeyNotFoundException; the original
                // exception is not passed on.
                _connection.Rollback();
                throw new KeyNotFoundException();
            }
        }

        void IApplicationData.Copy(DbItemApplication source, DbItemApplication destination)
        {
            try
            {

                _connection.Open();

                _connection.BeginTransaction();

                this.DeleteTables(destination.Key);

                this.CopyTables(source.Key, destination.Key);

                _connection.Execute();
                _connection.Commit();
                _connection.Close();

            }
            catch (Exception)
            {
                _connection.Rollback();
                throw new KeyNotFoundException();
            }
        }

        /// <summary>
        /// Works in two steps: first ServerName values that equal the old name are replaced, then
        /// the UNC prefix in DataPath is rewritten in the same way as in PrinterData. Example:
        /// "\\SRV1\Daten" becomes "\\SRV2\Daten".
        /// </summary>
        public void RenameServernames(string oldServername, string newServername)
        {
            Tracer.Information("TORDEREL.Druckservice.LayoutDBAdministration.Database", "Application: RenameServername from " + oldServername + " to " + newServername);
            // Update The servername in the Application table
            _connection.Open();
            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_Application] SET [ServerName] = @newServername WHERE [ServerName] = @oldServername;");
            _connection.AddParameter("@oldServername", oldServername);
            _connection.AddParameter("@newServername", newServername);
            _connection.Execute();
            // Cleared so that the second statement receives only its own three parameters.
            _connection.ClearParameters();

            string oldPattern = string.Format("\\\\{0}\\", oldServername);
            string newPattern = string.Format("\\\\{0}\\", newServername);
            string searchPattern = string.Format(@"{0}%", oldPattern);

            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_Application] SET DataPath = REPLACE([DataPath], @patternOldName, @patternNewName) WHERE [DataPath] LIKE @searchPattern");
            _connection.AddParameter("@patternOldName", oldPattern);
            _connection.AddParameter("@patternNewName", newPattern);
            _connection.AddParameter("@searchPattern", searchPattern);
            _connection.Execute();

            _connection.Close();


        }

        private void CopyTables(int sourceKey, int destinationKey) { throw new NotImplementedException(); }
        #endregion
    }
}
