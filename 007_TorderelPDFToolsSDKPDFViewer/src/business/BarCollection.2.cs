/*
 * Declares two parameterless, void-returning delegate types visible only within this assembly.
 */
namespace Torderel.PDFToolsSDK.PDFViewer.business
{
    internal delegate void BarCollectionHandler();

    internal delegate void BarHandler();
}
