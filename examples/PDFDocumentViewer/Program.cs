// Example host of the PDF SDK (008) with the viewer control GalroVio (007): the SDK's document opens the PDF file
// given on the command line after being attached to the viewer, so the viewer shows it; a PropertyGrid shows the
// viewer's settings (PdfControl).
using System;
using System.Windows.Forms;
using Torderel.PDFToolsSDK.PDFDocument;
using Torderel.PDFToolsSDK.PDFViewer.business;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var form = new Form { Text = "PDF SDK with GalroVio", Width = 1100, Height = 750 };
        var viewer = new GalroVio { Dock = DockStyle.Fill };
        form.Controls.Add(viewer);
        form.Controls.Add(new PropertyGrid { Dock = DockStyle.Right, Width = 330, SelectedObject = viewer.PdfControl });

        using (var document = Factory.Get<ITorderelPDFDocument>())
        {
            form.Shown += (sender, e) =>
            {
                if (args.Length > 0 && document.Attach(viewer) && document.Open(args[0]))
                    form.Text += ": " + args[0] + " (" + document.PageCount + " pages)";
            };
            Application.Run(form);
        }
    }
}
