/*
 * Aligns an invalid item's stored DpId with the configuration database. After one specific lookup
 * error, it takes the ID read from the available directory instead.
 */
using System;
using Torderel.ConfigDB;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DpIdRepairer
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
            if (item.Analyser.DpIdException == null)
            {
                if (item.Analyser.DpId_LDB != item.Analyser.DpId_CDB)
                {
                    item.DpId = item.Analyser.DpId_CDB;
                }
            }
            else
            {
                // Only a ConfigException with Id KD03307 triggers the fallback; if reading the ID
                // fails, DpId stays unchanged.
                if (item.Analyser.DpIdException is ConfigException && ((ConfigException)item.Analyser.DpIdException).Id == "KD03307")
                {
                    try
                    {
                        var id = item.Analyser.AvailDir.GetId((CdbInfoFallback)1);
                        item.DpId = id;
                    }
                    catch { }
                }
            }

            // Runs whenever the two guards pass, even if no DpId was changed.
            CdbAccess.Instance.ClearAllRuntimeStorages();
            return null;
        }
    }
}
