/*
 * Sets the GalroVio viewer through its PdfControl and checks each value where it lands on the
 * wrapped AxGalmeZoControl, reached through IPDFViewerInternal. Each test gets a new Form holding
 * a docked, shown viewer, disposed afterwards; the Viewer collection keeps these tests and the
 * hosting tests from running in parallel. A second class calls the design-time editors directly:
 * the bar collection editor through reflection, and the zoom editor through a stub editor service
 * that drives its drop-down form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using AxNordaRio;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFViewer;
using Torderel.PDFToolsSDK.PDFViewer.business;
using Torderel.PDFToolsSDK.PDFViewer.business.Design;
using Xunit;
using SelectionMode = Torderel.PDFToolsSDK.PDFViewer.SelectionMode;
using ToolBar = Torderel.PDFToolsSDK.PDFViewer.ToolBar;

namespace Torderel.Tests.Viewer
{
    /// <summary>The viewer control GalroVio (007) docked on a shown Form, as a host program uses it.</summary>
    [Collection("Viewer")]
    public class ViewerTests : IDisposable
    {
        readonly Form form = new Form();
        /// <summary>
        /// xUnit creates the class for each test, so form and viewer are new each time; disposing
        /// the form also disposes the viewer it holds.
        /// </summary>
        readonly GalroVio viewer = new GalroVio { Dock = DockStyle.Fill };

        public ViewerTests()
        {
            form.Controls.Add(viewer);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The ActiveX wrapper under the viewer, for reading back what a setting passed on.
        /// </summary>
        AxGalmeZoControl Control => ((IPDFViewerInternal)viewer).AxPdfControl;

        [Fact]
        public void StartsWithTheViewerDefaults()
        {
            Assert.Equal(0, viewer.PdfControl.ToolBars.ValueSum);
            Assert.False(Control.EnableOpenAction);
            Assert.Equal(PrintJobNameValue.Property, viewer.PdfControl.PrintJobNameValue);
            Assert.Equal(global::NordaRio.PrintMode.CharacterCodeAll, Control.PrintMode);
            Assert.Equal(global::NordaRio.PrintOffset.Offset0, Control.PrintOffset);
            Assert.False(viewer.PdfControl.ReadOnlyMode);
        }

        [Fact]
        public void ToolbarsCountTheFirstBarOfEachTypeWhileItIsVisible()
        {
            var main = new MainToolBar();
            viewer.PdfControl.ToolBars.Add(main);
            viewer.PdfControl.ToolBars.Add(new ZoomToolBar());
            viewer.PdfControl.ToolBars.Add(new MainToolBar());
            // MainToolBar counts 1 and ZoomToolBar 4; the second MainToolBar adds nothing, as only
            // the first bar of a type counts.
            Assert.Equal(1 + 4, viewer.PdfControl.ToolBars.ValueSum);
#pragma warning disable 612
            main.Visible = false;
#pragma warning restore 612
            // Hiding the first MainToolBar drops its 1 although the second one is still visible:
            // the next bar of the type does not take its place.
            Assert.Equal(4, viewer.PdfControl.ToolBars.ValueSum);
        }

        [Fact]
        public void NavigationPanesSetTheNavigatorModeOfEveryViewerTheyBelongTo()
        {
            using (var other = new GalroVio())
            {
                form.Controls.Add(other);
                var shared = new BookmarkNavigationBar();
                foreach (var v in new[] { viewer, other })
                {
                    // The same BookmarkNavigationBar goes into both viewers, so its one Visible
                    // flag feeds both controls' NavigatorMode.
                    v.PdfControl.Navigations.Add(shared);
                    v.PdfControl.Navigations.Add(new AnnotationsNavigationBar());
                }
                Assert.Equal(1 + 4, Control.NavigatorMode);
#pragma warning disable 612
                shared.Visible = false;
#pragma warning restore 612
                Assert.Equal(4, Control.NavigatorMode);
                // Hiding the shared bar updates the other viewer too, where bookmarks counted 1
                // and annotations 4.
                Assert.Equal(4, ((IPDFViewerInternal)other).AxPdfControl.NavigatorMode);
            }
        }

        [Fact]
        public void ZoomLevelsReachTheControl()
        {
            // -2 and -1 pass through unchanged beside factors from 0.01 to 10, and 0 is accepted
            // as well.
            foreach (float zoom in new[] { -2f, -1f, 0f, 0.01f, 1.5f, 10f })
            {
                viewer.PdfControl.ZoomLevel = zoom;
                Assert.Equal(zoom, Control.Magnification);
            }
            viewer.PdfControl.InitialZoomLevel = (float)ZoomLevel.FitWidth;
            // FitWidth cast to float is -1, the same value the zoom editor returns for fit width.
            Assert.Equal(-1f, Control.InitialDisplayType);
        }

        [Fact]
        public void ZoomLevelsOutsideTheRangeAreRejected()
        {
            // Set first so the check below shows a refused value leaves the previous zoom in
            // place.
            viewer.PdfControl.ZoomLevel = 2f;
            foreach (float zoom in new[] { -3f, -1.5f, 0.005f, 10.5f })
            {
                // -3 lies below -2, -1.5 between the two special values, 0.005 below 0.01 and 10.5
                // above 10; both setters refuse them.
                Assert.Throws<ArgumentOutOfRangeException>(() => viewer.PdfControl.ZoomLevel = zoom);
                Assert.Throws<ArgumentOutOfRangeException>(() => viewer.PdfControl.InitialZoomLevel = zoom);
            }
            Assert.Equal(2f, Control.Magnification);
        }

        [Fact]
        public void PageDisplayModeSetsThePageLayout()
        {
            viewer.PdfControl.PageDisplayMode = PageDisplayMode.TwoPagesContinousCover;
            Assert.Equal(global::NordaRio.PageLayout.TwoUpContinuousCoverPage, Control.PageLayout);
            // Every PageDisplayMode value must read back as set, so none is lost in the mapping to
            // a page layout.
            foreach (PageDisplayMode mode in Enum.GetValues(typeof(PageDisplayMode)))
            {
                viewer.PdfControl.PageDisplayMode = mode;
                Assert.Equal(mode, viewer.PdfControl.PageDisplayMode);
            }
        }

        [Fact]
        public void SelectionModeIsReadBackFromTheControl()
        {
            foreach (var mode in new[] { SelectionMode.Marquee, SelectionMode.Text, SelectionMode.Normal })
            {
                viewer.PdfControl.SelectionMode = mode;
                Assert.Equal(mode, viewer.PdfControl.SelectionMode);
            }
        }

        [Fact]
        public void ReadOnlyModeSwitchesOnAndOff()
        {
            viewer.PdfControl.ReadOnlyMode = true;
            Assert.True(viewer.PdfControl.ReadOnlyMode);
            viewer.PdfControl.ReadOnlyMode = false;
            Assert.False(viewer.PdfControl.ReadOnlyMode);
        }

        [Fact]
        public void PrintJobNameNullIsRejectedAndEmptyKept()
        {
            Assert.Throws<ArgumentNullException>(() => viewer.PdfControl.PrintJobName = null);
            viewer.PdfControl.PrintJobName = "";
            Assert.Equal("", Control.PrintJobName);
        }

        [Fact]
        public void PageNavigationMovesTheCurrentPageWithinTheDocument()
        {
            Control.CreateNewDocument(new global::NordaRio.SPPage { NumberOfPages = 3 });
            var pages = viewer.PdfControl;
            // NextPage on the last page and PreviousPage on the first stay put: 3 stays 3 and 1
            // stays 1.
            pages.LastPage();
            Assert.Equal(3, pages.CurrentPageNumber);
            pages.NextPage();
            Assert.Equal(3, pages.CurrentPageNumber);
            pages.PreviousPage();
            Assert.Equal(2, pages.CurrentPageNumber);
            pages.FirstPage();
            pages.PreviousPage();
            Assert.Equal(1, pages.CurrentPageNumber);
            pages.NextPage();
            Assert.Equal(2, pages.CurrentPageNumber);
        }

        [Fact]
        public void PrintHandsTheDocumentToTheDefaultPrinter()
        {
            // .ci/services makes the cups-pdf printer the default; it writes each job into this folder.
            string printed = Environment.GetEnvironmentVariable("CUPS_PDF_OUT") ?? "/var/spool/cups-pdf-out";
            string title = "viewer-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string file = Path.Combine(Path.GetTempPath(), title + ".pdf");
            Control.CreateNewDocument(new global::NordaRio.SPPage { NumberOfPages = 2 });
            // The new two-page document is saved under the job title in the temp folder before
            // printing.
            Control.SaveAs(file, global::NordaRio.SaveOption.Reconstruct);
            viewer.PdfControl.PrintJobName = title;

            Assert.True(viewer.PdfControl.Print());
            // Polls every 100 ms up to 3000 times, about five minutes, until a file starting with
            // the title appears; Single then demands exactly one.
            for (int i = 0; i < 3000 && Directory.GetFiles(printed, title + "*.pdf").Length == 0; i++)
            {
                Thread.Sleep(100);
            }
            Assert.Single(Directory.GetFiles(printed, title + "*.pdf"));
            File.Delete(file);
        }

        [Fact]
        public void PrintWithoutADocumentThrowsNotOpened()
        {
            // With no document loaded, Print throws PDFNotOpenedException instead of returning
            // false.
            Assert.Throws<PDFNotOpenedException>(() => viewer.PdfControl.Print());
        }
    }

    /// <summary>The design-time editors of the viewer's properties.</summary>
    [Collection("Viewer")]
    public class ViewerDesignTests
    {
        [Fact]
        public void ZoomLevelEditorGivesFitWidthWholePageOrTheTrackBarFactor()
        {
            // Fit width gives -1 and whole page -2 whatever the track bar says; the user button
            // gives the track value divided by 100, so 250 is 2.5.
            Assert.Equal(-1f, EditZoom(1f, "cbFitToWidth", 0));
            Assert.Equal(-2f, EditZoom(1f, "cbWholePage", 0));
            Assert.Equal(2.5f, EditZoom(1f, "cbUser", 250));
            // With no button clicked the editor returns the value it was given.
            Assert.Equal(1.5f, EditZoom(1.5f, null, 0));
        }

        [Fact]
        public void BarCollectionEditorOffersTheConcreteBarTypes()
        {
            Assert.Equal(new[] { "EditToolBar", "MainToolBar", "PageToolBar", "SearchToolBar", "ZoomToolBar" }, NewItemTypes<ToolBar>());
            Assert.Equal(new[] { "AnnotationsNavigationBar", "BookmarkNavigationBar", "FileAttachmentsNavigationBar", "PageNavigationBar" }, NewItemTypes<NavigationBar>());
        }

        static string[] NewItemTypes<T>() where T : BarBase
        {
            // The editor type is internal to the SDK assembly, so it is found by name and closed
            // over T through reflection.
            var editorType = typeof(GalroVio).Assembly.GetType("Torderel.PDFToolsSDK.PDFViewer.business.Design.BarCollectionEditor`1").MakeGenericType(typeof(T));
            var editor = Activator.CreateInstance(editorType, typeof(BarCollection<T>));
            // CreateNewItemTypes is the protected CollectionEditor method that lists the types the
            // editor can add.
            var types = (Type[])editorType.GetMethod("CreateNewItemTypes", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, null);
            // Sorted so the comparison does not depend on the order the editor lists the types in.
            return types.Select(t => t.Name).OrderBy(n => n).ToArray();
        }

        /// <summary>Opens the zoom editor's drop-down, moves its track bar and clicks one of its buttons.</summary>
        static float EditZoom(float value, string button, int track)
        {
            var service = new DropDownService(form =>
            {
                if (button == null)
                {
                    return;
                }
                ((TrackBar)form.Controls["trackBar"]).Value = track;
                // OnClick is protected, so reflection raises the click the button would get from
                // the mouse.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form.Controls[button], new object[] { EventArgs.Empty });
            });
            return (float)new ZoomLevelEditor().EditValue(null, service, value);
        }

        /// <summary>
        /// Stub editor service: the drop-down call hands the editor's form to the test's action
        /// instead of showing it, and ShowDialog only returns None.
        /// </summary>
        sealed class DropDownService : IWindowsFormsEditorService, IServiceProvider
        {
            readonly Action<Form> choose;

            public DropDownService(Action<Form> choose)
            {
                this.choose = choose;
            }

            /// <summary>
            /// Returns itself only for IWindowsFormsEditorService and null for any other service.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;

            /// <summary>
            /// The editor passes its drop-down as a Control; the cast relies on the zoom editor's
            /// drop-down being a Form.
            /// </summary>
            public void DropDownControl(Control control) => choose((Form)control);

            public void CloseDropDown()
            {
            }

            public DialogResult ShowDialog(Form dialog) => DialogResult.None;
        }
    }
}
