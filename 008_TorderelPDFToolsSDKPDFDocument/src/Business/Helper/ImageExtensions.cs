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
                // GetBuffer returns the stream's internal array without copying; that array's
                // Length is the buffer capacity, which can exceed the stream's Length.
                byte[] imageBytes = memoryStream.GetBuffer();

                byteSize = (uint)imageBytes.Length;
                imageByteObject = imageBytes;
            }

            return byteSize;
        }
    }
}
