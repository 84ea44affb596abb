/*
 * Carries a document, the password to open it and the open mode. The generic form gives Document a
 * type and a setter, while the non-generic view only reads it as object.
 */
using System;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// The container where a document is placed for any method
  /// </summary>
  internal interface IPDFOpenParameter
  {
    Object Document { get; }
    SecureString Password { get; set; }
    OpenMode Mode { get; set;}
    Func<int> OpenMethod { get; set; }
  }

  /// <summary>
  /// The type specific container where a document is placed for any method
  /// </summary>
  internal interface IPDFOpenParameter<T> : IPDFOpenParameter
  {
    new T Document { get; set; }
  }
}
