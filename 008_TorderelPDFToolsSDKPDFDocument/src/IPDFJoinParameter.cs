using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface is used from within IPDFJoinManager();
  /// an instance of this interface is returned when calling add on IPDFJoinManager();
  /// </summary>
  public interface IPDFJoinParameter : IParameterInput
  {
    /// <summary>
    /// the document to be added to join function
    /// </summary>
    IUnlockedDocument UnlockedDocument { get;set; }
    /// <summary>
    /// FromPage which should be joined in the current document
    /// </summary>
    int FromPage { get; set; }
    /// <summary>
    /// ToPage which should be joined in the current document
    /// </summary>
    int ToPage { get; set; }
    /// <summary>
    /// Any object tag
    /// </summary>
    Object Tag { get; set; }
  }
}
