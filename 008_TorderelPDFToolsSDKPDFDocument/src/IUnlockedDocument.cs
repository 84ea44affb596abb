/*
 * A disposable handle on a source PDF used for joining. It can be unlocked with a password given
 * as a SecureString or a string, and it exposes its file names and stream.
 */
using System;
using System.IO;
using System.Security;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Object of this interface is used when using join documents
  /// </summary>
  public interface IUnlockedDocument:IDisposable
  {
    void Unlock(SecureString password);
    void Unlock(string password);
    string GetFilename(bool forceOrginalFile = false);
    Stream PDFStream { get;}
    bool IsUnlocked { get; }
    string SourceFilename { get; }
    string SourceFilenameDisplayName { get; }
  }
}
