/*
 * Reads a certificate's issuer and subject through parameterized properties taking a short mode
 * argument; results come back as VARIANTs, so callers must check the runtime type of the returned
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("1B6760BC-48ED-4882-A31A-34243068ADF4")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPCertInfo
{
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    object get_IssuerEx([In] short modeParam);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [SpecialName]
    object get_SubjectEx([In] short modeParam);
}
