/*
 * Encrypt all contents (1), or all contents except metadata (2).
 */
namespace Interop.AldeDex;



public enum EncryptSettingInformation
{
    EncryptAllDocumentContents = 1,
    EncryptAllDocumentContentsExceptMetadata
}
