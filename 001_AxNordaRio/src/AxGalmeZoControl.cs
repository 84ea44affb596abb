/*
 * Hosts an ActiveX PDF component inside a Windows Forms control by deriving from AxHost, and
 * exposes the component's interface as ordinary .NET properties, methods and events. AxHost drives
 * the lifecycle: AttachInterfaces stores the component's interface in ocx, CreateSink connects an
 * event sink to the component's connection point, and DetachSink disconnects it. Every wrapper
 * reads ocx and throws InvalidActiveXStateException while it is null; otherwise it forwards its
 * arguments in the same order and returns the component's result untouched. Out parameters are
 * given zero or null values before being passed on, and colors are translated between Color
 * and the OLE color integer. Enabled and BackColor fall back to the base Control values until the
 * component's properties are valid.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.Win32;
using NordaRio;

namespace AxNordaRio
{
	/// <summary>
	/// DefaultEvent makes the designer create a PageMoved handler when the control is
	/// double-clicked. The Clsid attribute holds the same class id string that the constructor
	/// passes to AxHost, and nothing ties the two copies together, so changing one without the
	/// other leaves the attribute and the created instance with different class ids.
	/// DesignTimeVisible lets the control appear on design surfaces.
	/// </summary>
	[DefaultEvent("PageMoved"),System.Windows.Forms.AxHost.ClsidAttribute("{e6baea74-0c70-44de-8278-31279d806cfa}")]
	[DesignTimeVisible(true)]
	public class AxGalmeZoControl : AxHost
	{
		#region class events

		/// <summary>
		/// Public events that repeat the component's notifications to .NET subscribers. Each one
		/// has a matching internal RaiseOn method at the end of the class. Notifications from the
		/// component reach this class only through the connection made in CreateSink, so while that
		/// connection is missing these events stay silent. The handler and argument types are not
		/// declared in this class.
		/// </summary>
		public event _IGalmeZoControlEvents_PageMovedEventHandler PageMoved;
		public event _IGalmeZoControlEvents_MagnificationChangedEventHandler MagnificationChanged;
		public event _IGalmeZoControlEvents_PasswordRequiredEventHandler PasswordRequired;
		public event _IGalmeZoControlEvents_TextSelectedEventHandler TextSelected;
		public event _IGalmeZoControlEvents_NavigatorSwitchedEventHandler NavigatorSwitched;
		public event _IGalmeZoControlEvents_RenderingWarningEventHandler RenderingWarning;
		public event _IGalmeZoControlEvents_EnableUndoEventHandler EnableUndo;
		public event _IGalmeZoControlEvents_PageEditedEventHandler PageEdited;
		public event _IGalmeZoControlEvents_URIActionClickedEventHandler URIActionClicked;
		/// <summary>
		/// ProcessingTimeout and CatalogParsed use the plain EventHandler, so their handlers
		/// receive an EventArgs that carries no data.
		/// </summary>
		public event EventHandler ProcessingTimeout;
		public event _IGalmeZoControlEvents_ProcessingPageEventHandler ProcessingPage;
		public event _IGalmeZoControlEvents_ProcessingPageResultEventHandler ProcessingPageResult;
		public event _IGalmeZoControlEvents_PrintingPageEventHandler PrintingPage;
		public event _IGalmeZoControlEvents_ViewMovedEventHandler ViewMoved;
		public event _IGalmeZoControlEvents_ViewRotateChangedEventHandler ViewRotateChanged;
		public event EventHandler CatalogParsed;
		#endregion 


		/// <summary>
		/// AxHost uses this class id to create the ActiveX instance when the control's handle is
		/// created. No component exists while this constructor runs, so every property and method
		/// that needs ocx would still throw at this point.
		/// </summary>
		public AxGalmeZoControl() : 
				base("e6baea74-0c70-44de-8278-31279d806cfa")
		{
		}
		
		#region Properties
		/// <summary>
		/// Typed reference to the component. Only AttachInterfaces sets it, and it stays null
		/// before the component is created or when the cast there fails. Each wrapper checks it
		/// first so that an early call throws InvalidActiveXStateException, which names the member
		/// and whether it was a get, a set or a method call, rather than a NullReferenceException.
		/// </summary>
		private NordaRio.IGalmeZoControl ocx = null;
		/// <summary>
		/// Sink object passed to the component's connection point in CreateSink, built with a
		/// reference to this control. Keeping it in a field means this control holds a reference to
		/// the sink for as long as the connection exists.
		/// </summary>
		private AxGalmeZoControlEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Handle for the connection made in CreateSink; DetachSink disconnects through it. It
		/// stays null if CreateSink fails before the assignment completes.
		/// </summary>
		private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
		//Wraps the ocx's BorderColor property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(-503), 
			Bindable(true), 
			ComAliasName("System.UInt32")
		]
		public virtual System.Drawing.Color BorderColor
		{							
			// There is no base fallback here, unlike BackColor, so reading the value before the
			// component exists throws instead of returning a default color.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The component stores an OLE color integer, which AxHost's helper turns into a
				// Color. For example, the integer 255 (red in the lowest byte) comes back as a
				// color with R 255, G 0, B 0.
				return GetColorFromOleColor( ocx.BorderColor );
				
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Converts the value to OLE byte order before storing it. For example, Color.Blue
				// becomes 0x00FF0000 because OLE colors keep red in the lowest byte and blue in
				// the third. Alpha is not part of an OLE color, so a translucent color loses its
				// transparency on the round trip.
				ocx.BorderColor = GetOleColorFromColor( value );
				
			}
		}
		
		//Wraps the ocx's BorderWidth property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(-505), 
			Bindable(true)
		]
		public virtual int BorderWidth
		{
			// Passes the int through in both directions. No range check is done here, so zero or
			// negative widths go straight to the component.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderWidth;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderWidth = value;
			}
		}
		
		//Wraps the ocx's Enabled property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(-514), 
			Bindable(true), 
			Browsable(true)
		]
		public override bool Enabled
		{
			// The short-circuit means PropsValid is asked only once ocx exists. The component's
			// value is used only when AxHost reports that its properties can be read; otherwise
			// the base Control value is returned.
			get
			{
				if ( ocx != null && PropsValid() )
				{
					return ocx.Enabled;
				}
				// Reached before the component is created or while its properties are not yet
				// valid. This lets designers and layout code read Enabled without an exception,
				// unlike most other properties in this class.
				return base.Enabled;
			}
			set
			{
				// The base control is updated first, so Control's own Enabled handling runs even
				// when there is no component yet. The value goes to the component only if ocx
				// exists. This class never copies an earlier value across to the component later.
				base.Enabled = value;
				if ( ocx != null )
				{
					ocx.Enabled = value;
				}
			}
		}
		
		//Wraps the ocx's BorderVisible property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(-519), 
			Bindable(true)
		]
		public virtual bool BorderVisible
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderVisible;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderVisible = value;
			}
		}
		
		//Wraps the ocx's BackColor property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(-501), 
			Bindable(true), 
			ComAliasName("System.UInt32"), 
			Browsable(true)
		]
		public override System.Drawing.Color BackColor
		{
			// Same pattern as Enabled. The component's OLE color is converted and returned only
			// when ocx exists and AxHost reports that its properties are valid; otherwise the
			// Control BackColor is returned, so reading early never throws.
			get
			{
				if ( ocx != null && PropsValid() )
				{
					return GetColorFromOleColor( ocx.BackColor );
				}
				return base.BackColor;
			}
			set
			{
				// Sets the base color first, then pushes the OLE-order value to the component when
				// ocx exists. For example, Color.Red arrives at the component as 255. A value set
				// before creation stays only on the base control as far as this class is
				// concerned.
				base.BackColor = value;
				if ( ocx != null )
				{
					ocx.BackColor = GetOleColorFromColor( value );
				}
			}
		}
		
		//Wraps the ocx's PdfWidth property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(5)
		]
		public virtual double PdfWidth
		{
			// Read-only: there is no setter, so the value can change only through the component.
			// The double is returned without conversion.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfWidth;
			}
		}
		
		//Wraps the ocx's PdfHeight property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(6)
		]
		public virtual double PdfHeight
		{
			// Read-only companion to PdfWidth, also returned as an unconverted double.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfHeight;
			}
		}
		
		//Wraps the ocx's Magnification property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(9)
		]
		public virtual float Magnification
		{
			// The float is returned exactly as the component reports it, with no rounding or
			// clamping.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Magnification", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Magnification;
			}
			// Forwarded as given. Zero, negative or very large magnifications are not filtered
			// here.
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("Magnification", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Magnification = value;
			}
		}
		
		//Wraps the ocx's CurrentPage property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(10)
		]
		public virtual int CurrentPage
		{
			// Returns whatever page number the component reports. Nothing here relates it to
			// NumberOfPages.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CurrentPage", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CurrentPage;
			}
			// The setter does not compare the value with NumberOfPages. A page outside the
			// document's count is passed on, and how it is treated is up to the component.
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CurrentPage", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CurrentPage = value;
			}
		}
		
		//Wraps the ocx's NumberOfPages property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(11)
		]
		public virtual int NumberOfPages
		{
			// Read-only. Callers bounding a CurrentPage or page-range argument must read this
			// themselves, because none of the wrappers do it for them.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NumberOfPages", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NumberOfPages;
			}
		}
		
		//Wraps the ocx's PdfOrientation property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(12)
		]
		public virtual NordaRio.PdfOrientation PdfOrientation
		{
			// Read-only enum value, returned as the component reports it.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfOrientation", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfOrientation;
			}
		}
		
		//Wraps the ocx's InitialDisplayType property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(13)
		]
		public virtual float InitialDisplayType
		{
			// Exposed as a float in both directions and passed through without conversion.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("InitialDisplayType", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.InitialDisplayType;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("InitialDisplayType", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.InitialDisplayType = value;
			}
		}
		
		//Wraps the ocx's PdfOriginX property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(14)
		]
		public virtual float PdfOriginX
		{
			// PdfOriginX and PdfOriginY are separate properties. Setting one does not touch the
			// other, so moving both axes takes two separate calls to the component.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfOriginX", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfOriginX;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfOriginX", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PdfOriginX = value;
			}
		}
		
		//Wraps the ocx's PdfOriginY property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(15)
		]
		public virtual float PdfOriginY
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfOriginY", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfOriginY;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfOriginY", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PdfOriginY = value;
			}
		}
		
		//Wraps the ocx's PdfFileName property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(16)
		]
		public virtual string PdfFileName
		{
			// Read-only. The string is whatever the component returns, with no trimming or path
			// handling here.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfFileName", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfFileName;
			}
		}
		
		//Wraps the ocx's PrintJobName property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(17)
		]
		public virtual string PrintJobName
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintJobName", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintJobName;
			}
			// The job name string, including null or an empty string, is handed to the component
			// unchanged.
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintJobName", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintJobName = value;
			}
		}
		
		//Wraps the ocx's PrintAutoMatchPaper property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(18)
		]
		public virtual bool PrintAutoMatchPaper
		{
			// One of several print flags stored on the component. This class keeps no copy, so
			// each read goes back to the component.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoMatchPaper", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintAutoMatchPaper;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoMatchPaper", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintAutoMatchPaper = value;
			}
		}
		
		//Wraps the ocx's PrintAutoPaperDirection property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(19)
		]
		public virtual bool PrintAutoPaperDirection
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoPaperDirection", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintAutoPaperDirection;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoPaperDirection", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintAutoPaperDirection = value;
			}
		}
		
		//Wraps the ocx's PrintAutoPaperSize property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(20)
		]
		public virtual bool PrintAutoPaperSize
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoPaperSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintAutoPaperSize;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoPaperSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintAutoPaperSize = value;
			}
		}
		
		//Wraps the ocx's PdfSmoothing property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(21)
		]
		public virtual bool PdfSmoothing
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfSmoothing", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfSmoothing;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfSmoothing", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PdfSmoothing = value;
			}
		}
		
		//Wraps the ocx's PdfViewAngle property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(45)
		]
		public virtual short PdfViewAngle
		{
			// A short, so only values from -32768 to 32767 can be expressed. No other check is
			// made before forwarding.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfViewAngle", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PdfViewAngle;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PdfViewAngle", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PdfViewAngle = value;
			}
		}
		
		//Wraps the ocx's PrintJobPages property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(51)
		]
		public virtual uint PrintJobPages
		{
			// Unsigned, so a negative page count cannot be expressed here. The value is forwarded
			// unchanged in both directions.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintJobPages", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintJobPages;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintJobPages", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintJobPages = value;
			}
		}
		
		//Wraps the ocx's MagnificationMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(66)
		]
		public virtual NordaRio.MagnificationMode MagnificationMode
		{
			// Getter only. This class offers no direct way to assign the mode, so it reflects the
			// component's state.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("MagnificationMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.MagnificationMode;
			}
		}
		
		//Wraps the ocx's PrintMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(68)
		]
		public virtual NordaRio.PrintMode PrintMode
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintMode;
			}
			// Enum values are not checked against the defined members, so an integer cast to
			// PrintMode that matches no member still reaches the component.
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintMode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintMode = value;
			}
		}
		
		//Wraps the ocx's RenderingProgressVisible property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(69)
		]
		public virtual bool RenderingProgressVisible
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("RenderingProgressVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RenderingProgressVisible;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("RenderingProgressVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RenderingProgressVisible = value;
			}
		}
		
		//Wraps the ocx's PageLayout property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(91)
		]
		public virtual NordaRio.PageLayout PageLayout
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PageLayout", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PageLayout;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PageLayout", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PageLayout = value;
			}
		}
		
		//Wraps the ocx's EnableOpenAction property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(112)
		]
		public virtual bool EnableOpenAction
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableOpenAction", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnableOpenAction;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableOpenAction", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableOpenAction = value;
			}
		}
		
		//Wraps the ocx's PrintProgressVisible property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(126)
		]
		public virtual bool PrintProgressVisible
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintProgressVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintProgressVisible;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintProgressVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintProgressVisible = value;
			}
		}
		
		//Wraps the ocx's CopyMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(127)
		]
		public virtual NordaRio.CopyMode CopyMode
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CopyMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CopyMode;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("CopyMode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CopyMode = value;
			}
		}
		
		//Wraps the ocx's PrintDPI property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(130)
		]
		public virtual uint PrintDPI
		{
			// Unsigned in both directions and forwarded without scaling.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintDPI", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintDPI;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintDPI", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintDPI = value;
			}
		}
		
		//Wraps the ocx's PrintAutoLarger property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(135)
		]
		public virtual bool PrintAutoLarger
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoLarger", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintAutoLarger;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintAutoLarger", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintAutoLarger = value;
			}
		}
		
		//Wraps the ocx's PrintOffset property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(136)
		]
		public virtual NordaRio.PrintOffset PrintOffset
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintOffset", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintOffset;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintOffset", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintOffset = value;
			}
		}
		
		//Wraps the ocx's PrintTimeoutSeconds property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(142)
		]
		public virtual int PrintTimeoutSeconds
		{
			// PrintTimeoutSeconds, FunctionTimeout and FunctionCancelTimeout are independent ints.
			// None is compared with another, and zero or negative values are passed on as given.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintTimeoutSeconds", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintTimeoutSeconds;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintTimeoutSeconds", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintTimeoutSeconds = value;
			}
		}
		
		//Wraps the ocx's FunctionTimeout property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(150)
		]
		public virtual int FunctionTimeout
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FunctionTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FunctionTimeout;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FunctionTimeout", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.FunctionTimeout = value;
			}
		}
		
		//Wraps the ocx's FunctionCancelTimeout property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(151)
		]
		public virtual int FunctionCancelTimeout
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FunctionCancelTimeout", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.FunctionCancelTimeout;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("FunctionCancelTimeout", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.FunctionCancelTimeout = value;
			}
		}
		
		//Wraps the ocx's EnableTrustSite property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(173)
		]
		public virtual bool EnableTrustSite
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableTrustSite", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnableTrustSite;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableTrustSite", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableTrustSite = value;
			}
		}
		
		//Wraps the ocx's HighlightColor property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(185), 
			ComAliasName("System.UInt32")
		]
		public virtual System.Drawing.Color HighlightColor
		{
			// Converted from OLE order like BorderColor, and likewise with no fallback, so it
			// throws before the component exists.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HighlightColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return GetColorFromOleColor( ocx.HighlightColor );
				
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("HighlightColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Alpha is dropped by the OLE conversion. For example, Color.FromArgb(128, 255,
				// 255, 0) is stored as 0x0000FFFF.
				ocx.HighlightColor = GetOleColorFromColor( value );
				
			}
		}
		
		//Wraps the ocx's URIActionMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(188)
		]
		public virtual NordaRio.URIActionMode URIActionMode
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("URIActionMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.URIActionMode;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("URIActionMode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.URIActionMode = value;
			}
		}
		
		//Wraps the ocx's NavigatorMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(194)
		]
		public virtual int NavigatorMode
		{
			// A plain int rather than an enum, so any integer is accepted and forwarded.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NavigatorMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.NavigatorMode;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("NavigatorMode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.NavigatorMode = value;
			}
		}
		
		//Wraps the ocx's EnablePrintOpenAction property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(198)
		]
		public virtual bool EnablePrintOpenAction
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnablePrintOpenAction", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnablePrintOpenAction;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnablePrintOpenAction", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePrintOpenAction = value;
			}
		}
		
		//Wraps the ocx's PageCacheSize property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(209)
		]
		public virtual int PageCacheSize
		{
			// Forwarded without bounds; zero and negative sizes are not rejected here.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PageCacheSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PageCacheSize;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PageCacheSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PageCacheSize = value;
			}
		}
		
		//Wraps the ocx's DisableToolbarButton property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(224)
		]
		public virtual int DisableToolbarButton
		{
			// A plain int, set and read as one value. This class does not split it into separate
			// buttons.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DisableToolbarButton", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DisableToolbarButton;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("DisableToolbarButton", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DisableToolbarButton = value;
			}
		}
		
		//Wraps the ocx's EnableImageSelect property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(226)
		]
		public virtual bool EnableImageSelect
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableImageSelect", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnableImageSelect;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnableImageSelect", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableImageSelect = value;
			}
		}
		
		//Wraps the ocx's RButtonMenuVisible property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(228)
		]
		public virtual bool RButtonMenuVisible
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("RButtonMenuVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.RButtonMenuVisible;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("RButtonMenuVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.RButtonMenuVisible = value;
			}
		}
		
		//Wraps the ocx's EnablePageLabels property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(232)
		]
		public virtual bool EnablePageLabels
		{
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageLabels", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.EnablePageLabels;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageLabels", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageLabels = value;
			}
		}
		
		//Wraps the ocx's PrintImageMode property
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), 
			System.Runtime.InteropServices.DispId(246)
		]
		public virtual NordaRio.PrintImageMode PrintImageMode
		{
			// Enum forwarded unchecked, like the other enum-typed properties.
			get
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintImageMode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintImageMode;
			}
			set
			{
				if ( ocx == null )
				{
					throw new AxHost.InvalidActiveXStateException("PrintImageMode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintImageMode = value;
			}
		}
		#endregion
		
		#region Methods
		
		//Wraps the ocx's SetTextHighlight method
		public virtual int SetTextHighlight(NordaRio.SPTextPosition resultParam, bool highlightParam)
		{
			// Shows the pattern every method in this region follows: check ocx, forward the
			// arguments in the same order, and return the component's int without inspecting it.
			// The meaning of that int belongs to the component. The SPTextPosition it takes has
			// the same type that FindStringResult fills, so a found position can be passed
			// straight in.
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetTextHighlight", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetTextHighlight( resultParam, highlightParam);
			return result;
		}
		
		//Wraps the ocx's AddAnnotation method
		public virtual int AddAnnotation(NordaRio.SPAnnotationInfo annotationInfoParam) 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddAnnotation", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the same SPAnnotationInfo type that GetAnnotationInfo returns, so an
			// annotation read from one place can be passed back here.
			int result = ocx.AddAnnotation( annotationInfoParam);
			return result;
		}
		
		//Wraps the ocx's AddPrintTextFormEx method
		public virtual int AddPrintTextFormEx(NordaRio.SPTextForm formData, string printData, string printUser, double dMarginLeft, double dMarginTop, double dMarginRight, double dMarginBottom)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPrintTextFormEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The margins are forwarded in left, top, right, bottom order, exactly as received.
			// The form data has the same SPTextForm type that AddTextFormField takes.
			int result = ocx.AddPrintTextFormEx( formData, printData, printUser, dMarginLeft, dMarginTop, dMarginRight, dMarginBottom);
			return result;
		}
		
		//Wraps the ocx's EnumCert method
		public virtual NordaRio.SPCertInfoCollection EnumCert(string storNameParam, short checkCertValidityParam, NordaRio.CRLMode crlModeParam, NordaRio.KeyUsage keyUsageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("EnumCert", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// EnumCert and SearchCert are the only methods here that return an object instead of
			// an int. The collection comes back exactly as the component produced it, so a null
			// result is not turned into an empty collection.
			NordaRio.SPCertInfoCollection result = ocx.EnumCert( storNameParam, checkCertValidityParam, crlModeParam, keyUsageParam);
			return result;
		}
		
		//Wraps the ocx's SearchCert method
		public virtual NordaRio.SPCertInfoCollection SearchCert(string storNameParam, string nameParam, string emailParam, short checkCertValidityParam, NordaRio.CRLMode crlModeParam, NordaRio.KeyUsage keyUsageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SearchCert", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the same arguments as EnumCert plus a name and an email string, forwarded in
			// this order: store, name, email, validity flag, CRL mode, key usage.
			NordaRio.SPCertInfoCollection result = ocx.SearchCert( storNameParam, nameParam, emailParam, checkCertValidityParam, crlModeParam, keyUsageParam);
			return result;
		}
		
		//Wraps the ocx's AddSignatureCertInStore method
		public virtual int AddSignatureCertInStore(NordaRio.SPSignatureCertInStore signatureCertInStoreParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddSignatureCertInStore", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the SPSignatureCertInStore object unchanged and returns the component's
			// int.
			int result = ocx.AddSignatureCertInStore( signatureCertInStoreParam);
			return result;
		}
		
		//Wraps the ocx's JobPrintEx method
		public virtual int JobPrintEx(string printFileName, NordaRio.SPPrint printParam, out int printedPageNumber)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobPrintEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// printedPageNumber is out to callers and in the component's signature; it is set to 0
			// first, and the caller gets whatever the component writes. The settings use the same
			// SPPrint type as PrintEx and JobStart.
			printedPageNumber = 0;
			int result = ocx.JobPrintEx( printFileName, printParam, out printedPageNumber);
			return result;
		}
		
		//Wraps the ocx's JobPrintBlankPage method
		public virtual int JobPrintBlankPage(NordaRio.SPPage pageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobPrintBlankPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the same SPPage type that CreateNewDocument and GetPageInfo take.
			int result = ocx.JobPrintBlankPage( pageParam);
			return result;
		}
		
		//Wraps the ocx's JobEjectPage method
		public virtual int JobEjectPage(int rangeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobEjectPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The single int is forwarded unchanged; no range is applied to it here.
			int result = ocx.JobEjectPage( rangeParam);
			return result;
		}
		
		//Wraps the ocx's AddPdfEx method
		public virtual int AddPdfEx(string addFileNameParam, string passwordParam, NordaRio.SPOutlineItem outlineItemParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPdfEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Unlike AddPdf, this overload takes no page range or insert position. The outline
			// item is passed along with the file name and password.
			int result = ocx.AddPdfEx( addFileNameParam, passwordParam, outlineItemParam);
			return result;
		}
		
		//Wraps the ocx's InsertWatermark method
		public virtual int InsertWatermark(NordaRio.SPWatermarkInfo watermarkInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("InsertWatermark", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the watermark object unchanged.
			int result = ocx.InsertWatermark( watermarkInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetPdfInformation method
		public virtual int GetPdfInformation(string pdfFileNameParam, out NordaRio.SPPdfInfo pdfInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetPdfInformation", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// default(SPPdfInfo) gives the type's zero value, which is null for an interface or
			// class type, to meet the out rule before the call. This method takes a file
			// name rather than using the document already open.
			pdfInfoParam = default(NordaRio.SPPdfInfo);
			int result = ocx.GetPdfInformation( pdfFileNameParam, out pdfInfoParam);
			return result;
		}
		
		//Wraps the ocx's RemoveWhiteBackground method
		public virtual int RemoveWhiteBackground(int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemoveWhiteBackground", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The page range is not checked, so a start after the end or pages past NumberOfPages
			// reach the component as given.
			int result = ocx.RemoveWhiteBackground( startPageParam, endPageParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsStream method
		public virtual int SaveAsStream(ref object fileStreamParam, ref uint sizeOfStreamParam, NordaRio.SaveOption optionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsStream", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Unlike the PdfA and PdfX stream savers, both the stream and the size are ref here,
			// not out. The caller must initialise them, those values go to the component, and the
			// caller then reads back what it wrote.
			int result = ocx.SaveAsStream( ref fileStreamParam, ref sizeOfStreamParam, optionParam);
			return result;
		}
		
		//Wraps the ocx's SaveOverWrite method
		public virtual int SaveOverWrite(NordaRio.SaveOption optionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveOverWrite", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes only a save option; no file name is passed here.
			int result = ocx.SaveOverWrite( optionParam);
			return result;
		}
		
		//Wraps the ocx's SetCancelFlag method
		public virtual int SetCancelFlag(bool cancelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetCancelFlag", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Passes the bool straight to the component. This class keeps no flag of its own, so
			// nothing here checks it.
			int result = ocx.SetCancelFlag( cancelParam);
			return result;
		}
		
		//Wraps the ocx's Pdf2ImageStream method
		public virtual int Pdf2ImageStream(out byte[] imageStreamParam, int pageNumberParam, float magnificationParam, NordaRio.ImageFormat formatParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Pdf2ImageStream", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The byte array starts as null and is passed as out. The caller receives whatever
			// array the component writes, or null if it leaves the reference untouched.
			imageStreamParam = null;
			int result = ocx.Pdf2ImageStream( out imageStreamParam, pageNumberParam, magnificationParam, formatParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsPdfA method
		public virtual int SaveAsPdfA(string saveFileNameParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsPdfA", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The ICC color choice and the convert option are forwarded as given.
			int result = ocx.SaveAsPdfA( saveFileNameParam, colorParam, optionParam);
			return result;
		}
		
		//Wraps the ocx's Pdf2ImageRect method
		public virtual int Pdf2ImageRect(string saveFileNameParam, int pageNumberParam, float magnificationParam, int originXParam, int originYParam, int rectWidthParam, int rectHeightParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Pdf2ImageRect", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The origin and rectangle size are ints, while magnification is a float. None are
			// compared with the page size here, so a rectangle partly off the page is forwarded
			// unchanged.
			int result = ocx.Pdf2ImageRect( saveFileNameParam, pageNumberParam, magnificationParam, originXParam, originYParam, rectWidthParam, rectHeightParam);
			return result;
		}
		
		//Wraps the ocx's Pdf2ImageStreamRect method
		public virtual int Pdf2ImageStreamRect(out byte[] imageStreamParam, int pageNumberParam, float magnificationParam, NordaRio.ImageFormat formatParam, int originXParam, int originYParam, int rectWidthParam, int rectHeightParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Pdf2ImageStreamRect", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Same null start as Pdf2ImageStream. The format and rectangle arguments follow the
			// stream and magnification in the component's order.
			imageStreamParam = null;
			int result = ocx.Pdf2ImageStreamRect( out imageStreamParam, pageNumberParam, magnificationParam, formatParam, originXParam, originYParam, rectWidthParam, rectHeightParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsStreamPdfA method
		public virtual int SaveAsStreamPdfA(out object fileStreamParam, out uint sizeOfStreamParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsStreamPdfA", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Both outputs start at null and 0. If the component writes nothing back, the caller
			// sees a null stream and a zero size rather than stale values.
			fileStreamParam = null;
			sizeOfStreamParam = 0;
			int result = ocx.SaveAsStreamPdfA( out fileStreamParam, out sizeOfStreamParam, colorParam, optionParam);
			return result;
		}
		
		//Wraps the ocx's ImportXml method
		public virtual int ImportXml(string xmlFilePathParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImportXml", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the XML file path unchanged.
			int result = ocx.ImportXml( xmlFilePathParam);
			return result;
		}

		/// <summary>
		/// Takes no arguments. This class keeps no print state, so the call goes straight to the
		/// component whatever has been called before.
		/// </summary>
		public virtual int CancelPrint() 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CancelPrint", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.CancelPrint();
			return result;
		}
		
		//Wraps the ocx's GetDeveloperExtensions method
		public virtual int GetDeveloperExtensions(out string developerNameParam, out int baseVersionParam, out int extendsLevelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetDeveloperExtensions", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// All three outputs start at null or 0 before the call. A caller that ignores
			// the int result still sees those defaults if the component writes nothing.
			developerNameParam = null;
			baseVersionParam = 0;
			extendsLevelParam = 0;
			int result = ocx.GetDeveloperExtensions( out developerNameParam, out baseVersionParam, out extendsLevelParam);
			return result;
		}
		
		//Wraps the ocx's GetPageLabelsInfo method
		public virtual int GetPageLabelsInfo(out NordaRio.SPPageLabelsInfo pageLabelsInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetPageLabelsInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Fills the same SPPageLabelsInfo type that SetPageLabelsInfo takes, so a value can be
			// read, changed and written back.
			pageLabelsInfoParam = default(NordaRio.SPPageLabelsInfo);
			int result = ocx.GetPageLabelsInfo( out pageLabelsInfoParam);
			return result;
		}
		
		//Wraps the ocx's SetPageLabelsInfo method
		public virtual int SetPageLabelsInfo(NordaRio.SPPageLabelsInfo pageLabelsInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetPageLabelsInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetPageLabelsInfo( pageLabelsInfoParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsPdfAEx method
		public virtual int SaveAsPdfAEx(string saveFileNameParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam, NordaRio.PdfAConvertLevel pdfaLevelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsPdfAEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Like SaveAsPdfA with an extra conversion level argument passed last.
			int result = ocx.SaveAsPdfAEx( saveFileNameParam, colorParam, optionParam, pdfaLevelParam);
			return result;
		}
		
		//Wraps the ocx's AddMetadata method
		public virtual int AddMetadata(string xmpSubstreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddMetadata", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the XMP string as given. GetMetadata returns the same kind of string through
			// its out parameter.
			int result = ocx.AddMetadata( xmpSubstreamParam);
			return result;
		}
		
		//Wraps the ocx's AddEmbeddedFileEx method
		public virtual int AddEmbeddedFileEx(string embedFileNameParam, string descriptionParam, int pageNumberParam, NordaRio.Relationship afRelationshipParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddEmbeddedFileEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Like AddEmbeddedFile, but also forwards a page number and a Relationship value.
			int result = ocx.AddEmbeddedFileEx( embedFileNameParam, descriptionParam, pageNumberParam, afRelationshipParam);
			return result;
		}
		
		//Wraps the ocx's GetLayerInfo method
		public virtual int GetLayerInfo(out NordaRio.SPLayerInfo layerInfoParam, NordaRio.LayerType getLayerTypeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetLayerInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The out value comes first and the layer type second, the same order the component's
			// signature uses. SetLayerInfo takes the same pair in the same order.
			layerInfoParam = default(NordaRio.SPLayerInfo);
			int result = ocx.GetLayerInfo( out layerInfoParam, getLayerTypeParam);
			return result;
		}
		
		//Wraps the ocx's SetLayerInfo method
		public virtual int SetLayerInfo(NordaRio.SPLayerInfo layerInfoParam, NordaRio.LayerType setLayerTypeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetLayerInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetLayerInfo( layerInfoParam, setLayerTypeParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsStreamPdfAEx method
		public virtual int SaveAsStreamPdfAEx(out object fileStreamParam, out uint sizeOfStreamParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam, NordaRio.PdfAConvertLevel pdfaLevelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsStreamPdfAEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Same null and 0 start as SaveAsStreamPdfA, with the level argument added last.
			fileStreamParam = null;
			sizeOfStreamParam = 0;
			int result = ocx.SaveAsStreamPdfAEx( out fileStreamParam, out sizeOfStreamParam, colorParam, optionParam, pdfaLevelParam);
			return result;
		}
		
		//Wraps the ocx's GetCatalogInformation method
		public virtual int GetCatalogInformation(string pdfFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetCatalogInformation", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes a file name and returns only the component's int; it has no out parameter.
			int result = ocx.GetCatalogInformation( pdfFileNameParam);
			return result;
		}
		
		//Wraps the ocx's GetMetadata method
		public virtual int GetMetadata(out string xmpSubstreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMetadata", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Starts the string at null, so a component that writes nothing leaves the caller with
			// null rather than an empty string.
			xmpSubstreamParam = null;
			int result = ocx.GetMetadata( out xmpSubstreamParam);
			return result;
		}
		
		//Wraps the ocx's GetEmbeddedFileStream method
		public virtual int GetEmbeddedFileStream(string embeddedFileNameParam, out object fileStreamParam, out uint sizeOfStreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetEmbeddedFileStream", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The stream and size start at null and 0 before the call. The embedded file is
			// chosen by name here, while the other embedded-file methods use a short index.
			fileStreamParam = null;
			sizeOfStreamParam = 0;
			int result = ocx.GetEmbeddedFileStream( embeddedFileNameParam, out fileStreamParam, out sizeOfStreamParam);
			return result;
		}
		
		//Wraps the ocx's GetMergeability method
		public virtual int GetMergeability(string fileNameParam, string passwordParam, out bool ownerParam, out NordaRio.Mergeability resultParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetMergeability", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// ownerParam starts false and resultParam starts at the enum's zero value. Those are
			// what the caller sees if the component leaves them unchanged.
			ownerParam = false;
			resultParam = default(NordaRio.Mergeability);
			int result = ocx.GetMergeability( fileNameParam, passwordParam, out ownerParam, out resultParam);
			return result;
		}
		
		//Wraps the ocx's NextView method
		public virtual int NextView()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("NextView", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// NextView and PreviousView take no arguments, so they act on the component's current
			// view state, of which this class keeps no copy.
			int result = ocx.NextView();
			return result;
		}
		
		//Wraps the ocx's PreviousView method
		public virtual int PreviousView()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("PreviousView", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.PreviousView();
			return result;
		}
		
		//Wraps the ocx's RemoveSignature method
		public virtual int RemoveSignature(short indexParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemoveSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes a short index, while GetSignatureStatus takes an int index and
			// GetSignatureCount reports an int. Indexes above 32767 cannot be passed here.
			int result = ocx.RemoveSignature( indexParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsPdfX method
		public virtual int SaveAsPdfX(string saveFileNameParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam, NordaRio.PdfXConvertLevel pdfaLevelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsPdfX", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Same shape as SaveAsPdfAEx, but the last argument has the type PdfXConvertLevel,
			// even though its name is pdfaLevelParam.
			int result = ocx.SaveAsPdfX( saveFileNameParam, colorParam, optionParam, pdfaLevelParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsStreamPdfX method
		public virtual int SaveAsStreamPdfX(out object fileStreamParam, out uint sizeOfStreamParam, NordaRio.ICCColor colorParam, NordaRio.PdfAConvertOption optionParam, NordaRio.PdfXConvertLevel pdfaLevelParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsStreamPdfX", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			fileStreamParam = null;
			sizeOfStreamParam = 0;
			// Same null and 0 start as the other stream savers, with the PdfX level passed last.
			int result = ocx.SaveAsStreamPdfX( out fileStreamParam, out sizeOfStreamParam, colorParam, optionParam, pdfaLevelParam);
			return result;
		}
		
		//Wraps the ocx's AddPageText method
		public virtual int AddPageText(string xmlFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPageText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the XML file name unchanged.
			int result = ocx.AddPageText( xmlFileNameParam);
			return result;
		}
		
		//Wraps the ocx's GetTextWidth method
		public virtual int GetTextWidth(string textParam, string fontNameParam, double fontSizeParam, double spacingParam, NordaRio.Language languageParam, out double widthParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetTextWidth", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The width starts at 0 before the call, so a caller sees 0 when the component
			// writes nothing back. The text, font name, size, spacing and language are forwarded
			// as given.
			widthParam = 0;
			int result = ocx.GetTextWidth( textParam, fontNameParam, fontSizeParam, spacingParam, languageParam, out widthParam);
			return result;
		}
		
		//Wraps the ocx's SetMode method
		public virtual int SetMode(short modeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetMode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// A short mode value, forwarded without checking.
			int result = ocx.SetMode( modeParam);
			return result;
		}
		
		//Wraps the ocx's SetSelectMode method
		public virtual int SetSelectMode(NordaRio.SelectMode modeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetSelectMode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the same SelectMode type that GetSelectMode reports.
			int result = ocx.SetSelectMode( modeParam);
			return result;
		}
		
		//Wraps the ocx's BeginPath method
		public virtual int BeginPath(int pageNumberParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("BeginPath", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the page number unchanged.
			int result = ocx.BeginPath( pageNumberParam);
			return result;
		}

		public virtual int EndPath() 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("EndPath", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no page, so it acts on whatever state the component holds from earlier calls.
			// This class stores nothing between BeginPath, the drawing calls and EndPath.
			int result = ocx.EndPath();
			return result;
		}
		
		//Wraps the ocx's SetFillColor method
		public virtual int SetFillColor(NordaRio.SPColor colorParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetFillColor", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Uses the component's SPColor type rather than System.Drawing.Color, so no OLE
			// conversion happens here, unlike the color properties.
			int result = ocx.SetFillColor( colorParam);
			return result;
		}
		
		//Wraps the ocx's SetPen method
		public virtual int SetPen(NordaRio.SPPen penParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetPen", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetPen( penParam);
			return result;
		}
		
		//Wraps the ocx's SetStrokeColor method
		public virtual int SetStrokeColor(NordaRio.SPColor colorParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetStrokeColor", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetStrokeColor( colorParam);
			return result;
		}
		
		//Wraps the ocx's AddLine method
		public virtual int AddLine(NordaRio.SPLine lineParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddLine", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// AddLine, AddRectangle and AddBezier each forward a single shape object unchanged.
			int result = ocx.AddLine( lineParam);
			return result;
		}
		
		//Wraps the ocx's AddRectangle method
		public virtual int AddRectangle(NordaRio.SPRect rectParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddRectangle", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.AddRectangle( rectParam);
			return result;
		}
		
		//Wraps the ocx's AddBezier method
		public virtual int AddBezier(NordaRio.SPBezier bezierParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddBezier", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.AddBezier( bezierParam);
			return result;
		}
		
		//Wraps the ocx's SetFontListCache method
		public virtual int SetFontListCache(string fontListFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetFontListCache", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the font list file name unchanged.
			int result = ocx.SetFontListCache( fontListFileNameParam);
			return result;
		}
		
		//Wraps the ocx's RemoveText method
		public virtual int RemoveText(int pageNumberParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemoveText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// RemoveText and ReverseText each take one page number, which is not checked against
			// NumberOfPages.
			int result = ocx.RemoveText( pageNumberParam);
			return result;
		}
		
		//Wraps the ocx's ReverseText method
		public virtual int ReverseText(int pageNumberParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ReverseText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.ReverseText( pageNumberParam);
			return result;
		}
		
		//Wraps the ocx's SetExtractCondition method
		public virtual int SetExtractCondition(int pageNumberParam, short unitParam, int lineThresholdParam, int horizontalThresholdParam, short fontTypeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetExtractCondition", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The unit and font type are shorts, and the thresholds are ints. All five are
			// forwarded in the same order without validation.
			int result = ocx.SetExtractCondition( pageNumberParam, unitParam, lineThresholdParam, horizontalThresholdParam, fontTypeParam);
			return result;
		}
		
		//Wraps the ocx's TextExtract method
		public virtual int TextExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, out string textParam, out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("TextExtract", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			pageNumberParam = 0;
			// Every output starts at 0, null or false because the component takes them as out parameters.
			// After the call the caller sees either the component's values or these defaults;
			// nothing here tells the two apart except the returned int.
			positionXParam = positionYParam = widthParam = heightParam = startIndentParam = lastIndentParam = 0;
			textParam = fontNameParam = null;
			fontSizeParam = spacingParam = 0;
			colorRParam = colorGParam = colorBParam = 0;
			boldParam = italicParam = horizontalParam = false;
			int result = ocx.TextExtract( out pageNumberParam, out positionXParam, out positionYParam, out widthParam, out heightParam, out startIndentParam, out lastIndentParam, out textParam, out fontNameParam, out fontSizeParam, out spacingParam, out colorRParam, out colorGParam, out colorBParam, out boldParam, out italicParam, out horizontalParam);
			return result;
			
		}
		
		//Wraps the ocx's TextExtractEx method
		public virtual int TextExtractEx(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, out string textParam, out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam, out double transformation11Param, out double transformation12Param, out double transformation21Param, out double transformation22Param)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("TextExtractEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			pageNumberParam = 0;
			positionXParam = positionYParam = widthParam = heightParam = startIndentParam = lastIndentParam = 0;
			textParam = fontNameParam = null;
			fontSizeParam = spacingParam = 0;
			colorRParam = colorGParam = colorBParam = 0;
			boldParam = italicParam = horizontalParam = false;
			// Same as TextExtract plus four transformation values, all starting at 0. The order of
			// the 21 arguments must stay the same as the component's signature, because they are
			// matched by position.
			transformation11Param = transformation12Param = transformation21Param = transformation22Param = 0;
			int result = ocx.TextExtractEx( out pageNumberParam, out positionXParam, out positionYParam, out widthParam, out heightParam, out startIndentParam, out lastIndentParam, out textParam, out fontNameParam, out fontSizeParam, out spacingParam, out colorRParam, out colorGParam, out colorBParam, out boldParam, out italicParam, out horizontalParam, out transformation11Param, out transformation12Param, out transformation21Param, out transformation22Param);
			return result;
			
		}
		
		//Wraps the ocx's GetText method
		public virtual int GetText(out NordaRio.SPTextData textDataParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Fills the same SPTextData type that AddText and AddPrintText take.
			textDataParam = default(NordaRio.SPTextData);
			int result = ocx.GetText( out textDataParam);
			return result;
		}
		
		//Wraps the ocx's AddEmbeddedFile method
		public virtual int AddEmbeddedFile(string embedFileNameParam, string descriptionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddEmbeddedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The simpler form of AddEmbeddedFileEx, with no page number or relationship.
			int result = ocx.AddEmbeddedFile( embedFileNameParam, descriptionParam);
			return result;
		}
		
		//Wraps the ocx's GetBookmark method
		public virtual int GetBookmark(out NordaRio.SPOutlineCollection outlineCollectionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Starts the collection at the type's zero value. SetBookmark takes the same
			// SPOutlineCollection type back.
			outlineCollectionParam = default(NordaRio.SPOutlineCollection);
			int result = ocx.GetBookmark( out outlineCollectionParam);
			return result;
		}
		
		//Wraps the ocx's SetBookmark method
		public virtual int SetBookmark(NordaRio.SPOutlineCollection outlineCollectionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetBookmark", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetBookmark( outlineCollectionParam);
			return result;
		}
		
		//Wraps the ocx's ImageExtract method
		public virtual int ImageExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, ref object imageStreamParam, ref uint sizeOfStreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImageExtract", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The four position and size values are out and start at 0, but the image stream and
			// its size are ref. The caller must initialise those two, and their values go to the
			// component before it writes back.
			pageNumberParam = 0;
			positionXParam = positionYParam = widthParam = heightParam = 0;
			int result = ocx.ImageExtract( out pageNumberParam, out positionXParam, out positionYParam, out widthParam, out heightParam, ref imageStreamParam, ref sizeOfStreamParam);
			return result;
		}
		
		//Wraps the ocx's GetImage method
		public virtual int GetImage(out NordaRio.SPImage imageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetImage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			imageParam = default(NordaRio.SPImage);
			// Fills the same SPImage type that AddImage and Image2PdfSP take.
			int result = ocx.GetImage( out imageParam);
			return result;
		}
		
		//Wraps the ocx's Image2Pdf method
		public virtual int Image2Pdf(ref object imageStreamParam, uint sizeOfStreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Image2Pdf", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The stream is passed by ref but the size by value, so the size the caller gives is
			// fixed, and only the stream reference can come back changed.
			int result = ocx.Image2Pdf( ref imageStreamParam, sizeOfStreamParam);
			return result;
		}
		
		//Wraps the ocx's Image2PdfEx method
		public virtual int Image2PdfEx(ref object imageStreamParam, uint sizeOfStreamParam, ushort dpiParam, double pageWidthParam, double pageHeightParam, bool aspectRatioParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Image2PdfEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The dpi is a ushort (0 to 65535). The page size doubles and the aspect-ratio flag
			// are forwarded unchanged.
			int result = ocx.Image2PdfEx( ref imageStreamParam, sizeOfStreamParam, dpiParam, pageWidthParam, pageHeightParam, aspectRatioParam);
			return result;
		}
		
		//Wraps the ocx's ImageFile2Pdf method
		public virtual int ImageFile2Pdf(string imageFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImageFile2Pdf", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// File-based counterpart of Image2Pdf, taking a path instead of a stream and size.
			int result = ocx.ImageFile2Pdf( imageFileNameParam);
			return result;
		}
		
		//Wraps the ocx's ImageFile2PdfEx method
		public virtual int ImageFile2PdfEx(string imageFileNameParam, ushort dpiParam, double pageWidthParam, double pageHeightParam, bool aspectRatioParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImageFile2PdfEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.ImageFile2PdfEx( imageFileNameParam, dpiParam, pageWidthParam, pageHeightParam, aspectRatioParam);
			return result;
		}
		
		//Wraps the ocx's Image2PdfSP method
		public virtual int Image2PdfSP(NordaRio.SPImage imageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Image2PdfSP", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.Image2PdfSP( imageParam);
			return result;
		}
		
		//Wraps the ocx's AddPdfStream method
		public virtual int AddPdfStream(ref object addFileStreamParam, uint sizeOfStreamParam, int startPageParam, int endPageParam, int insertPositionParam, string passwordParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPdfStream", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The stream is by ref and its size by value. The page range and insert position are
			// forwarded without checks against either document.
			int result = ocx.AddPdfStream( ref addFileStreamParam, sizeOfStreamParam, startPageParam, endPageParam, insertPositionParam, passwordParam);
			return result;
		}
		
		//Wraps the ocx's ImageInsert method
		public virtual int ImageInsert(int pageNumberParam, int positionXParam, int positionYParam, int widthParam, int heightParam, ref object imageStreamParam, uint sizeOfStreamParam, string imageFileNameParam, bool behindParam, double transparentRatioParam, NordaRio.BlendMode blendModeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ImageInsert", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes both a stream with its size and a file name, and forwards all of them.
			// Position and size are ints here, while TextInsert uses doubles.
			int result = ocx.ImageInsert( pageNumberParam, positionXParam, positionYParam, widthParam, heightParam, ref imageStreamParam, sizeOfStreamParam, imageFileNameParam, behindParam, transparentRatioParam, blendModeParam);
			return result;
		}
		
		//Wraps the ocx's AddImage method
		public virtual int AddImage(NordaRio.SPImage imageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddImage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.AddImage( imageParam);
			return result;
		}
		
		//Wraps the ocx's InsertPageNumber method
		public virtual int InsertPageNumber(NordaRio.SPPageNumber pageNumberParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("InsertPageNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the page-number settings object unchanged.
			int result = ocx.InsertPageNumber( pageNumberParam);
			return result;
		}
		
		//Wraps the ocx's AddSignature method
		public virtual int AddSignature(NordaRio.SPSignature signatureParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddSignature", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the signature object unchanged.
			int result = ocx.AddSignature( signatureParam);
			return result;
		}
		
		//Wraps the ocx's GetSignatureStatus method
		public virtual int GetSignatureStatus(int indexParam, out NordaRio.SignatureStatus statusParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetSignatureStatus", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The status starts at the enum's zero value. The index is an int, while
			// RemoveSignature takes a short.
			statusParam = default(NordaRio.SignatureStatus);
			int result = ocx.GetSignatureStatus( indexParam, out statusParam);
			return result;
		}
		
		//Wraps the ocx's ScrollPage method
		public virtual int ScrollPage(bool pageUpParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ScrollPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// A single bool chooses the direction; nothing else is sent.
			int result = ocx.ScrollPage( pageUpParam);
			return result;
		}
		
		//Wraps the ocx's RotatePage method
		public virtual int RotatePage(NordaRio.PageAngle angleParam, int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RotatePage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The angle is an enum, and the range is forwarded unchecked like the other page-range
			// methods.
			int result = ocx.RotatePage( angleParam, startPageParam, endPageParam);
			return result;
		}
		
		//Wraps the ocx's AddPrintText method
		public virtual int AddPrintText(NordaRio.SPTextData textDataParam, int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPrintText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Uses the same SPTextData type as AddText and GetText, and adds a page range.
			int result = ocx.AddPrintText( textDataParam, startPageParam, endPageParam);
			return result;
		}
		
		//Wraps the ocx's GetInitialViewInfo method
		public virtual int GetInitialViewInfo(out NordaRio.SPInitialView initialViewInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetInitialViewInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Fills the same SPInitialView type that SetInitialViewInfo takes.
			initialViewInfoParam = default(NordaRio.SPInitialView);
			int result = ocx.GetInitialViewInfo( out initialViewInfoParam);
			return result;
		}
		
		//Wraps the ocx's SetInitialViewInfo method
		public virtual int SetInitialViewInfo(NordaRio.SPInitialView initialViewInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetInitialViewInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetInitialViewInfo( initialViewInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetInputXmlData method
		public virtual int GetInputXmlData(out string xmlDataParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetInputXmlData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The string starts at null before the call.
			xmlDataParam = null;
			int result = ocx.GetInputXmlData( out xmlDataParam);
			return result;
		}
		
		//Wraps the ocx's SaveAsImagePDF method
		public virtual int SaveAsImagePDF(string saveFileNameParam, int resolutionParam, NordaRio.ImageCompression colorModeParam, bool textInsertParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAsImagePDF", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The resolution is a plain int, forwarded without bounds along with the compression
			// choice and the text flag.
			int result = ocx.SaveAsImagePDF( saveFileNameParam, resolutionParam, colorModeParam, textInsertParam);
			return result;
		}
		
		//Wraps the ocx's StopCacheMaking method
		public virtual int StopCacheMaking() 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("StopCacheMaking", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// StopCacheMaking and StartCacheMaking take no arguments. This class tracks nothing
			// between them.
			int result = ocx.StopCacheMaking();
			return result;
		}
		
		//Wraps the ocx's StartCacheMaking method
		public virtual int StartCacheMaking() 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("StartCacheMaking", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.StartCacheMaking();
			return result;
		}
		
		//Wraps the ocx's GetPageBoundaryInfo method
		public virtual int GetPageBoundaryInfo(out NordaRio.SPPageBoundaryInfo pageBoundaryInfoParam, int pageNumberParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetPageBoundaryInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Puts the out value first and the page number second, the reverse of GetPageInfo's
			// order.
			pageBoundaryInfoParam = default(NordaRio.SPPageBoundaryInfo);
			int result = ocx.GetPageBoundaryInfo( out pageBoundaryInfoParam, pageNumberParam);
			return result;
		}
		
		//Wraps the ocx's SetPageBoundaryInfo method
		public virtual int SetPageBoundaryInfo(NordaRio.SPPageBoundaryInfo pageBoundaryInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetPageBoundaryInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetPageBoundaryInfo( pageBoundaryInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetPageInfo method
		public virtual int GetPageInfo(int pageNumberParam, NordaRio.SPPage pageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetPageInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Has no out parameter. pageParam is passed as given, so anything the call produces
			// reaches the caller only through that object.
			int result = ocx.GetPageInfo( pageNumberParam, pageParam);
			return result;
		}
		
		//Wraps the ocx's GetInitialPrintInfo method
		public virtual int GetInitialPrintInfo(out NordaRio.SPInitialPrint initialPrintInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetInitialPrintInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Fills the same SPInitialPrint type that SetInitialPrintInfo takes.
			initialPrintInfoParam = default(NordaRio.SPInitialPrint);
			int result = ocx.GetInitialPrintInfo( out initialPrintInfoParam);
			return result;
		}
		
		//Wraps the ocx's AddTextFormField method
		public virtual int AddTextFormField(NordaRio.SPTextForm textFormParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddTextFormField", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.AddTextFormField( textFormParam);
			return result;
		}
		
		//Wraps the ocx's SetInitialPrintInfo method
		public virtual int SetInitialPrintInfo(NordaRio.SPInitialPrint initialPrintInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetInitialPrintInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetInitialPrintInfo( initialPrintInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetEmbeddedFileInfo method
		public virtual int GetEmbeddedFileInfo(short indexParam, out NordaRio.SPEmbeddedFileInfo embeddedFileInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetEmbeddedFileInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The embedded-file methods take a short index, which matches the short count reported
			// by GetEmbeddedFileNum.
			embeddedFileInfoParam = default(NordaRio.SPEmbeddedFileInfo);
			int result = ocx.GetEmbeddedFileInfo( indexParam, out embeddedFileInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetEmbeddedFileNum method
		public virtual int GetEmbeddedFileNum(out short numberOfEmbeddedFileParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetEmbeddedFileNum", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The count starts at 0, so a caller looping up to this value makes no iterations if
			// the component writes nothing back.
			numberOfEmbeddedFileParam = 0;
			int result = ocx.GetEmbeddedFileNum( out numberOfEmbeddedFileParam);
			return result;
		}
		
		//Wraps the ocx's OpenEmbeddedFile method
		public virtual int OpenEmbeddedFile(short indexParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("OpenEmbeddedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.OpenEmbeddedFile( indexParam);
			return result;
		}
		
		//Wraps the ocx's SaveEmbeddedFile method
		public virtual int SaveEmbeddedFile(short indexParam, string saveFilePathParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveEmbeddedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SaveEmbeddedFile( indexParam, saveFilePathParam);
			return result;
		}
		
		//Wraps the ocx's DeleteEmbeddedFile method
		public virtual int DeleteEmbeddedFile(short indexParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("DeleteEmbeddedFile", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.DeleteEmbeddedFile( indexParam);
			return result;
		}
		
		//Wraps the ocx's SetEmbeddedFileInfo method
		public virtual int SetEmbeddedFileInfo(short indexParam, NordaRio.SPEmbeddedFileInfo embeddedFileInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetEmbeddedFileInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetEmbeddedFileInfo( indexParam, embeddedFileInfoParam);
			return result;
		}
		
		//Wraps the ocx's RemovePdfaAttribute method
		public virtual int RemovePdfaAttribute() 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemovePdfaAttribute", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.RemovePdfaAttribute();
			return result;
		}
		
		//Wraps the ocx's GetSelectMode method
		public virtual int GetSelectMode(out NordaRio.SelectMode modeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetSelectMode", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The mode starts at the enum's zero value. SetSelectMode takes the same type.
			modeParam = default(NordaRio.SelectMode);
			int result = ocx.GetSelectMode( out modeParam);
			return result;
		}
		
		//Wraps the ocx's GetAnnotationNum method
		public virtual int GetAnnotationNum(int pageNumberParam, out short numberOfAnnotationParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetAnnotationNum", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The page is an int but the count is a short that starts at 0. GetAnnotationInfo
			// takes a short index, matching that count.
			numberOfAnnotationParam = 0;
			int result = ocx.GetAnnotationNum( pageNumberParam, out numberOfAnnotationParam);
			return result;
		}
		
		//Wraps the ocx's GetAnnotationInfo method
		public virtual int GetAnnotationInfo(int pageNumberParam, short indexParam, out NordaRio.SPAnnotationInfo annotationInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetAnnotationInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The annotation comes back as SPAnnotationInfo, the same type that AddAnnotation
			// takes.
			annotationInfoParam = default(NordaRio.SPAnnotationInfo);
			int result = ocx.GetAnnotationInfo( pageNumberParam, indexParam, out annotationInfoParam);
			return result;
		}

		public virtual int FindStringResult(string findTextParam, bool searchDownParam, bool caseSensitiveParam, bool wholeWordParam, out NordaRio.SPTextPosition resultParam) 
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FindStringResult", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Unlike FindString, which returns only an int, this fills an SPTextPosition that
			// starts at the type's zero value and can be passed on to SetTextHighlight.
			resultParam = default(NordaRio.SPTextPosition);
			int result = ocx.FindStringResult( findTextParam, searchDownParam, caseSensitiveParam, wholeWordParam, out resultParam);
			return result;
		}

		public virtual int Next()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Next", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Next, Previous, FirstPage and LastPage take no arguments. None of them reads
			// CurrentPage or NumberOfPages here.
			int result = ocx.Next();
			return result;
		}

		public virtual int Previous()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Previous", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.Previous();
			return result;
		}

		public virtual int FirstPage()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FirstPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.FirstPage();
			return result;
		}

		public virtual int LastPage()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("LastPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.LastPage();
			return result;
		}

		public virtual int ViewNavigator(bool showParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ViewNavigator", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the bool unchanged.
			int result = ocx.ViewNavigator( showParam);
			return result;
		}

		public virtual int ViewToolbar(short itemParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ViewToolbar", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes a short item value.
			int result = ocx.ViewToolbar( itemParam);
			return result;
		}
		
		//Wraps the ocx's Open method
		public virtual int Open(string openFileNameParam, string passwordParam, NordaRio.OpenMode openModeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Open", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The password and open mode are forwarded with the path. A null password is passed on
			// as given.
			int result = ocx.Open( openFileNameParam, passwordParam, openModeParam);
			return result;
		}

		public virtual int Close()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Close", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no arguments. ocx stays set afterwards, so the other wrappers still reach the
			// component.
			int result = ocx.Close();
			return result;
		}
		
		//Wraps the ocx's OpenStream method
		public virtual int OpenStream(ref object fileStreamParam, uint sizeOfStreamParam, string passwordParam, NordaRio.OpenMode openModeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("OpenStream", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Stream counterpart of Open. The stream is by ref and its size by value, as in
			// Image2Pdf.
			int result = ocx.OpenStream( ref fileStreamParam, sizeOfStreamParam, passwordParam, openModeParam);
			return result;
		}
		
		//Wraps the ocx's GetDocInfo method
		public virtual int GetDocInfo(out NordaRio.SPDocInfo docInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetDocInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			docInfoParam = default(NordaRio.SPDocInfo);
			// Fills the same SPDocInfo type that ChangeDocInfo takes.
			int result = ocx.GetDocInfo( out docInfoParam);
			return result;
		}
		
		//Wraps the ocx's GetSecurity method
		public virtual int GetSecurity(out NordaRio.SPSecurity securityParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetSecurity", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			securityParam = default(NordaRio.SPSecurity);
			// Fills the same SPSecurity type that SetSecurity takes.
			int result = ocx.GetSecurity( out securityParam);
			return result;
		}
		
		//Wraps the ocx's GetSignatureCount method
		public virtual int GetSignatureCount(out int signatureCountParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetSignatureCount", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			signatureCountParam = 0;
			// The count starts at 0 and is an int, while RemoveSignature's index is a short.
			int result = ocx.GetSignatureCount( out signatureCountParam);
			return result;
		}
		
		//Wraps the ocx's GetCertData method
		public virtual int GetCertData(int indexParam, ref object certDataStreamParam, ref int sizeOfStreamParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("GetCertData", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Both the stream and the size are ref and must be initialised by the caller. The size
			// is an int here, while the other stream sizes in this class are uint.
			int result = ocx.GetCertData( indexParam, ref certDataStreamParam, ref sizeOfStreamParam);
			return result;
		}
		
		//Wraps the ocx's ResetPassword method
		public virtual int ResetPassword(string passwordParam, bool retryEndParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ResetPassword", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The password and the bool are forwarded together in one call.
			int result = ocx.ResetPassword( passwordParam, retryEndParam);
			return result;
		}

		public virtual int Print()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Print", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no settings. PrintEx accepts an SPPrint instead.
			int result = ocx.Print();
			return result;
		}

		public virtual int FindString(string findTextParam, bool searchDownParam, bool caseSensitiveParam, bool wholeWordParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("FindString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Returns only the component's int and gives no position; FindStringResult is the
			// overload that gives one.
			int result = ocx.FindString( findTextParam, searchDownParam, caseSensitiveParam, wholeWordParam);
			return result;
		}

		public virtual int SelectAllText()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SelectAllText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// SelectAllText, CopySelectedText and UnselectText take no arguments and keep no
			// selection state here.
			int result = ocx.SelectAllText();
			return result;
		}

		public virtual int CopySelectedText()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CopySelectedText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.CopySelectedText();
			return result;
		}
		
		//Wraps the ocx's UnselectText method
		public virtual int UnselectText()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("UnselectText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.UnselectText();
			return result;
		}
		
		//Wraps the ocx's SetUILanguage method
		public virtual int SetUILanguage(string dllFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetUILanguage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes a file name string, forwarded unchanged.
			int result = ocx.SetUILanguage( dllFileNameParam);
			return result;
		}
		
		//Wraps the ocx's PrintEx method
		public virtual int PrintEx(NordaRio.SPPrint printParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("PrintEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.PrintEx( printParam);
			return result;
		}
		
		//Wraps the ocx's SetSecurity method
		public virtual int SetSecurity(NordaRio.SPSecurity securityParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetSecurity", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.SetSecurity( securityParam);
			return result;
		}
		
		//Wraps the ocx's SaveAs method
		public virtual int SaveAs(string saveFileNameParam, NordaRio.SaveOption optionParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SaveAs", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The path and save option are forwarded as given. SaveOverWrite is the variant
			// without a path.
			int result = ocx.SaveAs( saveFileNameParam, optionParam);
			return result;
		}
		
		//Wraps the ocx's RemovePage method
		public virtual int RemovePage(int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemovePage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The range is not checked, so start and end values, including reversed ones, reach
			// the component as given.
			int result = ocx.RemovePage( startPageParam, endPageParam);
			return result;
		}
		
		//Wraps the ocx's SetApplicationName method
		public virtual int SetApplicationName(string applicationNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SetApplicationName", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Forwards the name string unchanged.
			int result = ocx.SetApplicationName( applicationNameParam);
			return result;
		}
		
		//Wraps the ocx's SavePage method
		public virtual int SavePage(string saveFileNameParam, int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SavePage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Saves a page range to a file. The range is forwarded unchecked.
			int result = ocx.SavePage( saveFileNameParam, startPageParam, endPageParam);
			return result;
		}
		
		//Wraps the ocx's AddPdf method
		public virtual int AddPdf(string addFileNameParam, int startPageParam, int endPageParam, int insertPositionParam, string passwordParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddPdf", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The five arguments are forwarded in the component's order: file, start page, end
			// page, insert position, password. The range refers to the added file and is not
			// checked here.
			int result = ocx.AddPdf( addFileNameParam, startPageParam, endPageParam, insertPositionParam, passwordParam);
			return result;
		}
		
		//Wraps the ocx's SwapPage method
		public virtual int SwapPage(int firstPageParam, int secondPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("SwapPage", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The two page numbers are forwarded as given, so equal numbers are not skipped here.
			int result = ocx.SwapPage( firstPageParam, secondPageParam);
			return result;
		}

		public virtual int Undo()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Undo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no arguments. Undo history, if any, lives in the component.
			int result = ocx.Undo();
			return result;
		}
		
		//Wraps the ocx's JobStart method
		public virtual int JobStart(NordaRio.SPPrint printParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobStart", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Uses the same SPPrint type as PrintEx and JobPrintEx. This class records nothing
			// about it, so JobPrint, JobPrintEx, JobPrintBlankPage, JobEjectPage and JobEnd all
			// reach the component whatever was called before.
			int result = ocx.JobStart( printParam);
			return result;
		}

		public virtual int JobEnd()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobEnd", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no arguments and forwards the call directly.
			int result = ocx.JobEnd();
			return result;
		}
		
		//Wraps the ocx's JobPrint method
		public virtual int JobPrint(string printFileNameParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("JobPrint", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes only a file name. JobPrintEx is the variant that also takes settings and
			// reports a page number.
			int result = ocx.JobPrint( printFileNameParam);
			return result;
		}
		
		//Wraps the ocx's Pdf2Image method
		public virtual int Pdf2Image(string saveFileNameParam, int pageNumberParam, float magnificationParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Pdf2Image", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The page number and magnification are forwarded without checks against
			// NumberOfPages.
			int result = ocx.Pdf2Image( saveFileNameParam, pageNumberParam, magnificationParam);
			return result;
		}

		public virtual int ShowFindDialog()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ShowFindDialog", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no arguments.
			int result = ocx.ShowFindDialog();
			return result;
		}
		
		//Wraps the ocx's CreateNewDocument method
		public virtual int CreateNewDocument(NordaRio.SPPage pageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("CreateNewDocument", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes the same SPPage type as JobPrintBlankPage and GetPageInfo.
			int result = ocx.CreateNewDocument( pageParam);
			return result;
		}
		
		//Wraps the ocx's Pdf2MultiPageTiff method
		public virtual int Pdf2MultiPageTiff(string saveFileNameParam, int startPageParam, int endPageParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("Pdf2MultiPageTiff", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The page range is forwarded unchecked.
			int result = ocx.Pdf2MultiPageTiff( saveFileNameParam, startPageParam, endPageParam);
			return result;
		}

		public virtual int RemoveDocInfo()
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("RemoveDocInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Takes no arguments. ChangeDocInfo is the variant that takes an SPDocInfo.
			int result = ocx.RemoveDocInfo();
			return result;
		}
		
		//Wraps the ocx's ChangeDocInfo method
		public virtual int ChangeDocInfo(NordaRio.SPDocInfo docInfoParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("ChangeDocInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			int result = ocx.ChangeDocInfo( docInfoParam);
			return result;
		}
		
		//Wraps the ocx's TextInsert method
		public virtual int TextInsert(int pageNumberParam, double positionXParam, double positionYParam, double widthParam, double heightParam, double startIndentParam, double lastIndentParam, string textParam, string fontNameParam, double fontSizeParam, double spacingParam, short colorRParam, short colorGParam, short colorBParam, bool boldParam, bool italicParam, bool horizontalParam, NordaRio.Language languageParam, NordaRio.TextRenderingMode renderingModeParam, bool behindParam, double transparentRatioParam, NordaRio.BlendMode blendModeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("TextInsert", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// The color is given as three shorts rather than a Color, so no OLE conversion
			// happens, and values outside 0 to 255 are not filtered. All 22 arguments are matched
			// to the component by position, so their order must not change.
			int result = ocx.TextInsert( pageNumberParam, positionXParam, positionYParam, widthParam, heightParam, startIndentParam, lastIndentParam, textParam, fontNameParam, fontSizeParam, spacingParam, colorRParam, colorGParam, colorBParam, boldParam, italicParam, horizontalParam, languageParam, renderingModeParam, behindParam, transparentRatioParam, blendModeParam);
			return result;
		}
		
		//Wraps the ocx's TextInsertEx method
		public virtual int TextInsertEx(int pageNumberParam, double positionXParam, double positionYParam, double widthParam, double heightParam, double startIndentParam, double lastIndentParam, string textParam, string fontNameParam, double fontSizeParam, double spacingParam, short colorRParam, short colorGParam, short colorBParam, bool boldParam, bool italicParam, bool horizontalParam, double transformation11Param, double transformation12Param, double transformation21Param, double transformation22Param, NordaRio.Language languageParam, NordaRio.TextRenderingMode renderingModeParam, bool behindParam, double transparentRatioParam, NordaRio.BlendMode blendModeParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("TextInsertEx", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Same as TextInsert with four transformation values inserted after the horizontal
			// flag. These match the extra outputs of TextExtractEx.
			int result = ocx.TextInsertEx( pageNumberParam, positionXParam, positionYParam, widthParam, heightParam, startIndentParam, lastIndentParam, textParam, fontNameParam, fontSizeParam, spacingParam, colorRParam, colorGParam, colorBParam, boldParam, italicParam, horizontalParam, transformation11Param, transformation12Param, transformation21Param, transformation22Param, languageParam, renderingModeParam, behindParam, transparentRatioParam, blendModeParam);
			return result;
		}
		
		//Wraps the ocx's AddText method
		public virtual int AddText(NordaRio.SPTextData textDataParam)
		{
			if ( ocx == null )
			{
				throw new AxHost.InvalidActiveXStateException("AddText", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			// Object-based form of text insertion, taking the same SPTextData type as GetText.
			int result = ocx.AddText( textDataParam);
			return result;
		}
		
		#endregion
		
		#region sink handlers
		
		/// <summary>
		/// Called when the ocx is created. This method hooks up the
		/// events. 
		/// </summary>
		protected override void CreateSink() 
		{
			// Create an instance of the event sink class.
			try
			{
				// Relies on ocx having been stored by AttachInterfaces, because the connection is
				// made on that object. Any failure here is swallowed, so the control still works
				// but the component's notifications are not connected, and cookie may stay null.
				this.eventMulticaster = new AxGalmeZoControlEventMulticaster(this);
				// Uses the an AxHost utility class to hook up the events. 
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_IGalmeZoControlEvents));
			}
			catch (Exception )
			{
				// Unable to hookup out events.
			}
		}
		
		/// <summary>
		/// Called just before the ocx is released. This method unhooks the
		/// events. 
		/// </summary>
		protected override void DetachSink() 
		{
			// If CreateSink never assigned cookie, this call throws and the catch below absorbs
			// it, so detaching after a failed connect does nothing.
			try
			{
				// Disconnect from the control's event interface.
				this.cookie.Disconnect();
			}
			catch (Exception )
			{
				// Unable to unhook out events.
			}
		}
		
		/// <summary>
		/// Called when the ocx is created, once all the ocx interfaces have
		/// been acquired. This method sets the reference to the ocx.
		/// </summary>
		protected override void AttachInterfaces() 
		{
			// A failed cast is swallowed, leaving ocx null. From then on every property and method
			// in this class throws InvalidActiveXStateException, apart from the Enabled and
			// BackColor fallbacks.
			try
			{
				// Store the ocx reference.
				this.ocx = (NordaRio.IGalmeZoControl)this.GetOcx();
			}
			catch (Exception )
			{
				// Unable to get the ocx reference.
			}
		}
		#endregion

		#region event methods
		
		/// <summary>
		/// Internal, so only code in this assembly can raise the event. Subscribers get the sender
		/// and arguments exactly as passed in, not this control, and nothing happens when no
		/// handler is attached.
		/// </summary>
		internal void RaiseOnPageMoved(object sender, _IGalmeZoControlEvents_PageMovedEvent e)
		{
			if (PageMoved != null) 
			{ 
				PageMoved(sender, e); 
			} 
		}
		
		/// <summary>
		/// Same pattern as RaiseOnPageMoved: checks for subscribers and passes the sender and
		/// arguments through.
		/// </summary>
		internal void RaiseOnMagnificationChanged(object sender, _IGalmeZoControlEvents_MagnificationChangedEvent e)
		{
			if (MagnificationChanged != null) 
			{ 
				MagnificationChanged(sender, e); 
			} 
		}
		
		/// <summary>
		/// Forwards the sender and the argument object unchanged, so handlers get the same object
		/// that was passed in.
		/// </summary>
		internal void RaiseOnPasswordRequired(object sender, _IGalmeZoControlEvents_PasswordRequiredEvent e)
		{
			if (PasswordRequired != null) 
			{ 
				PasswordRequired(sender, e); 
			} 
		}
		
		internal void RaiseOnTextSelected(object sender, _IGalmeZoControlEvents_TextSelectedEvent e)
		{
			if (TextSelected != null) 
			{ 
				TextSelected(sender, e); 
			} 
		}
		
		internal void RaiseOnNavigatorSwitched(object sender, _IGalmeZoControlEvents_NavigatorSwitchedEvent e)
		{
			if (NavigatorSwitched != null) 
			{ 
				NavigatorSwitched(sender, e); 
			} 
		}
		
		/// <summary>
		/// Same null check and pass-through as the other Raise methods.
		/// </summary>
		internal void RaiseOnRenderingWarning(object sender, _IGalmeZoControlEvents_RenderingWarningEvent e)
		{
			if (RenderingWarning != null) 
			{ 
				RenderingWarning(sender, e); 
			} 
		}
		
		internal void RaiseOnEnableUndo(object sender, _IGalmeZoControlEvents_EnableUndoEvent e)
		{
			if (EnableUndo != null) 
			{ 
				EnableUndo(sender, e); 
			} 
		}
		
		internal void RaiseOnPageEdited(object sender, _IGalmeZoControlEvents_PageEditedEvent e)
		{
			if (PageEdited != null) 
			{ 
				PageEdited(sender, e); 
			} 
		}
		
		internal void RaiseOnURIActionClicked(object sender, _IGalmeZoControlEvents_URIActionClickedEvent e)
		{
			if (URIActionClicked != null) 
			{ 
				URIActionClicked(sender, e); 
			} 
		}
		
		/// <summary>
		/// Takes plain EventArgs to match the EventHandler type of ProcessingTimeout. Otherwise it
		/// behaves like the other Raise methods.
		/// </summary>
		internal void RaiseOnProcessingTimeout(object sender, EventArgs e)
		{
			if (ProcessingTimeout != null) 
			{ 
				ProcessingTimeout(sender, e); 
			} 
		}
		
		internal void RaiseOnProcessingPage(object sender, _IGalmeZoControlEvents_ProcessingPageEvent e)
		{
			if (ProcessingPage != null) 
			{ 
				ProcessingPage(sender, e); 
			} 
		}
		
		internal void RaiseOnProcessingPageResult(object sender, _IGalmeZoControlEvents_ProcessingPageResultEvent e)
		{
			if (ProcessingPageResult != null) 
			{ 
				ProcessingPageResult(sender, e); 
			} 
		}
		
		internal void RaiseOnPrintingPage(object sender, _IGalmeZoControlEvents_PrintingPageEvent e)
		{
			if (PrintingPage != null) 
			{ 
				PrintingPage(sender, e); 
			} 
		}
		
		internal void RaiseOnViewMoved(object sender, _IGalmeZoControlEvents_ViewMovedEvent e)
		{
			if (ViewMoved != null) 
			{ 
				ViewMoved(sender, e); 
			} 
		}
		
		internal void RaiseOnViewRotateChanged(object sender, _IGalmeZoControlEvents_ViewRotateChangedEvent e)
		{
			if (ViewRotateChanged != null) 
			{ 
				ViewRotateChanged(sender, e); 
			} 
		}
		
		/// <summary>
		/// Like RaiseOnProcessingTimeout, it uses EventArgs because CatalogParsed is declared with
		/// EventHandler.
		/// </summary>
		internal void RaiseOnCatalogParsed(object sender, EventArgs e)
		{
			if (CatalogParsed != null) 
			{ 
				CatalogParsed(sender, e); 
			} 
		}
		#endregion
	}
}
