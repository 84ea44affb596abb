/*
 * Holds a document's encryption settings: whether it is encrypted, master and user passwords,
 * permissions, encryption level and which passwords are encrypted. Permissions are stored in one
 * bit layout. PermissionsIII is recomputed from them on every read by the internal static
 * converters.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    #region Using Directives
    
    using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
    using Torderel.PDFToolsSDK.PDFException;
    using Torderel.PDFToolsSDK.PDFException.Tracing;
    #endregion
    
    [DebuggerDisplay("IsEncrypted = {IsEncrypted}, Is MasterPassword Empty? = {MasterPassword.Length == 0}, Is UserPassword Empty? = {UserPassword.Length == 0}, Level = {Level}, EncryptedPasswords = {EncryptedPasswords}")]
    internal class SecuritySettings : IPDFSecuritySettings
    {
        #region Properties
        
        public bool IsEncrypted
        { 
            get; 
            set; 
        }
        
        public SecureString MasterPassword 
        { 
            get; 
            set; 
        }
        
        public SecureString UserPassword 
        { 
            get; 
            set; 
        }
        
        public Permissions Permissions 
        { 
            get; 
            set; 
        }
        
        public Permissions PermissionsIII 
        { 
            get
            {
                return PermIItoIII(Permissions);
            }
        }
        /// <summary>
        /// Inverts the bits, masks them with allPermissionBits and clears bits 0 and 1. Example: a value
        /// of 0 inverts to all ones, the mask leaves 4095, and clearing the two low bits gives
        /// 4092.
        /// </summary>
        static internal Permissions PermIItoIII(Permissions value) 
        {
            const int allPermissionBits = 4095;
            const int clearReservedBit1 = ~(int)Permissions.ReservedBit1;
            const int clearReservedBit2 = ~(int)Permissions.ReservedBit2;
            return (Permissions) (allPermissionBits & clearReservedBit1 & clearReservedBit2 & ~(int) value);
        }
        
        /// <summary>
        /// Same inversion and low-bit clearing, but the allBits mask keeps every bit, so every
        /// higher bit that is clear in the input ends up set; a value of 0 gives -4.
        /// </summary>
        static internal Permissions PermIIItoII(Permissions value) 
        {
            const int clearReservedBit1 = ~(int)Permissions.ReservedBit1;
            const int clearReservedBit2 = ~(int)Permissions.ReservedBit2;
            const int allBits = ~0;
            return (Permissions) (allBits & clearReservedBit1 & clearReservedBit2 & ~(int) value);
        }
        
        [Pure]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification="Justification")]
        public void SetPermissionsFromAuthorityFlag(int authorityFlag)
        {
            // The conversion is done entirely by SecurityPermissionsAuthorityFlagConversion; this
            // method only stores its result.
            Permissions = SecurityPermissionsAuthorityFlagConversion.GetConvertedAuthorityFlag(authorityFlag);
        }
        
        public EncryptionLevel Level 
        { 
            get; 
            set; 
        }
        
        public EncryptionPasswordType EncryptedPasswords 
        { 
            get; 
            set; 
        }

        #endregion
        
        #region Construction
        
        public SecuritySettings()
        {
            IsEncrypted = false;
            // Starting with empty SecureStrings lets the DebuggerDisplay expression read Length
            // without hitting a null reference.
            MasterPassword = new SecureString();
            UserPassword = new SecureString();            
            Permissions = Permissions.None;
			uint level = 1;
            // The level comes from the native GetSybeNoEncryptionLevel call given 1, cast directly
            // to EncryptionLevel.
            Level = (EncryptionLevel)NativeMethods.GetSybeNoEncryptionLevel(level);
            EncryptedPasswords = EncryptionPasswordType.NotEncrypted;
        }
        #endregion
    }
}
