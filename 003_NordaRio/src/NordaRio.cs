/*
 * Declares the integer codes and COM class wrappers that a .NET caller uses to drive a native PDF
 * component. Every class is a runtime-callable wrapper: its methods have no managed body and each
 * call is dispatched to the native object. The enums supply the int values that those methods take
 * or return, so callers cast them at the call site. Certificate and recipient collections hand out
 * SPCertInfo and SPRecipient objects, and the outline collection reads, creates and links
 * SPOutlineItem objects by int id. The collections' enumerators let foreach walk the native lists.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NordaRio
{
    /// <summary>
    /// The nine codes fall into three blocks of three: color 0–2, monochrome 3–5 and gray 6–8.
    /// Integer division by 3 gives the block, so MonoJBIG2 (5) → 5 / 3 = 1, the monochrome block.
    /// </summary>
    public enum ImageCompression : int
    {
        ColorZip = 0,
        ColorJpeg = 1,
        ColorJpeg2 = 2,
        MonoZip = 3,
        MonoCCITT = 4,
        MonoJBIG2 = 5,
        GrayZip = 6,
        GrayJpeg = 7,
        GrayJpeg2 = 8,
    }

    public enum ImageFormat : int
    {
        BMP = 0,
        PNG = 1,
        JPG = 2,
        GIF = 3,
    }

    public enum IssuerMode : int
    {
        RawIssuerData = 0,
        MessageDigest = 1,
    }

    public enum KeyUsage : int
    {
        UsedInAll = 0,
        UsedInEncryption = 1,
        UsedInSign = 2,
    }

    /// <summary>
    /// WinAnsi is 0, so an unset field of this type, default(Language), already selects it.
    /// </summary>
    public enum Language : int
    {
        WinAnsi = 0,
        Japanese = 1,
        Korean = 2,
        ChineseSimplified = 3,
        ChineseTraditional = 4,
    }

    public enum LayerType : int
    {
        ViewingLayer = 0,
        PrintingLayer = 1,
        NoPrintingLayer = 2,
        ViewPrintingLayer = 3,
    }

    /// <summary>
    /// Only 0 and 1 are named, so the value maps one-to-one onto a boolean passed as an int.
    /// </summary>
    public enum LinearizedStatus : int
    {
        DisableLinearized = 0,
        EnableLinearized = 1,
    }

    public enum MagnificationMode : int
    {
        Magnification = 0,
        FullScreen = 1,
        FitWidth = 2,
    }

    /// <summary>
    /// Every reason except NoProblem is its own bit, so one result can carry several reasons at
    /// once. For example 12 = 4 | 8 means HasNormalForm and HasXFAForm; test a reason with (value
    /// &amp; Mergeability.HasXFAForm) != 0. NoProblem (0) means no bit is set. The enum has no
    /// Flags attribute, so ToString on 12 prints "12" rather than the member names.
    /// </summary>
    public enum Mergeability : int
    {
        NoProblem = 0,
        SecurityAuthority = 1,
        ForbidAssembly = 2,
        HasNormalForm = 4,
        HasXFAForm = 8,
        HasSignatureField = 16,
    }

    public enum NumberStyle : int
    {
        NoNumberStyle = 0,
        Arabic = 1,
        UpperRomanAlphabet = 2,
        LowerRomanAlphabet = 3,
        UpperAlphabet = 4,
        LowerAlphabet = 5,
    }

    /// <summary>
    /// `new OleStreamClass()` asks COM to create the class whose id is in the Guid attribute;
    /// FCanCreate marks it as creatable. ClassInterfaceType.None means no extra class interface is
    /// generated, so calls go through the interfaces listed. If that class id is not registered,
    /// construction throws a COMException.
    /// </summary>
    [ComImport]
    [Guid("AD2EA167-0E42-436D-AB4E-A8E4120FCE8E")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class OleStreamClass : IOleStream, OleStream
    {
        /// <summary>
        /// InternalCall on an extern method means the runtime forwards the call to the native
        /// object under dispatch id 1. The file name is marshaled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Create([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    }

    public enum OpenMode : int
    {
        AutoOpenMode = 0,
        UserMode = 1,
        OwnerMode = 2,
    }

    /// <summary>
    /// Codes start at 1, so 0 matches no member. Values 29–32 use the ACRO prefix instead of ANNOT,
    /// and 33–34 come after them, so a range test such as "≤ 25 is an annotation" must be checked
    /// against this list.
    /// </summary>
    public enum PDF_VIEW_FRAME_TYPE : int
    {
        FRAME_ANNOT_Text = 1,
        FRAME_ANNOT_Link = 2,
        FRAME_ANNOT_FreeText = 3,
        FRAME_ANNOT_Line = 4,
        FRAME_ANNOT_Square = 5,
        FRAME_ANNOT_Circle = 6,
        FRAME_ANNOT_Polygon = 7,
        FRAME_ANNOT_PolyLine = 8,
        FRAME_ANNOT_Highlight = 9,
        FRAME_ANNOT_Underline = 10,
        FRAME_ANNOT_Squiggly = 11,
        FRAME_ANNOT_StrikeOut = 12,
        FRAME_ANNOT_Stamp = 13,
        FRAME_ANNOT_Caret = 14,
        FRAME_ANNOT_Ink = 15,
        FRAME_ANNOT_Popup = 16,
        FRAME_ANNOT_FileAttachment = 17,
        FRAME_ANNOT_Sound = 18,
        FRAME_ANNOT_Movie = 19,
        FRAME_ANNOT_Widget = 20,
        FRAME_ANNOT_Screen = 21,
        FRAME_ANNOT_PrinterMark = 22,
        FRAME_ANNOT_TrapNet = 23,
        FRAME_ANNOT_Watermark = 24,
        FRAME_ANNOT_3D = 25,
        FRAME_ANNOT_ASNT_DSTMP5 = 26,
        FRAME_ANNOT_ASNT_DSTMP = 27,
        FRAME_ANNOT_SHACHI_DstmpDS4WCM = 28,
        FRAME_ACRO_Sig = 29,
        FRAME_ACRO_Tx = 30,
        FRAME_ACRO_Ch = 31,
        FRAME_ACRO_Btn = 32,
        FRAME_FileEmbed = 33,
        FRAME_ANNOT_RichMedia = 34,
    }

    public enum PageAngle : int
    {
        Rotate90Clockwise = 0,
        Rotate90Counterclockwise = 1,
        Rotate180 = 2,
    }

    /// <summary>
    /// MediaBox is 0, so default(PageBoundary) selects it.
    /// </summary>
    public enum PageBoundary : int
    {
        MediaBox = 0,
        CropBox = 1,
        BleedBox = 2,
        TrimBox = 3,
        ArtBox = 4,
    }

    public enum PageLayout : int
    {
        NoPageLayout = 0,
        SinglePage = 1,
        TwoUp = 2,
        SinglePageContinuous = 3,
        TwoUpContinuous = 4,
        TwoUpCoverPage = 5,
        TwoUpContinuousCoverPage = 6,
    }

    public enum PageMode : int
    {
        NoPageMode = 0,
        BookmarkPanel = 1,
        PagesPanel = 2,
        FileAttachmentsPanel = 3,
    }

    /// <summary>
    /// NoSetPassword is 0, so an unset value leaves the password setting at that member.
    /// </summary>
    public enum PasswordSettings : int
    {
        NoSetPassword = 0,
        ResetPassword = 1,
        ExistingPassword = 2,
    }

    /// <summary>
    /// Levels start at 1, so casting 0 gives a value that matches no member.
    /// </summary>
    public enum PdfAConvertLevel : int
    {
        ConvertPdfA1b = 1,
        ConvertPdfA2b = 2,
        ConvertPdfA3b = 3,
    }

    public enum PdfAConvertOption : int
    {
        ReturnError = 1,
        WithinConvertibleRange = 2,
        UnconvertiblePageAsImage = 3,
        AllPagesAsImage = 4,
    }

    /// <summary>
    /// Font details are read per entry: each index-taking getter writes one string through pVal,
    /// and the int return value is separate from that out data.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("49DE8719-F962-4AFD-8269-83559453831B")]
    public class PdfFontInfoClass : IPdfFontInfo, PdfFontInfo
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern int get_fontName([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int get_FontType([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int get_Encoding([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int get_ActualfontName([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int get_ActualfontType([In] int index, [MarshalAs(UnmanagedType.BStr)] out string pVal);
        /// <summary>
        /// Writes an int count to pVal instead of taking an index like the other getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int get_FontInfoMaxCnt(out int pVal);
        /// <summary>
        /// `[In] ref byte` passes the address of a single byte. Passing `ref buffer[0]` therefore
        /// hands the native side the start of that array for the duration of the call; no length
        /// travels with it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int put_FontInfo([In] ref byte info);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int get_EmbededFlg([In] int index, out int lEmbededFlg);
    }

    public enum PdfOrientation : int
    {
        Portrait = 0,
        Landscape = 1,
    }

    public enum PdfXConvertLevel : int
    {
        ConvertPdfX1a2001 = 1,
        ConvertPdfX1a2003 = 2,
    }

    /// <summary>
    /// -1 and 255 lie outside the 0–8 run of named levels, so an error or an unlisted level stays
    /// distinct from NoPdfaLevel (0).
    /// </summary>
    public enum PdfaLevel : int
    {
        PdfaLevelError = -1,
        NoPdfaLevel = 0,
        PdfA1a = 1,
        PdfA1b = 2,
        PdfA2a = 3,
        PdfA2b = 4,
        PdfA2u = 5,
        PdfA3a = 6,
        PdfA3b = 7,
        PdfA3u = 8,
        OtherPdfaLevel = 255,
    }

    /// <summary>
    /// Uses the same layout as PdfaLevel: -1 for an error, 0 for none and 255 for any other level.
    /// </summary>
    public enum PdfxLevel : int
    {
        PdfxLevelError = -1,
        NoPdfxLevel = 0,
        PdfX1a2001 = 1,
        PdfX1a2003 = 2,
        OtherPdfxLevel = 255,
    }

    /// <summary>
    /// Values 1–9 form a 3×3 grid read row by row: row = (v − 1) / 3 and column = (v − 1) % 3. For
    /// MiddleRight (6) that gives row 1, column 2.
    /// </summary>
    public enum Position : int
    {
        UpperLeft = 1,
        UpperMiddle = 2,
        UpperRight = 3,
        MiddleLeft = 4,
        Middle = 5,
        MiddleRight = 6,
        UnderLeft = 7,
        UnderMiddle = 8,
        UnderRight = 9,
    }

    public enum PrintImageMode : int
    {
        NoPrintImageMode = 0,
        ClippingTheMaskArea = 1,
    }

    public enum PrintMode : int
    {
        Path = 0,
        Image = 1,
        CharacterCodeLocal = 2,
        CharacterCodeAll = 3,
    }

    public enum PrintOffset : int
    {
        Offset0 = 0,
        Offset1 = 1,
        Offset2 = 2,
        Offset3 = 3,
    }

    /// <summary>
    /// Unpermitted is 0, so an unset value denies printing.
    /// </summary>
    public enum PrintingPermission : int
    {
        Unpermitted = 0,
        Permitted = 1,
        PermittedLowResolution = 2,
    }

    /// <summary>
    /// Unspecified is -1 rather than 0, so default(Relationship), which is 0, matches no member.
    /// </summary>
    public enum Relationship : int
    {
        Unspecified = -1,
        Data = 1,
        Source = 2,
        Alternative = 3,
        Supplement = 4,
    }

    /// <summary>
    /// Each setting is an indexed property: a get_ and set_ pair shares one dispatch id and takes
    /// the annotation subtype as an int index. Each subtype therefore keeps its own colors, fill
    /// flag and opacity.
    /// </summary>
    [ComImport]
    [Guid("2F2CAA04-8A08-46F2-8507-0BC868F25571")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SPAnnotSettingClass : ISPAnnotSetting, SPAnnotSetting
    {
        /// <summary>
        /// SpecialName marks this pair as the accessors of dispatch id 2. The color travels as a
        /// uint.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern uint get_penColor([In] int subtype);
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_penColor([In] int subtype, [In] uint pVal);
        /// <summary>
        /// The fill flag is a bool per subtype; it is a separate setting from brushColor.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_bFill([In] int subtype);
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_bFill([In] int subtype, [In] bool pVal);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern uint get_brushColor([In] int subtype);
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_brushColor([In] int subtype, [In] uint pVal);
        /// <summary>
        /// Opacity is exchanged as a double, per subtype like the other settings.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern double get_opacity([In] int subtype);
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_opacity([In] int subtype, [In] double pVal);
    }

    /// <summary>
    /// Both getters take a short mode, but IssuerMode is backed by int, so pass
    /// (short)IssuerMode.MessageDigest. The result is a VARIANT unwrapped to object, so check its
    /// runtime type before casting.
    /// </summary>
    [ComImport]
    [Guid("DBA18E53-08C0-4716-AE89-9D83177E71DC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class SPCertInfoClass : ISPCertInfo, SPCertInfo
    {
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_IssuerEx([In] short modeParam);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_SubjectEx([In] short modeParam);
    }

    /// <summary>
    /// Dispatch id -4 is the standard new-enum id. Together with IEnumerable, it lets foreach walk
    /// the native list.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("AE79C8BA-C705-4D23-9437-1DA4D93D4830")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SPCertInfoCollectionClass : ISPCertInfoCollection, SPCertInfoCollection, System.Collections.IEnumerable
    {
        /// <summary>
        /// Item and key both travel as VARIANTs. The key is Optional, so omitting it sends COM's
        /// missing-argument marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Struct)] object itemParam, [In, Optional, MarshalAs(UnmanagedType.Struct)] object keyParam);
        /// <summary>
        /// Remove takes its index as a VARIANT, while ItemByIndex takes a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object indexParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SPCertInfo ItemByIndex([In] int indexParam);
        /// <summary>
        /// The custom marshaler wraps the native IEnumVARIANT as a .NET IEnumerator. FRestricted
        /// hides the member from type-library browsers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Implements stdole.IEnumVARIANT directly, a vtable interface. That is why these methods carry
    /// no dispatch ids.
    /// </summary>
    [ComImport]
    [Guid("4A6F5B44-2B28-413F-9F7B-D339FA62ABA2")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class SPEnumVariantClass : stdole.IEnumVARIANT, SPEnumVariant
    {
        /// <summary>
        /// Fetched values come back in rgvar and their count in pceltFetched. A count below celt
        /// means the end of the list was reached.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Clone hands back a second enumerator; the custom marshaler wraps it as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out System.Collections.IEnumerator ppenum);
    }

    /// <summary>
    /// The bookmark tree is addressed by int item ids. Lookups return the item through an out
    /// parameter alongside an int result, and edits pass an SPOutlineItem back in.
    /// </summary>
    [ComImport]
    [ComConversionLoss]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("A755DC89-743D-4593-85B9-A57A496AFC29")]
    [ClassInterface(ClassInterfaceType.None)]
    public partial class SPOutlineCollectionClass : ISPOutlineCollection, SPOutlineCollection
    {
        /// <summary>
        /// `ref int` passes the address of the caller's int variable, so the native side reads that
        /// variable in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern int SetValue([In] int flag, [In] ref int doc);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern int GetTopItem([MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern int GetItem([In] int indexParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        /// <summary>
        /// Takes a parent id plus a position index among that parent's children, unlike GetItem,
        /// which takes only an index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern int GetChild([In] int idParam, [In] int indexParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern int GetParent([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int GetNext([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern int GetPrevious([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern int GetItemByID([In] int idParam, [MarshalAs(UnmanagedType.Interface)] out SPOutlineItem itemParam);
        /// <summary>
        /// Sends an already-populated item back to the collection.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern int SetItem([In, MarshalAs(UnmanagedType.Interface)] SPOutlineItem itemParam);
        /// <summary>
        /// idParam names an existing item, and the bool selects insertion as a child of that item.
        /// The new entry's settings come from itemParam.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern int CreateNewItem([In] int idParam, [In] bool insertAsChildParam, [In, MarshalAs(UnmanagedType.Interface)] SPOutlineItem itemParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern int DeleteItem([In] int idParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern int DeleteAllItems();
        /// <summary>
        /// Takes a raw IntPtr instead of `ref int`, so the caller supplies and keeps ownership of
        /// the memory it points to.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern int ConvertValue([In] int flag, [In] IntPtr doc);
    }

    [ComImport]
    [Guid("D3F9E759-F519-4D55-8EB4-FE986F779044")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class SPOutlineItemClass : ISPOutlineItem, SPOutlineItem
    {
        /// <summary>
        /// One int field, selected by type, is written per call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern int SetValue([In] int type, [In] int value);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("861AAC22-ECF5-46E0-AD67-714AE73DE330")]
    public partial class SPRecipientClass : ISPRecipient, SPRecipient
    {
        /// <summary>
        /// The source goes in as a VARIANT, and the digest is written to a separate out VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int MakeIssuerDigest([In, MarshalAs(UnmanagedType.Struct)] object sourceDataParam, [MarshalAs(UnmanagedType.Struct)] out object destinationDataParam);
    }

    /// <summary>
    /// Recipients can be reached two ways: by position, or by an issuer plus serial-number pair.
    /// </summary>
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("051A03E0-CBEF-476A-A97F-0DA1AAD96817")]
    public partial class SPRecipientsCollectionClass : ISPRecipientsCollection, SPRecipientsCollection, System.Collections.IEnumerable
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] SPRecipient newRecipientParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SPRecipient ItemByIndex([In] int indexParam);
        /// <summary>
        /// Issuer and serial number are VARIANTs, so their runtime types must match what the native
        /// side stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SPRecipient ItemByIssuerSerialNumber([In, MarshalAs(UnmanagedType.Struct)] object issuerParam, [In, MarshalAs(UnmanagedType.Struct)] object serialNumberParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void RemoveByIndex([In] int indexParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void RemoveByIssuerSerialNumber([In, MarshalAs(UnmanagedType.Struct)] object issuerParam, [In, MarshalAs(UnmanagedType.Struct)] object serialNumberParam);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Replaces the recipient at the given index with modifiedRecipientParam.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void UpdateByIndex([In] int indexParam, [In, MarshalAs(UnmanagedType.Interface)] SPRecipient modifiedRecipientParam);
    }
}
