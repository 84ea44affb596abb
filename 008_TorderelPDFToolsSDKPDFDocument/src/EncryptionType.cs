/*
 * Stored as a short; -1 marks an unknown encryption type, distinct from 0 for none.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	public enum EncryptionType : short
	{
		Unknown = -1,
		NoSecurity = 0,
		SecuredWithPassword = 1,
		SecuredWithPKI = 2
	}
}
