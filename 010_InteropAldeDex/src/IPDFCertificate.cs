/*
 * Dual COM interface for reading a certificate's serial number and subject in a mode chosen by the
 * caller, and for running a verification that returns an int status. The two getters are property
 * accessors that take a parameter and return VARIANTs, so callers get plain objects and must check
 * their runtime type.
 */
namespace Interop.AldeDex;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[Guid("D3596040-E60B-49A8-ACA2-4B00980C4F48")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComImport]
public interface IPDFCertificate
{
    [DispId(12)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    object get_SerialNumberEx([In] short modeParam);

    [DispId(13)]
    [return: MarshalAs(UnmanagedType.Struct)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [SpecialName]
    object get_SubjectEx([In] short modeParam);

    [DispId(17)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int Verify();
}
