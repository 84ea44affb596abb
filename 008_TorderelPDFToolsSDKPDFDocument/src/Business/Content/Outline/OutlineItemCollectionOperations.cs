/*
 * Reads the document's bookmark tree from the PDF control into OutlineItem objects, and rebuilds
 * that tree from an outline collection. Reading fills the skyOutlineCollection field through
 * GetBookmark. Every write method (SetOutlineItemCollection, CreateNewItem, DeleteAllItems) works
 * on that same field, which DeleteAllItems fills through GetBookmark when no read came first. Writing clears
 * the tree and creates the top-level items one after another. After each creation it walks the
 * live collection to find the new item's id, then adds that item's children depth-first. Each
 * single creation is written back to the control at once with SetBookmark.
 */
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFViewer;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NordaRio;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Outline
{
    /// <summary>
    /// Wrapper for com SPOutline collection.
    /// </summary>
    internal class OutlineItemCollectionOperations : IPDFOutlineItemCollectionOperations
    {
        /// <summary>
        /// Id of the first top-level bookmark after a rebuild; SetOutlineItemCollection counts
        /// sibling steps from it to find each newly created top-level item.
        /// </summary>
        private int rootId;
        /// <summary>
        /// Live bookmark collection from the control; assigned only in GetOutlines, then read and
        /// changed by every other method here.
        /// </summary>
        private SPOutlineCollection skyOutlineCollection;

        /// <summary>
        /// Handle of the pdf document and its viewer com object.
        /// </summary>
        private readonly TorderelPDFDocument pdfDocument;

        /// <summary>
        /// Constructor for a new OutlineItemCollectionOperations instance.
        /// </summary>
        /// <param name="pdfDocument">Dependent pdfDocument instance.</param>
        internal OutlineItemCollectionOperations(TorderelPDFDocument pdfDocument)
        {
            this.pdfDocument = pdfDocument;
        }

        /// <summary>
        /// Get all OutlineItems from pdf.
        /// </summary>
        /// <returns>All OutlineItems including children.</returns>
        public IPDFOutlineItemCollection GetOutlineItemCollection()
        {
            using (Tracer.TraceMethod("GetOutlineItemCollection()"))
            {
                return new OutlineItemCollection(this.GetOutlines());
            }
        }

        /// <summary>
        /// Retrieves all OutlineItems from PDF as enumerable.
        /// </summary>
        /// <returns>List with all OutlineItem instances.</returns>
        private List<OutlineItem> GetOutlines()
        {
            using (Tracer.TraceMethod("GetOutlines()"))
            {
                var returnValue = false;


                // GetBookmark hands back the control's current tree through the out parameter, so
                // the field reflects the state at the last read.
                returnValue |= pdfDocument.PDFControl.GetBookmark(out this.skyOutlineCollection) == 0;
                if (!returnValue || this.skyOutlineCollection == null)
                    return new List<OutlineItem>();
                var numberOfTopLevelItems = skyOutlineCollection.NumberOfTopLevelItems;

                Tracer.WriteLine("skyOutlineCollection.nTopLevelItems: " + numberOfTopLevelItems);

                var childItems = new List<OutlineItem>(numberOfTopLevelItems);
                for (var i = 0; i < numberOfTopLevelItems; i++)
                {
                    SPOutlineItem skyOutlineItem;
                    returnValue |= this.skyOutlineCollection.GetItem(i, out skyOutlineItem) == 0;
                    Tracer.WriteLine("GetItem: " + returnValue);

                    // A null top-level item is skipped, so the list can hold fewer entries than
                    // NumberOfTopLevelItems.
                    if (skyOutlineItem == null)
                        continue;

                    var outlineItem = OutlineItem.CopyFromSPOutlineItem(skyOutlineItem);
                    // AddRange enumerates the lazy GetChildrenRecursive iterator at once, so the
                    // whole subtree is copied while skyOutlineCollection still holds this read.
                    outlineItem.AddRange(this.GetChildrenRecursive(skyOutlineItem));
                    childItems.Add(outlineItem);
                }

                return childItems;
            }
        }

        /// <summary>
        /// Yields the children of one bookmark in index order, each already carrying its own copied
        /// subtree, by asking the collection for child i of the parent's ItemID. Being an iterator,
        /// nothing runs until the caller enumerates it. A leaf returns an empty sequence before any
        /// trace scope is opened.
        /// </summary>
        private IEnumerable<OutlineItem> GetChildrenRecursive(SPOutlineItem skyOutlineItem)
        {
            if (skyOutlineItem.ChildCount == 0)
                yield break;

            using (Tracer.TraceMethod("GetChildrenRecursive(SPOutlineItem skyOutlineItem)", skyOutlineItem.Title, skyOutlineItem.ChildCount))
            {
                for (var i = 0; i < skyOutlineItem.ChildCount; i++)
                {
                    SPOutlineItem childItem;
                    this.skyOutlineCollection.GetChild(skyOutlineItem.ItemID, i, out childItem);

                    var outlineItem = OutlineItem.CopyFromSPOutlineItem(childItem);
                    outlineItem.AddRange(this.GetChildrenRecursive(childItem));
                    yield return outlineItem;
                }
            }
        }

        /// <summary>
        /// Set outline items.
        /// </summary>
        /// <remarks>Delete existing outline items before. </remarks>
        /// <param name="outlineItemCollection">New outline items.</param>
        /// <returns>True: set successfully.</returns>
        public bool SetOutlineItemCollection(IPDFOutlineItemCollection outlineItemCollection)
        {
            using (Tracer.TraceMethod("SetOutlineItemCollection(IPDFOutlineItemCollection outlineItemCollection)"))
            {
                try
                {
                    // The cast needs the concrete OutlineItemCollection; any other implementation
                    // of the interface raises InvalidCastException, which the COMException handler
                    // below does not catch.
                    var newItems = ((OutlineItemCollection)outlineItemCollection).InternalList;
                    // Results are OR-ed, so true means at least one step reported success, not
                    // that every item was created.
                    var returnValue = false;
                    // Existing bookmarks are removed first, so the call replaces the tree rather
                    // than merging into it.
                    returnValue |= this.DeleteAllItems();

                    Tracer.WriteLine("internalList.Count: " + newItems.Count);

                    // if outline items contains no item
                    if (newItems.Count == 0)
                    {
                        Tracer.SetMethodReturnValue(returnValue);
                        return returnValue;
                    }

                    var firstItem = newItems[0];
                    // Id -1 with asChild false creates the first item at top level; the tree is
                    // empty at this point, so it becomes the top item read back on the next lines.
                    returnValue |= this.CreateNewItem(-1, false, firstItem);

                    SPOutlineItem skyOutline;
                    returnValue |= this.skyOutlineCollection.GetTopItem(out skyOutline) == 0;
                    Tracer.WriteLine("GetTopItem: " + returnValue);
                    if (skyOutline == null)
                    {
                        Tracer.SetMethodReturnValue(false);
                        return false;
                    }

                    this.rootId = skyOutline.ItemID;
                    Tracer.WriteLine("rootId: " + this.rootId);

                    // subRootId tracks the previous top-level item, so each new item is created on
                    // that item's level. Example for items A, B, C: i=0 uses the already created A
                    // and stays at rootId; i=1 creates B beside A and walks one GetNext step from
                    // rootId to B; i=2 creates C beside B and walks two steps to C.
                    var subRootId = this.rootId;
                    for (var i = 0; i < newItems.Count; i++)
                    {
                        var outlineItem = newItems[i];
                        // Item 0 was already created above, so on this pass only its children are
                        // added.
                        if (i != 0)
                        {
                            var created = this.CreateNewItem(subRootId, false, outlineItem);
                            returnValue |= created;
                            Tracer.WriteLine("CreateNewItem: " + returnValue);
                            if (!created)
                                continue;
                        }

                        // CreateNewItem does not return the new item's id, so it is found again by
                        // walking i siblings from the root.
                        subRootId = this.GetCreatedItemIdSameLevel(this.rootId, i);

                        var hasChildren = outlineItem.ChildCount > 0;
                        Tracer.WriteLine("hasChildren: " + hasChildren);
                        if (hasChildren)
                        {
                            // Children are added under the id just found, depth-first, before the
                            // next top-level item is created.
                            returnValue |= this.AddChildrenRecursive(outlineItem, subRootId);
                            Tracer.WriteLine("AddChildrenRecursive (1 Level): " + returnValue);
                        }
                    }

                    Tracer.SetMethodReturnValue(returnValue);
                    return returnValue;
                }
                catch (COMException e)
                {
                    // COM failures are wrapped by COMExceptionHandler and rethrown.
                    throw COMExceptionHandler.GetWrappingException(e);
                }
            }
        }

        /// <summary>
        /// Creates a new item in the SPOutline object.
        /// </summary>
        /// <param name="id">Parent Bookmark ID where the new Bookmark or node to add will be inserted.</param>
        /// <param name="asChild">Boolean value that determines whether the bookmark to add is a child of ParentID (true) or a bookmark placed on the same level (false).</param>
        /// <param name="itemToAdd">ItemAttributes element holding the title of the bookmark to add.</param>
        /// <returns>True in case of success.</returns>
        /// <example>CreateNewItem(-1, False, myBookmark) creates a bookmark to add represented by the ItemAttributes element, myBookmark, at the bookmark level (no parent bookmark/node).</example>
        /// <example>CreateNewItem(Id, True, myBookmark) creates a bookmark to add represented by the ItemAttributes element, myBookmark, as a child of the node or bookmark with bookmark ID Id.</example>
        /// <example>CreateNewItem(Id, False, myBookmark) creates a bookmark to add represented by the ItemAttributes element, myBookmark, with the same level as the node or bookmark with bookmark ID Id.</example>
        private bool CreateNewItem(int id, bool asChild, IPDFOutlineItem itemToAdd)
        {
            using (Tracer.TraceMethod("CreateNewItem(int parentId, bool asChild, OutlineItem itemToAdd)", id, asChild))
            {
                Tracer.WriteLine(string.Format("Title {0}, Children {1}", itemToAdd.Title, itemToAdd.ChildCount));
                var spOutlineItem = OutlineItem.CopyFromIPDFOutlineItem(itemToAdd);

                // A return of 0 from the COM call means success here, as everywhere in this class.
                var returnValue = this.skyOutlineCollection.CreateNewItem(id, asChild, spOutlineItem) == 0;
                Tracer.WriteLine("CreateNewItem: " + returnValue);

                // The whole collection is pushed to the control after every creation, so a failure
                // part way through leaves the items created so far in the document.
                var createResult = pdfDocument.PDFControl.SetBookmark(this.skyOutlineCollection) == 0;
                Tracer.WriteLine("SetBookmark: " + createResult);

                // Non-short-circuit &: true only when both the creation and the write-back
                // returned 0.
                var success = returnValue & createResult;
                Tracer.SetMethodReturnValue(success);
                return success;
            }
        }

        /// <summary>
        /// Adds all children of the outline item recursively below the given parent.
        /// </summary>
        /// <param name="outlineItem">Outline item whose children are added.</param>
        /// <param name="parentId">Id of the parent bookmark.</param>
        /// <returns>True if any item was created successfully.</returns>
        private bool AddChildrenRecursive(IPDFOutlineItem outlineItem, int parentId)
        {
            using (Tracer.TraceMethod("AddChildrenRecursive(OutlineItem outlineItem, int parentId)", parentId))
            {
                var returnValue = false;

                // Children are created from last to first, each as a child of parentId, and the id
                // of the item just created is read back as the parent's child at index 0. For
                // children X, Y, Z the calls go Z, Y, X.
                for (var i = outlineItem.ChildCount -1; i >= 0 ; i--)
                {
                    var item = outlineItem[i];

                    returnValue |= this.CreateNewItem(parentId, true, @item);
                    Tracer.WriteLine("CreateNewItem: " + returnValue);

                    var hasChildren = @item.ChildCount > 0;
                    Tracer.WriteLine("hasChildren: " + hasChildren);
                    if (hasChildren)
                    {
                        // Grandchildren are added right after their parent is created, while it is
                        // still child 0, before the next earlier sibling is inserted.
                        var childItemId = this.GetCreatedItemIdChildLevel(parentId);
                        returnValue |= this.AddChildrenRecursive(@item, childItemId);
                        Tracer.WriteLine("AddChildrenRecursive (Rekursion): " + returnValue);
                    }
                }

                Tracer.SetMethodReturnValue(returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Returns the ItemID of the child at index 0 of motherId.
        /// </summary>
        private int GetCreatedItemIdChildLevel(int motherId)
        {
            using (Tracer.TraceMethod("GetCreatedItemIdChildLevel(int motherId, int childCount)", motherId))
            {
                var childItemId = motherId;
                SPOutlineItem topItem;
                this.skyOutlineCollection.GetChild(childItemId, 0, out topItem);
                childItemId = topItem.ItemID;

                Tracer.SetMethodReturnValue(childItemId);
                return childItemId;
            }
        }

        /// <summary>
        /// Walks forward from subRootId with GetNext up to steps times and returns the id reached.
        /// Steps of 0 or less return subRootId unchanged. If the siblings run out, the walk stops
        /// at the last item found. Example: steps 2 from the first top-level item gives the third
        /// one, or the second if only two exist.
        /// </summary>
        private int GetCreatedItemIdSameLevel(int subRootId, int steps)
        {
            using (Tracer.TraceMethod("GetCreatedItemIdSameLevel(int subRootId, int steps)", subRootId, steps))
            {
                if (steps <= 0)
                    return subRootId;

                var childItemId = subRootId;
                do
                {
                    SPOutlineItem next;
                    this.skyOutlineCollection.GetNext(childItemId, out next);
                    if (next == null)
                        break;

                    childItemId = next.ItemID;
                    steps--;
                }
                while (steps > 0);

                Tracer.SetMethodReturnValue(childItemId);
                return childItemId;
            }
        }

        /// <summary>
        /// Deletes all node and child nodes.
        /// </summary>
        /// <returns>True if delete is successful</returns>
        public bool DeleteAllItems()
        {
            using (Tracer.TraceMethod("DeleteAllItems()"))
            {
                var returnValue = false;
                if (this.skyOutlineCollection == null)
                    pdfDocument.PDFControl.GetBookmark(out this.skyOutlineCollection);

                // The collection is emptied in memory first and then written back to the control.
                returnValue |= this.skyOutlineCollection.DeleteAllItems() == 0;
                Tracer.WriteLine("DeleteAllItems: " + returnValue);

                // The value returned comes from this SetBookmark call; the DeleteAllItems result
                // above is only traced.
                returnValue = this.pdfDocument.PDFControl.SetBookmark(this.skyOutlineCollection) == 0;
                Tracer.WriteLine("DeleteAllItems.SetBookmark: " + returnValue);

                Tracer.SetMethodReturnValue(returnValue);
                return returnValue;
            }
        }
    }
}
