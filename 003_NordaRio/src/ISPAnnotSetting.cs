/*
 * Exposes four indexed properties, pen colour, fill flag, brush colour and opacity, each keyed by
 * an int subtype so every subtype holds its own value. Each get_/set_ pair shares one DispId,
 * making them the read and write halves of one dispatch property, which C# calls as methods.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("45394AA4-40DA-48C4-9AF5-9881B328D36B")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
public partial interface ISPAnnotSetting
{
    /// <summary>
    /// Colours cross as a raw uint, so the caller must use the component's packing.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    uint get_penColor([In] int subtype);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_penColor([In] int subtype, [In] uint pVal);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    bool get_bFill([In] int subtype);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_bFill([In] int subtype, [In] bool pVal);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    uint get_brushColor([In] int subtype);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_brushColor([In] int subtype, [In] uint pVal);

    /// <summary>
    /// Opacity is a double passed straight through, with no range check on this side.
    /// </summary>
    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    double get_opacity([In] int subtype);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [SpecialName]
    void set_opacity([In] int subtype, [In] double pVal);
}
