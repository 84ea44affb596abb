/*
 * Hosts two ActiveX controls on Windows Forms and exposes their COM properties as ordinary .NET
 * properties. One carries print settings; the other describes a text form field on a page. Each
 * class derives from AxHost, which creates the COM object from the CLSID passed to its constructor
 * and then calls AttachInterfaces. AttachInterfaces casts that object to its typed interface and
 * stores it in the private ocx field. Every getter and setter goes through ocx, so properties work
 * only after the host has created the control. Before that, or if the cast failed, each access
 * throws InvalidActiveXStateException.
 */
namespace AxNordaRio
{
    /// <summary>
    /// The CLSID in this attribute and the string given to the base constructor must name the same
    /// COM class, because AxHost creates the object from the constructor's value. If one is edited
    /// without the other, the type's recorded CLSID and the object actually created disagree.
    /// </summary>
    [global::System.Windows.Forms.AxHost.ClsidAttribute("{4f7afa63-2fb0-425a-b864-de4f5bc97e6a}")]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxSPInitialPrint : global::System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed reference to the hosted COM object, assigned only in AttachInterfaces. It stays
        /// null until the host has created the control, and also stays null if the cast there
        /// throws. Every property checks it first.
        /// </summary>
        private global::NordaRio.ISPInitialPrint ocx;

        /// <summary>
        /// Hands the CLSID, without braces, to AxHost. No COM object exists yet when this
        /// constructor finishes, so code that runs right after construction must not read or set
        /// any property below.
        /// </summary>
        public AxSPInitialPrint() : 
                base("4f7afa63-2fb0-425a-b864-de4f5bc97e6a")
        {
        }

        /// <summary>
        /// Hidden serialization keeps the designer from writing this value into generated
        /// initialization code. Print settings must therefore be assigned in code at run time, once
        /// the control exists. DispId 1 records the dispatch id of the matching COM member.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual global::NordaRio.Duplex Duplex
        {
            get
            {
                // Without this guard a null ocx would raise a NullReferenceException. Instead the
                // caller gets InvalidActiveXStateException carrying the property name and
                // PropertyGet, which points at a control that has not been created yet.
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Duplex", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the enum value straight from the COM object. Nothing is cached on the .NET
                // side, so two reads make two COM calls.
                return this.ocx.Duplex;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // The setter uses the same guard but reports PropertySet. A failed assignment
                    // can then be told apart from a failed read in the exception.
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Duplex", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The value goes to the COM object unchanged. This wrapper does no range or
                // validity check, so a value the object rejects comes back as an exception from
                // this assignment.
                this.ocx.Duplex = value;
            }
        }

        /// <summary>
        /// A plain boolean flag with DispId 2. Like every property here it is hidden from designer
        /// serialization, so ticking it in the property grid does not persist into the form's
        /// initialization code.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual bool PickTrayByPDFSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PickTrayByPDFSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PickTrayByPDFSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PickTrayByPDFSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PickTrayByPDFSize = value;
            }
        }

        /// <summary>
        /// The page range travels as text. The wrapper neither parses nor validates it, so its
        /// syntax is whatever the COM object accepts.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual string PrintPageRange
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPageRange", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintPageRange;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPageRange", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The string passes through unchanged; an empty string is forwarded as is, not
                // replaced by a default.
                this.ocx.PrintPageRange = value;
            }
        }

        /// <summary>
        /// The copy count is a 16-bit short, so values above 32767 cannot be expressed. When
        /// converting user input from int, check the range first: an unchecked cast of 40000 wraps
        /// to 40000 - 65536 = -25536.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual short Copies
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Copies", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Copies;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Copies", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The short reaches the COM object as given. A zero or negative count is not
                // rejected here.
                this.ocx.Copies = value;
            }
        }

        /// <summary>
        /// PrintArea and PrintClip share the PageBoundary enum type but are separate dispatch
        /// members, 5 and 6. Setting one does not touch the other in this wrapper.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual global::NordaRio.PageBoundary PrintArea
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintArea", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintArea;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintArea", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Only the enum value is forwarded. The area itself is chosen by the COM object
                // from that value.
                this.ocx.PrintArea = value;
            }
        }

        /// <summary>
        /// The second PageBoundary setting is read and written independently of PrintArea through
        /// its own getter and setter.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual global::NordaRio.PageBoundary PrintClip
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintClip", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintClip;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintClip", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintClip = value;
            }
        }

        /// <summary>
        /// Scaling is a raw short rather than an enum, so no particular value is given a meaning on
        /// this side.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual short PrintScaling
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintScaling", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintScaling;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintScaling", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The number reaches the COM object unchanged and unconverted.
                this.ocx.PrintScaling = value;
            }
        }

        /// <summary>
        /// AxHost calls this override after it has created the COM object. GetOcx returns that
        /// object, and the cast makes ocx usable by the properties above.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast succeeds only if the created object implements ISPInitialPrint. Any
                // exception it raises is caught below and discarded. The only trace is ocx staying
                // null, so every later property access throws InvalidActiveXStateException rather
                // than reporting the cast.
                this.ocx = ((global::NordaRio.ISPInitialPrint)(this.GetOcx()));
            }
            catch (global::System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Follows the same hosting pattern as the print control, for a different CLSID and the
    /// ISPTextForm interface. Its properties place a field on a page, size and name it, give it a
    /// value, style its colours, border and font, and set its input flags.
    /// </summary>
    [global::System.Windows.Forms.AxHost.ClsidAttribute("{57490e93-8fa7-4e84-bfd3-4e7601d74933}")]
    [global::System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxSPTextForm : global::System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Filled only by this class's AttachInterfaces; null until then or after a failed cast.
        /// Each property checks it before forwarding.
        /// </summary>
        private global::NordaRio.ISPTextForm ocx;

        /// <summary>
        /// As with the print control, this string and the ClsidAttribute value must stay identical,
        /// and no property is usable until the host creates the COM object.
        /// </summary>
        public AxSPTextForm() : 
                base("57490e93-8fa7-4e84-bfd3-4e7601d74933")
        {
        }

        /// <summary>
        /// The page number is an int and is not checked here against any page count. Whether
        /// numbering starts at zero or one is left to the COM object.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual int PageNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PageNumber", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("PageNumber", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageNumber = value;
            }
        }

        /// <summary>
        /// Position values are doubles passed through with no unit conversion. They are in whatever
        /// units the COM object uses, unlike Control.Location, which is in pixels.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual double StartX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StartX", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StartX", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // X and Y are set by two separate COM calls. Moving the field means assigning
                // both, and the object sees the intermediate position between them.
                this.ocx.StartX = value;
            }
        }

        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual double StartY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StartY", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("StartY", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartY = value;
            }
        }

        /// <summary>
        /// This is exposed as CtlWidth, not Width, because AxHost inherits Control.Width, which
        /// sizes the host window in pixels. The getter and setter read and write the COM object's
        /// own Width.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual double CtlWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Reads the COM Width, a double. Control.Width, an int, is not consulted, so
                // resizing the host window does not change this value.
                return this.ocx.Width;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Width = value;
            }
        }

        /// <summary>
        /// Named CtlHeight to avoid Control.Height, in the same way as CtlWidth. It forwards to the
        /// COM object's Height.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual double CtlHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHeight", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Height;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlHeight", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Height = value;
            }
        }

        /// <summary>
        /// The field name is forwarded as given. Uniqueness among fields is not enforced on this
        /// side.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual string FieldName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldName", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FieldName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldName", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FieldName = value;
            }
        }

        /// <summary>
        /// The value string is independent of MaxLength in this wrapper. Assigning a longer string
        /// is not truncated or rejected here.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual string FieldValue
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldValue", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FieldValue;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldValue", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FieldValue = value;
            }
        }

        /// <summary>
        /// Colours are split into three short channels rather than a System.Drawing.Color. To apply
        /// a Color c, assign c.R, c.G and c.B, since byte widens to short implicitly. For
        /// Color.Orange that is 255, 165 and 0, set by three separate COM calls.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual short BackColorR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackColorR;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Each channel is sent on its own. A colour changed one channel at a time passes
                // through mixed states until all three are written.
                this.ocx.BackColorR = value;
            }
        }

        /// <summary>
        /// The green channel of the background, with DispId 9. Its guard and forwarding match the
        /// red channel.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual short BackColorG
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackColorG;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColorG = value;
            }
        }

        /// <summary>
        /// The blue channel completes the background triple at DispId 10. No combined setter
        /// exists, so all three are needed to set a colour.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual short BackColorB
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BackColorB;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BackColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BackColorB = value;
            }
        }

        /// <summary>
        /// The border colour uses the same three-short layout as the background, at DispIds 11 to
        /// 13.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual short BorderColorR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderColorR;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderColorR = value;
            }
        }

        /// <summary>
        /// The green channel of the border, written separately from red and blue.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual short BorderColorG
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderColorG;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderColorG = value;
            }
        }

        /// <summary>
        /// The blue channel of the border. With its R and G counterparts it gives the full border
        /// colour.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual short BorderColorB
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderColorB;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderColorB = value;
            }
        }

        /// <summary>
        /// Unlike the enum-typed members, the border style is a plain string. Allowed values are
        /// not checked here.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual string BorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// The border width is a double passed through unconverted, in the COM object's units
        /// rather than pixels.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual double BorderWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BorderWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderWidth", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BorderWidth = value;
            }
        }

        /// <summary>
        /// Alignment uses an enum from the type library whose name matches this property. The
        /// property's type is written fully qualified, so the enum type and the property are not
        /// confused.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual global::NordaRio.TextAlign TextAlign
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextAlign", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextAlign;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("TextAlign", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextAlign = value;
            }
        }

        /// <summary>
        /// ReadOnly, Required, NoExport, MultiLine, Password and NoView are independent booleans,
        /// each with its own dispatch id. The wrapper applies no combination rules, so for example
        /// Password and MultiLine can both be set here.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual bool ReadOnly
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReadOnly;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("ReadOnly", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReadOnly = value;
            }
        }

        /// <summary>
        /// The Required flag is forwarded as is. No check on FieldValue is made on this side.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual bool Required
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Required", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Required;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Required", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Required = value;
            }
        }

        /// <summary>
        /// NoExport is a separate COM property and does not affect ReadOnly or Required in this
        /// wrapper.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual bool NoExport
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoExport", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NoExport;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoExport", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoExport = value;
            }
        }

        /// <summary>
        /// MultiLine is set independently of CtlHeight. The wrapper does not resize the field when
        /// this changes.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual bool MultiLine
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiLine", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MultiLine;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MultiLine", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MultiLine = value;
            }
        }

        /// <summary>
        /// Password is only forwarded. FieldValue is still returned as plain text by its getter
        /// here.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual bool Password
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Password", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Password;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("Password", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Password = value;
            }
        }

        /// <summary>
        /// MaxLength is an int and is not compared with the current FieldValue length here. Zero or
        /// negative values are forwarded unchanged.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual int MaxLength
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLength", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MaxLength;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("MaxLength", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MaxLength = value;
            }
        }

        /// <summary>
        /// NoView goes to the COM object like the other flags, at DispId 23.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual bool NoView
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoView", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NoView;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("NoView", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NoView = value;
            }
        }

        /// <summary>
        /// The font name is a plain string. Whether the font exists is not checked on this side.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual string FontName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontName", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontName", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontName = value;
            }
        }

        /// <summary>
        /// The font size is a double, so fractional sizes pass through unchanged.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual double FontSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontSize", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontSize = value;
            }
        }

        /// <summary>
        /// The font colour uses the same three-short layout as the background and border colours,
        /// at DispIds 26 to 28.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual short FontColorR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontColorR;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorR", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontColorR = value;
            }
        }

        /// <summary>
        /// The green channel of the text colour, set with its own COM call.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual short FontColorG
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontColorG;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorG", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontColorG = value;
            }
        }

        /// <summary>
        /// The blue channel of the text colour. All three channels must be assigned to change the
        /// colour fully.
        /// </summary>
        [global::System.ComponentModel.DesignerSerializationVisibilityAttribute(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [global::System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual short FontColorB
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontColorB;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new global::System.Windows.Forms.AxHost.InvalidActiveXStateException("FontColorB", global::System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontColorB = value;
            }
        }

        /// <summary>
        /// AxHost calls this override once the COM object exists. The cast to ISPTextForm stores
        /// the typed reference in ocx.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // An exception from this cast is caught and discarded, so a failed cast shows up
                // only later, as InvalidActiveXStateException from whichever property is touched
                // first.
                this.ocx = ((global::NordaRio.ISPTextForm)(this.GetOcx()));
            }
            catch (global::System.Exception)
            {
            }
        }
    }
}
