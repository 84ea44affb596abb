/*
 * Decodes bytes as ASCII text; bytes above 127 become question marks.
 */
using System.Text;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class StreamExtension
    {
        public static string ToStringEx(this byte[] arr)
        {
            return new ASCIIEncoding().GetString(arr);
        }
    }
}
