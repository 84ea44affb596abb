/*
 * Finds, in the system certificate store, the issuers of a given certificate and returns them as
 * an SPCertInfoCollection, which may hold several entries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("452FC90B-6850-4133-8215-F5B32FFA73A7")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPSignatureCertInStore
{
    [DispId(15)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SPCertInfoCollection FindIssuerInSystemStore([MarshalAs(UnmanagedType.Interface)][In] SPCertInfo subjectCertInfoParam);
}
