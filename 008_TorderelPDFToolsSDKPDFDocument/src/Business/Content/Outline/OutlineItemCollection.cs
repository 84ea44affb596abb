/*
 * Holds the top-level outline entries as a view over a List<OutlineItem> handed in by the caller.
 * Items are added and removed directly in that list; nested entries live inside each OutlineItem's
 * own child list. No dirty flag is kept at this level.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Outline
{
    /// <summary>
    /// Class that manages a set of OutlineItems
    /// </summary>
    [DebuggerDisplay("Count = {Count}")]
    internal class OutlineItemCollection : IPDFOutlineItemCollection
    {
        internal List<OutlineItem> InternalList { get; private set; }

        ///<summary>
        /// Returns number of top level items.
        ///</summary>
        public int Count
        {
            get { return InternalList.Count; }
        }

        internal OutlineItemCollection(List<OutlineItem> internalList)
        {
            // The list is stored by reference, not copied, so the caller and this collection
            // always see the same entries.
            InternalList = internalList;
        }

        ///<summary>
        /// Adds top level outline item.
        ///</summary>
        ///<param name="outlineItem">An IFPDFOutlineItem object.</param>
        public void AddItem(IPDFOutlineItem outlineItem)
        {
            using (Tracer.TraceMethod("AddItem(IPDFOutlineItem outlineItem)"))
            {
                // A null item is ignored silently and the count does not change.
                if (outlineItem != null && InternalList != null)
                {
                    InternalList.Add(outlineItem as OutlineItem);
                    Tracer.WriteLine("internalList.Count: " + InternalList.Count);
                }
            }
        }

        ///<summary>
        /// Removes outline item. Child items are not removed.
        ///</summary>
        ///<param name="outlineItem">An IFPDFOutlineItem object.</param>
        public bool RemoveItem(IPDFOutlineItem outlineItem)
        {
            using (Tracer.TraceMethod("RemoveItem(IPDFOutlineItem outlineItem)"))
            {
                var removeReturn = false;
                if (outlineItem != null && InternalList != null)
                {
                    Tracer.WriteLine("internalList.Count before: " + InternalList.Count);
                    // Removal takes out the first entry that is the same reference and returns
                    // false when there is none; the removed item's children stay inside it and
                    // leave with it.
                    removeReturn = InternalList.Remove(outlineItem as OutlineItem);
                    Tracer.WriteLine("internalList.Count after: " + InternalList.Count);
                }
                Tracer.SetMethodReturnValue(removeReturn);
                return removeReturn;
            }
        }

        public IPDFOutlineItem this[int i]
        {
            // An index outside 0 to Count - 1 throws the list's ArgumentOutOfRangeException.
            get { return InternalList[i]; }
        }
    }
}
