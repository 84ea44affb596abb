/*
 * PDF destination fit modes, named as in PDF explicit destinations, XYZ at zero.
 */
namespace NordaRio;

public enum FitType
{
    XYZ = 0,
    Fit = 1,
    FitH = 2,
    FitV = 3,
    FitR = 4,
    FitB = 5,
    FitBH = 6,
    FitBV = 7
}
