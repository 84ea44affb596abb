/*
 * Keeps a dictionary from old record IDs to new ones for each table name, so callers can fill and
 * read the same instance.
 */
using System.Collections.Generic;

namespace Torderel.Druckservice
{
    class IdMapping
    {
        private readonly Dictionary<string, Dictionary<int, int>> tableNameToDictOfIds = new Dictionary<string, Dictionary<int, int>>();

        public Dictionary<int, int> GetMapping(string tableName)
        {
            // The dictionary is created on its first request.
            Dictionary<int, int> dictToUpdate = null;
            if (!tableNameToDictOfIds.ContainsKey(tableName))
            {
                dictToUpdate = new Dictionary<int, int>();
                tableNameToDictOfIds.Add(tableName, dictToUpdate);
            }
            else
            {
                dictToUpdate = tableNameToDictOfIds[tableName];
            }
            return dictToUpdate;
        }

        public void AddMapping(Dictionary<int, int> list, int oldId, int newId)
        {
            // The indexer overwrites, so a repeated oldId keeps the newest newId instead of
            // throwing.
            list[oldId] = newId;
        }
    }
}
