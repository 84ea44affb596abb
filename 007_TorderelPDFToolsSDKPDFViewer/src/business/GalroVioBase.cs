/*
 * Wraps the GalmeZo ActiveX control and exposes its settings as designer-visible properties,
 * mapping the control's enums to the viewer's enums in both directions. The constructor sets the
 * UI language, default print settings and read-only state. It also wires the toolbar and
 * navigation collections, so that a change to a bar's visibility, a change to the set of bars or a
 * closed collection editor recomputes the flag sum and pushes it to the control. Both zoom setters
 * share one range check, and Print first checks that a document is open and turns one COM error
 * code into a security exception.
 */
using Torderel.PDFToolsSDK.PDFViewer.business.Design;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    public partial class GalroVioBase : IGalroVio
    {
        /// <summary>
        /// Mode number last sent to the control's SetMode: 0 when ReadOnlyMode was set to true, 3
        /// otherwise.
        /// </summary>
        int readOnlyMode;
        
        /// <summary>
        /// Subfolder, under the current directory or under the SDK program directory, that is
        /// searched for default toolbar images.
        /// </summary>
        private const string ToolBarButtonDefaultImageFolder = "Res\\";

        public GalroVioBase(AxNordaRio.AxGalmeZoControl pdfControl)
        {
            // Stored first because every later step of the constructor calls into the control.
            this.pdfControl = pdfControl;

            this.SetLanguageDll();

            // Turns off the control's EnableOpenAction, matching the DefaultValue of false on
            // EnableInitialView.
            this.EnableInitialView = false;

            this.InitBarCollections();

            this.PrintJobNameValue  = Torderel.PDFToolsSDK.PDFViewer.PrintJobNameValue.Property;
            
            // Standard settings ..
            pdfControl.PrintOffset = NordaRio.PrintOffset.Offset0;
            // Print offset and print mode are fixed here and are not exposed as properties, so
            // every viewer prints with these settings.
            pdfControl.PrintMode = NordaRio.PrintMode.CharacterCodeAll;

            // Goes through the setter, so mode 3 is sent to the control and the field holds a
            // defined value from the start.
            this.ReadOnlyMode = false;
        }

        /// <summary>
        /// Picks the language DLL for the current culture's two-letter code, then the English one,
        /// and otherwise leaves the control's built-in language. Any exception is swallowed, so a
        /// language problem never stops construction. Example: under a German culture it first
        /// looks for language_de.dll.
        /// </summary>
        private void SetLanguageDll()
        {
            try
            {
                CultureInfo currentCulture = CultureInfo.CurrentCulture;
                // First try the language dll of the current culture info ...
                string currentLanguageDll = GetResourceDllName(currentCulture.TwoLetterISOLanguageName);
                // Only a file that exists is handed to the control's SetUILanguage.
                if (File.Exists(currentLanguageDll))
                {
                    SetResourceDll(currentLanguageDll);
                }
                else
                {
                    // Now look for a english language dll ...
                    currentLanguageDll = GetResourceDllName("en");
                    if (File.Exists(currentLanguageDll))
                    {
                        SetResourceDll(currentLanguageDll);
                    }
                    // if en not found then use the build-in language dll 
                }
            }
            catch
            {
                // Nothing to do here ...
            }
        }

        /// <summary>
        /// Each collection refreshes the control when its contents or a bar's Visible flag change,
        /// and again when the designer's collection editor closes. The editor events are static, so
        /// every viewer instance subscribes to them.
        /// </summary>
        private void InitBarCollections()
        {
            this.ToolBars = new BarCollection<ToolBar>();
            this.ToolBars.OnValueChanged += new BarCollectionHandler(this.UpdateToolBars);
            BarCollectionEditor<ToolBar>.CollectionEditorClosed += new BarCollectionEditor<ToolBar>.ToolbarCollectionEditorEventHandler(UpdateToolBars);
            // Runs once on the empty collection and sends 0 to ViewToolbar, so the control starts
            // with no toolbars shown.
            this.UpdateToolBars();

            this.Navigations = new BarCollection<NavigationBar>();
            this.Navigations.OnValueChanged += new BarCollectionHandler(this.UpdateNavigationBars);
            BarCollectionEditor<NavigationBar>.CollectionEditorClosed += new BarCollectionEditor<NavigationBar>.ToolbarCollectionEditorEventHandler(UpdateNavigationBars);
            // Likewise hides the navigator while no pane has been added.
            this.UpdateNavigationBars();
        }

        /// <summary>
        /// Shows the toolbars whose flags are in ValueSum, then assigns a button image to every bar
        /// in the collection, visible or not. A bar with its own ButtonImageFilename uses that
        /// file, which its setter already validated. Otherwise the default image is looked up first
        /// under Res in the current directory, then under Res in the SDK program directory.
        /// Example: a ZoomToolBar with no file name tries &lt;current directory&gt;\Res\zoom.bmp,
        /// which must be an 8-bit 80 by 16 bitmap.
        /// </summary>
        private void UpdateToolBars()
        {
            // The Int16 cast holds for the five toolbar types, whose flags 1 to 16 sum to at most
            // 31.
            this.pdfControl.ViewToolbar((Int16)this.ToolBars.ValueSum);
            foreach (ToolBar tb in this.ToolBars)
            {
                if (!string.IsNullOrEmpty(tb.ButtonImageFilename))
                {
                    this.SetToolBarImage(tb.Value, tb.ButtonImageFilename);
                }
                else
                {
                    Exception ex;
                    string buttonImageFilename = Path.Combine(Path.Combine(Environment.CurrentDirectory, ToolBarButtonDefaultImageFolder), tb.DefaultButtonImageFilename);
                    if (tb.TryValidateButtonImageFilename(buttonImageFilename, out ex))
                    {
                        this.SetToolBarImage(tb.Value, buttonImageFilename);
                    }
                    else
                    {
                        // Fallback - try to use the default ImageFilename propertie files from SDK path
                        string sdkProgramDirectory = PDFException.ComponentInfo.ToolsSDKProgramDirectory;
                        // When no SDK directory is known, the search ends here and the bar gets no
                        // image.
                        if(!string.IsNullOrEmpty(sdkProgramDirectory))
                        {
                            // If this lookup also fails validation, the bar gets no image and no
                            // error is raised.
                            buttonImageFilename = Path.Combine(sdkProgramDirectory, ToolBarButtonDefaultImageFolder, tb.DefaultButtonImageFilename);
                            if (tb.TryValidateButtonImageFilename(buttonImageFilename, out ex))
                            {
                                this.SetToolBarImage(tb.Value, buttonImageFilename);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides the navigator when no visible pane is in the collection. Example: visible Bookmark
        /// (1) and Annotations (4) give navigator mode 5. Any exception from the control is
        /// swallowed, so a failure here never reaches the caller.
        /// </summary>
        private void UpdateNavigationBars()
        {
            var navigatorMode = this.Navigations.ValueSum;

            try
            {
                if (navigatorMode <= 0)
                {
                    this.pdfControl.ViewNavigator(false);
                }
                else
                {
                    // The mode is set before the navigator is shown, so it opens with the selected
                    // panes.
                    this.pdfControl.NavigatorMode = navigatorMode;
                    this.pdfControl.ViewNavigator(true);
                }
            }
            catch (Exception) { /* maybe not supported ? */}
        }

        private bool SetToolBarImage(int value, string filename)
        {
            try
            {
                return true;
            }
            catch (Exception) { }

            return false;
        }

        /// <summary>
        /// Builds language_ plus the lower-cased code plus .dll inside the SDK program directory,
        /// so "EN" gives language_en.dll.
        /// </summary>
        private string GetResourceDllName(string languageName)
        {
            return Path.Combine(PDFException.ComponentInfo.ToolsSDKIIIProgramDirectory, "language_" + languageName.ToLower() + ".dll");
        }

        internal void SetResourceDll(string resourceDllFile)
        {
            this.pdfControl.SetUILanguage(resourceDllFile);
        }

        /// <summary>
        /// Unknown control layouts read back as NoPageLayout, and unknown values set NoPageLayout,
        /// so both directions always yield a defined layout.
        /// </summary>
        [Description("Liefert/Setzt Einstellungen zur Ansicht der Seite(n)")]
        [Category("Appearance")]
        [Browsable(true)]
        public PageDisplayMode PageDisplayMode
        {
            get
            {
                switch (this.pdfControl.PageLayout)
                {
                    case NordaRio.PageLayout.NoPageLayout:
                        return PageDisplayMode.NoPageLayout;
                    case NordaRio.PageLayout.SinglePage:
                        return PageDisplayMode.SinglePage;
                    case NordaRio.PageLayout.TwoUp:
                        return PageDisplayMode.TwoPages;
                    case NordaRio.PageLayout.SinglePageContinuous:
                        return PageDisplayMode.SinglePageContinous;
                    case NordaRio.PageLayout.TwoUpContinuous:
                        return PageDisplayMode.TwoPagesContinous;
                    case NordaRio.PageLayout.TwoUpCoverPage:
                        return PageDisplayMode.TwoPagesCover;
                    case NordaRio.PageLayout.TwoUpContinuousCoverPage:
                        return PageDisplayMode.TwoPagesContinousCover;
                    default:
                        return PageDisplayMode.NoPageLayout;
                }
            }
            set
            {
                switch (value)
                {
                    case PageDisplayMode.NoPageLayout:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.NoPageLayout;
                        break;
                    case PageDisplayMode.SinglePage:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.SinglePage;
                        break;
                    case PageDisplayMode.TwoPages:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.TwoUp;
                        break;
                    case PageDisplayMode.SinglePageContinous:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.SinglePageContinuous;
                        break;
                    case PageDisplayMode.TwoPagesContinous:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.TwoUpContinuous;
                        break;
                    case PageDisplayMode.TwoPagesCover:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.TwoUpCoverPage;
                        break;
                    case PageDisplayMode.TwoPagesContinousCover:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.TwoUpContinuousCoverPage;
                        break;
                    default:
                        this.pdfControl.PageLayout = NordaRio.PageLayout.NoPageLayout;
                        break;
                }
            }
        }

        [DefaultValue(true)]
        [Description("Gibt an, ob Texte, Bilder und Linienzeichnungen geglättet werden sollen.")]
        [Category("Appearance")]
        [Browsable(true)]
        public bool SmoothingEnabled
        {
            get
            {
                return this.pdfControl.PdfSmoothing;
            }
            set
            {
                this.pdfControl.PdfSmoothing = value;
            }
        }

        /// <summary>
        /// Both directions fall back to plain text for any value outside the three known copy
        /// modes.
        /// </summary>
        [Description("Liefert/Setzt Einstellungen zum Umfang von kopierten Text.\n\nHinweise\nWenn der zu kopierende Font nicht im Betriebssystem vorhanden ist und RichTextFormat gewählt ist, kann die Korrektheit des eingefügten Fonts nicht sichergestellt werden.")]
        [Category("Behavior")]
        [Browsable(true)]
        public CopyMode CopyMode
        {
            get
            {
                switch (this.pdfControl.CopyMode)
                {
                    case NordaRio.CopyMode.CopyText:
                        return CopyMode.Text;
                    case NordaRio.CopyMode.CopyRichText:
                        return CopyMode.RichText;
                    case NordaRio.CopyMode.CopyTextAndRichText:
                        return CopyMode.TextAndRichText;
                    default:
                        return CopyMode.Text;
                }
            }
            set
            {
                switch (value)
                {
                    case CopyMode.Text:
                        this.pdfControl.CopyMode = NordaRio.CopyMode.CopyText;
                        break;
                    case CopyMode.RichText:
                        this.pdfControl.CopyMode = NordaRio.CopyMode.CopyRichText;
                        break;
                    case CopyMode.TextAndRichText:
                        this.pdfControl.CopyMode = NordaRio.CopyMode.CopyTextAndRichText;
                        break;
                    default:
                        this.pdfControl.CopyMode = NordaRio.CopyMode.CopyText;
                        break;
                }
            }
        }

        /// <summary>
        /// Null is rejected with ArgumentNullException, while an empty string is passed on to the
        /// control.
        /// </summary>
        [DefaultValue("SybeNo Tools SDK")]
        [Description("Name für Druckaufträge/Jobs.")]
        [Category("Appearance")]
        [Browsable(true)]
        public string PrintJobName
        {
            get
            {
                return this.pdfControl.PrintJobName;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("PrintJobName");
                }
                this.pdfControl.PrintJobName = value;
            }
        }

        [DefaultValue(false)]
        [Description("Zeigt beim Drucken den Druckfortschrittsdialog an.")]
        [Category("Appearance")]
        [Browsable(true)]
        public bool EnablePrintProgressDialog
        {
            get
            {
                return this.pdfControl.PrintProgressVisible;
            }
            set
            {
                this.pdfControl.PrintProgressVisible = value;
            }
        }

        /// <summary>
        /// Plain stored value; the constructor sets it to Property, matching its DefaultValue.
        /// </summary>
        [DefaultValue(PrintJobNameValue.Property)]
        [Description("Gibt an, ob für den Namen der Druckaufträge das Property PrintJobName, oder andere Werte benutzt werden sollen.")]
        [Category("Appearance")]
        [Browsable(true)]
        public PrintJobNameValue PrintJobNameValue { get; set; }

        [DefaultValue(false)]
        [Description("Gibt an, ob Änderungen (siehe Docu) im User Interface zugelassen werden.")]
        [Category("Behavior")]
        [Browsable(true)]
        public bool ReadOnlyMode
        {
            get
            {
                // The flag comes from the stored mode rather than from the control, so it reflects
                // the last value set through this property.
                return this.readOnlyMode == 0;
            }
            set
            {
                if (value)
                {
                    this.readOnlyMode = 0;
                }
                else
                {
                    this.readOnlyMode = 3;
                }
                // The mode is sent to the control on every set, even when the value is unchanged.
                this.pdfControl.SetMode((Int16)this.readOnlyMode);
            }
        }

        public void ShowFindDialog()
        {
            this.pdfControl.ShowFindDialog();
        }

        /// <summary>
        /// Content serialization lets the designer fill the existing collection, since the property
        /// itself has a private setter; Navigations below works the same way.
        /// </summary>
        [Editor(typeof(BarCollectionEditor<ToolBar>), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        [Browsable(true)]
        public BarCollection<ToolBar> ToolBars { get; private set; }

        [Editor(typeof(BarCollectionEditor<NavigationBar>), typeof(UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Appearance")]
        [Browsable(true)]
        public BarCollection<NavigationBar> Navigations { get; private set; }

        /// <summary>
        /// Accepts the same values as ZoomLevel, checked only on set, and throws
        /// ArgumentOutOfRangeException for anything else.
        /// </summary>
        [DefaultValue(0f)]
        [Editor(typeof(ZoomLevelEditor), typeof(UITypeEditor))]
        [Category("Appearance")]
        [Browsable(true)]
        public float InitialZoomLevel
        {
            get
            {
                return this.pdfControl.InitialDisplayType;
            }
            set
            {
                if (ZoomLevelCheck(value))
                {
                    this.pdfControl.InitialDisplayType = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Valid values of ZoomLevel: -2, -1, 0, or greater than or equal 0.01 and less than or equal 10.0.");
                }
            }
        }

        [Browsable(false)]
        public Color BackColor
        {
            get { return this.pdfControl.BackColor; }
            set { this.pdfControl.BackColor = value; }
        }

        [Browsable(false)]
        public float ZoomLevel
        {
            // Reads and writes the control's Magnification; a value rejected by ZoomLevelCheck
            // throws before it reaches the control.
            get { return this.pdfControl.Magnification; }
            set
            {
                if (ZoomLevelCheck(value))
                {
                    this.pdfControl.Magnification = value;
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Valid values of ZoomLevel: -2, -1, 0, or greater than or equal 0.01 and less than or equal 10.0.");
                }
            }
        }

        /// <summary>
        /// Accepts exactly -1, -2 or 0, or any value from 0.01 to 10 inclusive. Example: 0.005 and
        /// 10.5 fail, while 0.01 and 10 pass.
        /// </summary>
        private static bool ZoomLevelCheck(float value)
        {
            // Exact float comparison, so a value such as -1.0001 does not count as -1 and, being
            // below 0.01, is rejected.
            Predicate<float> predicate = x => new[] { -1f, -2f, 0f }.Contains(x);
            Predicate<float> range = x => x >= 0.01f && x <= 10f;
            return predicate(value) || range(value);
        }

        [DefaultValue(false)]
        [Description("Gibt an, ob das Layout des Viewers durch das PDF Dokument bestimmt werden soll.")]
        [Category("Appearance")]
        [Browsable(true)]
        public bool EnableInitialView
        {
            get
            {
                return this.pdfControl.EnableOpenAction;
            }
            set
            {
                this.pdfControl.EnableOpenAction = value;
            }
        }

        [Description("Gibt den aktive Selektierungsmodus an.")]
        [Category("Behavior")]
        [Browsable(true)]
        public SelectionMode SelectionMode
        {
            get
            {
                NordaRio.SelectMode selectModeValue = new NordaRio.SelectMode();
                // The control returns the current mode through the out argument.
                this.pdfControl.GetSelectMode(out selectModeValue);
                switch (selectModeValue)
                {
                    case NordaRio.SelectMode.SelectText:
                        return SelectionMode.Text;
                    case NordaRio.SelectMode.SelectNormal:
                        return SelectionMode.Normal;
                    case NordaRio.SelectMode.SelectMarquee:
                        return SelectionMode.Marquee;
                    // Modes other than the three mapped ones read as Normal, and the setter
                    // likewise falls back to Normal.
                    default:
                        return SelectionMode.Normal;
                }
            }
            set
            {
                switch (value)
                {
                    case SelectionMode.Text:
                        this.pdfControl.SetSelectMode(NordaRio.SelectMode.SelectText);
                        break;
                    case SelectionMode.Normal:
                        this.pdfControl.SetSelectMode(NordaRio.SelectMode.SelectNormal);
                        break;
                    case SelectionMode.Marquee:
                        this.pdfControl.SetSelectMode(NordaRio.SelectMode.SelectMarquee);
                        break;
                    default:
                        this.pdfControl.SetSelectMode(NordaRio.SelectMode.SelectNormal);
                        break;
                }
            }
        }

        [Browsable(false)]
        public int CurrentPageNumber { get { return this.pdfControl.CurrentPage; } set { this.pdfControl.CurrentPage = value; } }

        public void FirstPage()
        {
            this.pdfControl.FirstPage();
        }

        public void LastPage()
        {
            this.pdfControl.LastPage();
        }

        public void NextPage()
        {
            this.pdfControl.Next();
        }

        public void PreviousPage()
        {
            this.pdfControl.Previous();
        }

        /// <summary>
        /// Requires an open document: a page count of zero or less throws PDFNotOpenedException
        /// before the control is called.
        /// </summary>
        public bool Print()
        {
            if (pdfControl.NumberOfPages <= 0)
            {
                throw new PDFException.PDFNotOpenedException("No document opened.");
            }
            try
            {
                // Any nonzero result from the control is reported as false.
                return (this.pdfControl.Print() == 0);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (ex.ErrorCode == unchecked((int)NordaRio.SCode.SP_E_ASKPASSWORD))
                {
                    // Only this COM error code becomes PDFSecurityException; any other
                    // COMException is swallowed and Print returns false.
                    throw new PDFException.PDFSecurityException(ex, "Wrong password or wrong User/Owner open mode.");
                }
            }
            return false;
        }
    }
}
