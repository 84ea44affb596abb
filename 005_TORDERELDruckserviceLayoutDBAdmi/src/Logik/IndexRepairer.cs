/*
 * Copies the configuration index into an invalid item that has an available directory when the two
 * indexes differ, then clears the runtime storages; always returns null.
 */
using System;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class IndexRepairer
    {
        public static String Repair(DatapathItem item)
        {
            if (item.Analyser.State != PathState.Invalid)
            {
                return null;
            }
            if (!item.Analyser.ExistsAvailDir)
            {
                return null;
            }
            if (item.Analyser.InternalIndex_LDB != item.Analyser.InternalIndex_CDB)
            {
                item.Index = item.Analyser.InternalIndex_CDB;
                CdbAccess.Instance.ClearAllRuntimeStorages();
            }
            return null;
        }
    }
}
