/*
 * Nine-cell placement grid, read row by row from TopLeft 1 to BottomRight 9; None is 0.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public enum Position
  {
    None,
    TopLeft,
    TopMiddle,
    TopRight,
    MiddleLeft,
    Center,
    MiddleRight,
    BottomLeft,
    BottomMiddle,
    BottomRight
  }
}
