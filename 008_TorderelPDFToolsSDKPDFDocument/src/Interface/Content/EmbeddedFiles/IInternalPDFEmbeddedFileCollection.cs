/*
 * Internal embedded-file collection that can be enumerated and that returns the internal file type
 * by index.
 */
using System;
using System.Collections.Generic;

namespace Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles
{
  /// <summary>
  /// Represents an embedded file collection: an enumerable element of IPDFEmbeddedFile objects.
  /// </summary>
  internal interface IInternalPDFEmbeddedFileCollection : IPDFEmbeddedFileCollection, IEnumerable<IPDFEmbeddedFile>
  {
    /// <summary>
    /// The index is a UInt16, so positions 0 to 65535 are addressable.
    /// </summary>
    IInternalPDFEmbeddedFile GetElement(UInt16 index);
  }
}
