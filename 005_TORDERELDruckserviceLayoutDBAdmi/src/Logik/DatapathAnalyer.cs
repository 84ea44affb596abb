/*
 * Turn a path analyser's results into one status line each for path type, component, data path,
 * DpId and index. Each line starts with a bracketed mark. A check means success, ! a problem and ≠
 * a difference between a _LDB value and its _CDB counterpart. A blank means the state or a missing
 * component leaves nothing to check.
 */
using System;
using System.IO;
using Torderel.ConfigDB;
using Torderel.Framework.Diagnostics;
using Torderel.Network;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DpTypeFormater : IStatusFormater
    {
        /// <summary>
        /// Unloaded gives a fixed placeholder; otherwise the mark is ! only when unreachable. A
        /// network path names the server via the owner's MachineName and flags a server that is not
        /// visible. A local path on another machine is always flagged as not visible.
        /// </summary>
        public String GetStatusText(DatapathAnalyser analyser)
        {
            if (analyser.State == PathState.Unloaded)
                return "[ ]   Pfad-Typ: Datenpfad wird analysiert ...";

            String symbol = analyser.State == PathState.Unreachable ? "!" : "✔";
            String pathType = "Lokaler Datenpfad auf der eigenen Maschine " + analyser.Owner.MachineName;
            if (analyser.IsNetworkPath)
            {
                pathType = String.Format("Netz-Datenpfad auf dem Server {0}", analyser.Owner.MachineName);
                if (!analyser.ServerVisible)
                {
                    pathType += " [nicht sichtbar!]";
                }
            }
            else if (!analyser.IsOnOwnMachine)
            {
                pathType = "Lokaler Fremd-Datenpfad auf der Maschine " + analyser.Owner.MachineName + " [nicht sichtbar!]";
            }
            return String.Format("[{0}]   Pfad-Typ: {1}", symbol, pathType);
        }
    }

    internal class DpComponentFormater : IStatusFormater
    {
        /// <summary>
        /// Unreachable or unloaded paths get a blank mark but still show the component ID. Example:
        /// a network path whose component is valid locally but missing on the server gives mark !,
        /// the product name and the server note. For a local path a missing component changes only
        /// the mark.
        /// </summary>
        public String GetStatusText(DatapathAnalyser analyser)
        {
            if (analyser.State == PathState.Unreachable || analyser.State == PathState.Unloaded)
            {
                return "[ ] Komponente: " + analyser.Owner.ComponentID +
                    (analyser.Owner.LocalComponentExistsAndIsValid ? ", " + analyser.Owner.ProductName : "");
            }

            String symbol = "✔";
            String component = analyser.Owner.ComponentID;
            if (analyser.IsNetworkPath)
            {
                component += analyser.Owner.LocalComponentExistsAndIsValid ? ", " + analyser.Owner.ProductName : " [lokal nicht installiert!]";
                if (!analyser.ExistsComponent)
                {
                    component += " [am Server nicht installiert!]";
                    symbol = "!";
                }
            }
            else
            {
                component += analyser.Owner.LocalComponentExistsAndIsValid ? ", " + analyser.Owner.ProductName : " [lokal nicht installiert!]";
                if (!analyser.ExistsComponent)
                {
                    symbol = "!";
                }
            }
            return String.Format("[{0}] Komponente: {1}", symbol, component);
        }
    }

    internal class DatapathFormater : IStatusFormater
    {
        /// <summary>
        /// Checks run in order: no available directory, then a lookup exception, then a mismatch,
        /// then a directory missing on disk. Example: a matching path absent on disk gets mark !
        /// and the note that it does not exist. An empty configuration value shows as -.
        /// </summary>
        public String GetStatusText(DatapathAnalyser analyser)
        {
            if (analyser.State == PathState.Unreachable || !analyser.ExistsComponent)
            {
                return "[ ]  Datenpfad: " + analyser.DataPath_LDB;
            }

            String symbol = analyser.IsDataPathMatching ? "✔" : "≠";
            String path = analyser.DataPath_LDB;
            if (analyser.ExistsAvailDir)
            {
                if (analyser.DataPathException != null)
                {
                    // Configuration exceptions add their Id and a colon in front of the message;
                    // other exceptions add only the message.
                    path += String.Format(" ≠ <[{0}Fehler beim Ermitteln des Datenpfades in der KonfigDB!]>",
                        (analyser.DataPathException is IConfigException cfgException) ? (cfgException.Id + ": ") : "");
                    symbol = "!";
                }
                else if (!analyser.IsDataPathMatching)
                {
                    path += " ≠ " + (!String.IsNullOrEmpty(analyser.DataPath_CDB) ? analyser.DataPath_CDB : "-");
                }
                else if (!Directory.Exists(analyser.DataPath_LDB))
                {
                    path += " [existiert physikalisch nicht!]";
                    symbol = "!";
                }
            }
            else
            {
                path += " [Pfad in KonfigDB nicht registriert!]";
                symbol = "!";
            }
            return String.Format("[{0}]  Datenpfad: {1}", symbol, path);
        }
    }

    internal class DpidFormater : IStatusFormater
    {
        /// <summary>
        /// Same order as the data path line: exception first, then a mismatch marked ≠, then an ID
        /// that cannot be resolved without an available directory.
        /// </summary>
        public String GetStatusText(DatapathAnalyser analyser)
        {
            if (analyser.State == PathState.Unreachable || !analyser.ExistsComponent)
            {
                return "[ ]       DpId: " + analyser.DpId_LDB;
            }

            String symbol = "✔";
            string dpId = analyser.DpId_LDB;
            if (analyser.ExistsAvailDir)
            {
                if (analyser.DpIdException != null)
                {
                    dpId += String.Format(" ≠ <[{0}Fehler beim Ermitteln der DpId in der KonfigDB!]>",
                            (analyser.DpIdException is IConfigException cfgException) ? (cfgException.Id + ": ") : "");
                    symbol = "!";
                }
                else if (!analyser.IsDpIdMatching)
                {
                    dpId += " ≠ " + analyser.DpId_CDB;
                    symbol = "≠";
                }
            }
            else
            {
                dpId += " [Id kann nicht aufgelöst werden!]";
                symbol = "!";
            }
            return String.Format("[{0}]       DpId: {1}", symbol, dpId);
        }
    }

    internal class IndexFormater : IStatusFormater
    {
        /// <summary>
        /// Compares only with an available directory and a positive _CDB index; zero or less counts
        /// as no index and gives mark !. Example: 3 and 5 give Dir3 ≠ Dir5 with mark ≠.
        /// </summary>
        public String GetStatusText(DatapathAnalyser analyser)
        {
            if (analyser.State == PathState.Unreachable || !analyser.ExistsComponent)
            {
                return "[ ]      Index: Dir" + analyser.InternalIndex_LDB;
            }

            String symbol = "✔";
            String index = "Dir" + analyser.InternalIndex_LDB;
            if (analyser.ExistsAvailDir && analyser.InternalIndex_CDB > 0)
            {
                if (!analyser.IsInternalIndexMatching)
                {
                    index += " ≠ Dir" + analyser.InternalIndex_CDB;
                    symbol = "≠";
                }
            }
            else
            {
                index += " [kein Index vorhanden!]";
                symbol = "!";
            }
            return String.Format("[{0}]      Index: {1}", symbol, index);
        }
    }
}
