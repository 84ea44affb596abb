/*
 * Wraps one stored application row (DbItemApplication) that holds a print component's data path,
 * and checks that row against the local configuration registry and the network. The constructor
 * looks up the component and decides once whether the path is a network path. LoadState then fills
 * the shared DatapathAnalyser with the directory, server and registry results, and raises Changed
 * before and after so that listeners can show first the pending state and then the final one.
 * Property setters only write to the wrapped row object. SaveToDatabase (also called at the end of
 * Repair) is what persists it, while Delete and CopyTo act directly through the database access
 * layer.
 */
using System;
using TORDEREL.Druckservice.LayoutDBAdministration.Database;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DatapathItem
    {
        /// <summary>
        /// Category argument for the fallback registry lookup, used when looking up the directory
        /// by DpId yields nothing.
        /// </summary>
        private const string DataCategory = "Druckkomponenten";
        /// <summary>
        /// Row object behind every data property; the constructor guarantees it is non-null, so the
        /// getters and setters below never check it.
        /// </summary>
        private readonly DbItemApplication ldbItem;

       /// <summary>
       /// Raised at the start and end of every LoadState and after every save; with
       /// LoadStateAsynchron the handlers run on the worker thread, not the UI thread.
       /// </summary>
       public event Action<DatapathItem> Changed;
        public event Action<DatapathItem> Deleted;

        /// <summary>
        /// Null when the registry does not know the component id; callers go through
        /// LocalComponentExistsAndIsValid instead of testing it directly.
        /// </summary>
        public Torderel.ConfigDB.IConfigComponent LocalComponent { get; private set; }
        public DatapathAnalyser Analyser { get; private set; }

        public DatapathItem(DbItemApplication ldbItem)
        {
            if (ldbItem == null)
            {
                throw new InvalidOperationException("Instanziieren des Objektes nicht ohne DatapathItem möglich!");
            }

            this.ldbItem = ldbItem;

            // Looked up only once here; LoadState reuses this instance and never re-reads it, even
            // if ComponentID is changed later.
            LocalComponent = CdbAccess.Instance.ConfigDB.GetComponent(ldbItem.CompId);
            Analyser = new DatapathAnalyser(this);

            try
            {
                // IsNetworkPath is set only here. If IsNetPath throws, it keeps its default false
                // and the path is analysed as a local one, and later changes to DataPath do not
                // update it.
                Analyser.IsNetworkPath = CdbAccess.Instance.IsNetPath(this.ldbItem.DataPath);
            }
            catch
            {
            }
        }

        public int Key
        {
            get
            {
                return ldbItem.Key;
            }
        }

        public string DataPath
        {
            get
            {
                return ldbItem.DataPath;
            }
            set
            {
                ldbItem.DataPath = value;
            }
        }

        public string ComponentID
        {
            get
            {
                return ldbItem.CompId;
            }
            set
            {
                ldbItem.CompId = value;
            }
        }

        public int Index
        {
            get
            {
                return ldbItem.InternalIndex;
            }
            set
            {
                ldbItem.InternalIndex = value;
            }
        }

        public string MachineName
        {
            get
            {
                return ldbItem.MachineName;
            }
            set
            {
                ldbItem.MachineName = value;
            }
        }

        public string DpId
        {
            get
            {
                return ldbItem.DpId;
            }
            set
            {
                ldbItem.DpId = value;
            }
        }

        /// <summary>
        /// Product name and version joined by one space, or an empty string when the component is
        /// missing, unavailable or not successfully installed.
        /// </summary>
        public string ProductName
        {
            get
            {
                if (LocalComponentExistsAndIsValid)
                {
                    return LocalComponent.ProductName + " " + LocalComponent.ProductVersion;
                }

                return string.Empty;
            }
        }

        public void LoadStateAsynchron()
        {
            // Delegate BeginInvoke runs LoadState on a thread-pool thread and the call returns at
            // once; the result is never waited for, so subscribers must marshal to the UI thread
            // themselves.
            RunAsynchron(LoadState);
        }

        /// <summary>
        /// Runs the action on a thread-pool thread through delegate BeginInvoke and returns at
        /// once; EndInvoke collects its end, and an exception it threw is traced.
        /// </summary>
        internal static void RunAsynchron(Action action)
        {
            action.BeginInvoke(ar =>
            {
                try
                {
                    action.EndInvoke(ar);
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                }
            }, null);
        }

        public void LoadState()
        {
            // Resetting IsChecked first makes State report Unloaded while the analysis runs, and
            // this first Changed lets the UI show that.
            Analyser.IsChecked = false;
            OnChanged();

            Analyser.ExistsComponent = LocalComponentExistsAndIsValid;
            // May trigger DNS lookups through OwnMachineChecker, so this step can take noticeable
            // time.
            Analyser.IsOnOwnMachine = OwnMachineChecker.IsOwnMachine(ldbItem.MachineName);

            Torderel.ConfigDB.IConfigAvailableDirectory loadCdb = null;

            // Only two cases get a directory probe and a registry lookup: a local path on this
            // machine, or a network path whose server is known to the registry. A local path on
            // another machine leaves AvailDir null, and State turns that into Unreachable.
            if (!Analyser.IsNetworkPath)
            {
                // lokaler Datenpfad, muß noch unterschieden werden, ob er auf diesem Rechner (Server) oder
                // auf einen anderen Rechner zeigt

                if (Analyser.IsOnOwnMachine)
                {
                    Analyser.DirectoryExists = System.IO.Directory.Exists(this.DataPath);

                    try
                    {
                        // Lookup by DpId comes first; an exception here is swallowed so that the
                        // lookup by path, component and category can still run.
                        loadCdb = CdbAccess.Instance.ConfigDB.GetAvailableDirectory(ldbItem.DpId);
                    }
                    catch
                    {
                    }

                    if (loadCdb == null)
                    {
                        // Not guarded: if this lookup throws, LoadState stops before IsChecked is
                        // set back to true and before the final Changed.
                        loadCdb = CdbAccess.Instance.ConfigDB.GetAvailableDirectory(this.ldbItem.DataPath, this.ldbItem.CompId, DataCategory);
                    }
                }
            }
            else
            {
                try
                {
                    // Any failure inside this block, including an unknown server, is swallowed and
                    // leaves AvailDir null.
                    Torderel.ConfigDB.IConfigServerDB serverCdb = CdbAccess.Instance.ConfigDB.GetServerDB(MachineName);

                    Analyser.ServerVisible = serverCdb.Visible;

                    if (Analyser.ServerVisible)
                    {
                        // The file system is only probed when the server is reported visible. The
                        // registry lookup below still runs either way.
                        Analyser.DirectoryExists = System.IO.Directory.Exists(this.DataPath);
                    }

                    try
                    {
                        loadCdb = CdbAccess.Instance.ConfigDB.GetAvailableDirectory(ldbItem.DpId);
                    }
                    catch { }

                    if (loadCdb == null)
                    {
                        loadCdb = CdbAccess.Instance.ConfigDB.GetAvailableDirectory(ldbItem.DataPath, ldbItem.CompId, DataCategory);
                    }
                }
                catch
                {

                }
            }

            // am Schluß nochmal einheitlich den Eingenschaften zuweisen
            Analyser.AvailDir = loadCdb;

            // Set only after AvailDir has been assigned, so State leaves Unloaded only once all
            // results are in place.
            Analyser.IsChecked = true;
            OnChanged();
        }

        public bool LocalComponentExistsAndIsValid
        {
            get
            {
                // Short-circuit order matters: the two method calls run only after the null check
                // has passed.
                return LocalComponent != null && LocalComponent.IsAvailable() && LocalComponent.IsSuccessfullyInstalled();
            }
        }

        /// <summary>
        /// Does nothing when the target is null or is this same instance, or when the component ids
        /// differ. The id comparison ignores case, so "abc" and "ABC" count as the same component.
        /// The copy runs in the database between the two rows, and neither the target's in-memory
        /// values nor its events are touched.
        /// </summary>
        public void CopyTo(DatapathItem target)
        {
            // eigentlich ist alles schon schön eingegrenzt ....
            if (// --- das Ganze besitzt gewisse Limitierungen ... zum
                target != null &&
                // --- sich selbst 1) brauche ich nicht kopieren
                (this != target) &&
                // --- andere Komponente 2) darf nicht kopiert werden
                (string.Compare(this.ComponentID, target.ComponentID, StringComparison.OrdinalIgnoreCase) == 0))
            {
                // jetzt die ganzen Info von diesem OldItem in das NewItem Kopieren!!!

                TORDEREL.Druckservice.LayoutDBAdministration.Database.DataBase.AppAccess.Copy(ldbItem, target.ldbItem);
            }
        }

        public void Repair()
        {
            // Every state other than Invalid makes this a no-op. The repairers run in a fixed
            // order, and a single save at the end persists all their changes and raises Changed.
            if (Analyser.State == PathState.Invalid)
            {
               DatapathRepairer.Repair(this);
                DirectoryRepairer.Repair(this);
                DpIdRepairer.Repair(this);
                IndexRepairer.Repair(this);

                // am Schluß natürlich die Änderungen speichern
                SaveToDatabase();
            }
        }

        public void Delete()
        {
            // Deleted is raised only after the database delete returns; if that call throws,
            // subscribers are not notified.
            TORDEREL.Druckservice.LayoutDBAdministration.Database.DataBase.AppAccess.DeleteItem(this.ldbItem);
            OnDeleted();
        }

        public void SaveToDatabase()
        {
            ldbItem.Save();
            OnChanged();
        }

        public override string ToString()
        {
            // Example: path "\\srv\data", index 3 and component "K1" give "\\srv\data (Dir3 ->
            // K1)".
            return DataPath + " (Dir" + this.Index + " -> " + ComponentID + ")";
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this);
            }
        }

        private void OnDeleted()
        {
            if (Deleted != null)
            {
                Deleted(this);
            }
        }

        /// <summary>
        /// Unlike CopyTo and the analyser, this compares ordinally and case-sensitively. The
        /// non-short-circuit &amp; evaluates all five comparisons, and otherItem must not be null.
        /// </summary>
        public bool DataAreEqual(DatapathItem otherItem)
        {
            return
                // --- Componenten ID-Vergleich
                string.CompareOrdinal(ldbItem.CompId, otherItem.ldbItem.CompId) == 0 &
                // --- Datenpfadvergleich
                string.CompareOrdinal(ldbItem.DataPath, otherItem.ldbItem.DataPath) == 0 &
                // --- Rechnernamening
                string.CompareOrdinal(ldbItem.MachineName, otherItem.ldbItem.MachineName) == 0 &
                // --- DpIdVergleich
                string.CompareOrdinal(ldbItem.DpId, otherItem.ldbItem.DpId) == 0 &
                // --- ... und Indexvergleich
                ldbItem.InternalIndex == otherItem.ldbItem.InternalIndex;
        }


        /// <summary>
        /// Copies the five data fields into this item's row in memory only. Key is not copied,
        /// nothing is saved and no event is raised until SaveToDatabase is called.
        /// </summary>
        public void DeepDataCopy(DatapathItem itemToCloneFrom)
        {
            // --- Alle Daten im UI-Item auf das source-Item einstellen
            ComponentID = itemToCloneFrom.ComponentID;
            MachineName = itemToCloneFrom.MachineName;
            DataPath = itemToCloneFrom.DataPath;
            DpId = itemToCloneFrom.DpId;
            Index = itemToCloneFrom.Index;
        }
    }
}
