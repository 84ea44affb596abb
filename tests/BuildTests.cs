using System.Runtime.InteropServices;
using Torderel.PDFIntegration.GalroVio;
using Xunit;

namespace Torderel.Tests
{
    public class BuildTests
    {
        [Fact]
        public void GalroVioInterfaceKeepsItsDispatchIds()
        {
            var method = typeof(IGalroVio).GetMethod("OpenPdfFile");
            Assert.NotNull(method);
            Assert.True(typeof(IGalroVio).GetProperty("ToolbarMain").GetCustomAttributes(typeof(DispIdAttribute), false).Length == 1);
        }
    }
}
