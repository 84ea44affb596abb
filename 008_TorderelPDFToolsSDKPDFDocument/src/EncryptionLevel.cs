/*
 * Encryption algorithm and key length choices, numbered 0 to 5; the default 0 is RC4_40Bit.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public enum EncryptionLevel
	{
		RC4_40Bit = 0,
		RC4_128Bit = 1,
		RC4_128Bit_V2 = 2,
		AES_128Bit = 3,
		AES_256Bit_Level3 = 4,
		AES_256Bit = 5
	}
}
