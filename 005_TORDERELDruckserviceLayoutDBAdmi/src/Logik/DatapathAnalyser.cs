/*
 * Holds the outcome of checking one data path and derives a PathState from it by comparing the
 * item's stored values (the _LDB properties) with the registry entry in AvailDir (the _CDB
 * properties). DatapathItem.LoadState fills the flags and AvailDir. State, the matching properties
 * and the status texts are recomputed on every read, so they follow later edits to the owner's
 * fields. A static list of formatters builds the detail text in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DatapathAnalyser
    {
        /// <summary>
        /// Filled once by the static constructor; the order of the entries is the order of the
        /// lines in StatusInfoDetails.
        /// </summary>
        static readonly List<IStatusFormater> StatusFormatter = new List<IStatusFormater>();

        static DatapathAnalyser()
        {
            StatusFormatter.Add(new DpTypeFormater());
            StatusFormatter.Add(new DpComponentFormater());
            StatusFormatter.Add(new DatapathFormater());
            StatusFormatter.Add(new DpidFormater());
            StatusFormatter.Add(new IndexFormater());
        }

        public DatapathAnalyser(DatapathItem owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Trace for a network path: all three values match → Registered; the server is visible and
        /// a registry entry exists → Invalid (repairable); the server is visible but has no entry →
        /// Error; the server is not visible → Unreachable. For a local path: all match →
        /// Registered; on this machine → Invalid with an entry, Error without one; on another
        /// machine → Unreachable.
        /// </summary>
        public PathState State
        {
            get
            {
                if (IsChecked == false)
                {
                    return PathState.Unloaded;
                }

                if (IsNetworkPath)
                {
                    // ist er im cdb- File erkannt?
                    // es gibt relativ viele Fälle

                    if (EverythingMatching == true)
                    {
                        return PathState.Registered;
                        // es kann aber auch sein, daß sich Datenpfad, Index und DpId geändert hat
                        // dann hätte man bisher auf eine falsche "gültig" gesetzt
                    }
                    else if (ServerVisible && ExistsAvailDir)
                    {
                        // -> ungültig ist er auf jeden Fall
                        return PathState.Invalid;
                    }
                    else if (ServerVisible)
                    {
                        // wenn der Server in der AvailDir nocht dem Datenpfad nicht existieren
                        return PathState.Error;
                    }
                }
                else
                {
                    // lokaler Datenpfad

                    if (EverythingMatching == true)
                    {
                        return PathState.Registered;
                        // es kann aber auch sein, daß sich Datenpfad, Index und DpId geändert hat
                        // dann hätte man bisher auf eine falsche "gültig" gesetzt
                    }
                    else if (IsOnOwnMachine)
                    {
                        if (ExistsAvailDir == false)
                        {
                            // normalerweise muß der lokale Datenpfad immer in der AvailDir existieren
                            return PathState.Error;
                        }
                        else
                        {
                            return PathState.Invalid;
                        }
                    }
                }

                return PathState.Unreachable;
            }
        }

        /// <summary>
        /// Set by LoadState only when the directory was actually probed; State itself does not read
        /// it.
        /// </summary>
        public bool DirectoryExists { get; set; }
        public bool IsChecked { get; set; }
        public bool IsOnOwnMachine { get; set; }
        public bool ServerVisible { get; set; }

        public Torderel.ConfigDB.IConfigAvailableDirectory AvailDir { get; set; }
        public bool ExistsAvailDir { get { return AvailDir != null; } }

        public bool EverythingMatching
        {
            get
            {
                // Short-circuit evaluation means the _CDB getters after the first mismatch are not
                // called, so their exception properties keep whatever value an earlier read left.
                return IsDataPathMatching && IsInternalIndexMatching && IsDpIdMatching;
            }
        }

        public bool ExistsComponent { get; set; }
        public bool IsNetworkPath { get; set; }

        public int InternalIndex_LDB { get { return Owner.Index; } }

        /// <summary>
        /// Returns -1 when there is no registry entry or reading it throws. A failed read stores
        /// the exception, and a successful read clears it; when AvailDir is null, the exception
        /// property keeps its previous value. Example: stored index 0 with no entry gives 0 against
        /// -1, so the indexes do not match.
        /// </summary>
        public int InternalIndex_CDB
        {
            get
            {
                try
                {
                    if (AvailDir != null)
                    {
                        var result = AvailDir.InternalIndex;
                        InternalIndexException = null;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    InternalIndexException = ex;
                }

                return -1;
            }
        }

        public System.Exception InternalIndexException { get; private set; }

        public bool IsInternalIndexMatching { get { return InternalIndex_LDB == InternalIndex_CDB; } }

        public string DataPath_LDB { get { return Owner.DataPath; } }

        /// <summary>
        /// Null when there is no registry entry or reading it fails; the exception is kept in
        /// DataPathException.
        /// </summary>
        public string DataPath_CDB
        {
            get
            {
                try
                {
                    if (AvailDir != null)
                    {
                        var result = AvailDir.PathDnc;
                        DataPathException = null;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    DataPathException = ex;
                }


                return null;
            }
        }

        public System.Exception DataPathException { get; private set; }

        public bool IsDataPathMatching
        {
            get
            {
                // Ignores case, so "\\SRV\Data" matches "\\srv\data"; two null values also count
                // as matching.
                return string.Compare(DataPath_LDB, DataPath_CDB, StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        public string DpId_LDB { get { return Owner.DpId; } }

        /// <summary>
        /// Same pattern as the other registry getters: null when there is no entry, and a read
        /// failure is stored in DpIdException.
        /// </summary>
        public string DpId_CDB
        {
            get
            {
                try
                {
                    if (AvailDir != null)
                    {
                        var result = AvailDir.Id;
                        DpIdException = null;
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    DpIdException = ex;
                }

                return null;
            }
        }
        public System.Exception DpIdException { get; private set; }

        public bool IsDpIdMatching
        {
            get
            {
                // Ignores case, so a GUID string in upper case matches the same GUID in lower
                // case.
                return string.Compare(DpId_LDB, DpId_CDB, StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        public readonly DatapathItem Owner;

        public string StatusInfoDetails
        {
            get
            {
                // Each formatter returns one line or an empty string, and empty results are
                // skipped. Every read runs all formatters again, which may read AvailDir again.
                StringBuilder result = new StringBuilder();

                foreach (IStatusFormater formater in StatusFormatter)
                {
                    string helpString = formater.GetStatusText(this);

                    if (!string.IsNullOrEmpty(helpString))
                    {
                        result.AppendLine(helpString);
                    }
                }

                return result.ToString();
            }
        }

        public string StatusInfoShort
        {
            get
            {
                switch (State)
                {
                    case PathState.Unloaded:
                        return "Datenpfad wird analysiert ...";
                    case PathState.Registered:
                        return "Gültiger konsistenter Datenpfad, alles in Ordnung";
                    case PathState.Invalid:
                        return "Inkonsistenter Datenpfad, kann jedoch repariert werden";
                    case PathState.Error:
                        return "Fehlerhafter Datenpfad, mehr dazu in Details-Ansicht";
                    case PathState.Unreachable:
                        // Unreachable has two texts: one for a server that cannot be reached and
                        // one for a local path that belongs to another machine.
                        return IsNetworkPath ?
                            "Server '" + Owner.MachineName + "' nicht erreichbar, keine Datenpfadanalyse möglich" :
                            "Lokaler Fremd-Datenpfad auf '" + Owner.MachineName + "', nicht erreichbar, keine Datenpfadanalyse möglich";
                    default:
                        return string.Empty;
                }
            }
        }

        public override string ToString()
        {
            // Example result: "Invalid: Path: True, Index: False, DpId: True".
            return State + string.Format(": Path: {0}, Index: {1}, DpId: {2}", IsDataPathMatching, IsInternalIndexMatching, IsDpIdMatching);
        }
    }
}
