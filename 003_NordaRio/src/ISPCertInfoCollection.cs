/*
 * Holds SPCertInfo entries that callers add with an optional key, remove by a VARIANT index, fetch
 * by int position, or walk with foreach. Because Add and Remove take VARIANTs, the item, key and
 * index may be of any type a VARIANT carries.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("880F9BCA-CF5E-477F-A2C4-1FD986A9FECF")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPCertInfoCollection : IEnumerable
{
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([MarshalAs(UnmanagedType.Struct)][In] object itemParam, [MarshalAs(UnmanagedType.Struct)][In][Optional] object keyParam);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Remove([MarshalAs(UnmanagedType.Struct)][In] object indexParam);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SPCertInfo ItemByIndex([In] int indexParam);

    /// <summary>
    /// DispId -4 is the COM new-enum slot; the custom marshaler turns the returned IEnumVARIANT
    /// into an IEnumerator, and FRestricted hides it from macro-language callers.
    /// </summary>
    [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();
}
