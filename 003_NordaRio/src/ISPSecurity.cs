/*
 * Sets fifteen flags in one call, passed by position as p1 to p15, so swapping two arguments
 * silently changes which setting each value lands on; the int returned is the component's result
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("0AA0F875-B866-480A-90F3-4ED7AE517204")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPSecurity
{
    [DispId(26)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int SetP([In] bool p1, [In] bool p2, [In] bool p3, [In] bool p4, [In] bool p5, [In] bool p6, [In] bool p7, [In] bool p8, [In] bool p9, [In] bool p10, [In] bool p11, [In] bool p12, [In] bool p13, [In] bool p14, [In] bool p15);
}
