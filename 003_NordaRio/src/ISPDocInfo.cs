/*
 * COM interface of the viewer component for a document's information fields. Each property is a
 * string marshaled as a BSTR in both directions and reached through a fixed dispatch id.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio
{
  /// <summary>
  /// The Guid must equal the COM interface's IID, or casting a COM object to this interface fails.
  /// </summary>
  [Guid("801E6A28-F029-4A4B-B752-993BB7640EAC")]
  [ComImport]
  public interface ISPDocInfo
  {
    /// <summary>
    /// Getter and setter share one dispatch id, numbered 1 to 7 in declaration order. The members
    /// must keep this order, because a COM interface's vtable slots follow declaration order.
    /// </summary>
    [DispId(1)]
    string Title { [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    [DispId(2)]
    string Author { [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    [DispId(3)]
    string Subject { [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(3), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    [DispId(4)]
    string Keywords { [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    [DispId(5)]
    string Creator { [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(5), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    [DispId(6)]
    string Producer { [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
    /// <summary>
    /// Trapped is a string here, whereas IPDFMetadata exposes Trapped as a bool.
    /// </summary>
    [DispId(7)]
    string Trapped { [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(7), MethodImpl(MethodImplOptions.InternalCall)] [param: MarshalAs(UnmanagedType.BStr), In] set; }
  }
}
