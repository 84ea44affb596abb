/*
 * Hosts the AxGalmeZoControl wrapper on a form and checks three things: the OCX behind it is the
 * managed GalmeZoControlClass, a BackColor set on the wrapper arrives at the control as an OLE
 * colour, and a colour set on the control itself is what gets painted.
 */
using System.Drawing;
using System.Windows.Forms;
using NordaRio;
using Xunit;

namespace Torderel.Tests.NordaRio
{
    public class GalmeZoControlTests
    {
        [Fact]
        public void AxGalmeZoControlOnAFormShowsTheManagedControl()
        {
            // Creating the GalmeZoControl interface type yields a GalmeZoControlClass instance.
            Assert.IsType<GalmeZoControlClass>(new GalmeZoControl());
            using (var form = new Form { Size = new Size(300, 200) })
            {
                var ax = new AxNordaRio.AxGalmeZoControl();
                ((System.ComponentModel.ISupportInitialize)ax).BeginInit();
                ax.Dock = DockStyle.Fill;
                form.Controls.Add(ax);
                ((System.ComponentModel.ISupportInitialize)ax).EndInit();
                form.Show();
                // Pending messages from showing the form are processed before GetOcx is read.
                Application.DoEvents();
                var control = Assert.IsType<GalmeZoControlClass>(((System.Windows.Forms.AxHost)ax).GetOcx());
                ax.BackColor = Color.Red;
                Assert.Equal((uint)ColorTranslator.ToOle(Color.Red), control.BackColor);
                control.BackColor = (uint)ColorTranslator.ToOle(Color.Blue);
                // The pixel in the middle of the docked control must show the colour set on the
                // control itself, not the red set through the wrapper.
                using (var bitmap = new Bitmap(ax.Width, ax.Height))
                {
                    ((Control)ax).DrawToBitmap(bitmap, new Rectangle(0, 0, ax.Width, ax.Height));
                    Assert.Equal(Color.Blue.ToArgb(), bitmap.GetPixel(ax.Width / 2, ax.Height / 2).ToArgb());
                }
                form.Close();
            }
        }
    }
}
