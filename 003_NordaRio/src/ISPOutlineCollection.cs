/*
 * Edits a bookmark outline as a tree of SPOutlineItem objects addressed by int ids. SetValue and
 * ConvertValue pass a flag with a document value; GetTopItem and GetItem give a starting item, and
 * GetChild, GetParent, GetNext and GetPrevious move from an id, each filling an out item. Changes
 * go back through SetItem, CreateNewItem and the delete calls, each returning an int result value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio;

[ComImport]
[Guid("98033184-B986-4C4D-A7D9-6E7A3823A25D")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComConversionLoss]
public partial interface ISPOutlineCollection
{
    /// <summary>
    /// ref int passes a pointer to the caller's int, so the component can read or change it during
    /// the call.
    /// </summary>
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int SetValue([In] int flag, [In] ref int doc);

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetTopItem([MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetItem([In] int indexParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetChild([In] int idParam, [In] int indexParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetParent([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetNext([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetPrevious([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int GetItemByID([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);

    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int SetItem([MarshalAs(UnmanagedType.Interface)][In] SPOutlineItem itemParam);

    /// <summary>
    /// idParam names the item to insert relative to; insertAsChildParam true places the new item
    /// under it.
    /// </summary>
    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int CreateNewItem([In] int idParam, [In] bool insertAsChildParam, [MarshalAs(UnmanagedType.Interface)][In] SPOutlineItem itemParam);

    [DispId(12)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int DeleteItem([In] int idParam);

    /// <summary>
    /// DeleteAllItems clears the whole outline in one call, with no walk over ids.
    /// </summary>
    [DispId(13)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int DeleteAllItems();

    /// <summary>
    /// doc is a native-sized integer, so it carries a pointer-width value in both 32- and 64-bit
    /// processes.
    /// </summary>
    [DispId(14)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    int ConvertValue([In] int flag, [In] nint doc);
}
