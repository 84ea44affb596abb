/*
 * Certificate revocation check modes; zero, CRL, is the default value.
 */
namespace NordaRio;

public enum CRLMode
{
    CRL = 0,
    OCSP = 1,
    CASHONLY = 2
}
