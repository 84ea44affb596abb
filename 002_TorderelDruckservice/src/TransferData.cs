/*
 * Copies one source database's print tables into the SQL Server database inside a single
 * transaction, and stamps every copied row with a newly registered AppId. Run inserts the
 * application row, reads its AppId back, then calls TransferTable for each table, parents before
 * children. Each transfer loads the source table, rewrites foreign keys through the shared
 * IdMapping, bulk-copies the rows and records old-to-new ids for the tables that follow.
 * Self-referencing and forward links (LayoutVariant Parent/DuplicateParent, DocType
 * KanzleiLayoutID) are nulled on insert and kept in the three old-id dictionaries. UpdateTable
 * patches them once every id is known, and any failure rolls back everything, including the
 * application row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Torderel.Framework.Data;
using Torderel.Framework.Diagnostics;

namespace Torderel.Druckservice
{
    /// <summary>
    /// Per-run state lives in fields, so one instance serves one Run call at a time; every helper
    /// relies on Run having set the connections, transaction, mapping and appId first.
    /// </summary>
    internal class TransferData : IDisposable
    {
        /// <summary>
        /// Shared old-to-new id dictionaries, one per target table, filled as each table is copied
        /// and read when later tables rewrite their foreign keys.
        /// </summary>
        private IdMapping mapping;
        /// <summary>
        /// AppId of the application row created by Run; every copied row is stamped with it and
        /// every later lookup filters on it.
        /// </summary>
        private int appId;
        private Guid _guid;
        /// <summary>
        /// Foreign-key schema of the SQL database, loaded once per run; it tells
        /// UpdateForeignKeysInTable which columns are keys and which table each one points to.
        /// </summary>
        private ForeignKeys foreignKeys;
        private OleDbConnection accessConnection;
        private SqlConnection sqlConnection;
        private SqlTransaction transaction;
        /// <summary>
        /// Compared with the guid passed to Run to choose how the new application row is looked up
        /// again.
        /// </summary>
        private const string Db_Guid_Null = "00000000-0000-0000-0000-000000000000";

        /// <summary>
        /// Keyed by the source DocTypeID; the value is the source LayoutVariant id that
        /// KanzleiLayoutID held before it was nulled for the insert.
        /// </summary>
        private Dictionary<int, int> oldDocTypeIdToKanzleiLayoutIdValue;
        /// <summary>
        /// Keyed by the source LayoutVariantID; this one and the next hold the source Parent and
        /// DuplicateParent values saved by IsSpecialHandled.
        /// </summary>
        private Dictionary<int, int> oldLayoutVariantIdToParentValue;
        private Dictionary<int, int> oldLayoutVariantIdToDuplicateParentValue;

        /// <summary>
        /// Fresh dictionaries are created on every call, so a second Run on the same instance does
        /// not carry saved parent links over.
        /// </summary>
        public void Run(IConnectionManager connectionManager, string compId, Guid guid, string accessDbName, string sqlDbName, string serverName, int indexKonfig)
        {
            oldDocTypeIdToKanzleiLayoutIdValue = new Dictionary<int, int>();
            oldLayoutVariantIdToParentValue = new Dictionary<int, int>();
            oldLayoutVariantIdToDuplicateParentValue = new Dictionary<int, int>();
            _guid = guid;
            Tracer.Information(TraceCategories.DsConv, "Transfer " + accessDbName);
            // Both connections are created before the try block so that the finally can close
            // them; they are opened inside it.
            accessConnection = GetAccessConnection(accessDbName);
            sqlConnection = GetSqlConnection(connectionManager, sqlDbName);
            try
            {
                accessConnection.Open();
                sqlConnection.Open();
                mapping = new IdMapping();

                foreignKeys = new ForeignKeys();
                foreignKeys.LoadSchemaInfo(sqlConnection);

                // The transaction is also stored in a field because every helper attaches its
                // commands and the bulk copy to it; SqlClient rejects commands that lack the
                // pending transaction of their connection.
                using (SqlTransaction currentTransaction = transaction = sqlConnection.BeginTransaction())
                {
                    try
                    {
                        var filePath = Path.GetDirectoryName(accessDbName);
                        // Strips a trailing version folder from the directory: X:\Print\10.2
                        // becomes X:\Print, while X:\Print\105.2 is left unchanged because only
                        // one or two digits are allowed on each side of the dot.
                        var searchPattern = "\\\\{1}[0-9]{1,2}\\.[0-9]{1,2}$";
                        filePath = Regex.Replace(filePath, searchPattern, String.Empty);
                        // The application row is written first because its AppId must exist before
                        // any table row can be stamped with it.
                        using (var sqlCommand = new SqlCommand("INSERT INTO u_ps_Application(DataPathId,DataPath,KomponentId,ServerName,IndexKonfig,InsertDate) VALUES(@param1,@param2,@param3,@param4, @param5, @param6)", sqlConnection, transaction))
                        {
                            sqlCommand.Parameters.AddWithValue("@param1", guid);
                            sqlCommand.Parameters.AddWithValue("@param2", filePath);
                            sqlCommand.Parameters.AddWithValue("@param3", compId);
                            sqlCommand.Parameters.AddWithValue("@param4", serverName);
                            sqlCommand.Parameters.AddWithValue("@param5", indexKonfig);
                            sqlCommand.Parameters.AddWithValue("@param6", DateTime.Now);
                            sqlCommand.ExecuteNonQuery();
                        }
                        using (var sqlCommand = new SqlCommand())
                        {
                            // MIN picks the earliest matching row, so a source registered before
                            // resolves to its older AppId, and the duplicate check in the first
                            // TransferTable then stops the run.
                            var builder = new SqlBuilder(sqlCommand, "SELECT MIN([AppId]) FROM [TORDEREL].[u_ps_Application] WHERE ");
                            // With the all-zero guid the source is identified by path and server;
                            // otherwise DataPathId alone identifies it.
                            if (_guid == new Guid(Db_Guid_Null))
                            {
                                builder.AddParam("DataPath", filePath, " AND ");
                                builder.AddParam("ServerName", serverName, " AND ");
                            }
                            else
                            {
                                builder.AddParam("DataPathId", guid, " , ");
                            }
                            builder.TraceInformation();
                            sqlCommand.Connection = sqlConnection;
                            sqlCommand.Transaction = transaction;
                            using (SqlDataReader queryResult = sqlCommand.ExecuteReader())
                            {
                                // MIN always yields one row; if nothing matched it holds NULL,
                                // GetInt32 throws and the run rolls back.
                                queryResult.Read();
                                appId = queryResult.GetInt32(0);
                            }
                        }

                        // Order matters: each table is copied after the tables its foreign keys
                        // point to, so their mappings already exist. DBGeneral and Integrity only
                        // get AppId added. Tables with an id column get server-generated ids that
                        // are matched back through the listed unique-key columns.
                        TransferTable("DBGeneral", null, new List<string>() { "VersionDB", "VersionApp" }, false, false);
                        TransferTable("Integrity", null);
                        TransferTable("User", "UserID", new List<string>() { "Name" }, true, true);
                        TransferTable("DuplicateText", "DuplicateTextID", new List<string>() { "DuplicateText" }, true, true);
                        TransferTable("Printer", "PrinterID", new List<string>() { "Printer" }, true, true);
                        TransferTable("DocType", "DocTypeID", new List<string>() { "DocType" }, true, true);
                        // LayoutVariant's unique key includes DocTypeID, which holds the new
                        // DocType id by the time of the lookup, so DocType must be copied first.
                        TransferTable("LayoutVariant", "LayoutVariantID", new List<string>() { "DocTypeID", "Name", "Owner" }, true, true);
                        // These link tables have no id column of their own; their keys are only
                        // remapped, and they get no mapping.
                        TransferTable("ExtendedAttributes", null);
                        TransferTable("ExtendedAttributesDocType", null);
                        TransferTable("DuplicateLayoutAssign", null);
                        TransferTable("DfltLayoutAssign", null);

                        // Patches the links that were nulled during insert, now that all
                        // LayoutVariant ids are mapped: DocType.KanzleiLayoutID in the first call,
                        // LayoutVariant Parent and DuplicateParent in the second.
                        UpdateTable("u_ps_DocType", "u_ps_LayoutVariant", "DocTypeID", new Dictionary<string, Dictionary<int, int>>() { { "KanzleiLayoutID", oldDocTypeIdToKanzleiLayoutIdValue }, });
                        UpdateTable("u_ps_LayoutVariant", "u_ps_LayoutVariant", "LayoutVariantID", new Dictionary<string, Dictionary<int, int>>() { { "Parent", oldLayoutVariantIdToParentValue }, { "DuplicateParent", oldLayoutVariantIdToDuplicateParentValue } });

                        // Commit happens only after every table and every patch succeeded, so a
                        // partial migration is never kept.
                        transaction.Commit();
                        Tracer.Information(TraceCategories.DsConv, "transaction Commit");
                    }
                    catch (Exception)
                    {
                        // Rolls back everything, including the application row, then rethrows the
                        // original exception to the caller.
                        Tracer.Information(TraceCategories.DsConv, "transaction Rollback");
                        transaction.Rollback();
                        accessConnection.Dispose();
                        sqlConnection.Dispose();
                        throw;
                    }
                }
            }
            finally
            {
                // Runs on success and on failure alike.
                accessConnection.Close();
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Numbers the rows one after another, starting above the current maximum of the id column,
        /// and records each old id against its new one. With a maximum of 40 and source ids 5, 9,
        /// 12, the rows become 41, 42, 43 and the mapping is 5→41, 9→42, 12→43. An empty target
        /// table starts at 1 because a NULL maximum counts as 0.
        /// </summary>
        private void CreateNewIdsManually(DataTable tbl, Dictionary<int, int> tableMapping, string nameIdColumn, string sqlTableName)
        {
            using (SqlCommand cmd = sqlConnection.CreateCommand())
            {
                cmd.CommandText = "SELECT max(" + nameIdColumn + ") FROM " + sqlTableName;
                cmd.Transaction = transaction;
                Tracer.Information(TraceCategories.DsConv, "CreateNewIdsManually in " + sqlTableName + " columnName: " + nameIdColumn + "\r\nSQL: " + cmd.CommandText);

                object value = cmd.ExecuteScalar();
                var id = value.GetType() != typeof(DBNull) ? Convert.ToInt32(value) : 0;
                // Assign new number

                foreach (DataRow row in tbl.Rows)
                {
                    object oldId = row[nameIdColumn];
                    int newId = ++id;

                    Tracer.Information(TraceCategories.DsConv, "Add mapping for table " + sqlTableName + " oldValue: " + oldId + " newValue: " + newId);

                    mapping.AddMapping(tableMapping, (int)oldId, newId);
                    // The row itself is rewritten so that the bulk copy inserts the new id.
                    row.SetField(nameIdColumn, newId);
                }
            }
        }

        /// <summary>
        /// Finds the id the server stored for each copied row by selecting on the row's unique-key
        /// values plus AppId, then maps the source id to it. The values come from the same
        /// DataTable that was inserted, so foreign keys in the key, such as DocTypeID, already
        /// carry their new ids and match the stored row.
        /// </summary>
        private void UpdateTableMappingFromGeneratedIds(DataTable tbl, Dictionary<int, int> tableMapping, string nameIdColumn, string sqlTableName, List<string> uniqueKeyNames)
        {
            Tracer.Information(TraceCategories.DsConv, "UpdateTableMappingFromGeneratedIds: " + sqlTableName);

            // Get the the new ID's from database e.g. UPDATE u_ps_LayoutVariant SET Parent = <mapping-variable newLayoutId> WHERE LayoutVariantID = <mapping-variable oldLayoutId>
            // Get ot the mapping from unique-key-value to new ID
            string sqlSelect = "SELECT [" + nameIdColumn + "] FROM " + sqlTableName + " WHERE ";
            foreach (DataRow row in tbl.Rows)
            {
                using (SqlCommand cmd = new SqlCommand())
                {
                    var builder = new SqlBuilder(cmd, sqlSelect);
                    uniqueKeyNames.ForEach(key => builder.AddParam(key, row[key], " AND "));
                    builder.AddParam("AppId", appId, " AND ");
                    builder.TraceInformation();
                    cmd.Connection = sqlConnection;
                    cmd.Transaction = transaction;
                    using (SqlDataReader queryResult = cmd.ExecuteReader())
                    {
                        // A lookup with no match makes GetInt32 throw and aborts the run; with
                        // several matches, the first row returned is used.
                        queryResult.Read();
                        var newId = queryResult.GetInt32(0);

                        // The insert did not change the DataTable row, so it still holds the
                        // source id.
                        object oldId = row[nameIdColumn];
                        Tracer.Information(TraceCategories.DsConv, "Add mapping for table " + sqlTableName + " oldValue: " + oldId + " newValue: " + newId);
                        mapping.AddMapping(tableMapping, (int)oldId, newId);
                    }
                }
            }
        }

        /// <summary>
        /// Second pass over the rows already inserted for this AppId. For each row it turns the new
        /// id back into the source id through this table's mapping, finds the saved source parent,
        /// maps that through foreignTableName's mapping and writes the result. Example: source
        /// LayoutVariant 7 with Parent 3 was inserted as 107, and 3 as 103; row 107 reverses to 7,
        /// the saved Parent 3 maps to 103, giving SET Parent = 103 WHERE LayoutVariantID = 107.
        /// </summary>
        private void UpdateTable(string sqlTableName, string foreignTableName, string nameIdColumn, Dictionary<string, Dictionary<int, int>> colsToUpdateToMapping)
        {
            using (DataTable tbl = new DataTable())
            {
                //Load all rows that fit to AppId
                using (SqlCommand cmd = new SqlCommand())
                {
                    cmd.Connection = sqlConnection;
                    cmd.Transaction = transaction;

                    // Filter all lines of that table wich contains the current AppId - Mind: Exclude system lines in database
                    var sqlSelect = string.Format("SELECT [AppId], {0} ", nameIdColumn);
                    // The selected columns are the id column plus every column to patch, named by
                    // the dictionary keys.
                    colsToUpdateToMapping.Keys.ToList().ForEach(colName => sqlSelect = sqlSelect + ", " + colName);
                    SqlBuilder builder = new SqlBuilder(cmd, sqlSelect + " FROM [" + sqlTableName + "] WHERE ");

                    builder.AddParam("AppId", appId, " AND ");
                    using (SqlDataReader dataReader = cmd.ExecuteReader())
                    {
                        // All rows are loaded before any update runs, because the reader must be
                        // closed before other commands can execute on the connection.
                        tbl.Load(dataReader);
                    }
                    builder.TraceInformation();
                }

                int count = tbl.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    DataRow row = tbl.Rows[i];
                    using (SqlCommand cmd = sqlConnection.CreateCommand())
                    {
                        SqlBuilder builder = new SqlBuilder(cmd, "UPDATE [TORDEREL].[" + sqlTableName + "] SET ");
                        cmd.Transaction = transaction;
                        var anyFound = false;

                        // This mapping belongs to the table being updated, so it translates this
                        // table's new ids back to source ids.
                        var mapp = mapping.GetMapping(sqlTableName);
                        if (nameIdColumn != null)
                        {
                            // Get the new ID from database, e.g. from table u_ps_LayoutVariant the value of column Parent
                            var newId = Convert.ToInt32(row[nameIdColumn]);
                            var oldId = -1;
                            // Reverse lookup by value; a new id missing from the mapping leaves
                            // oldId at -1, and the row is then patched only if a saved dictionary
                            // has that key.
                            if (mapp.ContainsValue(newId))
                            {
                                oldId = mapp.FirstOrDefault(x => x.Value == newId).Key;
                            }

                            colsToUpdateToMapping.Keys.ToList().ForEach(colName =>
                            {
                                var savedOldValues = colsToUpdateToMapping[colName];
                                if (savedOldValues.ContainsKey(oldId))
                                {
                                    var oldValue = savedOldValues[oldId];
                                    // The saved parent must have a new id in the parent table's
                                    // mapping; otherwise the indexer throws and the whole run
                                    // rolls back.
                                    var newValue = mapping.GetMapping(foreignTableName)[oldValue];

                                    Tracer.Information(TraceCategories.DsConv, "Special handling for " + colName + " in " + sqlTableName + " old Id: " + oldId + " old value of " + colName + " = " +oldValue + " new id: "+ newId + " new value of " + colName + " = " + newValue);
                                    anyFound = true;
                                    // Each patched column is added to the SET list with a comma,
                                    // so one UPDATE writes Parent and DuplicateParent together.
                                    builder.AddParam(colName, newValue, ",");
                                }
                            });
                        }
                        else
                        {
                            throw new ArgumentException("nameIdColumn is null");
                        }

                        // Rows with no saved entry, meaning no parent or a parent value of 0 or
                        // below, keep the NULL written at insert.
                        if (!anyFound)
                        {
                            // OK because there is no parent of an entry
                            continue;
                        }

                        builder.Append(" WHERE ");
                        if (!string.IsNullOrEmpty(nameIdColumn))
                        {
                            // The update targets the row by its new id, as loaded from the SQL
                            // table.
                            builder.AddParam(nameIdColumn, row[nameIdColumn], " AND ");
                        }
                        builder.TraceInformation();

                        var rowsUpdated = cmd.ExecuteNonQuery();
                        Tracer.Information(TraceCategories.DsConv, rowsUpdated + " rows updated");
                    }
                }
            }
        }

        /// <summary>
        /// Replace ForeignKeyValues with new-Id of this kind
        /// e. g. Updates for all Printers the Duplicate-ID (if exists) with new duplicate id
        /// </summary>
        /// <param name="tbl"></param>
        /// <param name="sqlTableName"></param>
        private void UpdateForeignKeysInTable(DataTable tbl, string sqlTableName)
        {
            // Now Replace ForeignKeyValues with new-Id of this kind
            var allFks = foreignKeys.GetNamesOfFk(sqlTableName);
            int count = tbl.Rows.Count;  // Remember: This Datatable is with no primary Keys
            for (int i = 0; i < count; i++)
            {
                DataRow row = tbl.Rows[i];
                // For each foreign-key column in the schema: AppId and NULL values are left alone,
                // special links are recorded and nulled by IsSpecialHandled, and any other value
                // is replaced by its new id from the referenced table's mapping. Values with no
                // mapping entry are kept unchanged.
                allFks.ForEach(foreignKey =>
                {
                    if (foreignKey.ToUpper().Equals("APPID") || row[foreignKey] is System.DBNull)
                    {
                        return;
                    }

                    var foreignTable = foreignKeys.GetForeignTable(sqlTableName, foreignKey);

                    var mapp = mapping.GetMapping(foreignTable);

                    // IsSpecialHandled is called for every non-null key and may change the row
                    // itself, so its result decides whether the generic replacement runs at all.
                    if (!IsSpecialHandled(sqlTableName, foreignKey, row))
                    {
                        // Prepare replacing of FK
                        if (!mapp.ContainsKey(Convert.ToInt32(row[foreignKey])))
                        {
                            return;
                        }

                        // Example: a key value 4 in a table whose mapping holds 4→12 becomes 12.
                        var old = Convert.ToInt32(row[foreignKey]);
                        var newid = mapp[old];

                        // Is there anything to replace?
                        if (old == newid)
                        {
                            return;
                        }

                        var trace = "Replace " + foreignKey + " oldValue: " + row[foreignKey] + " newValue: " + newid;
                        Tracer.Verbose(TraceCategories.DsConv, trace);

                        row[foreignKey] = newid;
                    }
                });
            }
        }

        /// <summary>
        ///  Some Fk's are replaced in special Ways, because they are FK's of their own table too
        /// </summary>
        /// <param name="sqlTableName"></param>
        /// <param name="foreignKey"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private bool IsSpecialHandled(string sqlTableName, string foreignKey, DataRow row)
        {
            bool handled = false;
            // Table and column names are compared upper-cased, so matching ignores case. Returning
            // true tells the caller not to remap the column.
            switch (sqlTableName.ToUpper())
            {
                case "U_PS_LAYOUTVARIANT":
                    // Parent and DuplicateParent point into the same table, whose new ids are
                    // unknown while it is being inserted. The source value is saved under the
                    // source LayoutVariantID, the column is nulled, and UpdateTable writes the
                    // mapped value later. Values of 0 or less are not saved and simply become
                    // NULL.
                    if (foreignKey.ToUpper().Equals("PARENT") || foreignKey.ToUpper().Equals("DUPLICATEPARENT"))
                    {
                        if (foreignKey.ToUpper().Equals("PARENT") && !(row[foreignKey] is System.DBNull) && Convert.ToInt32(row[foreignKey]) > 0)
                        {
                            Tracer.Information(TraceCategories.DsConv, "Save old value of " + foreignKey + " in " + sqlTableName + " oldLayoutVariantId: " + row["LayoutVariantID"] + " old value of " + foreignKey + " = " + row[foreignKey]);
                            // Dictionary.Add throws on a repeated source LayoutVariantID, which
                            // aborts the run.
                            oldLayoutVariantIdToParentValue.Add(Convert.ToInt32(row["LayoutVariantID"]), Convert.ToInt32(row[foreignKey]));
                        }

                        if (foreignKey.ToUpper().Equals("DUPLICATEPARENT") && !(row[foreignKey] is System.DBNull) && Convert.ToInt32(row[foreignKey]) > 0)
                        {
                            Tracer.Information(TraceCategories.DsConv, "Save old value of " + foreignKey + " in " + sqlTableName + " oldLayoutVariantId: " + row["LayoutVariantID"] + " old value of " + foreignKey + " = " + row[foreignKey]);
                            oldLayoutVariantIdToDuplicateParentValue.Add(Convert.ToInt32(row["LayoutVariantID"]), Convert.ToInt32(row[foreignKey]));
                        }

                        // To avoid FK-Check-Constraint-Insert-Error we have to set these values to null and update them later
                        row[foreignKey] = DBNull.Value;
                        handled = true;
                    }

                    // An Owner of 1 is left as is and not remapped; user 1 is the one row never
                    // copied from the source User table.
                    if (foreignKey.ToUpper().Equals("OWNER") && Convert.ToInt32(row[foreignKey]) == 1)
                    {
                        // Currently there is no Relation in reality
                        handled = true;
                    }

                    break;
                
                case "U_PS_DFLTLAYOUTASSIGN":

                    // The same rule applies to UserID 1 in default layout assignments.
                    if (foreignKey.ToUpper().Equals("USERID") && Convert.ToInt32(row[foreignKey]) == 1)
                    {
                        // Currently there is no Relation in reality
                        handled = true;
                    }

                    break;
                case "U_PS_DOCTYPE":

                    // KanzleiLayoutID points into LayoutVariant, which is copied after DocType.
                    // Its source value is therefore saved per DocTypeID, nulled for the insert,
                    // and restored by the first UpdateTable call.
                    if (foreignKey.ToUpper().Equals("KANZLEILAYOUTID"))
                    {
                        if (!(row[foreignKey] is System.DBNull) && Convert.ToInt32(row[foreignKey]) > 0)
                        {
                            Tracer.Information(TraceCategories.DsConv, "Save old value of " + foreignKey + " in " + sqlTableName + " oldDocTypeId: " + row["DocTypeID"] + " old value of " + foreignKey + " = " + row[foreignKey]);
                            oldDocTypeIdToKanzleiLayoutIdValue.Add(Convert.ToInt32(row["DocTypeID"]), Convert.ToInt32(row[foreignKey]));
                        }

                        // To avoid FK-Check-Constraint-Insert-Error we have to set these values to null and update them later
                        row[foreignKey] = DBNull.Value;
                        handled = true;
                    }

                    break;
            }

            return handled;
        }

        /// <summary>
        /// Replaces every Date value that DateTime.TryParse cannot read with today's short date
        /// string; parsing and formatting both use the current culture. NULL values are replaced
        /// too, because their text does not parse.
        /// </summary>
        private void CorrectDates(DataTable tbl)
        {
            // Fix wrong dates to current date
            var count = tbl.Rows.Count;  // Remember: This Datatable is with no primary Keys
            for (var i = 0; i < count; i++)
            {
                var dateText = tbl.Rows[i]["Date"].ToString();
                if (!DateTime.TryParse(dateText, out var d))
                {
                    tbl.Rows[i]["Date"] = DateTime.Now.ToShortDateString();
                    Tracer.Information(TraceCategories.DsConv, $"CorrectDates: Invalid date {dateText} replaced with {tbl.Rows[i]["Date"]}");
                }
            }
        }

        /// <summary>
        /// Copies one source table into u_ps_ plus its name: load it, optionally number ids, add
        /// AppId, refuse if rows for this AppId exist, apply table-specific fixes, remap foreign
        /// keys, bulk insert, then learn the stored ids. With idIsAuto and createNewIds both true,
        /// ids come from the server and are read back by uniqueKeyNames. With only createNewIds
        /// true, they are assigned here before the insert. Otherwise ids are copied unchanged and
        /// nothing is mapped.
        /// </summary>
        private void TransferTable(string accessTableName, string nameIdColumn, List<string> uniqueKeyNames = null, bool idIsAuto = false, bool createNewIds = false)
        {
            Tracer.Information(TraceCategories.DsConv, "TransferTable: " + accessTableName);

            string sqlTableName = "u_ps_" + accessTableName;
            var tableMapping = mapping.GetMapping(sqlTableName);

            using (var tbl = new DataTable())
            {
                // Load data from access database
                string query = "SELECT * FROM [" + accessTableName + "]";
                Tracer.Verbose(TraceCategories.DsConv, query);

                try
                {
                    using (var cmd1 = new OleDbCommand(query, accessConnection))
                    {
                        using (var reader = cmd1.ExecuteReader())
                        {
                            if (reader != null)
                            {
                                tbl.Load(reader);
                            }
                        }
                    }
                }
                catch (OleDbException)
                {
                    // A missing Integrity table is the only tolerated read failure: a one-row
                    // table with IntegrityFlag 1 is inserted instead, and a read error on any
                    // other table aborts the run.
                    if (accessTableName.Equals("Integrity"))
                    {
                        tbl.Columns.Add("IntegrityFlag");
                        tbl.Rows.Add(1);
                        Tracer.Information(TraceCategories.DsConv, "Table 'Integrity' not exists in source database. Create new one in SQL database with integrity flag = true");
                    }
                    else
                    {
                        throw;
                    }
                }

                // Generate new ids if table has no id column
                if (!idIsAuto & createNewIds)
                {
                    CreateNewIdsManually(tbl, tableMapping, nameIdColumn, sqlTableName);
                }

                // Add AppId to datatable
                using (var appIdColumn = new DataColumn("AppId", typeof(int)))
                {
                    // Adding a column with a default value to a DataTable that already has rows
                    // fills that default into every existing row, so all copied rows carry appId.
                    appIdColumn.DefaultValue = appId;
                    tbl.Columns.Add(appIdColumn);
                }

                // Check that no entries for current application exists
                using (SqlCommand cmd = sqlConnection.CreateCommand())
                {
                    // A table that already has rows for this AppId aborts the run, since the
                    // unique-key lookups and UpdateTable filter by AppId and would also pick up
                    // those rows.
                    var builder = new SqlBuilder(cmd, "SELECT 1 FROM " + sqlTableName + " where ");
                    builder.AddParam("AppId", appId, " AND ");
                    cmd.Transaction = transaction;
                    using (var dr = cmd.ExecuteReader())
                    {
                        if (dr.HasRows)
                        {
                            Tracer.Error(TraceCategories.DsConv, "Table " + sqlTableName + " already contains AppId " + appId);
                            throw new ArgumentException("Table " + sqlTableName + " already contains AppId " + appId);
                        }
                    }
                }

                // Remove user with UserID=1 because we have our own admin user in sql
                if (accessTableName.ToUpper().Equals("USER"))
                {
                    // Exactly one row with UserID 1 must exist. It is deleted, and AcceptChanges
                    // drops it from the table so the bulk copy never sees it; zero or several such
                    // rows abort the run.
                    var rows = tbl.Select("UserID=1");
                    if (rows.Length == 1)
                    {
                        rows[0].Delete();
                        tbl.AcceptChanges();
                    }
                    else
                    {
                        throw new ApplicationException($"Table user contains {rows.Length} count of rows with UserID=1");
                    }
                }

                // Corretion in Access: No Date is correctly stored. We do it in DruckserviceTool
                if (accessTableName.ToUpper().Equals("LAYOUTVARIANT"))
                {
                    CorrectDates(tbl);
                }

                // Update Foreign-Key-Values so that they are mapped to new Id-Values
                UpdateForeignKeysInTable(tbl, sqlTableName);

                // Create SQL-command for writing table to database
                using (var bulkCopy = new SqlBulkCopy(sqlConnection, SqlBulkCopyOptions.CheckConstraints, transaction))
                {
                    bulkCopy.DestinationTableName = sqlTableName;
                    for (int cols = 0; cols < tbl.Columns.Count; cols++)
                    {
                        bulkCopy.ColumnMappings.Add(new SqlBulkCopyColumnMapping(tbl.Columns[cols].ColumnName, tbl.Columns[cols].ColumnName));
                    }

                    try
                    {
                        Tracer.Information(TraceCategories.DsConv, "Call bulkCopy.WriteToServer(" + sqlTableName + ")");
                        bulkCopy.WriteToServer(tbl);
                        Tracer.Information(TraceCategories.DsConv, "bulkCopy succeeded");
                    }
                    catch (Exception e)
                    {
                        Tracer.Error(TraceCategories.DsConv, "bulkCopy to table " + sqlTableName + " failed. Exception: " + e);
                        throw;
                    }
                }

                // Now write back the new id to mapping if there were new unique keys
                if (idIsAuto & createNewIds)
                {
                    UpdateTableMappingFromGeneratedIds(tbl, tableMapping, nameIdColumn, sqlTableName, uniqueKeyNames);
                }
            }
        }

        /// <summary>
        /// Registers a connection configuration for the given database with the connection manager
        /// and returns the connection the manager then holds under that configuration's key. If the
        /// manager has none, it traces an error and returns null. Exceptions are traced and
        /// rethrown.
        /// </summary>
        public static SqlConnection GetSqlConnection(IConnectionManager connectionManager, string dbPathName)
        {
            SqlConnection sqlConn = null;
            try
            {
                ConnectionConfiguration config = new ConnectionConfiguration()
                {
                    DatabaseUserName = "D_DService_User",
                    ApplicationName = "DruckserviceTool",
                    UseConserve = true,
                    DatabaseIsDefinedBy = DatabaseDefinition.DARWIN_UPDATE,
                    DatabasePathName = dbPathName
                };
                connectionManager.AddAndGetConnection<SqlConnection>(config);
                var datevsqlConnection = connectionManager.Get(config.Key);
                if (datevsqlConnection != null)
                {
                    sqlConn = datevsqlConnection.Connection;
                    Tracer.Information(TraceCategories.DsConv, "Connected");
                }
                else
                {
                    Tracer.Error(TraceCategories.DsConv, "datevsqlConnection is null");
                }
            }
            catch (Exception e)
            {
                Tracer.ErrorException(TraceCategories.DsConv, e); ;
                throw;
            }

            return sqlConn;
        }

        /// <summary>
        /// Only builds the Jet OLE DB connection for the file path, which is quoted in the
        /// connection string; Run opens it.
        /// </summary>
        private static OleDbConnection GetAccessConnection(string dbName)
        {
            OleDbConnection conn = null;
            try
            {
                conn = new OleDbConnection
                {
                    ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source= '" + dbName + "';Jet OLEDB:Database Password='<ACCESS_DB_PASSWORD>';",
                };
            }
            catch (Exception e)
            {
                conn?.Dispose();
                Tracer.ErrorException(TraceCategories.DsConv, e); ;
                throw;
            }

            return conn;
        }

        /// <summary>
        /// Only the schema helper is released here; Run closes both connections itself.
        /// </summary>
        public void Dispose()
        {
            foreignKeys?.Dispose();
        }
    }
}
