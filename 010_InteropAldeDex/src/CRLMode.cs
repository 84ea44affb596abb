/*
 * Revocation check modes CRL, OCSP and CASHONLY, valued 0 to 2.
 */
namespace Interop.AldeDex;



public enum CRLMode
{
    CRL,
    OCSP,
    CASHONLY
}
