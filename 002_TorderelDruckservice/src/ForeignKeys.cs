/*
 * Loads every foreign-key relation of the connected database once into an in-memory table, then
 * answers lookups from it without running further queries. Each row pairs a referencing table and
 * column (TABLE1, COLUMN1) with the referenced table and column (TABLE2, COLUMN2). LoadSchemaInfo
 * must run before the lookup methods; until then they find no rows and return an empty list or an
 * empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Torderel.Druckservice
{
    class ForeignKeys : IDisposable
    {
        private readonly DataTable schemaTable = new DataTable("Schema");

        public void LoadSchemaInfo(SqlConnection connection)
        {
            using (var cmd = new SqlCommand(@"SELECT fk.[TABLE_NAME] as TABLE1,fk.[COLUMN_NAME] as COLUMN1,pk.[TABLE_NAME] as TABLE2,pk.[COLUMN_NAME] as COLUMN2 " +
                        "FROM[INFORMATION_SCHEMA].[REFERENTIAL_CONSTRAINTS] rc " +
                        "inner join[INFORMATION_SCHEMA].[CONSTRAINT_COLUMN_USAGE] fk on fk.[CONSTRAINT_NAME] = rc.[CONSTRAINT_NAME] " +
                        "inner join[INFORMATION_SCHEMA].[CONSTRAINT_COLUMN_USAGE] pk on pk.[CONSTRAINT_NAME] = rc.[UNIQUE_CONSTRAINT_NAME]", connection))
            {
                using (var da = new SqlDataAdapter(cmd))
                {
                    da.Fill(schemaTable);
                }
            }
        }

        public List<string> GetNamesOfFk(string tablename)
        {
            // Table names are compared after ToUpper, so "Orders" and "ORDERS" match the same
            // rows.
            return schemaTable.Rows.Cast<DataRow>()
                .Where(row => row["TABLE1"].ToString().ToUpper().Equals(tablename.ToUpper()))
                .Select(row => row["COLUMN1"].ToString()).ToList();
        }

        public string GetForeignTable(string tablename, string fkKeyName)
        {
            var foreignTable = string.Empty;
            // If several rows match, each pass overwrites the result, so the referenced table of
            // the last matching row is returned; with no match the result stays empty.
            foreach (var row in schemaTable.Rows.Cast<DataRow>().Where(row => row["TABLE1"].ToString().ToUpper().Equals(tablename.ToUpper()) && row["COLUMN1"].ToString().ToUpper().Equals(fkKeyName.ToUpper())))
            {
                foreignTable = row["TABLE2"].ToString();
            }
            return foreignTable;
        }

        public void Dispose()
        {
            schemaTable.Dispose();
        }
    }
}
