/*
 * Declares managed wrappers for two COM classes so .NET code can create them and call into them.
 * One object holds the settings of a PDF print job and answers status, error and log queries; the
 * other works on a single recipient certificate. Every method is an extern InternalCall stub, so
 * the runtime forwards each call to the COM object's member with the given DispId, marshalling
 * strings as BSTRs and object parameters as VARIANTs. The two classes meet at the certificate
 * calls, where PDFRecipient and PDFRecipientsCollection interfaces go into and come back out of
 * the property object. Status and error codes come back as ints that the matching message methods
 * turn into text.
 */
using Interop.AldeDex;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.AldeDex
{
    /// <summary>
    /// ComImport with this Guid makes new PDFPropertyClass() create the registered COM object with
    /// that CLSID. ClassInterfaceType.None exposes it only through the listed interfaces.
    /// ComSourceInterfaces ties the event interface named in the double-NUL-terminated string to
    /// the _IPDFPropertyEvents_Event members, so changing the Guid or that string breaks object
    /// creation or event wiring.
    /// </summary>
    [ComImport, Guid("CF5682EE-6976-46F7-AF51-4010901A387A")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Interop.AldeDex._IPDFPropertyEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public partial class PDFPropertyClass : IPDFProperty, PDFProperty, _IPDFPropertyEvents_Event
    {
        /// <summary>
        /// Takes the printer name as a BSTR. DispId values such as this 1 are what the COM object
        /// dispatches on, so they must match its type library and must not be renumbered.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.BStr)] string setPrinterNameParam);
        
        /// <summary>
        /// Password-and-certificate-file form of signing. The bool flags switch on signing, saving
        /// the password, a graphic and explicit placement. The location fields form one rectangle
        /// measured in locationUnitParam. signaturePasswordSizeParam travels apart from the string,
        /// so the caller must keep it consistent with signaturePasswordParam.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetSignature([In] bool setSignatureParam, [In] bool setSignatureSavePasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string signaturePasswordParam, [In] int signaturePasswordSizeParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureCertificateFileParam, [In] bool setSignatureGraphicParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureGraphicFileParam, [In] int signatureTextFlagParam, [In] bool setSignaturePositionParam, [In] LocationOrigin locationOriginParam, [In] int locationVerticalParam, [In] int locationHorizontalParam, [In] int locationWidthParam, [In] int locationHeightParam, [In] Unit locationUnitParam, [In] int pageSpecifyParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureTitleParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureReasonParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureLocationParam);
        
        /// <summary>
        /// Text and image watermarks share one call. The text fields (font, size, colour, style,
        /// angle) sit next to the image fields (path, angle, ratio, magnification), and
        /// watermarkTypeParam gives the kind. The position block mirrors SetSignature's rectangle.
        /// The colour is a packed int and the size a 16-bit short.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWatermark([In] WatermarkType watermarkTypeParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkTextParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkFontParam, [In] short watermarkSizeParam, [In] int watermarkColorParam, [In] WatermarkStyle watermarkStyleParam, [In] int watermarkTextAngleParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkImageParam, [In] int watermarkImageAngleParam, [In] bool watermarkRatioParam, [In] bool watermarkMagnificationParam, [In] LocationOrigin watermarkPositionParam, [In] int watermarkHorizontalParam, [In] int watermarkVerticalParam, [In] int watermarkWidthParam, [In] int watermarkHeightParam, [In] Unit watermarkUnitParam);
        
        /// <summary>
        /// Sets embedding for all fonts at once through the FontAll enum, next to the per-font
        /// calls below.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEmbedAll([In] FontAll fontAllParam);
        
        /// <summary>
        /// Adds one font by name to the set chosen by fontSetParam. DeleteEmbedFont removes by the
        /// same name and set, and DeleteAllFont clears a whole set.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddEmbedFont([In, MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] FontSet fontSetParam);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteEmbedFont([In, MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] FontSet fontSetParam);
        
        /// <summary>
        /// Takes the full output file name; SetOutputPath (DispId 19) takes a path on its own.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetOutputFile([In, MarshalAs(UnmanagedType.BStr)] string outputFileParam);
        
        /// <summary>
        /// Four document-info strings, each marshalled as its own BSTR in the order title, author,
        /// subtitle, keywords. Swapped arguments are not caught, because all four are strings.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPDFDocInfo([In, MarshalAs(UnmanagedType.BStr)] string titleParam, [In, MarshalAs(UnmanagedType.BStr)] string authorParam, [In, MarshalAs(UnmanagedType.BStr)] string subTitleParam, [In, MarshalAs(UnmanagedType.BStr)] string keywordParam);
        
        /// <summary>
        /// A ref object marshalled as UnmanagedType.Struct is a VARIANT passed by reference, so the
        /// COM object can both read and replace the value the caller passes in.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetProperty([In, MarshalAs(UnmanagedType.Struct)] ref object valueHdcParam);
        
        /// <summary>
        /// Height, width and margin are 16-bit shorts in unitParam units, so no value above 32767
        /// can be passed. PaperSize picks the named size next to them.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPaperSize([In] PaperSize newSizeParam, [In] short newHeightParam, [In] short newWidthParam, [In] short newMarginParam, [In] Unit unitParam);
        
        /// <summary>
        /// Password security: separate flags decide whether the user password and the master
        /// password are each applied, and authorityParameterParam is a plain int.
        /// SetSecurityEncryptPassword has this exact signature under DispId 23, and the Ex forms
        /// add an AuthorityParameterType before that int.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSecurity([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] int authorityParameterParam);
        
        /// <summary>
        /// Turns an int status, such as the one GetStatus returns, into text delivered through an
        /// out BSTR. GetErrorMessage does the same for error codes such as those from
        /// GetErrorStatus.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStatusMessage([In] int statusParam, [MarshalAs(UnmanagedType.BStr)] out string outBufferParam);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetErrorMessage([In] int statusParam, [MarshalAs(UnmanagedType.BStr)] out string outBufferParam);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetNoticeProcess([In] bool setNoticeProcessParam);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetNoticeError([In] bool setNoticeErrorParam);
        
        /// <summary>
        /// Returns a device-context handle as an out int; the same kind of value goes into Reset
        /// and SetHDC (DispId 102). The LONG_PTR alias names the native type, while the managed
        /// side sees an int.
        /// </summary>
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetHDC([ComAliasName("Interop.AldeDex.LONG_PTR")] out int hdcParam);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset([In, ComAliasName("Interop.AldeDex.LONG_PTR")] int hdcParam);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetStatus(out int statusParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void SetOutputPath([In, MarshalAs(UnmanagedType.BStr)] string outputPathParam);
        
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetErrorStatus(out int errorStatusParam);
        
        /// <summary>
        /// Starts listing the embedded fonts of one FontSet, one name per call. listIDParam is
        /// in/out, so the same variable has to be passed on to EmbedFontNext for each following
        /// call.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void EmbedFontFirst([MarshalAs(UnmanagedType.BStr)] out string fontNameParam, [In] FontSet fontSetParam, [In, Out] ref int listIDParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        public virtual extern void EmbedFontNext([MarshalAs(UnmanagedType.BStr)] out string fontNameParam, [In] FontSet fontSetParam, [In, Out] ref int listIDParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        public virtual extern void SetSecurityEncryptPassword([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] int authorityParameterParam);
        
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteAllFont([In] FontSet fontSetParam);
        
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetHDC([In, ComAliasName("Interop.AldeDex.LONG_PTR")] int hdcParam);
        
        /// <summary>
        /// Takes SetWatermark's arguments in the same order, then adds a layer position, a
        /// transparency on/off flag and a short transparency value at the end.
        /// </summary>
        [DispId(106)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetWatermarkEx([In] WatermarkType watermarkTypeParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkTextParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkFontParam, [In] short watermarkSizeParam, [In] int watermarkColorParam, [In] WatermarkStyle watermarkStyleParam, [In] int watermarkTextAngleParam, [In, MarshalAs(UnmanagedType.BStr)] string watermarkImageParam, [In] int watermarkImageAngleParam, [In] bool watermarkRatioParam, [In] bool watermarkMagnificationParam, [In] LocationOrigin watermarkPositionParam, [In] int watermarkHorizontalParam, [In] int watermarkVerticalParam, [In] int watermarkWidthParam, [In] int watermarkHeightParam, [In] Unit watermarkUnitParam, [In] WatermarkLayerPosition watermarkLayerPositionParam, [In] bool setWatermarkTransparentParam, [In] short watermarkTransparentValueParam);
        
        [DispId(108)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetForceNormalMode([In] NormalMode normalModelParam);
        
        /// <summary>
        /// Compliance setting made of the PdfAFlag level, a NotCompliant choice for content that
        /// does not conform, and an output condition string. SetPdfX takes the same parts plus a
        /// ColorProfile choice.
        /// </summary>
        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPdfA([In] PdfAFlag pdfaFlagParam, [In] NotCompliant notCompliantParam, [In, MarshalAs(UnmanagedType.BStr)] string outputConditionParam);
        
        /// <summary>
        /// Takes the devmode as a ref int under the LONG_PTR alias, so the COM object receives the
        /// caller's variable by reference and may write back to it.
        /// </summary>
        [DispId(114)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutProperty([In, ComAliasName("Interop.AldeDex.LONG_PTR")] ref int devmodeParam);
        
        /// <summary>
        /// Reads the log entry tied to a PDF path and returns time, job id, status and error code,
        /// all as strings rather than the ints GetStatus gives. deleteFlagParam is sent with the
        /// request.
        /// </summary>
        [DispId(115)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PDFFileReadLogEvent([In, MarshalAs(UnmanagedType.BStr)] string pdfPathNameParam, [MarshalAs(UnmanagedType.BStr)] out string timeParam, [MarshalAs(UnmanagedType.BStr)] out string jobIdParam, [MarshalAs(UnmanagedType.BStr)] out string statusParam, [MarshalAs(UnmanagedType.BStr)] out string errorCodeParam, [In] bool deleteFlagParam);
        
        /// <summary>
        /// Unlike the read call, the path here is a ref BSTR, so the caller must pass a variable,
        /// and it may come back changed.
        /// </summary>
        [DispId(116)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PDFFileDeleteLogEvent([In, MarshalAs(UnmanagedType.BStr)] ref string pdfPathNameParam);
        
        [DispId(117)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPdfX([In] PdfXFlag pdfxFlagParam, [In] ColorProfile colorProfileFlagParam, [In] NotCompliant notCompliantParam, [In, MarshalAs(UnmanagedType.BStr)] string outputConditionParam);
        
        /// <summary>
        /// Certificate-based alternative to the password calls: recipients go in as a
        /// PDFRecipientsCollection interface. GetSecurityByCertificates (DispId 142) returns the
        /// same four values as out parameters.
        /// </summary>
        [DispId(133)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSecurityByCertificates([In] bool setSecurityParam, [In] EncryptLevel encryptLevelParam, [In, MarshalAs(UnmanagedType.Interface)] PDFRecipientsCollection recipientsCollectionDataParam, [In] bool setEditRecipientsLaterParam);
        
        /// <summary>
        /// Signs with a PDFRecipient certificate object in place of SetSignature's password and
        /// certificate file. It adds contact information and uses a GraphicKind instead of a bool
        /// for the graphic. GetSignatureByCertificate reads the same fields back in the same order.
        /// </summary>
        [DispId(134)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSignatureByCertificate([In] bool setSignatureParam, [In] GraphicKind signatureGraphicParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureGraphicFileParam, [In] int signatureTextFlagParam, [In] bool setSignaturePositionParam, [In] LocationOrigin locationOriginParam, [In] int locationVerticalParam, [In] int locationHorizontalParam, [In] int locationWidthParam, [In] int locationHeightParam, [In] Unit locationUnitParam, [In] int pageSpecifyParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureTitleParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureReasonParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureLocationParam, [In, MarshalAs(UnmanagedType.BStr)] string signatureContactInformationParam, [In, MarshalAs(UnmanagedType.Interface)] PDFRecipient certificateInformationParam, [In] bool setChooseSignerLaterParam);
        
        /// <summary>
        /// Uses another PDF as the watermark, with a short transparency value and a layer position
        /// as in SetWatermarkEx.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(135)]
        public virtual extern void SetWatermarkPDF([In, MarshalAs(UnmanagedType.BStr)] string watermarkPDFParam, [In] short watermarkTranceparentValueParam, [In] WatermarkLayerPosition watermarkLayerPositionParam);
        
        [DispId(136)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetSecurityEx([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] AuthorityParameterType encryptTypeParam, [In] int authorityParameterParam);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(137)]
        public virtual extern void SetSecurityEncryptPasswordEx([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In, MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] AuthorityParameterType encryptTypeParam, [In] int authorityParameterParam);
        
        /// <summary>
        /// Three separate Encryption settings: one for strings, one for streams and one for
        /// metadata.
        /// </summary>
        [DispId(141)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMetadataEncryption([In] Encryption encryptStringParam, [In] Encryption encryptStreamParam, [In] Encryption encryptMetadataParam);
        
        [DispId(142)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSecurityByCertificates(out bool securityParam, out EncryptLevel encryptLevelParam, [MarshalAs(UnmanagedType.Interface)] out PDFRecipientsCollection recipientsCollectionDataParam, out bool editRecipientsLaterParam);
        
        [DispId(143)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetSignatureByCertificate(out bool signatureParam, out GraphicKind signatureGraphicParam, [MarshalAs(UnmanagedType.BStr)] out string signatureGraphicFileParam, out int signatureTextFlagParam, out bool signaturePositionParam, out LocationOrigin locationOriginParam, out int locationVerticalParam, out int locationHorizontalParam, out int locationWidthParam, out int locationHeightParam, out Unit locationUnitParam, out int pageSpecifyParam, [MarshalAs(UnmanagedType.BStr)] out string signatureTitleParam, [MarshalAs(UnmanagedType.BStr)] out string signatureReasonParam, [MarshalAs(UnmanagedType.BStr)] out string signatureLocationParam, [MarshalAs(UnmanagedType.BStr)] out string signatureContactInformationParam, [MarshalAs(UnmanagedType.Interface)] out PDFRecipient certificateInformationParam, out bool chooseSignerLaterParam);
    }

    /// <summary>
    /// Creatable COM class for one certificate. Because it implements PDFRecipient, an instance can
    /// be passed as the certificate argument of SetSignatureByCertificate.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("E874B120-B4AB-4060-AA82-B5F1E852F6FF")]
    public class PDFRecipientClass : IPDFRecipient, PDFRecipient
    {
        /// <summary>
        /// Both arguments are VARIANTs through UnmanagedType.Struct on object. The source goes in
        /// by value, the digest comes back through the out object, and the method also returns an
        /// int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern int MakeIssuerDigest([In, MarshalAs(UnmanagedType.Struct)] object sourceParam, [MarshalAs(UnmanagedType.Struct)] out object destinationParam);
        
        /// <summary>
        /// Takes no input, so it works on whatever certificate data the object already holds, and
        /// reports its outcome as an int.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Verify();
    }
}
