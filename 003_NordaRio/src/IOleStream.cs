/*
 * Wraps a COM dual interface whose one call, Create, takes a file name, marshalled as a BSTR, and
 * returns nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("69C575AE-682B-4102-83BB-222802FC328E")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public interface IOleStream
{
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Create([MarshalAs(UnmanagedType.BStr)][In] string FileName);
}
