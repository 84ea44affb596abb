/*
 * Represents one bookmark entry: title, target page or URI, action, display colour and font style,
 * plus an ordered list of child entries that forms the tree. Each public setter marks IsDirty only
 * when the value really changes, which lets later save code tell changed entries apart, and Id
 * carries the control's item id. Adding or removing children marks the parent dirty as well. Two
 * static methods copy the attributes between this class and the control's SPOutlineItem.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using NordaRio;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Outline
{
    /// <summary>
    /// Class that describes an outline Item
    /// </summary>
    [DebuggerDisplay("Title = {Title}, ChildCount = {ChildCount}, Action = {Action}, DestinationPageNumber = {DestinationPageNumber}, Uri = {Uri}")]
    internal class OutlineItem : IPDFOutlineItem, IPDFActionInfo
    {
        #region Attributes

        /// <summary>
        /// Created in the constructor and never replaced, so it is never null; it holds direct
        /// children only.
        /// </summary>
        private List<OutlineItem> internalList;
        private int destinationPageNumber;
        private string title;
        private ActionType action;
        private string uri;
        private bool isOpen;
        private Color color;
        private OutlineItemFontStyle fontStyle;

        /// <summary>
        /// internal property for updated information.
        /// </summary>
        internal long Id { get; set; }

        /// <summary>
        /// internal property signaling changes in the properties. In case a call to Save will be made, the changes are stored.
        /// </summary>
        internal bool IsDirty { get; set; }

        #endregion Attributes

        #region Properties

        ///<summary>
        /// Outline Item title.
        ///</summary>
        public string Title
        {
            get { return title; }
            set
            {
                // Every setter follows this pattern: assigning the current value leaves IsDirty
                // unchanged.
                if (title != value)
                {
                    title = value;
                    IsDirty = true;
                }
            }
        }

        ///<summary>
        /// Outline Item action
        ///</summary>
        public ActionType Action
        {
            get { return action; }
            set
            {
                if (action != value)
                {
                    action = value;
                    IsDirty = true;
                }
            }
        }

        ///<summary>
        /// Page number destination. If page &lt; 1, it is set to 1 (One).
        ///</summary>
        public int DestinationPageNumber
        {
            get { return destinationPageNumber; }
            set
            {
                // Values of zero or less become 1, e.g. -3 or 0 is stored as 1; if the page is
                // already 1, such an assignment does not mark the item dirty.
                if (value <= 0)
                {
                    value = 1;
                }
                if (destinationPageNumber != value)
                {
                    destinationPageNumber = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// URI to use in case of action type is URL.
        /// </summary>
        public string Uri
        {
            get { return uri; }
            set
            {
                if (uri != value)
                {
                    uri = value;
                    IsDirty = true;
                }
            }
        }

        ///<summary>
        /// Indicates whether to open item child's items or not.
        ///</summary>
        public bool IsOpen
        {
            get { return isOpen; }
            set
            {
                if (isOpen != value)
                {
                    isOpen = value;
                    IsDirty = true;
                }
            }
        }

        ///<summary>
        /// Returns number of child items.
        ///</summary>
        public int ChildCount
        {
            // Only direct children are counted; grandchildren are not included.
            get { return internalList.Count; }
        }

        ///<summary>
        /// Item color.
        ///</summary>
        public Color Color
        {
            get { return color; }
            set
            {
                // Color equality also compares the colour's name state, so Color.Black and
                // Color.FromArgb(255, 0, 0, 0) count as different and mark the item dirty.
                if (color != value)
                {
                    color = value;
                    IsDirty = true;
                }
            }
        }

        ///<summary>
        /// Item font style.
        ///</summary>
        public OutlineItemFontStyle FontStyle
        {
            get { return fontStyle; }
            set
            {
                if (fontStyle != value)
                {
                    fontStyle = value;
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Returns internal collection of child items.
        /// </summary>
        public IPDFOutlineItem this[int i]
        {
            get { return internalList[i]; }
        }

        #endregion Properties

        #region Methods

        ///<summary>
        /// Add child outline item.
        ///</summary>
        ///<param name="outlineItem">An IPDFOutlineItem object.</param>
        public void AddItemAsChild(IPDFOutlineItem outlineItem)
        {
            using (Tracer.TraceMethod("AddItemAsChild(IPDFOutlineItem outlineItem)"))
            {
                if (outlineItem != null)
                {
                    // The direct cast throws InvalidCastException for any other IPDFOutlineItem
                    // implementation; null is ignored.
                    internalList.Add((OutlineItem)outlineItem);
                    IsDirty = true;
                }
            }
        }

        /// <summary>
        /// Adds a bunch of outline items.
        /// </summary>
        /// <param name="outlineItems">The outline items.</param>
        internal void AddRange(IEnumerable<OutlineItem> outlineItems)
        {
            if (outlineItems != null)
            {
                // The item is marked dirty even when the sequence is empty; null is ignored.
                internalList.AddRange(outlineItems);
                IsDirty = true;
            }
        }

        ///<summary>
        /// Remove child outline item.
        ///</summary>
        ///<param name="outlineItem">An IFPDFOutlineItem object.</param>
        public bool RemoveChild(IPDFOutlineItem outlineItem)
        {
            using (Tracer.TraceMethod("RemoveChild(IPDFOutlineItem outlineItem)"))
            {
                var removeReturn = false;
                if (outlineItem != null && internalList != null)
                {
                    Tracer.WriteLine("internalList.Count before: " + internalList.Count);
                    // Removal matches by reference and marks the item dirty only when an entry was
                    // actually removed; that entry's own children go with it.
                    removeReturn = internalList.Remove(outlineItem as OutlineItem);
                    if (removeReturn)
                    {
                        IsDirty = true;
                    }
                    Tracer.WriteLine("internalList.Count after: " + internalList.Count);
                }
                Tracer.SetMethodReturnValue(removeReturn);
                return removeReturn;
            }
        }

        #endregion Methods

        #region Constructor

        public OutlineItem()
        {
            // Color is set through its property while the field still holds its default, so the
            // values differ and every new item starts with IsDirty true; the other fields are set
            // directly.
            Color = Color.FromArgb(255, 0, 0, 0);
            uri = string.Empty;
            title = string.Empty;
            destinationPageNumber = 1;
            internalList = new List<OutlineItem>();
            fontStyle = OutlineItemFontStyle.None;
            action = ActionType.None;
            isOpen = false;
        }
        #endregion Constructor

        #region conversion

        //
        // Returns an object filled with same information from a SPOutlineItem
        //
        public static OutlineItem CopyFromSPOutlineItem(SPOutlineItem skyOutlineItem)
        {
            // The object initializer runs the setters, so the copy is dirty, the alpha is always
            // 255, and a JumpPageNumber of zero or less becomes 1.
            return new OutlineItem()
            {
                Action = (ActionType)skyOutlineItem.ActionType,
                DestinationPageNumber = skyOutlineItem.JumpPageNumber,
                Color =
                    Color.FromArgb(
                        255, (int)skyOutlineItem.TextColorR, (int)skyOutlineItem.TextColorG,
                        (int)skyOutlineItem.TextColorB),
                FontStyle = (OutlineItemFontStyle)skyOutlineItem.FontStyle,
                Id = skyOutlineItem.ItemID,
                IsOpen = skyOutlineItem.OpenChild,
                Title = skyOutlineItem.Title,
                Uri = skyOutlineItem.URI
            };
        }

        //
        // Returns an object filled with same information from an IPDFOutlineItem
        //
        public static SPOutlineItem CopyFromIPDFOutlineItem(IPDFOutlineItem outlineItem)
        {
            // Id, the colour's alpha and the child items are not copied, and FontStyle is passed
            // by its numeric value.
            SPOutlineItem skyOutlineItem = new SPOutlineItem();
            skyOutlineItem.ActionType = (NordaRio.ActionType)outlineItem.Action;
            skyOutlineItem.JumpPageNumber = outlineItem.DestinationPageNumber;
            skyOutlineItem.TextColorR = outlineItem.Color.R;
            skyOutlineItem.TextColorG = outlineItem.Color.G;
            skyOutlineItem.TextColorB = outlineItem.Color.B;
            skyOutlineItem.FontStyle = (ushort)outlineItem.FontStyle;
            skyOutlineItem.OpenChild = outlineItem.IsOpen;
            skyOutlineItem.Title = outlineItem.Title;
            skyOutlineItem.URI = outlineItem.Uri;
            return skyOutlineItem;
        }
        #endregion conversion
    }
}
