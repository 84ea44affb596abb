/*
 * Sets an invalid item's stored data path to the configuration value when the two differ, ignoring
 * case.
 */
using System;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DatapathRepairer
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
            if (item.Analyser.DataPathException != null)
            {
                return null;
            }
            // A difference only in case is left alone; the runtime storages are cleared only when
            // the path was changed.
            if (String.Compare(item.Analyser.DataPath_LDB, item.Analyser.DataPath_CDB, StringComparison.OrdinalIgnoreCase) != 0)
            {
                item.DataPath = item.Analyser.DataPath_CDB;
                CdbAccess.Instance.ClearAllRuntimeStorages();
            }
            return null;
        }
    }
}
