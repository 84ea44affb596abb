/*
 * Reads per-font details from the component by index: names, types, encodings, the actual font
 * used and an embedded flag, plus a count from get_FontInfoMaxCnt. The int each call returns is
 * its own result value, apart from the HRESULT, which surfaces as a COMException on failure
 * because PreserveSig is not set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("78B3CE2F-76F4-4AAF-ABB2-A55616C84C90")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IPdfFontInfo
{
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_fontName([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_FontType([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_Encoding([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_ActualfontName([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_ActualfontType([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_FontInfoMaxCnt(out int pVal);

    /// <summary>
    /// ref byte passes the address of one byte, so callers hand over the first element of a byte
    /// array, pinned for the call.
    /// </summary>
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int put_FontInfo([In] ref byte info);

    /// <summary>
    /// The flag comes back as an int, so test it against zero.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int get_EmbededFlg([In] int index, out int lEmbededFlg);
}
