/*
 * Hosts an ActiveX outline tree and exposes its operations: it counts top-level entries and
 * fetches an entry by position, by id, or by relation to an id (child, parent, next, previous). It
 * also writes an entry back, creates and deletes entries, and offers two value methods that take a
 * flag and a document argument. Lookups return an int result and hand the entry out through an out
 * parameter of type SPOutlineItem. A walk starts from GetTopItem or GetItem and continues by
 * passing an id to GetNext or GetChild. Every method forwards to ocx, set by AttachInterfaces, and
 * throws InvalidActiveXStateException while ocx is null.
 */
namespace AxNordaRio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClsidAttribute("{a755dc89-743d-4593-85b9-a57a496afc29}")]
    [DesignTimeVisible(true)]
    public class AxSPOutlineCollection : AxHost
    {
        /// <summary>
        /// Interface to the hosted tree; it is null until AttachInterfaces succeeds, and every
        /// member tests it first.
        /// </summary>
        private NordaRio.ISPOutlineCollection ocx;

        public AxSPOutlineCollection() : base("a755dc89-743d-4593-85b9-a57a496afc29")
        {
        }

        /// <summary>
        /// Read-only and fetched from the control on every read, so it reflects entries added or
        /// deleted since the last read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual int NumberOfTopLevelItems
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NumberOfTopLevelItems", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NumberOfTopLevelItems;
            }
        }

        /// <summary>
        /// doc is passed by reference, so any value the component writes into it is visible to the
        /// caller after the call. flag is forwarded unchanged.
        /// </summary>
        public virtual int SetValue(int flag, ref int doc)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetValue(flag, ref doc);
            return retVal;
        }

        /// <summary>
        /// When ocx is null, the exception is thrown before itemParam is assigned, so the caller
        /// gets no item. Otherwise both the item and the int result come from the component
        /// unchanged.
        /// </summary>
        public virtual int GetTopItem(out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetTopItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetTopItem(out itemParam);
            return retVal;
        }

        public virtual int GetItem(int indexParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetItem(indexParam, out itemParam);
            return retVal;
        }

        /// <summary>
        /// Takes an id and an index, so entries under one id are reached by position. The wrapper
        /// checks neither value against any count.
        /// </summary>
        public virtual int GetChild(int idParam, int indexParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetChild", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetChild(idParam, indexParam, out itemParam);
            return retVal;
        }

        public virtual int GetParent(int idParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetParent", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetParent(idParam, out itemParam);
            return retVal;
        }

        public virtual int GetNext(int idParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetNext", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetNext(idParam, out itemParam);
            return retVal;
        }

        public virtual int GetPrevious(int idParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetPrevious", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetPrevious(idParam, out itemParam);
            return retVal;
        }

        public virtual int GetItemByID(int idParam, out NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetItemByID", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.GetItemByID(idParam, out itemParam);
            return retVal;
        }

        /// <summary>
        /// Passes the item object straight through; the wrapper makes no copy and does not inspect
        /// its fields.
        /// </summary>
        public virtual int SetItem(NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetItem(itemParam);
            return retVal;
        }

        /// <summary>
        /// The id, the insert-as-child flag and the item are forwarded unchanged. Where the new
        /// entry lands relative to idParam is decided entirely by the component.
        /// </summary>
        public virtual int CreateNewItem(int idParam, bool insertAsChildParam, NordaRio.SPOutlineItem itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("CreateNewItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.CreateNewItem(idParam, insertAsChildParam, itemParam);
            return retVal;
        }

        /// <summary>
        /// Deletes by id only. Ids or item objects the caller fetched earlier are not updated by
        /// the wrapper.
        /// </summary>
        public virtual int DeleteItem(int idParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteItem", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DeleteItem(idParam);
            return retVal;
        }

        public virtual int DeleteAllItems()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("DeleteAllItems", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.DeleteAllItems();
            return retVal;
        }

        /// <summary>
        /// doc is a raw IntPtr passed through without marshaling. The caller must supply a pointer
        /// the component accepts and keep its target valid for the duration of the call.
        /// </summary>
        public virtual int ConvertValue(int flag, System.IntPtr doc)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ConvertValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.ConvertValue(flag, doc);
            return retVal;
        }

        /// <summary>
        /// As in the other wrappers, an exception from GetOcx or the cast is caught and ocx stays
        /// null, so every later call throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPOutlineCollection)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
