/*
 * Inflates FlateDecode stream data (a zlib stream: two header bytes, deflate data, checksum).
 * FlateDecode returns null when the data does not inflate completely; PasswordFlateDecode then keeps
 * what inflated before the error (data that is damaged or still encrypted).
 */
using System.IO;
using System.IO.Compression;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Tools
{
    internal static class Decoder
    {
        public static byte[] FlateDecode(byte[] data)
        {
            return Inflate(data, false);
        }

        public static byte[] PasswordFlateDecode(byte[] data)
        {
            return Inflate(data, true) ?? new byte[0];
        }

        private static byte[] Inflate(byte[] data, bool keepPartial)
        {
            if (data == null || data.Length < 2)
                return null;
            var output = new MemoryStream();
            try
            {
                using (var deflate = new DeflateStream(new MemoryStream(data, 2, data.Length - 2), CompressionMode.Decompress))
                {
                    var buffer = new byte[4096];
                    int read;
                    while ((read = deflate.Read(buffer, 0, buffer.Length)) > 0)
                        output.Write(buffer, 0, read);
                }
            }
            catch (System.Exception e) when (e is InvalidDataException || e is IOException)
            {
                if (!keepPartial)
                    return null;
            }
            return output.ToArray();
        }
    }
}
