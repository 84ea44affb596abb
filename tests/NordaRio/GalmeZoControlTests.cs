using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NordaRio;
using PdfSharp.Pdf;
using Xunit;

namespace Torderel.Tests.NordaRio
{
    public class GalmeZoControlTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "nordario-" + Guid.NewGuid().ToString("N"));

        public GalmeZoControlTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>A PDF of the given page sizes (points), encrypted when a user password is given.</summary>
        private string MakePdf(string name, string userPassword, params double[] sizes)
        {
            var document = new PdfDocument();
            for (var i = 0; i < sizes.Length; i += 2)
            {
                var page = document.AddPage();
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(sizes[i]);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(sizes[i + 1]);
            }
            if (userPassword != null)
            {
                document.SecuritySettings.UserPassword = userPassword;
                document.SecuritySettings.OwnerPassword = "owner";
            }
            var path = Path.Combine(dir, name);
            document.Save(path);
            return path;
        }

        [Fact]
        public void AxGalmeZoControlOnAFormShowsTheManagedControl()
        {
            Assert.IsType<GalmeZoControlClass>(new GalmeZoControl());
            using (var form = new Form { Size = new Size(300, 200) })
            {
                var ax = new AxNordaRio.AxGalmeZoControl();
                ((System.ComponentModel.ISupportInitialize)ax).BeginInit();
                ax.Dock = DockStyle.Fill;
                form.Controls.Add(ax);
                ((System.ComponentModel.ISupportInitialize)ax).EndInit();
                form.Show();
                Application.DoEvents();
                var control = Assert.IsType<GalmeZoControlClass>(((System.Windows.Forms.AxHost)ax).GetOcx());
                ax.BackColor = Color.Red;
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Red), control.BackColor);
                control.BackColor = (uint)ColorTranslator.ToOle(Color.Blue);
                using (var bitmap = new Bitmap(ax.Width, ax.Height))
                {
                    ((Control)ax).DrawToBitmap(bitmap, new Rectangle(0, 0, ax.Width, ax.Height));
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(ax.Width / 2, ax.Height / 2).ToArgb());
                }
                form.Close();
            }
        }

        [Fact]
        public void OpensNavigatesSavesAndClosesADocument()
        {
            var control = new GalmeZoControlClass();
            var file = MakePdf("two.pdf", null, 200, 300, 595, 842);

            Assert.Equal(0, control.Open(file, "", OpenMode.AutoOpenMode));
            Assert.Equal(2, control.NumberOfPages);
            Assert.Equal(1, control.CurrentPage);
            Assert.Equal(200, control.PdfWidth, 1);
            control.CurrentPage = 2;
            Assert.Equal(842, control.PdfHeight, 1);
            control.CurrentPage = 3;
            Assert.Equal(2, control.CurrentPage);

            var copy = Path.Combine(dir, "copy.pdf");
            Assert.Equal(0, control.SaveAs(copy, SaveOption.Reconstruct));
            Assert.Equal(copy, control.PdfFileName);
            Assert.Equal(0, control.SaveOverWrite(SaveOption.Incremental));
            Assert.Equal(0, control.Close());
            Assert.Equal(0, control.NumberOfPages);
            Assert.Equal(0, control.Open(copy, null, OpenMode.AutoOpenMode));
            Assert.Equal(2, control.NumberOfPages);

            Assert.Equal(0, control.CreateNewDocument(new SPPage { Width = 100, Height = 50, NumberOfPages = 3 }));
            Assert.Equal(3, control.NumberOfPages);
            Assert.Equal(100, control.PdfWidth, 1);
            Assert.Throws<COMException>(() => control.SaveOverWrite(SaveOption.Incremental));
        }

        [Fact]
        public void OpenReportsWrongPasswordAndMissingFileAsTheControlsHResults()
        {
            var control = new GalmeZoControlClass();
            var file = MakePdf("locked.pdf", "user", 200, 300);

            Assert.Equal(-2147220918, Assert.Throws<COMException>(() => control.Open(file, "wrong", OpenMode.AutoOpenMode)).ErrorCode);
            Assert.Equal(-2147220918, Assert.Throws<COMException>(() => control.Open(file, "", OpenMode.AutoOpenMode)).ErrorCode);
            Assert.Equal(-2147220992, Assert.Throws<COMException>(() => control.Open(Path.Combine(dir, "none.pdf"), "", OpenMode.AutoOpenMode)).ErrorCode);
            Assert.Equal(0, control.Open(file, "owner", OpenMode.OwnerMode));
            Assert.Equal(1, control.NumberOfPages);
            Assert.Equal(0, control.Open(file, "user", OpenMode.UserMode));
            Assert.Equal(1, control.NumberOfPages);
        }
    }
}
