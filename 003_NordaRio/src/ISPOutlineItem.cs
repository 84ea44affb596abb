/*
 * Sets one value on an outline item, with an int type choosing what the int value sets.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("F54E62A5-6129-499E-90E2-3787C7EC8AF1")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPOutlineItem
{
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int SetValue([In] int type, [In] int value);
}
