/*
 * Codes of the PDF cross-reference stream format: the PNG predictor filter type that starts each row
 * (PDF 1.5, 7.4.4.4) and the type field of each entry (7.5.8.3).
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Tools
{
    internal static class PdfEncodings
    {
        public const int PNG_FILTER_NONE = 0;
        public const int PNG_FILTER_SUB = 1;
        public const int PNG_FILTER_UP = 2;
        public const int PNG_FILTER_AVERAGE = 3;
        public const int PNG_FILTER_PAETH = 4;

        public const int XREF_FREE = 0;
        public const int XREF_IN_FILE = 1;
        public const int XREF_IN_STREAM = 2;
    }
}
