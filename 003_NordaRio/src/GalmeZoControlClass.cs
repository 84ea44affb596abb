/*
 * Exposes a registered native PDF viewer control to managed code as a creatable COM class. Every
 * member is an extern stub with no managed body. Constructing an instance makes the runtime create
 * the COM object named by the class GUID, and each later call is forwarded to that one native
 * instance, which keeps whatever state spans calls; nothing is cached on the managed side.
 * Arguments cross the boundary as BSTR strings, VARIANTs, SAFEARRAYs, enums and interface
 * pointers, as the MarshalAs attributes specify. Results come back as an int or through out
 * parameters, and events raised by the control reach managed handlers through the source interface
 * named on the class.
 */
using System;
using System.Runtime.InteropServices;

namespace NordaRio
{
    /// <summary>
    /// This is the CLSID the runtime hands to COM when a caller writes new GalmeZoControlClass().
    /// It must match the registered control; if no class is registered under it, construction
    /// throws a COMException.
    /// </summary>
    [Guid("E6BAEA74-0C70-44DE-8278-31279D806CFA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NordaRio._IGalmeZoControlEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FControl | TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class GalmeZoControlClass : IGalmeZoControl, GalmeZoControl, _IGalmeZoControlEvents_Event
    {
        /// <summary>
        /// Each DispId is the member's dispatch identifier, and late-bound callers going through
        /// IDispatch find the method by this number, so renumbering one sends calls to a different
        /// native method. Without PreserveSig, a failing HRESULT is thrown as a COMException, and
        /// the int is the control's own returned value.
        /// </summary>
        [DispId(1)]
        public virtual extern int Next();
        [DispId(2)]
        public virtual extern int Previous();
        [DispId(3)]
        public virtual extern int FirstPage();
        [DispId(4)]
        public virtual extern int LastPage();
        /// <summary>
        /// On COM interop members a bool is marshaled as a VARIANT_BOOL by default, so true reaches
        /// the native side as -1, not 1.
        /// </summary>
        [DispId(7)]
        public virtual extern int ViewNavigator(bool showParam);
        /// <summary>
        /// The toolbar argument is a raw 16-bit short, not an enum, so the marshaler checks nothing
        /// about which values are meaningful.
        /// </summary>
        [DispId(8)]
        public virtual extern int ViewToolbar(short itemParam);
        /// <summary>
        /// Both strings travel as BSTRs, and the OpenMode enum is passed as its underlying integer.
        /// </summary>
        [DispId(22)]
        public virtual extern int Open([In, MarshalAs(UnmanagedType.BStr)] string openFileNameParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam, [In] OpenMode openModeParam);
        [DispId(23)]
        public virtual extern int Close();
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so a byte array goes over as a
        /// VARIANT holding a SAFEARRAY of bytes. The marshaler does not derive the uint size from
        /// that VARIANT, so the caller must supply it.
        /// </summary>
        [DispId(25)]
        public virtual extern int OpenStream([In, MarshalAs(UnmanagedType.Struct)] ref object fileStreamParam, [In] uint sizeOfStreamParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam, [In] OpenMode openModeParam);
        /// <summary>
        /// An out interface parameter returns a runtime callable wrapper around a native object.
        /// The caller holds that reference, and Marshal.ReleaseComObject can free it before garbage
        /// collection would.
        /// </summary>
        [DispId(26)]
        public virtual extern int GetDocInfo([MarshalAs(UnmanagedType.Interface)] out SPDocInfo docInfoParam);
        /// <summary>
        /// GetSecurity and SetSecurity use the same SPSecurity type, so an object obtained here can
        /// be handed back to SetSecurity.
        /// </summary>
        [DispId(27)]
        public virtual extern int GetSecurity([MarshalAs(UnmanagedType.Interface)] out SPSecurity securityParam);
        [DispId(29)]
        public virtual extern int GetSignatureCount(out int signatureCountParam);
        /// <summary>
        /// Both arguments are [In, Out] refs: the caller's VARIANT and size are sent in, and
        /// whatever the control writes back replaces them after the call.
        /// </summary>
        [DispId(30)]
        public virtual extern int GetCertData([In] int indexParam, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object certDataStreamParam, [In, Out] ref int sizeOfStreamParam);
        [DispId(35)]
        public virtual extern int ResetPassword([In, MarshalAs(UnmanagedType.BStr)] string passwordParam, [In] bool retryEndParam);
        [DispId(38)]
        public virtual extern int Print();
        [DispId(39)]
        public virtual extern int FindString([In, MarshalAs(UnmanagedType.BStr)] string findTextParam, [In] bool searchDownParam, [In] bool caseSensitiveParam, [In] bool wholeWordParam);
        [DispId(40)]
        public virtual extern int SelectAllText();
        [DispId(41)]
        public virtual extern int CopySelectedText();
        [DispId(42)]
        public virtual extern int UnselectText();
        [DispId(49)]
        public virtual extern int SetUILanguage([In, MarshalAs(UnmanagedType.BStr)] string dllFileNameParam);
        /// <summary>
        /// The settings object is passed by its COM pointer, so the control works on the caller's
        /// own instance rather than on a marshaled copy.
        /// </summary>
        [DispId(52)]
        public virtual extern int PrintEx([In, MarshalAs(UnmanagedType.Interface)] SPPrint printParam);
        [DispId(57)]
        public virtual extern int SetSecurity([In, MarshalAs(UnmanagedType.Interface)] SPSecurity securityParam);
        [DispId(58)]
        public virtual extern int SaveAs([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] SaveOption optionParam);
        [DispId(59)]
        public virtual extern int RemovePage([In] int startPageParam, [In] int endPageParam);
        [DispId(61)]
        public virtual extern int SetApplicationName([In, MarshalAs(UnmanagedType.BStr)] string applicationNameParam);
        [DispId(63)]
        public virtual extern int SavePage([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] int startPageParam, [In] int endPageParam);
        [DispId(64)]
        public virtual extern int AddPdf([In, MarshalAs(UnmanagedType.BStr)] string addFileNameParam, [In] int startPageParam, [In] int endPageParam, [In] int insertPositionParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam);
        [DispId(65)]
        public virtual extern int SwapPage([In] int firstPageParam, [In] int secondPageParam);
        [DispId(67)]
        public virtual extern int Undo();
        /// <summary>
        /// JobStart, JobPrint, JobPrintEx, JobPrintBlankPage, JobEjectPage and JobEnd are separate
        /// calls on the same instance. Anything carried from one to the next lives in the native
        /// control, and this class does not enforce any order among them.
        /// </summary>
        [DispId(73)]
        public virtual extern int JobStart([In, MarshalAs(UnmanagedType.Interface)] SPPrint printParam);
        [DispId(74)]
        public virtual extern int JobEnd();
        [DispId(75)]
        public virtual extern int JobPrint([In, MarshalAs(UnmanagedType.BStr)] string printFileNameParam);
        /// <summary>
        /// Magnification is a 32-bit float, unlike the double measurements in the text methods, so
        /// managed double values must be narrowed when passed.
        /// </summary>
        [DispId(76)]
        public virtual extern int Pdf2Image([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] int pageNumberParam, [In] float magnificationParam);
        [DispId(77)]
        public virtual extern int ShowFindDialog();
        [DispId(78)]
        public virtual extern int CreateNewDocument([In, MarshalAs(UnmanagedType.Interface)] SPPage pageParam);
        [DispId(79)]
        public virtual extern int Pdf2MultiPageTiff([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] int startPageParam, [In] int endPageParam);
        [DispId(80)]
        public virtual extern int RemoveDocInfo();
        /// <summary>
        /// ChangeDocInfo takes the same SPDocInfo interface type that GetDocInfo returns.
        /// </summary>
        [DispId(81)]
        public virtual extern int ChangeDocInfo([In, MarshalAs(UnmanagedType.Interface)] SPDocInfo docInfoParam);
        /// <summary>
        /// The 22 arguments are positional, with no grouping. Colour arrives as three separate
        /// short channels, and Language, TextRenderingMode and BlendMode are passed as their
        /// underlying integers.
        /// </summary>
        [DispId(82)]
        public virtual extern int TextInsert([In] int pageNumberParam, [In] double positionXParam, [In] double positionYParam, [In] double widthParam, [In] double heightParam, [In] double startIndentParam, [In] double lastIndentParam, [In, MarshalAs(UnmanagedType.BStr)] string textParam, [In, MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] double fontSizeParam, [In] double spacingParam, [In] short colorRParam, [In] short colorGParam, [In] short colorBParam, [In] bool boldParam, [In] bool italicParam, [In] bool horizontalParam, [In] Language languageParam, [In] TextRenderingMode renderingModeParam, [In] bool behindParam, [In] double transparentRatioParam, [In] BlendMode blendModeParam);
        /// <summary>
        /// This differs from TextInsert only by the four transformation doubles, placed between the
        /// horizontal flag and the language argument. All four share one type, so reordering them
        /// would silently swap matrix entries without any compile error.
        /// </summary>
        [DispId(83)]
        public virtual extern int TextInsertEx([In] int pageNumberParam, [In] double positionXParam, [In] double positionYParam, [In] double widthParam, [In] double heightParam, [In] double startIndentParam, [In] double lastIndentParam, [In, MarshalAs(UnmanagedType.BStr)] string textParam, [In, MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] double fontSizeParam, [In] double spacingParam, [In] short colorRParam, [In] short colorGParam, [In] short colorBParam, [In] bool boldParam, [In] bool italicParam, [In] bool horizontalParam, [In] double transformation11Param, [In] double transformation12Param, [In] double transformation21Param, [In] double transformation22Param, [In] Language languageParam, [In] TextRenderingMode renderingModeParam, [In] bool behindParam, [In] double transparentRatioParam, [In] BlendMode blendModeParam);
        [DispId(84)]
        public virtual extern int AddText([In, MarshalAs(UnmanagedType.Interface)] SPTextData textDataParam);
        [DispId(85)]
        public virtual extern int AddPageText([In, MarshalAs(UnmanagedType.BStr)] string xmlFileNameParam);
        /// <summary>
        /// The measured width comes back through the final out double, while the int carries the
        /// call's own result.
        /// </summary>
        [DispId(86)]
        public virtual extern int GetTextWidth([In, MarshalAs(UnmanagedType.BStr)] string textParam, [In, MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] double fontSizeParam, [In] double spacingParam, [In] Language languageParam, out double widthParam);
        /// <summary>
        /// SetMode takes a raw short, whereas SetSelectMode takes the SelectMode enum, which
        /// GetSelectMode reads back.
        /// </summary>
        [DispId(87)]
        public virtual extern int SetMode([In] short modeParam);
        [DispId(88)]
        public virtual extern int SetSelectMode([In] SelectMode modeParam);
        /// <summary>
        /// The drawing members that follow take no page number, so any page context they use can
        /// only come from state the control keeps between calls such as this one.
        /// </summary>
        [DispId(92)]
        public virtual extern int BeginPath([In] int pageNumberParam);
        [DispId(93)]
        public virtual extern int EndPath();
        [DispId(94)]
        public virtual extern int SetFillColor([In, MarshalAs(UnmanagedType.Interface)] SPColor colorParam);
        [DispId(95)]
        public virtual extern int SetPen([In, MarshalAs(UnmanagedType.Interface)] SPPen penParam);
        [DispId(96)]
        public virtual extern int SetStrokeColor([In, MarshalAs(UnmanagedType.Interface)] SPColor colorParam);
        [DispId(97)]
        public virtual extern int AddLine([In, MarshalAs(UnmanagedType.Interface)] SPLine lineParam);
        [DispId(98)]
        public virtual extern int AddRectangle([In, MarshalAs(UnmanagedType.Interface)] SPRect rectParam);
        [DispId(99)]
        public virtual extern int AddBezier([In, MarshalAs(UnmanagedType.Interface)] SPBezier bezierParam);
        [DispId(100)]
        public virtual extern int SetFontListCache([In, MarshalAs(UnmanagedType.BStr)] string fontListFileNameParam);
        [DispId(101)]
        public virtual extern int RemoveText([In] int pageNumberParam);
        [DispId(102)]
        public virtual extern int ReverseText([In] int pageNumberParam);
        /// <summary>
        /// TextExtract and TextExtractEx accept no input arguments, so which text they return can
        /// depend only on state held in the control, such as the condition set here.
        /// </summary>
        [DispId(103)]
        public virtual extern int SetExtractCondition([In] int pageNumberParam, [In] short unitParam, [In] int lineThresholdParam, [In] int horizontalThresholdParam, [In] short fontTypeParam);
        /// <summary>
        /// Every parameter is out, so each call fills the complete set of values. Callers can pass
        /// discards for the ones they do not need.
        /// </summary>
        [DispId(104)]
        public virtual extern int TextExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, [MarshalAs(UnmanagedType.BStr)] out string textParam, [MarshalAs(UnmanagedType.BStr)] out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam);
        /// <summary>
        /// Gives the same outputs as TextExtract, followed by four transformation doubles in the
        /// same order TextInsertEx accepts them.
        /// </summary>
        [DispId(105)]
        public virtual extern int TextExtractEx(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, [MarshalAs(UnmanagedType.BStr)] out string textParam, [MarshalAs(UnmanagedType.BStr)] out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam, out double transformation11Param, out double transformation12Param, out double transformation21Param, out double transformation22Param);
        [DispId(106)]
        public virtual extern int GetText([MarshalAs(UnmanagedType.Interface)] out SPTextData textDataParam);
        [DispId(107)]
        public virtual extern int AddEmbeddedFile([In, MarshalAs(UnmanagedType.BStr)] string embedFileNameParam, [In, MarshalAs(UnmanagedType.BStr)] string descriptionParam);
        [DispId(108)]
        public virtual extern int GetBookmark([MarshalAs(UnmanagedType.Interface)] out SPOutlineCollection outlineCollectionParam);
        /// <summary>
        /// SetBookmark takes the SPOutlineCollection type that GetBookmark hands out.
        /// </summary>
        [DispId(109)]
        public virtual extern int SetBookmark([In, MarshalAs(UnmanagedType.Interface)] SPOutlineCollection outlineCollectionParam);
        /// <summary>
        /// Position values are plain outs, but the image VARIANT and its size are [In, Out] refs.
        /// Their incoming values are sent, and the control's written data and length replace them.
        /// </summary>
        [DispId(110)]
        public virtual extern int ImageExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object imageStreamParam, [In, Out] ref uint sizeOfStreamParam);
        [DispId(111)]
        public virtual extern int GetImage([MarshalAs(UnmanagedType.Interface)] out SPImage imageParam);
        /// <summary>
        /// Image bytes arrive in a by-ref VARIANT with an [In] size only. The ImageFile forms take
        /// a path instead, and the Ex forms add a 16-bit unsigned dpi, page width, page height and
        /// an aspect ratio flag.
        /// </summary>
        [DispId(113)]
        public virtual extern int Image2Pdf([In, MarshalAs(UnmanagedType.Struct)] ref object imageStreamParam, [In] uint sizeOfStreamParam);
        [DispId(114)]
        public virtual extern int Image2PdfEx([In, MarshalAs(UnmanagedType.Struct)] ref object imageStreamParam, [In] uint sizeOfStreamParam, [In] ushort dpiParam, [In] double pageWidthParam, [In] double pageHeightParam, [In] bool aspectRatioParam);
        [DispId(115)]
        public virtual extern int ImageFile2Pdf([In, MarshalAs(UnmanagedType.BStr)] string imageFileNameParam);
        [DispId(116)]
        public virtual extern int ImageFile2PdfEx([In, MarshalAs(UnmanagedType.BStr)] string imageFileNameParam, [In] ushort dpiParam, [In] double pageWidthParam, [In] double pageHeightParam, [In] bool aspectRatioParam);
        [DispId(117)]
        public virtual extern int Image2PdfSP([In, MarshalAs(UnmanagedType.Interface)] SPImage imageParam);
        /// <summary>
        /// Takes the same page range and insert position as AddPdf, but reads the document from a
        /// VARIANT whose size the caller states.
        /// </summary>
        [DispId(118)]
        public virtual extern int AddPdfStream([In, MarshalAs(UnmanagedType.Struct)] ref object addFileStreamParam, [In] uint sizeOfStreamParam, [In] int startPageParam, [In] int endPageParam, [In] int insertPositionParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam);
        /// <summary>
        /// Accepts both an image VARIANT with its size and an image file name in one call. Position
        /// and size are ints here, unlike the double coordinates of TextInsert.
        /// </summary>
        [DispId(119)]
        public virtual extern int ImageInsert([In] int pageNumberParam, [In] int positionXParam, [In] int positionYParam, [In] int widthParam, [In] int heightParam, [In, MarshalAs(UnmanagedType.Struct)] ref object imageStreamParam, [In] uint sizeOfStreamParam, [In, MarshalAs(UnmanagedType.BStr)] string imageFileNameParam, [In] bool behindParam, [In] double transparentRatioParam, [In] BlendMode blendModeParam);
        [DispId(120)]
        public virtual extern int AddImage([In, MarshalAs(UnmanagedType.Interface)] SPImage imageParam);
        [DispId(121)]
        public virtual extern int InsertPageNumber([In, MarshalAs(UnmanagedType.Interface)] SPPageNumber pageNumberParam);
        [DispId(122)]
        public virtual extern int AddSignature([In, MarshalAs(UnmanagedType.Interface)] SPSignature signatureParam);
        /// <summary>
        /// The signature's state comes back as a SignatureStatus enum through the out parameter,
        /// separate from the int result.
        /// </summary>
        [DispId(123)]
        public virtual extern int GetSignatureStatus([In] int indexParam, out SignatureStatus statusParam);
        [DispId(124)]
        public virtual extern int ScrollPage([In] bool pageUpParam);
        [DispId(125)]
        public virtual extern int RotatePage([In] PageAngle angleParam, [In] int startPageParam, [In] int endPageParam);
        [DispId(129)]
        public virtual extern int AddPrintText([In, MarshalAs(UnmanagedType.Interface)] SPTextData textDataParam, [In] int startPageParam, [In] int endPageParam);
        [DispId(131)]
        public virtual extern int GetInitialViewInfo([MarshalAs(UnmanagedType.Interface)] out SPInitialView initialViewInfoParam);
        /// <summary>
        /// Takes the same SPInitialView type that GetInitialViewInfo returns.
        /// </summary>
        [DispId(132)]
        public virtual extern int SetInitialViewInfo([In, MarshalAs(UnmanagedType.Interface)] SPInitialView initialViewInfoParam);
        [DispId(133)]
        public virtual extern int GetInputXmlData([MarshalAs(UnmanagedType.BStr)] out string xmlDataParam);
        [DispId(134)]
        public virtual extern int SaveAsImagePDF([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] int resolutionParam, [In] ImageCompression colorModeParam, [In] bool textInsertParam);
        [DispId(137)]
        public virtual extern int StopCacheMaking();
        [DispId(138)]
        public virtual extern int StartCacheMaking();
        /// <summary>
        /// Here the out object comes first and the page number second. GetPageInfo instead takes
        /// the page number first and an [In] SPPage object supplied by the caller.
        /// </summary>
        [DispId(146)]
        public virtual extern int GetPageBoundaryInfo([MarshalAs(UnmanagedType.Interface)] out SPPageBoundaryInfo pageBoundaryInfoParam, [In] int pageNumberParam);
        [DispId(147)]
        public virtual extern int SetPageBoundaryInfo([In, MarshalAs(UnmanagedType.Interface)] SPPageBoundaryInfo pageBoundaryInfoParam);
        /// <summary>
        /// The SPPage object is only [In], so any information can reach the caller only through
        /// changes the control makes on that same COM object.
        /// </summary>
        [DispId(153)]
        public virtual extern int GetPageInfo([In] int pageNumberParam, [In, MarshalAs(UnmanagedType.Interface)] SPPage pageParam);
        [DispId(154)]
        public virtual extern int GetInitialPrintInfo([MarshalAs(UnmanagedType.Interface)] out SPInitialPrint initialPrintInfoParam);
        [DispId(169)]
        public virtual extern int AddTextFormField([In, MarshalAs(UnmanagedType.Interface)] SPTextForm textFormParam);
        [DispId(172)]
        public virtual extern int SetInitialPrintInfo([In, MarshalAs(UnmanagedType.Interface)] SPInitialPrint initialPrintInfoParam);
        /// <summary>
        /// Embedded files are addressed by a short index, and GetEmbeddedFileNum reports the count
        /// as a short, so indexes cannot go past 32767.
        /// </summary>
        [DispId(174)]
        public virtual extern int GetEmbeddedFileInfo([In] short indexParam, [MarshalAs(UnmanagedType.Interface)] out SPEmbeddedFileInfo embeddedFileInfoParam);
        [DispId(175)]
        public virtual extern int GetEmbeddedFileNum(out short numberOfEmbeddedFileParam);
        [DispId(176)]
        public virtual extern int OpenEmbeddedFile([In] short indexParam);
        [DispId(177)]
        public virtual extern int SaveEmbeddedFile([In] short indexParam, [In, MarshalAs(UnmanagedType.BStr)] string saveFilePathParam);
        [DispId(178)]
        public virtual extern int DeleteEmbeddedFile([In] short indexParam);
        [DispId(179)]
        public virtual extern int SetEmbeddedFileInfo([In] short indexParam, [In, MarshalAs(UnmanagedType.Interface)] SPEmbeddedFileInfo embeddedFileInfoParam);
        [DispId(180)]
        public virtual extern int RemovePdfaAttribute();
        [DispId(181)]
        public virtual extern int GetSelectMode(out SelectMode modeParam);
        /// <summary>
        /// Annotations are counted per page and indexed with a short, so GetAnnotationInfo needs
        /// both the page number and an index below the reported count.
        /// </summary>
        [DispId(183)]
        public virtual extern int GetAnnotationNum([In] int pageNumberParam, out short numberOfAnnotationParam);
        [DispId(184)]
        public virtual extern int GetAnnotationInfo([In] int pageNumberParam, [In] short indexParam, [MarshalAs(UnmanagedType.Interface)] out SPAnnotationInfo annotationInfoParam);
        /// <summary>
        /// Takes the same search arguments as FindString but also returns the match as an
        /// SPTextPosition, the type SetTextHighlight accepts.
        /// </summary>
        [DispId(186)]
        public virtual extern int FindStringResult([In, MarshalAs(UnmanagedType.BStr)] string findTextParam, [In] bool searchDownParam, [In] bool caseSensitiveParam, [In] bool wholeWordParam, [MarshalAs(UnmanagedType.Interface)] out SPTextPosition resultParam);
        [DispId(187)]
        public virtual extern int SetTextHighlight([In, MarshalAs(UnmanagedType.Interface)] SPTextPosition resultParam, [In] bool highlightParam);
        [DispId(189)]
        public virtual extern int AddAnnotation([In, MarshalAs(UnmanagedType.Interface)] SPAnnotationInfo annotationInfoParam);
        [DispId(190)]
        public virtual extern int AddPrintTextFormEx([In, MarshalAs(UnmanagedType.Interface)] SPTextForm formData, [In, MarshalAs(UnmanagedType.BStr)] string printData, [In, MarshalAs(UnmanagedType.BStr)] string printUser, [In] double dMarginLeft, [In] double dMarginTop, [In] double dMarginRight, [In] double dMarginBottom);
        /// <summary>
        /// Unlike the other members, EnumCert and SearchCert return the collection object directly
        /// instead of an int. There is no status value to check, and failures reported by the
        /// control surface as exceptions.
        /// </summary>
        [DispId(191)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SPCertInfoCollection EnumCert([In, MarshalAs(UnmanagedType.BStr)] string storNameParam, [In] short checkCertValidityParam, [In] CRLMode crlModeParam, [In] KeyUsage keyUsageParam);
        [DispId(192)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern SPCertInfoCollection SearchCert([In, MarshalAs(UnmanagedType.BStr)] string storNameParam, [In, MarshalAs(UnmanagedType.BStr)] string nameParam, [In, MarshalAs(UnmanagedType.BStr)] string emailParam, [In] short checkCertValidityParam, [In] CRLMode crlModeParam, [In] KeyUsage keyUsageParam);
        [DispId(193)]
        public virtual extern int AddSignatureCertInStore([In, MarshalAs(UnmanagedType.Interface)] SPSignatureCertInStore signatureCertInStoreParam);
        /// <summary>
        /// The printedPageNumber out int is filled by the control in addition to the int result.
        /// </summary>
        [DispId(195)]
        public virtual extern int JobPrintEx([In, MarshalAs(UnmanagedType.BStr)] string printFileName, [In, MarshalAs(UnmanagedType.Interface)] SPPrint printParam, out int printedPageNumber);
        [DispId(196)]
        public virtual extern int JobPrintBlankPage([In, MarshalAs(UnmanagedType.Interface)] SPPage pageParam);
        [DispId(197)]
        public virtual extern int JobEjectPage([In] int rangeParam);
        /// <summary>
        /// Takes the added file's password and an SPOutlineItem in place of AddPdf's page range and
        /// insert position.
        /// </summary>
        [DispId(199)]
        public virtual extern int AddPdfEx([In, MarshalAs(UnmanagedType.BStr)] string addFileNameParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam, [In, MarshalAs(UnmanagedType.Interface)] SPOutlineItem outlineItemParam);
        [DispId(200)]
        public virtual extern int InsertWatermark([In, MarshalAs(UnmanagedType.Interface)] SPWatermarkInfo watermarkInfoParam);
        /// <summary>
        /// Names its PDF by a path argument rather than acting on a document opened through Open or
        /// OpenStream.
        /// </summary>
        [DispId(201)]
        public virtual extern int GetPdfInformation([In, MarshalAs(UnmanagedType.BStr)] string pdfFileNameParam, [MarshalAs(UnmanagedType.Interface)] out SPPdfInfo pdfInfoParam);
        [DispId(202)]
        public virtual extern int RemoveWhiteBackground([In] int startPageParam, [In] int endPageParam);
        /// <summary>
        /// The caller's VARIANT and size go in, and the data and length the control writes come
        /// back in the same variables.
        /// </summary>
        [DispId(203)]
        public virtual extern int SaveAsStream([In, Out, MarshalAs(UnmanagedType.Struct)] ref object fileStreamParam, [In, Out] ref uint sizeOfStreamParam, [In] SaveOption optionParam);
        [DispId(204)]
        public virtual extern int SaveOverWrite([In] SaveOption optionParam);
        [DispId(205)]
        public virtual extern int SetCancelFlag([In] bool cancelParam);
        /// <summary>
        /// The image comes back as a SAFEARRAY of unsigned bytes, which the marshaler copies into a
        /// new managed byte[]. Its Length gives the size, so, unlike the VARIANT stream methods, no
        /// size parameter is declared.
        /// </summary>
        [DispId(210)]
        public virtual extern int Pdf2ImageStream([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out byte[] imageStreamParam, [In] int pageNumberParam, [In] float magnificationParam, [In] ImageFormat formatParam);
        [DispId(211)]
        public virtual extern int SaveAsPdfA([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam);
        [DispId(212)]
        public virtual extern int Pdf2ImageRect([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] int pageNumberParam, [In] float magnificationParam, [In] int originXParam, [In] int originYParam, [In] int rectWidthParam, [In] int rectHeightParam);
        [DispId(213)]
        public virtual extern int Pdf2ImageStreamRect([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)] out byte[] imageStreamParam, [In] int pageNumberParam, [In] float magnificationParam, [In] ImageFormat formatParam, [In] int originXParam, [In] int originYParam, [In] int rectWidthParam, [In] int rectHeightParam);
        /// <summary>
        /// Stream and size are plain out parameters here, so no incoming buffer is sent, unlike
        /// SaveAsStream, which passes both as [In, Out] refs.
        /// </summary>
        [DispId(214)]
        public virtual extern int SaveAsStreamPdfA([MarshalAs(UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam);
        [DispId(225)]
        public virtual extern int ImportXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFilePathParam);
        [DispId(227)]
        public virtual extern int CancelPrint();
        /// <summary>
        /// All three results arrive through out parameters: a BSTR and two ints.
        /// </summary>
        [DispId(229)]
        public virtual extern int GetDeveloperExtensions([MarshalAs(UnmanagedType.BStr)] out string developerNameParam, out int baseVersionParam, out int extendsLevelParam);
        [DispId(230)]
        public virtual extern int GetPageLabelsInfo([MarshalAs(UnmanagedType.Interface)] out SPPageLabelsInfo pageLabelsInfoParam);
        [DispId(231)]
        public virtual extern int SetPageLabelsInfo([In, MarshalAs(UnmanagedType.Interface)] SPPageLabelsInfo pageLabelsInfoParam);
        /// <summary>
        /// Identical to SaveAsPdfA apart from the extra PdfAConvertLevel argument.
        /// </summary>
        [DispId(233)]
        public virtual extern int SaveAsPdfAEx([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam, [In] PdfAConvertLevel pdfaLevelParam);
        [DispId(234)]
        public virtual extern int AddMetadata([In, MarshalAs(UnmanagedType.BStr)] string xmpSubstreamParam);
        [DispId(235)]
        public virtual extern int AddEmbeddedFileEx([In, MarshalAs(UnmanagedType.BStr)] string embedFileNameParam, [In, MarshalAs(UnmanagedType.BStr)] string descriptionParam, [In] int pageNumberParam, [In] Relationship afRelationshipParam);
        /// <summary>
        /// The LayerType argument selects which layer information is read. SetLayerInfo takes the
        /// same pair of types for writing.
        /// </summary>
        [DispId(236)]
        public virtual extern int GetLayerInfo([MarshalAs(UnmanagedType.Interface)] out SPLayerInfo layerInfoParam, [In] LayerType getLayerTypeParam);
        [DispId(237)]
        public virtual extern int SetLayerInfo([In, MarshalAs(UnmanagedType.Interface)] SPLayerInfo layerInfoParam, [In] LayerType setLayerTypeParam);
        /// <summary>
        /// The stream counterpart of SaveAsPdfAEx, returning a fresh VARIANT and its size through
        /// outs.
        /// </summary>
        [DispId(238)]
        public virtual extern int SaveAsStreamPdfAEx([MarshalAs(UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam, [In] PdfAConvertLevel pdfaLevelParam);
        [DispId(239)]
        public virtual extern int GetCatalogInformation([In, MarshalAs(UnmanagedType.BStr)] string pdfFileNameParam);
        [DispId(240)]
        public virtual extern int GetMetadata([MarshalAs(UnmanagedType.BStr)] out string xmpSubstreamParam);
        /// <summary>
        /// Selects the attachment by name, whereas the other embedded-file members select it by
        /// short index.
        /// </summary>
        [DispId(241)]
        public virtual extern int GetEmbeddedFileStream([In, MarshalAs(UnmanagedType.BStr)] string embeddedFileNameParam, [MarshalAs(UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam);
        /// <summary>
        /// Returns two results through outs, an owner flag and a Mergeability enum, beside the int
        /// result.
        /// </summary>
        [DispId(242)]
        public virtual extern int GetMergeability([In, MarshalAs(UnmanagedType.BStr)] string fileNameParam, [In, MarshalAs(UnmanagedType.BStr)] string passwordParam, out bool ownerParam, out Mergeability resultParam);
        [DispId(243)]
        public virtual extern int NextView();
        [DispId(244)]
        public virtual extern int PreviousView();
        [DispId(245)]
        public virtual extern int RemoveSignature([In] short indexParam);
        /// <summary>
        /// The PdfX members reuse PdfAConvertOption for their options and take a PdfXConvertLevel,
        /// although the parameter keeps the name pdfaLevelParam.
        /// </summary>
        [DispId(247)]
        public virtual extern int SaveAsPdfX([In, MarshalAs(UnmanagedType.BStr)] string saveFileNameParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam, [In] PdfXConvertLevel pdfaLevelParam);
        /// <summary>
        /// The stream counterpart of SaveAsPdfX. Like SaveAsStreamPdfA, it sends no buffer in and
        /// returns a new VARIANT and size through out parameters.
        /// </summary>
        [DispId(248)]
        public virtual extern int SaveAsStreamPdfX([MarshalAs(UnmanagedType.Struct)] out object fileStreamParam, out uint sizeOfStreamParam, [In] ICCColor colorParam, [In] PdfAConvertOption optionParam, [In] PdfXConvertLevel pdfaLevelParam);
    }
}
