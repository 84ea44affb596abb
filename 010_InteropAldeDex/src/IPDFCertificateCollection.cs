/*
 * Dual COM interface over a group of certificates. The group can be walked with foreach, indexed,
 * extended and verified as a whole, and every call dispatches to the COM object behind the
 * interface.
 */
namespace Interop.AldeDex;

using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[Guid("39E84589-D727-496B-BE74-BDA510F11B94")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComImport]
public interface IPDFCertificateCollection : IEnumerable
{
    /// <summary>
    /// DispId -4 is the standard COM new-enum member. The custom marshaler wraps the returned
    /// IEnumVARIANT as an IEnumerator, which is what lets foreach work on the collection.
    /// </summary>
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    new IEnumerator GetEnumerator();

    [DispId(2)]
    [return: MarshalAs(UnmanagedType.Interface)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    PDFCertificate ItemByIndex([In] int indexParam);

    /// <summary>
    /// Both the item and the key are marshalled as VARIANTs, and the key may be omitted.
    /// </summary>
    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    void Add([In][MarshalAs(UnmanagedType.Struct)] object itemParam, [In][Optional][MarshalAs(UnmanagedType.Struct)] object keyParam);

    /// <summary>
    /// The int result and the out flag are both filled by the COM side; the bool chooses whether
    /// only new certificates are checked.
    /// </summary>
    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    int Verify([In] bool onlyNewCertificatesParam, out short conditionFlagParam);
}
