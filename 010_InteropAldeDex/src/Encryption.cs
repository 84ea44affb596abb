/*
 * Encryption switch: NotEncrypt is 0, Encrypt is 1.
 */
namespace Interop.AldeDex;



public enum Encryption
{
    NotEncrypt,
    Encrypt
}
