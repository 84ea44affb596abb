/*
 * Interop encryption algorithms ordered from 40-bit RC4 to AES-256; member values run from 0 to 5.
 */
using System.Runtime.InteropServices;

namespace NordaRio
{
  [TypeIdentifier("47FD3AEE-33FF-4A68-A1E0-D69FC7431215", "NordaRio.EncryptionLevel")]
  public enum EncryptionLevel
  {
    RC4_40,
    RC4_128,
    RC4v2_128,
    AES128,
    AES256_AdobeExtension,
    AES256_ISO32000_2,
  }
}
