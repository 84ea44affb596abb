/*
 * Encryption levels valued 0 to 5; AES128 is 3 and AES256 is 5.
 */
namespace Interop.AldeDex;



public enum EncryptLevel
{
    AES128Reserved0,
    AES128Reserved1,
    AES128Reserved2,
    AES128,
    AES256Reserved4,
    AES256
}
