/*
 * Wraps four native ActiveX annotation controls as Windows Forms controls, one AxHost subclass per
 * control. Each class holds a private typed interface reference that stays null until AxHost calls
 * AttachInterfaces after the native object exists. Every property accessor and method first checks
 * that reference and throws AxHost.InvalidActiveXStateException while it is null; otherwise it
 * forwards the value unchanged. Nothing is cached, converted or validated on the managed side, so
 * reads always return the native control's current value and writes reach it at once. A caller
 * must therefore wait until AxHost has created the native object before touching any member other
 * than the constructor.
 */
namespace AxNordaRio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;


    /// <summary>
    /// AxHost class for SPAnnotSetting
    /// </summary>
    [AxHost.ClsidAttribute("{2f2caa04-8a08-46f2-8507-0bc868f25571}")]
    [DesignTimeVisible(true)]
    public class AxSPAnnotSetting : AxHost
    {
        /// <summary>
        /// Typed view of the native settings object, assigned only in AttachInterfaces. Null means
        /// either that the native object has not been created yet or that the cast there failed,
        /// and every member below treats both cases as the same not-ready state.
        /// </summary>
        private NordaRio.ISPAnnotSetting ocx;
        
        /// <summary>
        /// The CLSID string passed to the base must match the ClsidAttribute on this class. AxHost
        /// uses it to create the native object whose interface AttachInterfaces later casts, so the
        /// two must always be changed together.
        /// </summary>
        public AxSPAnnotSetting() : 
                base("2f2caa04-8a08-46f2-8507-0bc868f25571")
        {
        }
        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this value into generated
        /// initialization code, where a set made before the native object exists would throw.
        /// DispId 6 records the native dispatch id that this property corresponds to.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual string FontName
        {
            // Reading before the control is ready throws instead of returning a default, so a
            // caller cannot mistake the not-ready state for an empty font name.
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontName;
            }
            // The value goes straight to the native control with no null or length check here, so
            // whether an empty or null name is accepted is decided entirely on the native side.
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontName = value;
            }
        }
        /// <summary>
        /// Typed as double, so a fractional size such as 10.5 passes through without rounding on
        /// the managed side; no lower or upper bound is enforced by the wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual System.Double FontSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FontSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("FontSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FontSize = value;
            }
        }
        /// <summary>
        /// Same guarded pass-through as its neighbours; the member keeps exactly the name used on
        /// the native interface, as every forwarded member in this class does.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual bool bEnabpop
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("bEnabpop", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.bEnabpop;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("bEnabpop", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.bEnabpop = value;
            }
        }
        /// <summary>
        /// Any int is forwarded, negatives included; the set of valid kinds belongs to the native
        /// control, and this wrapper neither checks nor maps the number.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(9)]
        public virtual int StampKind
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampKind", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampKind;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampKind", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampKind = value;
            }
        }
        /// <summary>
        /// Forwarded as a plain string; the wrapper does not check it against the current
        /// StampKind, so setting one without the other leaves the combination for the native
        /// control to resolve.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(10)]
        public virtual string StampFixedFormName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampFixedFormName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampFixedFormName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampFixedFormName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampFixedFormName = value;
            }
        }
        /// <summary>
        /// Stamp color is an int, while the pen and brush colors further down are uint. No
        /// conversion links the two here, so copying a value from one to the other needs an
        /// explicit cast in C#.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(11)]
        public virtual int StampColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampColor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampColor = value;
            }
        }
        /// <summary>
        /// Stamp opacity is an int, unlike the per-subtype opacity below, which is a double. Each
        /// is forwarded in its own type, with no scaling or clamping between them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(12)]
        public virtual int StampOpacity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampOpacity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampOpacity;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampOpacity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampOpacity = value;
            }
        }
        /// <summary>
        /// Each seal setting is a separate native call; changing frame, border and both texts takes
        /// four calls with no batching, and the wrapper imposes no order among them.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(13)]
        public virtual int StampSealFrame
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealFrame", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampSealFrame;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealFrame", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampSealFrame = value;
            }
        }
        /// <summary>
        /// Any int reaches the native control unchanged; the wrapper does not tie the border value
        /// to the frame value set above.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(14)]
        public virtual int StampSealBorder
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealBorder", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampSealBorder;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealBorder", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampSealBorder = value;
            }
        }
        /// <summary>
        /// A null or empty string is passed through as is; the wrapper does not trim or check
        /// length.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(15)]
        public virtual string StampSealUpperText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealUpperText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampSealUpperText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealUpperText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampSealUpperText = value;
            }
        }
        /// <summary>
        /// Independent of the upper text; setting one leaves the other untouched on the managed
        /// side because nothing is stored here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(16)]
        public virtual string StampSealLowerText
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealLowerText", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampSealLowerText;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealLowerText", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampSealLowerText = value;
            }
        }
        /// <summary>
        /// Forwarded as a bare int; the wrapper defines no enumeration for it, so callers must use
        /// values the native control recognises.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(17)]
        public virtual int StampSealDateType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealDateType", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampSealDateType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampSealDateType", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampSealDateType = value;
            }
        }
        /// <summary>
        /// Only the path string crosses to the native side. The wrapper neither checks that the
        /// file exists nor opens it, so a bad path surfaces, if at all, from the native control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(18)]
        public virtual string StampImageFilePath
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampImageFilePath", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampImageFilePath;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampImageFilePath", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampImageFilePath = value;
            }
        }
        /// <summary>
        /// Like StampOpacity, an int forwarded without range checks; it is a separate native value
        /// and is not derived from StampOpacity.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(19)]
        public virtual int StampImageOpacity
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampImageOpacity", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampImageOpacity;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampImageOpacity", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampImageOpacity = value;
            }
        }
        /// <summary>
        /// These are the stamp's own dimensions on the native object. They are distinct from the
        /// int Width and Height that AxHost inherits from Control, which size the hosting window.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(20)]
        public virtual int StampHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampHeight;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampHeight = value;
            }
        }
        /// <summary>
        /// Width and height are independent calls; resizing a stamp in both directions takes two
        /// sets, each reaching the native control immediately.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(21)]
        public virtual int StampWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StampWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StampWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StampWidth = value;
            }
        }
        
        /// <summary>
        /// The native member takes an argument, and C# cannot declare a named property with a
        /// parameter, so it is exposed as a get_/set_ method pair. The subtype is forwarded
        /// unchanged and no range check happens here; the exception reports MethodInvoke because
        /// this is a method, not a property.
        /// </summary>
        public virtual double get_LineWidth(int subtype)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_LineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Converts the native result to double and returns it; nothing is stored, so two calls
            // with the same subtype each ask the native control again.
            double retVal = ((double)(this.ocx.get_LineWidth(subtype)));
            return retVal;
        }
        
        /// <summary>
        /// Writes one subtype at a time, so giving several subtypes the same width takes one call
        /// per subtype.
        /// </summary>
        public virtual void set_LineWidth(int subtype, double pVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_LineWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_LineWidth(subtype, pVal);
        }
        
        /// <summary>
        /// The color is carried as uint from end to end; the wrapper does not split it into
        /// channels or convert it to System.Drawing.Color.
        /// </summary>
        public virtual uint get_penColor(int subtype)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_penColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint retVal = this.ocx.get_penColor(subtype);
            return retVal;
        }
        
        /// <summary>
        /// Any uint is accepted, including zero and uint.MaxValue; interpretation is left to the
        /// native control.
        /// </summary>
        public virtual void set_penColor(int subtype, uint pVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_penColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_penColor(subtype, pVal);
        }
        
        /// <summary>
        /// Per-subtype fill flag held by this settings object; it is not linked by this code to the
        /// Fill property of the rectangle control further down, which is a separate native object.
        /// </summary>
        public virtual bool get_bFill(int subtype)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_bFill", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool retVal = this.ocx.get_bFill(subtype);
            return retVal;
        }
        
        /// <summary>
        /// The flag is forwarded for the given subtype only; fill color is set separately through
        /// set_brushColor.
        /// </summary>
        public virtual void set_bFill(int subtype, bool pVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_bFill", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_bFill(subtype, pVal);
        }
        
        /// <summary>
        /// Brush color for a subtype, in the same uint form as the pen color; the two are
        /// independent native values.
        /// </summary>
        public virtual uint get_brushColor(int subtype)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_brushColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            uint retVal = this.ocx.get_brushColor(subtype);
            return retVal;
        }
        
        /// <summary>
        /// Setting the brush color does not change the fill flag; a caller that wants a visible
        /// fill sets both.
        /// </summary>
        public virtual void set_brushColor(int subtype, uint pVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_brushColor", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_brushColor(subtype, pVal);
        }
        
        /// <summary>
        /// Double per-subtype opacity, read fresh from the native control on each call and
        /// converted to double before return.
        /// </summary>
        public virtual double get_opacity(int subtype)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_opacity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            double retVal = ((double)(this.ocx.get_opacity(subtype)));
            return retVal;
        }
        
        /// <summary>
        /// No clamping happens here; a value outside whatever range the native control expects
        /// reaches it unchanged.
        /// </summary>
        public virtual void set_opacity(int subtype, double pVal)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("set_opacity", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.set_opacity(subtype, pVal);
        }
        
        /// <summary>
        /// AxHost calls this once the native object exists. GetOcx returns that object and the cast
        /// selects the typed interface. Any exception, including a failed cast, is swallowed and
        /// leaves ocx null, so such a failure shows up only later, as InvalidActiveXStateException
        /// from the first member used.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPAnnotSetting)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// AxHost class for SPLine
    /// </summary>
    [AxHost.ClsidAttribute("{e5dc2317-e633-442c-bf84-6aeb5bcafc5e}")]
    [DesignTimeVisible(true)]
    public class AxSPLine : AxHost
    {
        /// <summary>
        /// Typed view of the native line object; null until AttachInterfaces succeeds, and every
        /// member of this class checks it before forwarding.
        /// </summary>
        private NordaRio.ISPLine ocx;
        
        /// <summary>
        /// Must stay in step with the ClsidAttribute above, since AxHost creates the native object
        /// from this string.
        /// </summary>
        public AxSPLine() : 
                base("e5dc2317-e633-442c-bf84-6aeb5bcafc5e")
        {
        }
        /// <summary>
        /// The two endpoints are four independent doubles. Moving a line fully takes four native
        /// calls, and the wrapper does not check that start and end differ, so a zero-length line
        /// is passed through.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual System.Double StartX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartX = value;
            }
        }
        /// <summary>
        /// Forwarded without bounds; negative coordinates are not rejected on the managed side.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual System.Double StartY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartY = value;
            }
        }
        /// <summary>
        /// The end point is stored only in the native control; reading EndX right after setting it
        /// asks the native object again rather than returning a cached value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual System.Double EndX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndX = value;
            }
        }
        /// <summary>
        /// Final coordinate of the line; like the others it throws InvalidActiveXStateException,
        /// naming EndY, when read or written too early.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual System.Double EndY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndY = value;
            }
        }
        
        /// <summary>
        /// Same pattern as the settings control: a failed cast is swallowed and leaves ocx null, so
        /// line members report the not-ready exception instead of a cast error.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPLine)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// AxHost class for SPRect
    /// </summary>
    [AxHost.ClsidAttribute("{6d2b373a-e64f-4244-b20f-79bc15854885}")]
    [DesignTimeVisible(true)]
    public class AxSPRect : AxHost
    {
        /// <summary>
        /// Typed view of the native rectangle object, assigned only in AttachInterfaces.
        /// </summary>
        private NordaRio.ISPRect ocx;
        
        /// <summary>
        /// The CLSID here must equal the ClsidAttribute value for the cast in AttachInterfaces to
        /// find ISPRect.
        /// </summary>
        public AxSPRect() : 
                base("6d2b373a-e64f-4244-b20f-79bc15854885")
        {
        }
        /// <summary>
        /// Fill flag of this rectangle object alone; it does not read or change the per-subtype
        /// fill flags kept by the settings control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual bool Fill
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Fill", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Fill;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Fill", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Fill = value;
            }
        }
        /// <summary>
        /// The rectangle is described by a start corner plus a size, not by two corners as the line
        /// is; StartX and StartY give the corner.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual System.Double StartX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartX = value;
            }
        }
        /// <summary>
        /// Forwarded unchanged; no check that the rectangle stays inside any page or control
        /// bounds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual System.Double StartY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartY = value;
            }
        }
        /// <summary>
        /// Named CtlWidth rather than Width because Control, from which AxHost derives, already has
        /// an int Width for the hosting window's pixel size. This one forwards the native double
        /// Width, and the exception reports the name CtlWidth.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual System.Double CtlWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Width;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Width = value;
            }
        }
        /// <summary>
        /// Same renaming as CtlWidth, to avoid hiding Control.Height; a zero or negative height is
        /// passed to the native control without any check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual System.Double CtlHeight
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Height;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlHeight", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Height = value;
            }
        }
        
        /// <summary>
        /// A failure here, including a cast that does not match ISPRect, is swallowed and leaves
        /// ocx null, so the first use of Fill or a coordinate throws the not-ready exception.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPRect)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// AxHost class for SPBezier
    /// </summary>
    [AxHost.ClsidAttribute("{509e745c-ab26-411f-983a-e3099a4c5f76}")]
    [DesignTimeVisible(true)]
    public class AxSPBezier : AxHost
    {
        /// <summary>
        /// Typed view of the native curve object; every coordinate property checks it before
        /// forwarding.
        /// </summary>
        private NordaRio.ISPBezier ocx;
        
        /// <summary>
        /// AxHost creates the native curve from this CLSID string, which must match the attribute
        /// above.
        /// </summary>
        public AxSPBezier() : 
                base("509e745c-ab26-411f-983a-e3099a4c5f76")
        {
        }
        /// <summary>
        /// The eight coordinates X0 to Y3 form four points numbered 0 to 3, with DispIds 1 to 8 in
        /// that order. Each is a separate double, and the wrapper imposes no ordering or bounds on
        /// the points.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual System.Double X0
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X0", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.X0;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X0", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.X0 = value;
            }
        }
        /// <summary>
        /// Pairs with X0 to give point 0; setting X0 alone leaves Y0 at whatever the native control
        /// holds.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual System.Double Y0
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y0", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Y0;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y0", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Y0 = value;
            }
        }
        /// <summary>
        /// Point 1 is set through X1 and Y1, each forwarded in its own native call.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual System.Double X1
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.X1;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.X1 = value;
            }
        }
        /// <summary>
        /// Forwarded unchanged; the wrapper does not keep the four points consistent with one
        /// another.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual System.Double Y1
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Y1;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y1", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Y1 = value;
            }
        }
        /// <summary>
        /// Point 2, like the others, is read from and written to the native control directly, with
        /// no managed copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual System.Double X2
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.X2;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.X2 = value;
            }
        }
        /// <summary>
        /// Throws InvalidActiveXStateException naming Y2 when the native curve is not yet attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual System.Double Y2
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Y2;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y2", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Y2 = value;
            }
        }
        /// <summary>
        /// Point 3 is the last; changing the whole curve takes eight separate calls across X0 to
        /// Y3.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual System.Double X3
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.X3;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("X3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.X3 = value;
            }
        }
        /// <summary>
        /// Final coordinate; reading it right after a set returns whatever the native control now
        /// reports.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual System.Double Y3
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y3", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Y3;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Y3", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Y3 = value;
            }
        }
        
        /// <summary>
        /// Same swallowing pattern as the other wrappers: if GetOcx fails or its result does not
        /// support ISPBezier, ocx stays null and every point property throws until a later
        /// successful attach.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPBezier)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
