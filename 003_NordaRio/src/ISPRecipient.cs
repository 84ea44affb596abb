/*
 * Builds an issuer digest from caller data; source and result are both VARIANTs, so the caller
 * must check the result's runtime type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("CF8C88BD-27C2-41FF-8775-29B7128B2536")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPRecipient
{
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int MakeIssuerDigest([MarshalAs(UnmanagedType.Struct)][In] object sourceDataParam, [MarshalAs(UnmanagedType.Struct)] out object destinationDataParam);
}
