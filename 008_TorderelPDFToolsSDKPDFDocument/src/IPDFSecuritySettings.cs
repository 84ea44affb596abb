/*
 * Holds encryption settings for a saved PDF: whether to encrypt, master and user passwords kept as
 * SecureString, allowed Permissions flags, the algorithm level and which passwords are set.
 */
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface is used when setting security 
  /// The interface can be got from factory with IPDFProcessor.CreateSecuritySetting()
  /// </summary>
  public interface IPDFSecuritySettings:IFactoryInterface
  {
    bool IsEncrypted { get; set; }
    SecureString MasterPassword { get; set; }
    SecureString UserPassword { get; set; }
    Permissions Permissions { get; set; }
    /// <summary>
    /// An alternative to assigning Permissions, taking all the flags as one int.
    /// </summary>
    void SetPermissionsFromAuthorityFlag(int authorityFlag);
    EncryptionLevel Level { get; set; }
    EncryptionPasswordType EncryptedPasswords { get; set; }
  }
}
