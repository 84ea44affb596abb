/*
 * Encryption strength choices, from 40-bit RC4 up to two AES-256 variants.
 */
namespace NordaRio;

public enum EncryptionLevel
{
    RC4_40 = 0,
    RC4_128 = 1,
    RC4v2_128 = 2,
    AES128 = 3,
    AES256_AdobeExtension = 4,
    AES256_ISO32000_2 = 5
}
