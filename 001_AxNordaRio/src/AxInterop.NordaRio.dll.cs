/*
 * Wraps two ActiveX objects as Windows Forms controls, so a form can place them and work with them
 * through typed .NET properties. Each class passes its CLSID to AxHost, which creates the COM
 * object. AxHost then calls AttachInterfaces, which casts that object to the matching
 * NordaRio interface and keeps it in the private ocx field. Every property afterwards reads
 * or writes straight through that field, with no caching and no checking of values on this side.
 * Until the cast has succeeded, ocx stays null and any property access throws
 * InvalidActiveXStateException, so the ActiveX object must exist before any property is used.
 */
namespace AxNordaRio
{
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;



    /// <summary>
    /// Hosts the initial-view object: ten read-write properties, each a thin pass-through to the
    /// member of the same name on ISPInitialView. The CLSID in the attribute and the string given
    /// to the base constructor hold the same value; keep them identical so both name the same COM
    /// class. DesignTimeVisible makes the control available in the designer.
    /// </summary>
    [DesignTimeVisible(true), AxHost.ClsidAttribute("{e175d6d1-9571-46fc-ae23-2cc0c790a91c}")]
    public class AxSPInitialView : AxHost
    {
        // Fields
        private NordaRio.ISPInitialView ocx;

        // Methods
        public AxSPInitialView() : base("e175d6d1-9571-46fc-ae23-2cc0c790a91c")
        {
        }

        /// <summary>
        /// AxHost calls this once the underlying ActiveX object exists. It is the only place ocx is
        /// assigned, so every property below depends on it having run and succeeded.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // Any failure here, from GetOcx or from the cast, is swallowed. Control creation
            // carries on and ocx stays null, so the failure only shows up later as
            // InvalidActiveXStateException from whichever property is touched first.
            try
            {
                // GetOcx returns the hosted object. The explicit cast throws InvalidCastException
                // when that object does not implement ISPInitialView, and the catch below turns
                // that into a null ocx.
                this.ocx = (NordaRio.ISPInitialView)this.GetOcx();
            }
            catch
            {
            }
        }

        // Properties
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PageNumber
        {
            // Every accessor in this class has the same shape: check ocx, then make one call on
            // the COM interface. The check replaces a NullReferenceException with the
            // AxHost-standard InvalidActiveXStateException, which names the property and whether
            // it was a get or a set. For example, if AttachInterfaces never ran or its cast
            // failed, reading PageNumber throws with the name PageNumber and PropertyGet.
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageNumber", ActiveXInvokeKind.PropertyGet);
                }
                // The value is returned exactly as the COM object reports it; no default or range
                // is applied here.
                return this.ocx.PageNumber;
            }
            set
            {
                if (this.ocx == null)
                {
                    // The set path passes PropertySet, so the exception says which direction
                    // failed.
                    throw new InvalidActiveXStateException("PageNumber", ActiveXInvokeKind.PropertySet);
                }
                // Forwards value unchanged. Rules on valid page numbers, such as whether zero or a
                // page past the end is accepted, are left to the COM object.
                this.ocx.PageNumber = value;
            }
        }

        /// <summary>
        /// Magnification is a double passed through untouched, so 0, a negative value or NaN
        /// reaches the COM object as it is. This wrapper neither clamps nor rounds it.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double Magnification
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Magnification", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Magnification;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Magnification", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Magnification = value;
            }
        }

        /// <summary>
        /// Like every property in both classes, this one is hidden from designer serialization. A
        /// value entered at design time is not written into generated code, so set these properties
        /// in code once the ActiveX object exists.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual NordaRio.PageMode PageMode
        {
            // PageMode and PageLayout use NordaRio enum types rather than ints, so callers
            // normally pass named members. An integer cast to the enum type is still accepted by
            // C# and is forwarded unchanged.
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageMode", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageMode", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageMode = value;
            }
        }

        /// <summary>
        /// PageLayout is independent of PageMode on this side. Setting one makes no call that
        /// touches the other.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual NordaRio.PageLayout PageLayout
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageLayout", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageLayout;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PageLayout", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageLayout = value;
            }
        }

        /// <summary>
        /// The five bool properties from here on are separate flags. Each setter sends only its own
        /// flag, so setting HideToolbar makes no change to HideMenubar or HideWindowUI from this
        /// wrapper.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
        public virtual bool HideToolbar
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideToolbar", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideToolbar;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideToolbar", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideToolbar = value;
            }
        }

        /// <summary>
        /// DispIds in this class run from 1 to 10 in declaration order. If a property is added,
        /// give it an unused DispId.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool HideMenubar
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideMenubar", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideMenubar;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideMenubar", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideMenubar = value;
            }
        }

        /// <summary>
        /// Reading this property always yields true or false as reported by the COM object. A bool
        /// has no third, unset state.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool HideWindowUI
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideWindowUI", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HideWindowUI;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HideWindowUI", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HideWindowUI = value;
            }
        }

        /// <summary>
        /// Each get or set is a separate call across the COM boundary. Reading a property twice
        /// calls the object twice, because no value is cached in this class.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
        public virtual bool FitWindow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FitWindow", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FitWindow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("FitWindow", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.FitWindow = value;
            }
        }

        /// <summary>
        /// Forwarded like the other flags; no combination with FitWindow is checked or adjusted
        /// here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual bool CenterWindow
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CenterWindow", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CenterWindow;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CenterWindow", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CenterWindow = value;
            }
        }

        /// <summary>
        /// Last of the ten properties. Like the rest, its setter has no error reporting of its own:
        /// if the COM call returns a failure, the interop layer raises it as an exception out of
        /// this setter.
        /// </summary>
        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DisplayDocumentTitle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayDocumentTitle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayDocumentTitle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayDocumentTitle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayDocumentTitle = value;
            }
        }
    }








    /// <summary>
    /// Hosts the page-boundary object with the same creation and pass-through pattern as
    /// AxSPInitialView, but against ISPPageBoundaryInfo and its own CLSID. It exposes a page range
    /// (StartPage, EndPage) and an ApplyTo integer. It also exposes five boxes, each split into
    /// four separate doubles suffixed 0 to 3, giving 23 properties with DispIds 1 to 23.
    /// </summary>
    [DesignTimeVisible(true), AxHost.ClsidAttribute("{d899fd9e-d52f-41ef-92c6-61f4a2c5591b}")]
    public class AxSPPageBoundaryInfo : AxHost
    {
        // Fields
        private NordaRio.ISPPageBoundaryInfo ocx;

        // Methods
        public AxSPPageBoundaryInfo()
            : base("d899fd9e-d52f-41ef-92c6-61f4a2c5591b")
        {
        }

        /// <summary>
        /// Same swallowed-failure behaviour as in AxSPInitialView. If the cast to
        /// ISPPageBoundaryInfo fails, ocx stays null and every property below throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // The cast targets ISPPageBoundaryInfo. An object created from a different CLSID
                // would fail here and leave ocx null.
                this.ocx = (NordaRio.ISPPageBoundaryInfo)this.GetOcx();
            }
            catch
            {
            }
        }

        // Properties
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int StartPage
        {
            // Page numbers cross as plain ints, with no check here that they are positive or
            // within the document.
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("StartPage", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartPage;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("StartPage", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartPage = value;
            }
        }

        /// <summary>
        /// EndPage is set independently of StartPage, and nothing here keeps EndPage at or above
        /// StartPage. A caller setting both should set them as a consistent pair and leave ordering
        /// rules to the COM object.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int EndPage
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndPage", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndPage;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("EndPage", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndPage = value;
            }
        }

        /// <summary>
        /// ApplyTo is a raw int, not an enum, so its accepted values are defined only by the COM
        /// object. This wrapper forwards whatever number it is given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
        public virtual int ApplyTo
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ApplyTo", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ApplyTo;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ApplyTo", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ApplyTo = value;
            }
        }

        /// <summary>
        /// Each box is held as four separate doubles. Reading a whole box takes four COM calls, and
        /// writing one takes four setters, each applied on its own. The COM object can therefore
        /// see a partly updated box between calls: after setting MediaBox0 and before setting
        /// MediaBox2, only the first holds its new value.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
        public virtual double MediaBox0
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox0", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MediaBox0;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox0", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MediaBox0 = value;
            }
        }

        /// <summary>
        /// Index 1 of the media box. The digit suffix is the only link between the four values of a
        /// box, so keep suffixes and DispIds in step when editing.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double MediaBox1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MediaBox1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MediaBox1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
        public virtual double MediaBox2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MediaBox2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MediaBox2 = value;
            }
        }

        /// <summary>
        /// Last of the four media-box values, DispId 7. The crop box continues the numbering at 8.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
        public virtual double MediaBox3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MediaBox3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("MediaBox3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MediaBox3 = value;
            }
        }

        /// <summary>
        /// The crop box uses DispIds 8 to 11 and the same four-value split as the media box. No
        /// relation between the two boxes, such as one lying inside the other, is checked here.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
        public virtual double CropBox0
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox0", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CropBox0;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox0", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CropBox0 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
        public virtual double CropBox1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CropBox1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CropBox1 = value;
            }
        }

        [DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double CropBox2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CropBox2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CropBox2 = value;
            }
        }

        /// <summary>
        /// Completes the crop box. As with every box value, reading it does not read or refresh the
        /// other three.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double CropBox3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CropBox3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CropBox3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CropBox3 = value;
            }
        }

        /// <summary>
        /// The art box uses DispIds 12 to 15 and follows the same per-value pass-through.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
        public virtual double ArtBox0
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox0", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ArtBox0;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox0", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ArtBox0 = value;
            }
        }

        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double ArtBox1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ArtBox1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ArtBox1 = value;
            }
        }

        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double ArtBox2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ArtBox2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ArtBox2 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15)]
        public virtual double ArtBox3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ArtBox3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ArtBox3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ArtBox3 = value;
            }
        }

        /// <summary>
        /// The trim box uses DispIds 16 to 19, with the same per-value pass-through and no
        /// cross-box checks.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(16)]
        public virtual double TrimBox0
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox0", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrimBox0;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox0", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrimBox0 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(17)]
        public virtual double TrimBox1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrimBox1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrimBox1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(18)]
        public virtual double TrimBox2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrimBox2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrimBox2 = value;
            }
        }

        [DispId(19), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual double TrimBox3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TrimBox3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("TrimBox3", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TrimBox3 = value;
            }
        }

        /// <summary>
        /// The bleed box uses DispIds 20 to 23 and is the last of the five boxes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(20)]
        public virtual double BleedBox0
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox0", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BleedBox0;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox0", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BleedBox0 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(21)]
        public virtual double BleedBox1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox1", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BleedBox1;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox1", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BleedBox1 = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(22)]
        public virtual double BleedBox2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox2", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BleedBox2;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox2", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.BleedBox2 = value;
            }
        }

        /// <summary>
        /// Last property of the class, DispId 23. A new property added after it needs the next
        /// unused DispId.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(23)]
        public virtual double BleedBox3
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox3", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.BleedBox3;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("BleedBox3", ActiveXInvokeKind.PropertySet);
                }
                // As with every double setter here, the value is forwarded even when it is NaN or
                // infinity, since a double can hold both.
                this.ocx.BleedBox3 = value;
            }
        }
    }



}
