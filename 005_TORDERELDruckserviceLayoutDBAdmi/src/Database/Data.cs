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
            List<DbItemPrinter> result = new List<DbItemPrinter>();

            _connection.Open();
            _connection.CreateCommandProcedure("SELECT [PrinterID], [Printer] FROM [TORDEREL].[u_ps_Printer]");

            using (SqlDataReader reader = _connection.Read())
            {
                while (reader.Read())
                {
                    result.Add(new DbItemPrinter(reader.GetInt32(0), reader.IsDBNull(1) ? string.Empty : reader.GetString(1)));
                }
            }
            _connection.Close();
            return result;
        }

        /// <summary>
        /// Writes the item's name into the printer row with its key.
        /// </summary>
        void IPrinterData.SaveItem(DbItemPrinter item)
        {
            _connection.Open();
            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_Printer] SET [Printer] = @printer WHERE [PrinterID] = @printerId");
            _connection.AddParameter("@printer", item.PrinterName ?? string.Empty);
            _connection.AddParameter("@printerId", item.Key);
            _connection.Execute();
            _connection.Close();
        }

        /// <summary>
        /// Default layout assignments that name the printer keep their row without a printer; then
        /// the printer row is deleted.
        /// </summary>
        void IPrinterData.DeleteItem(DbItemPrinter item)
        {
            _connection.Open();
            _connection.CreateCommandProcedure("UPDATE [TORDEREL].[u_ps_DfltLayoutAssign] SET [PrinterID] = NULL WHERE [PrinterID] = @printerId");
            _connection.AddParameter("@printerId", item.Key);
            _connection.Execute();
            _connection.CreateCommandProcedure("DELETE FROM [TORDEREL].[u_ps_Printer] WHERE [PrinterID] = @printerId");
            _connection.Execute();
            _connection.Close();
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
        /// gets the lowest UserID of its name as key.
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

            for (int i = 0; i < result.Count; i++)
            {
                _connection.Open();
                _connection.CreateCommandProcedure("SELECT MIN([UserID]) FROM [TORDEREL].[u_ps_User] WHERE [Name] = @userName");
                _connection.AddParameter("@userName", result[i].UserName);
                using (SqlDataReader reader = _connection.Read())
                {
                    reader.Read();
                    result[i] = new DbItemUser(reader.GetInt32(0), result[i].UserName);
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

        /// <summary>
        /// Copies the user under the destination's name: a user row in each application the source
        /// user has one, copies of the source user's layout variants with their extended
        /// attributes and duplicate assignments, and the user's default layout assignments, which
        /// point to the copied variants (variants of other owners stay as they are).
        /// </summary>
        void IUserData.Copy(DbItemUser source, DbItemUser destination)
        {
            const string sourceUsers = "(SELECT [UserID] FROM [TORDEREL].[u_ps_User] WHERE [Name] = @userName)";
            Func<string, string> newUser = row => "(SELECT u1.[UserID] FROM [TORDEREL].[u_ps_User] u1 WHERE u1.[Name] = @newName AND u1.[AppId] = " + row + ".[AppId])";
            Func<string, string> copiedLayout = id => "(SELECT l1.[LayoutVariantID] FROM [TORDEREL].[u_ps_LayoutVariant] l1 JOIN [TORDEREL].[u_ps_LayoutVariant] l2 " +
                "ON l2.[Name] = l1.[Name] AND l2.[DocTypeID] = l1.[DocTypeID] AND l2.[AppId] = l1.[AppId] WHERE l2.[LayoutVariantID] = " + id +
                " AND l2.[Owner] IN " + sourceUsers + " AND l1.[Owner] = " + newUser("l1") + ")";
            const string usersLayouts = "(SELECT [LayoutVariantID] FROM [TORDEREL].[u_ps_LayoutVariant] WHERE [Owner] IN " + sourceUsers + ")";

            string[] statements =
            {
                "INSERT INTO [TORDEREL].[u_ps_User] ([Name], [AppId]) SELECT @newName, [AppId] FROM [TORDEREL].[u_ps_User] WHERE [Name] = @userName",
                "INSERT INTO [TORDEREL].[u_ps_LayoutVariant] ([DocTypeID], [Name], [Owner], [Parent], [DuplicateParent], [Date], [Layout], [AppId]) " +
                    "SELECT l3.[DocTypeID], l3.[Name], " + newUser("l3") + ", l3.[Parent], l3.[DuplicateParent], l3.[Date], l3.[Layout], l3.[AppId] " +
                    "FROM [TORDEREL].[u_ps_LayoutVariant] l3 WHERE l3.[Owner] IN " + sourceUsers,
                "INSERT INTO [TORDEREL].[u_ps_ExtendedAttributes] ([LayoutVariantID], [AttributeName], [AttributeValue], [AppId]) " +
                    "SELECT " + copiedLayout("e.[LayoutVariantID]") + ", e.[AttributeName], e.[AttributeValue], e.[AppId] FROM [TORDEREL].[u_ps_ExtendedAttributes] e WHERE e.[LayoutVariantID] IN " + usersLayouts,
                "INSERT INTO [TORDEREL].[u_ps_DuplicateLayoutAssign] ([LayoutVariantID], [DuplicateTextID], [AppId]) " +
                    "SELECT " + copiedLayout("d.[LayoutVariantID]") + ", d.[DuplicateTextID], d.[AppId] FROM [TORDEREL].[u_ps_DuplicateLayoutAssign] d WHERE d.[LayoutVariantID] IN " + usersLayouts,
                "INSERT INTO [TORDEREL].[u_ps_DfltLayoutAssign] ([UserID], [DocTypeID], [LayoutVariantID], [PrinterID], [AppId]) " +
                    "SELECT " + newUser("a") + ", a.[DocTypeID], COALESCE(" + copiedLayout("a.[LayoutVariantID]") + ", a.[LayoutVariantID]), a.[PrinterID], a.[AppId] " +
                    "FROM [TORDEREL].[u_ps_DfltLayoutAssign] a WHERE a.[UserID] IN " + sourceUsers
            };

            _connection.Open();
            foreach (string statement in statements)
            {
                _connection.CreateCommandProcedure(statement);
                _connection.ClearParameters();
                _connection.AddParameter("@userName", source.UserName ?? string.Empty);
                _connection.AddParameter("@newName", destination.UserName ?? string.Empty);
                _connection.Execute();
            }
            _connection.Close();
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
        /// id, 4 server name, 5 index, 6 insert date and 7 last-used date, so the table's column
        /// order must match. Columns 0–3 must not be NULL. A NULL server name becomes "", a NULL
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
                    string machineName = reader.IsDBNull(4) ? string.Empty : reader.GetString(4);
                    int index = reader.IsDBNull(5) ? 0 : reader.GetInt32(5);
                    DateTime? insertDate = reader.IsDBNull(6) ? null : (DateTime?)reader.GetDateTime(6);
                    DateTime? lastUsed = reader.IsDBNull(7) ? null : (DateTime?)reader.GetDateTime(7);

                    DbItemApplication item = new DbItemApplication(key, dpID, dataPath, compID, index, machineName, insertDate, lastUsed);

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
                                                   "VALUES  (@dpId, @dataPath, @compId, @machineName, '" + item.InternalIndex + "', @now, @now)");
            }
            else
            {
                _connection.CreateCommandProcedure("UPDATE[TORDEREL].[u_ps_Application] " +
                                                    "SET[DataPathId] = @dpId" +
                                                    ",[DataPath] =  @dataPath" +
                                                    ",[KomponentId] = @compId" +
                                                    ",[ServerName] = @machineName" +
                                                    ",[IndexKonfig] = '" + item.InternalIndex + "'" +
                                                    ",[InsertDate] = @insertDate" +
                                                    ",[LastUsed] = @now " +
                                                    "WHERE [AppId] = '" + item.Key + "'");
            }

            // Added after either command has been created, because the INSERT and the UPDATE use
            // the same parameter names; null texts are stored as empty strings, a null InsertDate as
            // NULL. The dates go as values, so the server's date format does not matter.
            _connection.AddParameter("@dpId", item.DpId ?? string.Empty);
            _connection.AddParameter("@dataPath", item.DataPath ?? string.Empty);
            _connection.AddParameter("@compId", item.CompId ?? string.Empty);
            _connection.AddParameter("@machineName", item.MachineName ?? string.Empty);
            _connection.AddParameter("@insertDate", (object)item.InsertDate ?? DBNull.Value);
            _connection.AddParameter("@now", DateTime.Now);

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

        /// <summary>
        /// Copies the layout tables of the source application into the destination application the
        /// way ConvSQL copies an Access database: DBGeneral, Integrity, User, Printer,
        /// DuplicateText, DocType, LayoutVariant, ExtendedAttributes, ExtendedAttributesDocType,
        /// DuplicateLayoutAssign, DfltLayoutAssign, parents first. The copied rows get new ids,
        /// found again through the same unique keys (User: Name, Printer: Printer, DuplicateText:
        /// DuplicateText, DocType: DocType, LayoutVariant: DocTypeID, Name, Owner); users outside
        /// the source application (Admin) stay as they are. KanzleiLayoutID, Parent and
        /// DuplicateParent are set afterwards. The last statement can run twice (Copy executes it
        /// again) without changing the result.
        /// </summary>
        private void CopyTables(int sourceKey, int destinationKey)
        {
            Func<string, string, string, string, string> map = (table, idColumn, keyColumn, id) =>
                "(SELECT n.[" + idColumn + "] FROM [TORDEREL].[" + table + "] n JOIN [TORDEREL].[" + table + "] o ON o.[" + keyColumn + "] = n.[" + keyColumn + "] " +
                "WHERE o.[" + idColumn + "] = " + id + " AND o.[AppId] = @source AND n.[AppId] = @destination)";
            Func<string, string> user = id => "COALESCE(" + map("u_ps_User", "UserID", "Name", id) + ", " + id + ")";
            Func<string, string> docType = id => map("u_ps_DocType", "DocTypeID", "DocType", id);
            Func<string, string> layout = id => "(SELECT l1.[LayoutVariantID] FROM [TORDEREL].[u_ps_LayoutVariant] l1 JOIN [TORDEREL].[u_ps_LayoutVariant] l2 ON l2.[Name] = l1.[Name] " +
                "AND l1.[DocTypeID] = " + docType("l2.[DocTypeID]") + " AND l1.[Owner] = " + user("l2.[Owner]") + " WHERE l2.[LayoutVariantID] = " + id + " AND l2.[AppId] = @source AND l1.[AppId] = @destination)";

            // The source variant of the destination variant being updated.
            string sourceRow = "p.[AppId] = @source AND p.[Name] = [u_ps_LayoutVariant].[Name] AND " + docType("p.[DocTypeID]") + " = [u_ps_LayoutVariant].[DocTypeID] AND " +
                user("p.[Owner]") + " = [u_ps_LayoutVariant].[Owner]";

            string[] statements =
            {
                "INSERT INTO [TORDEREL].[u_ps_DBGeneral] ([VersionDB], [VersionApp], [AppId]) SELECT [VersionDB], [VersionApp], @destination FROM [TORDEREL].[u_ps_DBGeneral] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_Integrity] ([IntegrityFlag], [AppId]) SELECT [IntegrityFlag], @destination FROM [TORDEREL].[u_ps_Integrity] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_User] ([Name], [AppId]) SELECT [Name], @destination FROM [TORDEREL].[u_ps_User] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_Printer] ([Printer], [AppId]) SELECT [Printer], @destination FROM [TORDEREL].[u_ps_Printer] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_DuplicateText] ([DuplicateText], [AppId]) SELECT [DuplicateText], @destination FROM [TORDEREL].[u_ps_DuplicateText] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_DocType] ([DocType], [AppId]) SELECT [DocType], @destination FROM [TORDEREL].[u_ps_DocType] WHERE [AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_LayoutVariant] ([DocTypeID], [Name], [Owner], [Date], [Layout], [AppId]) SELECT " + docType("v.[DocTypeID]") + ", v.[Name], " + user("v.[Owner]") +
                    ", v.[Date], v.[Layout], @destination FROM [TORDEREL].[u_ps_LayoutVariant] v WHERE v.[AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_ExtendedAttributes] ([LayoutVariantID], [AttributeName], [AttributeValue], [AppId]) SELECT " + layout("e.[LayoutVariantID]") +
                    ", e.[AttributeName], e.[AttributeValue], @destination FROM [TORDEREL].[u_ps_ExtendedAttributes] e WHERE e.[AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_ExtendedAttributesDocType] ([DocTypeID], [AttributeName], [AttributeValue], [AppId]) SELECT " + docType("e.[DocTypeID]") +
                    ", e.[AttributeName], e.[AttributeValue], @destination FROM [TORDEREL].[u_ps_ExtendedAttributesDocType] e WHERE e.[AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_DuplicateLayoutAssign] ([LayoutVariantID], [DuplicateTextID], [AppId]) SELECT " + layout("a.[LayoutVariantID]") + ", " +
                    map("u_ps_DuplicateText", "DuplicateTextID", "DuplicateText", "a.[DuplicateTextID]") + ", @destination FROM [TORDEREL].[u_ps_DuplicateLayoutAssign] a WHERE a.[AppId] = @source",
                "INSERT INTO [TORDEREL].[u_ps_DfltLayoutAssign] ([UserID], [DocTypeID], [LayoutVariantID], [PrinterID], [AppId]) SELECT " + user("a.[UserID]") + ", " + docType("a.[DocTypeID]") + ", " +
                    layout("a.[LayoutVariantID]") + ", " + map("u_ps_Printer", "PrinterID", "Printer", "a.[PrinterID]") + ", @destination FROM [TORDEREL].[u_ps_DfltLayoutAssign] a WHERE a.[AppId] = @source",
                "UPDATE [TORDEREL].[u_ps_DocType] SET [KanzleiLayoutID] = (SELECT " + layout("k.[KanzleiLayoutID]") + " FROM [TORDEREL].[u_ps_DocType] k " +
                    "WHERE k.[AppId] = @source AND k.[DocType] = [u_ps_DocType].[DocType]) WHERE [AppId] = @destination",
                "UPDATE [TORDEREL].[u_ps_LayoutVariant] SET [Parent] = (SELECT " + layout("p.[Parent]") + " FROM [TORDEREL].[u_ps_LayoutVariant] p WHERE " + sourceRow +
                    "), [DuplicateParent] = (SELECT " + layout("p.[DuplicateParent]") + " FROM [TORDEREL].[u_ps_LayoutVariant] p WHERE " + sourceRow + ") WHERE [AppId] = @destination"
            };

            foreach (string statement in statements)
            {
                _connection.CreateCommandProcedure(statement);
                _connection.ClearParameters();
                _connection.AddParameter("@source", sourceKey);
                _connection.AddParameter("@destination", destinationKey);
                _connection.Execute();
            }
        }
        #endregion
    }
}
