/*
 * Keeps SPRecipient entries that callers add, look up, update and remove either by int position or
 * by an issuer plus serial-number pair. The issuer and serial number travel as VARIANTs and are
 * always given together for lookup and removal. Failing HRESULTs surface as COMException, since
 * these calls return no status of their own.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("10463BFF-AFDB-40AE-BBD8-1BB2218E2C25")]
public partial interface ISPRecipientsCollection : IEnumerable
{
    /// <summary>
    /// DispId -4 marks the COM enumerator; the custom marshaler wraps the returned IEnumVARIANT as
    /// an IEnumerator so foreach works, and unlike the certificate collection it is not restricted.
    /// </summary>
    [DispId(-4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    new IEnumerator GetEnumerator();

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Add([MarshalAs(UnmanagedType.Interface)][In] SPRecipient newRecipientParam);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SPRecipient ItemByIndex([In] int indexParam);

    /// <summary>
    /// Both parts of the pair are needed; neither alone selects an entry here.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    SPRecipient ItemByIssuerSerialNumber([MarshalAs(UnmanagedType.Struct)][In] object issuerParam, [MarshalAs(UnmanagedType.Struct)][In] object serialNumberParam);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveByIndex([In] int indexParam);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveByIssuerSerialNumber([MarshalAs(UnmanagedType.Struct)][In] object issuerParam, [MarshalAs(UnmanagedType.Struct)][In] object serialNumberParam);

    /// <summary>
    /// RemoveAll clears every recipient in one call.
    /// </summary>
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void RemoveAll();

    /// <summary>
    /// Replaces the recipient at an existing position in place instead of removing and re-adding
    /// it.
    /// </summary>
    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void UpdateByIndex([In] int indexParam, [MarshalAs(UnmanagedType.Interface)][In] SPRecipient modifiedRecipientParam);
}
