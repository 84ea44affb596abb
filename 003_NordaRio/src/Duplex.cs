/*
 * Duplex print setting; zero leaves it to the printer's default.
 */
namespace NordaRio;

public enum Duplex
{
    PrinterDefault = 0,
    SingleSide = 1,
    TwoSideShortEdge = 2,
    TwoSideLongEdge = 3
}
