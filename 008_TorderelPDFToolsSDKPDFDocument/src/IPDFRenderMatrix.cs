namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface describes characteristics of text matrix
  /// </summary>
  public interface IPDFRenderMatrix
  {
    /// <summary>
    /// Element of text renderring matrix
    /// </summary>
    double Element11 { get; }
    /// <summary>
    /// Element of text renderring matrix
    /// </summary>
    double Element12 { get; }
    /// <summary>
    /// Element of text renderring matrix
    /// </summary>
    double Element21 { get; }
    /// <summary>
    /// Element of text renderring matrix
    /// </summary>
    double Element22 { get; }
    /// <summary>
    /// Angle to rotate
    /// </summary>
    double Angle { get; }
    /// <summary>
    /// Muultiple Matrix(caller) * Matrix2 (parameter)
    /// </summary>
    void Muliply(IPDFRenderMatrix m2);
    /// <summary>
    /// Rotate Matrix[2 * 2]
    /// </summary>
    void Rotate(double angle);
    /// <summary>
    /// Distorts matrix
    /// </summary>
    void Distort(double angleAlpha, double angleBeta);
    /// <summary>
    /// Scales matrix
    /// </summary>
    void Scale(double scale);
    /// <summary>
    /// Convrt degrees to radians
    /// </summary>
    double DegreesToRadians(double angle);
  }
}
