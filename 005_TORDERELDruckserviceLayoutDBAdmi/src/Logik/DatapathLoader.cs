/*
 * Keeps the process-wide set of data path items, keyed by database key, in step with the database.
 * LoadFromDataBase adds new rows, copies changed data into existing items and drops items no
 * longer stored, raising NewItemsLoaded and ItemsRemoved with the affected lists. The states of
 * new items are then loaded in parallel in the background. Item Changed and Deleted events are
 * forwarded as ItemChanged and ItemsRemoved while an item stays in the set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using TORDEREL.Druckservice.LayoutDBAdministration.Database;
using TORDEREL.Druckservice.LayoutDBAdministration.UI;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Logik
{
    internal class DatapathLoader
    {
        public static readonly DatapathLoader Instance = new DatapathLoader();

        public event Action<List<DatapathItem>> NewItemsLoaded;
        public event Action<DatapathItem> ItemChanged;
        public event Action<List<DatapathItem>> ItemsRemoved;
        public readonly ConcurrentDictionary<int, DatapathItem> AvailableItems = new ConcurrentDictionary<int, DatapathItem>();

        /// <summary>
        /// Lazy: the database is queried when enumeration starts, and each row becomes a new item.
        /// </summary>
        public static IEnumerable<DatapathItem> GetAllFromDataBase()
        {
            foreach (var dbItem in DataBase.AppAccess.GetAllItems())
            {
                yield return new DatapathItem(dbItem);
            }
        }

        private DatapathLoader()
        {
        }

        public void LoadFromDataBase()
        {
            // Any exception ends the sync and is traced, possibly after some items were
            // already added, removed or announced.
            try
            {
                // For a repeated key, TryAdd keeps the first row and ignores the later ones.
                ConcurrentDictionary<int, DatapathItem> dbDpItems = new ConcurrentDictionary<int, DatapathItem>();
                foreach (DatapathItem dbItem in GetAllFromDataBase())
                {
                    dbDpItems.TryAdd(dbItem.Key, dbItem);
                }
                List<DatapathItem> newItems = new List<DatapathItem>();

                foreach (DatapathItem dbItem in dbDpItems.Values)
                {
                    // Existing items keep their identity, so subscribers hold the same objects.
                    // Only their data is refreshed, and their state is reloaded only if the data
                    // differs.
                    if (!AvailableItems.ContainsKey(dbItem.Key))
                    {
                        if (AvailableItems.TryAdd(dbItem.Key, dbItem))
                        {
                            dbItem.Changed += OnItemChanged;
                            dbItem.Deleted += OnItemRemoved;
                            newItems.Add(dbItem);
                        }
                    }
                    else
                    {
                        if (AvailableItems.TryGetValue(dbItem.Key, out DatapathItem availItem) && !availItem.DataAreEqual(dbItem))
                        {
                            availItem.DeepDataCopy(dbItem);
                            availItem.LoadStateAsynchron();
                        }
                    }
                }
                // New items are announced before removals and before their state analysis starts.
                OnItemsLoaded(newItems);

                List<DatapathItem> removedItems = new List<DatapathItem>();
                // Removing from a ConcurrentDictionary while enumerating it does not throw.
                foreach (DatapathItem availItem in AvailableItems.Values)
                {
                    if(!dbDpItems.ContainsKey(availItem.Key))
                    {
                        if(AvailableItems.TryRemove(availItem.Key, out DatapathItem delItem))
                        {
                            delItem.Changed -= OnItemChanged;
                            delItem.Deleted -= OnItemRemoved;
                            removedItems.Add(delItem);
                        }
                    }
                }
                OnItemsRemoved(removedItems);

                LoadItemsStateAsynchron(newItems);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex);
            }
        }

        /// <summary>
        /// Returns at once: RunAsynchron runs the loop on a pool thread, and Parallel.ForEach calls
        /// LoadState for several items at the same time.
        /// </summary>
        private void LoadItemsStateAsynchron(List<DatapathItem> itemsToAnalyse)
        {
            DatapathItem.RunAsynchron(() =>
            {
                System.Threading.Tasks.Parallel.ForEach(itemsToAnalyse, item =>
                {
                    item.LoadState();
                });
            });
        }

        private void OnItemsLoaded(List<DatapathItem> newLoadedItems)
        {
            if (newLoadedItems.Count == 0)
            {
                return;
            }
            NewItemsLoaded?.Invoke(newLoadedItems);
        }

        private void OnItemChanged(DatapathItem changedItem)
        {
            if (changedItem != null)
            {
                ItemChanged?.Invoke(changedItem);
            }
        }

        /// <summary>
        /// Runs when an item reports its own deletion. TryRemove makes a repeated report, or one
        /// for an item LoadFromDataBase already dropped, do nothing.
        /// </summary>
        private void OnItemRemoved(DatapathItem deletedItem)
        {
            if(AvailableItems.TryRemove(deletedItem.Key, out DatapathItem removedItem))
            {
                removedItem.Changed -= OnItemChanged;
                removedItem.Deleted -= OnItemRemoved;
                List<DatapathItem> removedItems = new List<DatapathItem>(1);
                removedItems.Add(removedItem);
                OnItemsRemoved(removedItems);
            }
        }

        private void OnItemsRemoved(List<DatapathItem> removedItems)
        {
            if(removedItems.Count == 0)
            {
                return;
            }
            ItemsRemoved?.Invoke(removedItems);
        }
    }
}
