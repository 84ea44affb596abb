/*
 * Declares the COM interface through which managed code drives the viewer component; each member
 * carries a fixed dispatch id and has no managed body, so every call runs inside the component.
 * Strings cross as BSTRs and byte streams mostly as VARIANT-wrapped objects with a separate
 * length. Structured data moves as SP interface pointers, which the component hands out through
 * out parameters or the caller creates and passes in. Several calls name no target and so act on
 * state the component holds from earlier calls: the shape calls take no page, which only BeginPath
 * supplies, and the text and image extractors take no inputs at all. Calls are bound by member
 * position and dispatch id, so members must keep their declared order and ids. A failing HRESULT
 * is raised as a COMException, so the int most members return is the component's own result value,
 * and the missing-XML-comment warning is turned off for these public members.
 */
#pragma warning disable 1591

namespace NordaRio
{
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport and the Guid make this a view of an interface the component already implements.
    /// Casting the control object to IGalmeZoControl makes the runtime QueryInterface for this
    /// GUID, and an object that does not answer fails the cast with an InvalidCastException.
    /// Changing the GUID breaks that cast for every caller.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("EA59C98D-7BCA-4BEF-B0E6-53053F6704E7")]
    public partial interface IGalmeZoControl
    {
        /// <summary>
        /// Takes no page argument, so any movement depends on view state the control already holds;
        /// the returned int is the component's own result, not an HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Next();
        
        /// <summary>
        /// Same empty signature as Next; the InternalCall flag, like on every member here, means
        /// there is no managed body and the call goes straight through the COM slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Previous();
        
        /// <summary>
        /// FirstPage and LastPage take no arguments either, so the caller never names the target
        /// page.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FirstPage();
        
        /// <summary>
        /// Returns only the int result; the page that ends up shown is not reported back through
        /// this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int LastPage();
        
        /// <summary>
        /// The bool has no MarshalAs, so COM interop sends it as a VARIANT_BOOL, true as -1 and
        /// false as 0; the same holds for every bool parameter in this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ViewNavigator(bool showParam);
        
        /// <summary>
        /// Takes a raw 16-bit short rather than an enum, so any value from -32768 to 32767
        /// compiles; which values are accepted is decided by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ViewToolbar(short itemParam);
        
        /// <summary>
        /// Both strings cross as BSTRs and OpenMode as its enum value; a password argument goes
        /// with every open, and a null string marshals as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Open([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string openFileNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam, [System.Runtime.InteropServices.In()] OpenMode openModeParam);
        
        /// <summary>
        /// Names no document, so it acts on whatever the component holds from Open, OpenStream or
        /// CreateNewDocument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Close();
        
        /// <summary>
        /// The bytes travel in fileStreamParam, which UnmanagedType.Struct marshals as a VARIANT,
        /// and their length goes separately as a uint, so the caller keeps the two in agreement:
        /// for a 2048-byte array pass 2048. The ref is In only, so the marshaller does not copy the
        /// VARIANT back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OpenStream([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object fileStreamParam, [System.Runtime.InteropServices.In()] uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam, [System.Runtime.InteropServices.In()] OpenMode openModeParam);
        
        /// <summary>
        /// The SPDocInfo comes back as an interface pointer the component supplies, so the caller
        /// creates nothing; GetPageInfo works the other way and fills an SPPage the caller passes
        /// in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetDocInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPDocInfo docInfoParam);
        
        /// <summary>
        /// Same out-interface pattern; the SPSecurity handed out here is the type SetSecurity takes
        /// back in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSecurity([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPSecurity securityParam);
        
        /// <summary>
        /// The count arrives through an out int while the method's own int carries the result;
        /// GetCertData and GetSignatureStatus then take an int index, but RemoveSignature takes a
        /// short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSignatureCount(out int signatureCountParam);
        
        /// <summary>
        /// Both refs are marked In and Out, so the VARIANT and its size are sent in and copied back
        /// after the call; the size is an int here, where the other stream members use uint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCertData([System.Runtime.InteropServices.In()] int indexParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object certDataStreamParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref int sizeOfStreamParam);
        
        /// <summary>
        /// Names no file or stream, so it acts on state already inside the component; the password
        /// crosses as a BSTR like Open's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ResetPassword([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam, [System.Runtime.InteropServices.In()] bool retryEndParam);
        
        /// <summary>
        /// Takes no settings at all; PrintEx is the member that takes an SPPrint.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Print();
        
        /// <summary>
        /// Takes the text and three bools; FindStringResult takes the same four inputs in the same
        /// order and adds an out SPTextPosition that SetTextHighlight accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FindString([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string findTextParam, [System.Runtime.InteropServices.In()] bool searchDownParam, [System.Runtime.InteropServices.In()] bool caseSensitiveParam, [System.Runtime.InteropServices.In()] bool wholeWordParam);
        
        /// <summary>
        /// SelectAllText, CopySelectedText and UnselectText pass nothing, so the selection they
        /// work on lives in the control between calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SelectAllText();
        
        /// <summary>
        /// Has no output parameter, so copied text is not returned through this call; GetText is
        /// the member that hands text back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(41)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CopySelectedText();
        
        [System.Runtime.InteropServices.DispIdAttribute(42)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int UnselectText();
        
        /// <summary>
        /// Takes a file name as a BSTR rather than a language code; the Language enum used by the
        /// text members is a separate type.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetUILanguage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string dllFileNameParam);
        
        /// <summary>
        /// The SPPrint is passed in as an interface pointer the caller creates and fills; the same
        /// type also feeds JobStart and JobPrintEx.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(52)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PrintEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPrint printParam);
        
        /// <summary>
        /// Takes the SPSecurity type that GetSecurity hands out, so a read, change, write round
        /// trip needs no conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(57)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetSecurity([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPSecurity securityParam);
        
        /// <summary>
        /// SaveOption also appears in SaveAsStream and SaveOverWrite, which differ only in target:
        /// a VARIANT handed back to the caller, or no target argument at all.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(58)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAs([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] SaveOption optionParam);
        
        /// <summary>
        /// The range arrives as two ints with no ordering enforced on the managed side; whether a
        /// start after the end is rejected is up to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(59)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemovePage([System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// Passes a single BSTR and reads nothing back except the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(61)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetApplicationName([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string applicationNameParam);
        
        /// <summary>
        /// Same start and end pair as RemovePage, after a target file name; the pair recurs in
        /// AddPdf, RotatePage, Pdf2MultiPageTiff, AddPrintText and RemoveWhiteBackground.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(63)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SavePage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// The three ints come in the order start, end, insert position, followed by the password
        /// as a BSTR. AddPdfStream keeps this exact tail after a VARIANT and its uint size, so
        /// switching between the two changes only the source arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(64)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPdf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string addFileNameParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam, [System.Runtime.InteropServices.In()] int insertPositionParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam);
        
        /// <summary>
        /// Two ints with no checks on this side; passing the same number twice is not filtered
        /// before the call reaches the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(65)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SwapPage([System.Runtime.InteropServices.In()] int firstPageParam, [System.Runtime.InteropServices.In()] int secondPageParam);
        
        /// <summary>
        /// Takes no arguments and returns only the int result, so how many steps can be undone is
        /// not visible through this interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(67)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Undo();
        
        /// <summary>
        /// Among the Job members only JobStart and JobPrintEx take an SPPrint; JobPrint,
        /// JobPrintBlankPage and JobEjectPage take none, so they rely on settings the component
        /// already holds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobStart([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPrint printParam);
        
        /// <summary>
        /// Takes no job handle, and JobStart returns none, so nothing in these signatures tells two
        /// jobs apart.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobEnd();
        
        /// <summary>
        /// Takes only a file name; JobPrintEx takes the same name plus an SPPrint and reports
        /// printedPageNumber through an out int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobPrint([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string printFileNameParam);
        
        /// <summary>
        /// One page number, a float magnification and the target file name go in; the float crosses
        /// as a 4-byte single, not the double used by the text members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Pdf2Image([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] float magnificationParam);
        
        /// <summary>
        /// Returns only the int result, so whatever is searched for in the dialog is not reported
        /// back through this call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ShowFindDialog();
        
        /// <summary>
        /// Takes an SPPage the caller creates and fills, the same type that GetPageInfo fills and
        /// JobPrintBlankPage takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CreateNewDocument([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPage pageParam);
        
        /// <summary>
        /// Unlike Pdf2Image it takes a start and end page and no magnification.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Pdf2MultiPageTiff([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// Takes no SPDocInfo; ChangeDocInfo is the member that supplies new values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveDocInfo();
        
        /// <summary>
        /// Takes in the SPDocInfo type that GetDocInfo hands out, so values read there can be
        /// changed and passed back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ChangeDocInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPDocInfo docInfoParam);
        
        /// <summary>
        /// Twenty-two positional arguments: page, six doubles for position, size and two indents,
        /// text and font as BSTRs, font size and spacing, colour as three shorts, three bools, then
        /// Language, TextRenderingMode, behind, a transparency ratio and BlendMode. Because calls
        /// bind by position, reordering any of them passes values into the wrong slot. The colour
        /// channels are shorts, so 255 fits but so does 1000, and nothing here limits the range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TextInsert([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] double positionXParam, [System.Runtime.InteropServices.In()] double positionYParam, [System.Runtime.InteropServices.In()] double widthParam, [System.Runtime.InteropServices.In()] double heightParam, [System.Runtime.InteropServices.In()] double startIndentParam, [System.Runtime.InteropServices.In()] double lastIndentParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string textParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fontNameParam, [System.Runtime.InteropServices.In()] double fontSizeParam, [System.Runtime.InteropServices.In()] double spacingParam, [System.Runtime.InteropServices.In()] short colorRParam, [System.Runtime.InteropServices.In()] short colorGParam, [System.Runtime.InteropServices.In()] short colorBParam, [System.Runtime.InteropServices.In()] bool boldParam, [System.Runtime.InteropServices.In()] bool italicParam, [System.Runtime.InteropServices.In()] bool horizontalParam, [System.Runtime.InteropServices.In()] Language languageParam, [System.Runtime.InteropServices.In()] TextRenderingMode renderingModeParam, [System.Runtime.InteropServices.In()] bool behindParam, [System.Runtime.InteropServices.In()] double transparentRatioParam, [System.Runtime.InteropServices.In()] BlendMode blendModeParam);
        
        /// <summary>
        /// Same arguments as TextInsert with four doubles, transformation11, 12, 21 and 22,
        /// inserted between horizontalParam and languageParam, making 26; TextExtractEx returns the
        /// same four in the same position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TextInsertEx([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] double positionXParam, [System.Runtime.InteropServices.In()] double positionYParam, [System.Runtime.InteropServices.In()] double widthParam, [System.Runtime.InteropServices.In()] double heightParam, [System.Runtime.InteropServices.In()] double startIndentParam, [System.Runtime.InteropServices.In()] double lastIndentParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string textParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fontNameParam, [System.Runtime.InteropServices.In()] double fontSizeParam, [System.Runtime.InteropServices.In()] double spacingParam, [System.Runtime.InteropServices.In()] short colorRParam, [System.Runtime.InteropServices.In()] short colorGParam, [System.Runtime.InteropServices.In()] short colorBParam, [System.Runtime.InteropServices.In()] bool boldParam, [System.Runtime.InteropServices.In()] bool italicParam, [System.Runtime.InteropServices.In()] bool horizontalParam, [System.Runtime.InteropServices.In()] double transformation11Param, [System.Runtime.InteropServices.In()] double transformation12Param, [System.Runtime.InteropServices.In()] double transformation21Param, [System.Runtime.InteropServices.In()] double transformation22Param, [System.Runtime.InteropServices.In()] Language languageParam, [System.Runtime.InteropServices.In()] TextRenderingMode renderingModeParam, [System.Runtime.InteropServices.In()] bool behindParam, [System.Runtime.InteropServices.In()] double transparentRatioParam, [System.Runtime.InteropServices.In()] BlendMode blendModeParam);
        
        /// <summary>
        /// Carries the text in one SPTextData object instead of the long argument list; GetText
        /// hands out this type and AddPrintText takes it with a page range.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPTextData textDataParam);
        
        /// <summary>
        /// Takes the text from an XML file named by path rather than from arguments.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPageText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlFileNameParam);
        
        /// <summary>
        /// Takes text, font, size, spacing and Language in the same relative order as TextInsert
        /// and returns the width through an out double, so a width can be measured before
        /// widthParam is chosen for an insert.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetTextWidth([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string textParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fontNameParam, [System.Runtime.InteropServices.In()] double fontSizeParam, [System.Runtime.InteropServices.In()] double spacingParam, [System.Runtime.InteropServices.In()] Language languageParam, out double widthParam);
        
        /// <summary>
        /// Takes a raw short, while SetSelectMode takes the SelectMode enum; GetSelectMode reads
        /// that enum back, but this interface declares no getter for this short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetMode([System.Runtime.InteropServices.In()] short modeParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetSelectMode([System.Runtime.InteropServices.In()] SelectMode modeParam);
        
        /// <summary>
        /// The only drawing member with a page number: SetFillColor, SetPen, SetStrokeColor,
        /// AddLine, AddRectangle and AddBezier take none, so the page they use must come from state
        /// the component holds, which only this call supplies.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int BeginPath([System.Runtime.InteropServices.In()] int pageNumberParam);
        
        /// <summary>
        /// Takes no arguments, so it cannot name which path it ends; paths are neither nested nor
        /// identified anywhere in these signatures.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int EndPath();
        
        /// <summary>
        /// Fill colour, stroke colour and pen are each set by their own call; none of the shape
        /// members takes a colour or pen, so these settings have to be in place before the shapes
        /// that use them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetFillColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPColor colorParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPen([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPen penParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetStrokeColor([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPColor colorParam);
        
        /// <summary>
        /// Each shape arrives as its own SP object passed in by interface pointer; AddRectangle and
        /// AddBezier follow the same pattern.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddLine([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPLine lineParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddRectangle([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPRect rectParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddBezier([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPBezier bezierParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetFontListCache([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fontListFileNameParam);
        
        /// <summary>
        /// Works on one page given as an int, with no range form; ReverseText has the same shape.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveText([System.Runtime.InteropServices.In()] int pageNumberParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ReverseText([System.Runtime.InteropServices.In()] int pageNumberParam);
        
        /// <summary>
        /// Carries the only inputs in the extraction group. TextExtract and TextExtractEx have out
        /// parameters only, so what they return depends on state the component holds, such as what
        /// this call sets. unitParam and fontTypeParam are raw shorts and the thresholds are ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetExtractCondition([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] short unitParam, [System.Runtime.InteropServices.In()] int lineThresholdParam, [System.Runtime.InteropServices.In()] int horizontalThresholdParam, [System.Runtime.InteropServices.In()] short fontTypeParam);
        
        /// <summary>
        /// Every parameter is out and mirrors TextInsert's first seventeen arguments in the same
        /// order; the two strings come back as BSTRs converted to managed strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TextExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string textParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam);
        
        /// <summary>
        /// Adds the four transformation outs after horizontalParam, so its outs line up with the
        /// first 21 arguments of TextInsertEx and extracted values can be passed back in the same
        /// positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int TextExtractEx(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string textParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam, out double transformation11Param, out double transformation12Param, out double transformation21Param, out double transformation22Param);
        
        /// <summary>
        /// Returns an SPTextData created by the component, the same type that AddText and
        /// AddPrintText take in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetText([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPTextData textDataParam);
        
        /// <summary>
        /// Takes a file path and a description; AddEmbeddedFileEx takes these two and then a page
        /// number and a Relationship value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddEmbeddedFile([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string embedFileNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string descriptionParam);
        
        /// <summary>
        /// Bookmarks travel as one SPOutlineCollection, out here and in through SetBookmark, so a
        /// read, edit, write cycle passes the whole collection rather than single items.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetBookmark([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPOutlineCollection outlineCollectionParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetBookmark([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPOutlineCollection outlineCollectionParam);
        
        /// <summary>
        /// Like TextExtract it takes no selection input. The bytes come through an In/Out VARIANT
        /// with an In/Out uint size, so the caller passes variables that the call overwrites.
        /// Position and size come back as doubles, whereas ImageInsert takes them as ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ImageExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object imageStreamParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref uint sizeOfStreamParam);
        
        /// <summary>
        /// Hands out an SPImage, the type that AddImage and Image2PdfSP take in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPImage imageParam);
        
        /// <summary>
        /// Image bytes go in as a VARIANT plus their uint length, the same pairing as OpenStream.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(113)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Image2Pdf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object imageStreamParam, [System.Runtime.InteropServices.In()] uint sizeOfStreamParam);
        
        /// <summary>
        /// Adds a ushort dpi, so 0 to 65535, then page width and height as doubles and an
        /// aspect-ratio bool; ImageFile2PdfEx takes the same four after a file path instead of a
        /// stream.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(114)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Image2PdfEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object imageStreamParam, [System.Runtime.InteropServices.In()] uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] ushort dpiParam, [System.Runtime.InteropServices.In()] double pageWidthParam, [System.Runtime.InteropServices.In()] double pageHeightParam, [System.Runtime.InteropServices.In()] bool aspectRatioParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ImageFile2Pdf([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string imageFileNameParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(116)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ImageFile2PdfEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string imageFileNameParam, [System.Runtime.InteropServices.In()] ushort dpiParam, [System.Runtime.InteropServices.In()] double pageWidthParam, [System.Runtime.InteropServices.In()] double pageHeightParam, [System.Runtime.InteropServices.In()] bool aspectRatioParam);
        
        /// <summary>
        /// Takes the whole image as an SPImage object rather than raw bytes or a path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Image2PdfSP([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPImage imageParam);
        
        /// <summary>
        /// The In-only ref sends the VARIANT holding the bytes without copying it back, as in
        /// OpenStream.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(118)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPdfStream([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object addFileStreamParam, [System.Runtime.InteropServices.In()] uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam, [System.Runtime.InteropServices.In()] int insertPositionParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam);
        
        /// <summary>
        /// Takes both a stream with its size and a file name, so both arguments are supplied on
        /// every call even when only one is used; position and size are ints here, while TextInsert
        /// uses doubles. The last three arguments match TextInsert's tail of behind, transparency
        /// ratio and BlendMode.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(119)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ImageInsert([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] int positionXParam, [System.Runtime.InteropServices.In()] int positionYParam, [System.Runtime.InteropServices.In()] int widthParam, [System.Runtime.InteropServices.In()] int heightParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object imageStreamParam, [System.Runtime.InteropServices.In()] uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string imageFileNameParam, [System.Runtime.InteropServices.In()] bool behindParam, [System.Runtime.InteropServices.In()] double transparentRatioParam, [System.Runtime.InteropServices.In()] BlendMode blendModeParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(120)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddImage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPImage imageParam);
        
        /// <summary>
        /// Takes one SPPageNumber object and no page range of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int InsertPageNumber([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPageNumber pageNumberParam);
        
        /// <summary>
        /// Takes an SPSignature object; AddSignatureCertInStore takes an SPSignatureCertInStore
        /// instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(122)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddSignature([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPSignature signatureParam);
        
        /// <summary>
        /// The index is an int like GetCertData's, and the status comes back as the SignatureStatus
        /// enum through an out parameter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSignatureStatus([System.Runtime.InteropServices.In()] int indexParam, out SignatureStatus statusParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(124)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ScrollPage([System.Runtime.InteropServices.In()] bool pageUpParam);
        
        /// <summary>
        /// PageAngle comes first and the page range follows, whereas SavePage puts its range after
        /// a file name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(125)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RotatePage([System.Runtime.InteropServices.In()] PageAngle angleParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// Unlike AddText, it takes a start and end page after the SPTextData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPrintText([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPTextData textDataParam, [System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// Get and Set pass the same SPInitialView type, out here and in through
        /// SetInitialViewInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(131)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetInitialViewInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPInitialView initialViewInfoParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(132)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetInitialViewInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPInitialView initialViewInfoParam);
        
        /// <summary>
        /// Returns the data through an out BSTR; a null BSTR from the component arrives as a null
        /// string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(133)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetInputXmlData([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string xmlDataParam);
        
        /// <summary>
        /// colorParam is typed ImageCompression, so it takes that enum's values, not an ICCColor
        /// like the PdfA savers; the resolution is a plain int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(134)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsImagePDF([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] int resolutionParam, [System.Runtime.InteropServices.In()] ImageCompression colorModeParam, [System.Runtime.InteropServices.In()] bool textInsertParam);
        
        /// <summary>
        /// StopCacheMaking and StartCacheMaking take nothing, so the cache they act on is internal
        /// to the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(137)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int StopCacheMaking();
        
        [System.Runtime.InteropServices.DispIdAttribute(138)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int StartCacheMaking();
        
        /// <summary>
        /// The out object comes before the page number here, the reverse of GetPageInfo, where the
        /// page number leads.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(146)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPageBoundaryInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPPageBoundaryInfo pageBoundaryInfoParam, [System.Runtime.InteropServices.In()] int pageNumberParam);
        
        /// <summary>
        /// Takes no page number, so the page it applies to must be carried inside the
        /// SPPageBoundaryInfo or held by the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(147)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPageBoundaryInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPageBoundaryInfo pageBoundaryInfoParam);
        
        /// <summary>
        /// The SPPage is passed In, not out: the caller creates it, passes it, and reads it
        /// afterwards, so the result relies on the component writing through the interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(153)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPageInfo([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPage pageParam);
        
        /// <summary>
        /// Out SPInitialPrint; SetInitialPrintInfo takes the same type back in.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(154)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetInitialPrintInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPInitialPrint initialPrintInfoParam);
        
        /// <summary>
        /// Takes an SPTextForm, the same type that AddPrintTextFormEx takes first.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(169)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddTextFormField([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPTextForm textFormParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(172)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetInitialPrintInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPInitialPrint initialPrintInfoParam);
        
        /// <summary>
        /// Embedded files are indexed by short here and in OpenEmbeddedFile, SaveEmbeddedFile,
        /// DeleteEmbeddedFile and SetEmbeddedFileInfo, and GetEmbeddedFileNum counts them as a
        /// short, so indexes stop at 32767; GetEmbeddedFileStream finds a file by name instead.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(174)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetEmbeddedFileInfo([System.Runtime.InteropServices.In()] short indexParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPEmbeddedFileInfo embeddedFileInfoParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(175)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetEmbeddedFileNum(out short numberOfEmbeddedFileParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(176)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int OpenEmbeddedFile([System.Runtime.InteropServices.In()] short indexParam);
        
        /// <summary>
        /// The target path as a BSTR follows the short index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(177)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveEmbeddedFile([System.Runtime.InteropServices.In()] short indexParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFilePathParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(178)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int DeleteEmbeddedFile([System.Runtime.InteropServices.In()] short indexParam);
        
        /// <summary>
        /// Pairs the index with an SPEmbeddedFileInfo, the type that GetEmbeddedFileInfo hands out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(179)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetEmbeddedFileInfo([System.Runtime.InteropServices.In()] short indexParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPEmbeddedFileInfo embeddedFileInfoParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(180)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemovePdfaAttribute();
        
        /// <summary>
        /// Reads back, through an out SelectMode, the enum type that SetSelectMode takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(181)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetSelectMode(out SelectMode modeParam);
        
        /// <summary>
        /// Annotations are counted per page and the count is a short; GetAnnotationInfo takes the
        /// same page number plus a short index.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(183)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAnnotationNum([System.Runtime.InteropServices.In()] int pageNumberParam, out short numberOfAnnotationParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(184)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetAnnotationInfo([System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] short indexParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPAnnotationInfo annotationInfoParam);
        
        /// <summary>
        /// The match comes back as an SPTextPosition, which SetTextHighlight takes as its first
        /// argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(186)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int FindStringResult([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string findTextParam, [System.Runtime.InteropServices.In()] bool searchDownParam, [System.Runtime.InteropServices.In()] bool caseSensitiveParam, [System.Runtime.InteropServices.In()] bool wholeWordParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPTextPosition resultParam);
        
        /// <summary>
        /// The bool follows the position, so the same SPTextPosition can be passed once with true
        /// and again with false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(187)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetTextHighlight([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPTextPosition resultParam, [System.Runtime.InteropServices.In()] bool highlightParam);
        
        /// <summary>
        /// Takes in an SPAnnotationInfo, the type that GetAnnotationInfo hands out.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(189)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddAnnotation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPAnnotationInfo annotationInfoParam);
        
        /// <summary>
        /// Takes the form object, two BSTRs, then four doubles for left, top, right and bottom in
        /// that order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(190)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPrintTextFormEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPTextForm formData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string printData, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string printUser, [System.Runtime.InteropServices.In()] double dMarginLeft, [System.Runtime.InteropServices.In()] double dMarginTop, [System.Runtime.InteropServices.In()] double dMarginRight, [System.Runtime.InteropServices.In()] double dMarginBottom);
        
        /// <summary>
        /// Returns an SPCertInfoCollection directly instead of an int, so failure can only surface
        /// as an exception. checkCertValidityParam is a raw short, while CRLMode and KeyUsage are
        /// enums.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(191)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SPCertInfoCollection EnumCert([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string storNameParam, [System.Runtime.InteropServices.In()] short checkCertValidityParam, [System.Runtime.InteropServices.In()] CRLMode crlModeParam, [System.Runtime.InteropServices.In()] KeyUsage keyUsageParam);
        
        /// <summary>
        /// Takes storNameParam and the same trailing short and two enums as EnumCert, with the name
        /// and email strings between them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(192)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        SPCertInfoCollection SearchCert([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string storNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string nameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string emailParam, [System.Runtime.InteropServices.In()] short checkCertValidityParam, [System.Runtime.InteropServices.In()] CRLMode crlModeParam, [System.Runtime.InteropServices.In()] KeyUsage keyUsageParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(193)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddSignatureCertInStore([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPSignatureCertInStore signatureCertInStoreParam);
        
        /// <summary>
        /// The printed page number comes back through an out int alongside the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(195)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobPrintEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string printFileName, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPrint printParam, out int printedPageNumber);
        
        /// <summary>
        /// Takes an SPPage, the same type that CreateNewDocument takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(196)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobPrintBlankPage([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPage pageParam);
        
        /// <summary>
        /// Takes a single int named rangeParam rather than a start and end pair.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(197)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int JobEjectPage([System.Runtime.InteropServices.In()] int rangeParam);
        
        /// <summary>
        /// Takes a file name, its password and an SPOutlineItem; unlike AddPdf, it has no page
        /// range or insert position.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(199)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddPdfEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string addFileNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPOutlineItem outlineItemParam);
        
        /// <summary>
        /// All watermark settings travel in the one SPWatermarkInfo argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(200)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int InsertWatermark([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPWatermarkInfo watermarkInfoParam);
        
        /// <summary>
        /// Takes a file path as input rather than relying only on component state and returns an
        /// SPPdfInfo; GetCatalogInformation also takes a path but returns only the int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPdfInformation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pdfFileNameParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPPdfInfo pdfInfoParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveWhiteBackground([System.Runtime.InteropServices.In()] int startPageParam, [System.Runtime.InteropServices.In()] int endPageParam);
        
        /// <summary>
        /// Both refs are In and Out, so the VARIANT and size are passed in and overwritten on
        /// return; SaveAsStreamPdfA and its relatives use plain out parameters, which need no
        /// initialised variables.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsStream([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object fileStreamParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] SaveOption optionParam);
        
        /// <summary>
        /// Takes no file name or stream, only a SaveOption, so the caller does not choose the
        /// destination.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveOverWrite([System.Runtime.InteropServices.In()] SaveOption optionParam);
        
        /// <summary>
        /// The flag is a plain bool set by this call; this interface offers no way to read it back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(205)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetCancelFlag([System.Runtime.InteropServices.In()] bool cancelParam);
        
        /// <summary>
        /// The image comes back as a SAFEARRAY of unsigned bytes turned into a managed byte[], not
        /// as a VARIANT with a separate size like the other stream members, so the array's Length
        /// is the byte count.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(210)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Pdf2ImageStream([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out byte[] imageStreamParam, [System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] float magnificationParam, [System.Runtime.InteropServices.In()] ImageFormat formatParam);
        
        /// <summary>
        /// ICCColor and PdfAConvertOption recur in SaveAsPdfAEx, SaveAsPdfX and the stream forms;
        /// the Ex and X members add a level enum as the last argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(211)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsPdfA([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam);
        
        /// <summary>
        /// Adds a rectangle's origin and size as four ints after the page and magnification of
        /// Pdf2Image; Pdf2ImageStreamRect takes the same four after its format argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(212)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Pdf2ImageRect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] float magnificationParam, [System.Runtime.InteropServices.In()] int originXParam, [System.Runtime.InteropServices.In()] int originYParam, [System.Runtime.InteropServices.In()] int rectWidthParam, [System.Runtime.InteropServices.In()] int rectHeightParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(213)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int Pdf2ImageStreamRect([System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI1)] out byte[] imageStreamParam, [System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] float magnificationParam, [System.Runtime.InteropServices.In()] ImageFormat formatParam, [System.Runtime.InteropServices.In()] int originXParam, [System.Runtime.InteropServices.In()] int originYParam, [System.Runtime.InteropServices.In()] int rectWidthParam, [System.Runtime.InteropServices.In()] int rectHeightParam);
        
        /// <summary>
        /// Uses plain out parameters, so the caller passes unassigned variables and gets back a
        /// VARIANT with the bytes and their uint length.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(214)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsStreamPdfA([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(225)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int ImportXml([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlFilePathParam);
        
        /// <summary>
        /// Takes no job or handle, so it cannot name which print it stops.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(227)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int CancelPrint();
        
        /// <summary>
        /// Returns three values through out parameters: a BSTR name and two ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(229)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetDeveloperExtensions([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string developerNameParam, out int baseVersionParam, out int extendsLevelParam);
        
        /// <summary>
        /// Get and Set pass one SPPageLabelsInfo for the whole document, out here and in through
        /// SetPageLabelsInfo.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(230)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetPageLabelsInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPPageLabelsInfo pageLabelsInfoParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(231)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetPageLabelsInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPPageLabelsInfo pageLabelsInfoParam);
        
        /// <summary>
        /// Same as SaveAsPdfA, with a PdfAConvertLevel added as the fourth argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(233)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsPdfAEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam, [System.Runtime.InteropServices.In()] PdfAConvertLevel pdfaLevelParam);
        
        /// <summary>
        /// Takes the XMP data as a string, not a path; GetMetadata returns the same kind of string
        /// through an out BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(234)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddMetadata([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmpSubstreamParam);
        
        /// <summary>
        /// Adds a page number and a Relationship enum after the path and description that
        /// AddEmbeddedFile takes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(235)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int AddEmbeddedFileEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string embedFileNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string descriptionParam, [System.Runtime.InteropServices.In()] int pageNumberParam, [System.Runtime.InteropServices.In()] Relationship afRelationshipParam);
        
        /// <summary>
        /// LayerType follows the out SPLayerInfo here and the in SPLayerInfo in SetLayerInfo, so a
        /// round trip passes the same LayerType to both.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(236)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetLayerInfo([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out SPLayerInfo layerInfoParam, [System.Runtime.InteropServices.In()] LayerType getLayerTypeParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(237)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SetLayerInfo([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] SPLayerInfo layerInfoParam, [System.Runtime.InteropServices.In()] LayerType setLayerTypeParam);
        
        /// <summary>
        /// Stream form of SaveAsPdfAEx, with the same three enums after the out VARIANT and size.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(238)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsStreamPdfAEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam, [System.Runtime.InteropServices.In()] PdfAConvertLevel pdfaLevelParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(239)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetCatalogInformation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string pdfFileNameParam);
        
        [System.Runtime.InteropServices.DispIdAttribute(240)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMetadata([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] out string xmpSubstreamParam);
        
        /// <summary>
        /// Finds the embedded file by name instead of the short index the other embedded-file
        /// members use, and returns its bytes as a VARIANT with a uint length through plain out
        /// parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(241)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetEmbeddedFileStream([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string embeddedFileNameParam, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam);
        
        /// <summary>
        /// Takes a path and password, the same pair AddPdf and AddPdfEx take, and returns a bool
        /// and a Mergeability value through out parameters alongside the int result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(242)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int GetMergeability([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string fileNameParam, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string passwordParam, out bool ownerParam, out Mergeability resultParam);
        
        /// <summary>
        /// NextView and PreviousView take no arguments, like Next and Previous, so their target
        /// also comes from state held by the control.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(243)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int NextView();
        
        [System.Runtime.InteropServices.DispIdAttribute(244)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int PreviousView();
        
        /// <summary>
        /// Takes a short index while GetCertData and GetSignatureStatus take an int, so an index
        /// held as an int has to be narrowed with a cast; values above 32767 do not fit.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(245)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int RemoveSignature([System.Runtime.InteropServices.In()] short indexParam);
        
        /// <summary>
        /// Takes a PdfXConvertLevel in the parameter named pdfaLevelParam, after the same ICCColor
        /// and PdfAConvertOption as the PdfA savers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(247)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsPdfX([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string saveFileNameParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam, [System.Runtime.InteropServices.In()] PdfXConvertLevel pdfaLevelParam);
        
        /// <summary>
        /// Stream form of SaveAsPdfX, using plain out parameters like SaveAsStreamPdfA.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(248)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int SaveAsStreamPdfX([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [System.Runtime.InteropServices.In()] ICCColor colorParam, [System.Runtime.InteropServices.In()] PdfAConvertOption optionParam, [System.Runtime.InteropServices.In()] PdfXConvertLevel pdfaLevelParam);
    }
}

#pragma warning restore 1591
