/*
 * Saves an image in its RawFormat to memory, hands the bytes back through the ref object and
 * returns their count.
 */
using System.Drawing;
using System.IO;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class ImageExtensions
    {
        public static uint ToByteObject(this Image image, ref object imageByteObject)
        {
            uint byteSize;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                image.Save(memoryStream, image.RawFormat);
                // ToArray copies only the bytes written to the stream, so the array's
                // Length matches the stream's Length.
                byte[] imageBytes = memoryStream.ToArray();

                byteSize = (uint)imageBytes.Length;
                imageByteObject = imageBytes;
            }

            return byteSize;
        }
    }
}
