/*
 * Recreates a data path directory that the configuration knows but that is missing on disk. Writes
 * a cdbinfo.ini describing it as a print data path for the item's component.
 */
using System;
using System.IO;
using Torderel.ConfigDB;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DirectoryRepairer
    {
        public static String Repair(DatapathItem itemToRepair)
        {
            var analyser = itemToRepair.Analyser;
            try
            {
                // Acts only with an available directory, no path lookup error and no directory on
                // disk; on an exception its message is returned, otherwise the result is null.
                if (analyser.ExistsAvailDir)
                {
                    if (analyser.DataPathException == null)
                    {
                        if (!Directory.Exists(analyser.DataPath_LDB))
                        {
                            Directory.CreateDirectory(analyser.DataPath_LDB);
                            var cdbinfoFilepath = Path.Combine(analyser.DataPath_LDB, "cdbinfo.ini");
                            // TYPE depends only on whether the analyser found a network path.
                            var content = "[DP_INFO]\r\n" +
                                "CAT=DRUCKKOMPONENTEN\r\n" +
                                String.Format("COMP_ID={0}\r\n", itemToRepair.ComponentID) +
                                "DESC=Datenpfad für Druckdaten\r\n" +
                                "TYPE=" + (analyser.IsNetworkPath ? "16" : "8");
                            File.WriteAllText(cdbinfoFilepath, content);
                            CdbAccess.Instance.ClearAllRuntimeStorages();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                return ex.Message;
            }            
            return null;
        }
    }
}
