/*
 * Hosts an ActiveX outline entry and exposes its fields: an action type, a page number and a URI,
 * a fit type with four bounds and a zoom, the title with its font style, RGB text color and
 * child-open flag, and a read-only id and child count. AxHost creates the control from the CLSID
 * passed to the base constructor, then calls AttachInterfaces, which stores the ISPOutlineItem in
 * ocx. Every member forwards straight to ocx with nothing cached, so a read always shows the
 * control's current state. While ocx is null, each member throws InvalidActiveXStateException.
 */
namespace AxNordaRio
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClsidAttribute("{d3f9e759-f519-4d55-8eb4-fe986f779044}")]
    [DesignTimeVisible(true)]
    public class AxSPOutlineItem : AxHost
    {
        /// <summary>
        /// Interface to the hosted entry; it is null until AttachInterfaces succeeds, and every
        /// property and SetValue tests it before calling through.
        /// </summary>
        private NordaRio.ISPOutlineItem ocx;

        /// <summary>
        /// The CLSID string here is the same value as the ClsidAttribute on the class, and AxHost
        /// uses it to create the ActiveX control.
        /// </summary>
        public AxSPOutlineItem() : base("d3f9e759-f519-4d55-8eb4-fe986f779044")
        {
        }

        /// <summary>
        /// Hidden, repeated on every property, keeps the designer from serializing the value into
        /// generated form code. The DispId numbers map each property to the component's dispatch
        /// ids.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual NordaRio.ActionType ActionType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ActionType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ActionType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ActionType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ActionType = value;
            }
        }

        /// <summary>
        /// The int is forwarded unchanged in both directions. The wrapper does no range check, so
        /// zero or a negative page number reaches the component exactly as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual int JumpPageNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JumpPageNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JumpPageNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JumpPageNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JumpPageNumber = value;
            }
        }

        /// <summary>
        /// The string goes to the component as is, with no trimming or validation; COM interop
        /// marshaling does the conversion to the component's string type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual string URI
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("URI", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.URI;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("URI", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.URI = value;
            }
        }

        /// <summary>
        /// Enum values are forwarded without validation, so an int cast to FitType that matches no
        /// defined member still reaches the component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual NordaRio.FitType FitType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitType = value;
            }
        }

        /// <summary>
        /// FitLeft, FitRight, FitTop and FitBottom are four independent doubles, each set by its
        /// own call. Nothing here checks that left is below right or that top and bottom are
        /// ordered, so any combination is passed on as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual double FitLeft
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitLeft", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitLeft;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitLeft", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitLeft = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual double FitRight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitRight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitRight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitRight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitRight = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual double FitTop
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitTop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitTop;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitTop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitTop = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual double FitBottom
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitBottom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitBottom;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitBottom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitBottom = value;
            }
        }

        /// <summary>
        /// A plain double with no scaling or clamping in the wrapper; the caller must supply it in
        /// whatever scale the component uses.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual double FitZoom
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitZoom", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitZoom;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FitZoom", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitZoom = value;
            }
        }

        /// <summary>
        /// The ushort is taken as is: the wrapper gives no meaning to its value and combines
        /// nothing, so any encoding is left to the caller and the component.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual ushort FontStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontStyle = value;
            }
        }

        /// <summary>
        /// No setter, so code using this wrapper can read the entry's id but never assign it. The
        /// id is fetched from the control on each read.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual int ItemID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ItemID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ItemID;
            }
        }

        /// <summary>
        /// Read-only and asked of the control on every read. A count taken before children are
        /// added or deleted can therefore differ from one read afterwards.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual int ChildCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ChildCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ChildCount;
            }
        }

        /// <summary>
        /// Forwarded both ways with no length check, trimming or copy kept in the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual string Title
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Title;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Title", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Title = value;
            }
        }

        /// <summary>
        /// The bool passes through unchanged, and COM interop converts it to the component's
        /// boolean type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual bool OpenChild
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenChild", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OpenChild;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenChild", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OpenChild = value;
            }
        }

        /// <summary>
        /// TextColorR, TextColorG and TextColorB are separate properties, each set by its own call
        /// to the control. Between two of those calls the entry holds a mix of old and new
        /// channels. Each channel is a ushort, 0 to 65535 by type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual ushort TextColorR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorR", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextColorR;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorR", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextColorR = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual ushort TextColorG
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorG", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextColorG;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorG", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextColorG = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual ushort TextColorB
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextColorB;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextColorB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextColorB = value;
            }
        }

        /// <summary>
        /// Passes type and value unchanged and returns the component's int result as is; the
        /// wrapper neither checks nor interprets the arguments or the result.
        /// </summary>
        public virtual int SetValue(int type, int value)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("SetValue", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int retVal = this.ocx.SetValue(type, value);
            return retVal;
        }

        /// <summary>
        /// AxHost calls this once the control exists. Any exception from GetOcx or the cast is
        /// caught here and ocx stays null. The failure then surfaces as
        /// InvalidActiveXStateException from the first property or SetValue call.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPOutlineItem)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
