/*
 * Declares the COM contracts through which managed code drives the PDF printer component:
 * IPDFProperty carries the configuration setters, status and error queries, font-list walking and
 * log-event reads, and IPDFRecipient exposes digest and verification calls. No method has a C#
 * body, because the runtime's COM interop layer supplies each call. That layer marshals strings as
 * BSTRs, bools as VARIANT_BOOLs and object as VARIANTs, and throws a COMException when a call
 * returns a failing HRESULT. Because both interfaces are dual, early-bound callers rely on
 * declaration order as the vtable layout and late-bound callers rely on the DispId values, so both
 * must match the component's type library.
 */
namespace Interop.AldeDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Casting a COM object to this interface queries it for the Guid above, so that Guid must stay
    /// unchanged. Declaring the interface creates no object; an instance has to come from the
    /// component itself. The FNonExtensible flag tells callers that no members are added at run
    /// time.
    /// </summary>
    [ComImport]
    [Guid("06B34BF7-659D-422C-B260-B52843E36C63")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPDFProperty {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Initialize([In] [MarshalAs(UnmanagedType.BStr)] string setPrinterNameParam);

        /// <summary>
        /// The password goes over twice, as a BSTR and as a separate size int, and the component
        /// receives both unchanged. The location arguments run vertical before horizontal, which is
        /// the reverse of SetWatermark and SetWatermarkEx, so the positional ints are easy to swap
        /// by mistake.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetSignature([In] bool setSignatureParam, [In] bool setSignatureSavePasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string signaturePasswordParam, [In] int signaturePasswordSizeParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureCertificateFileParam, [In] bool setSignatureGraphicParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureGraphicFileParam, [In] int signatureTextFlagParam, [In] bool setSignaturePositionParam, [In] LocationOrigin locationOriginParam, [In] int locationVerticalParam, [In] int locationHorizontalParam, [In] int locationWidthParam, [In] int locationHeightParam, [In] Unit locationUnitParam, [In] int pageSpecifyParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureTitleParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureReasonParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureLocationParam);

        /// <summary>
        /// Text and image arguments are both positional on every call, whatever WatermarkType is
        /// chosen. The size is a short, so it must fit in -32768 to 32767, while the colour and
        /// angles are full ints.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SetWatermark([In] WatermarkType watermarkTypeParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkTextParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkFontParam, [In] short watermarkSizeParam, [In] int watermarkColorParam, [In] WatermarkStyle watermarkStyleParam, [In] int watermarkTextAngleParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkImageParam, [In] int watermarkImageAngleParam, [In] bool watermarkRatioParam, [In] bool watermarkMagnificationParam, [In] LocationOrigin watermarkPositionParam, [In] int watermarkHorizontalParam, [In] int watermarkVerticalParam, [In] int watermarkWidthParam, [In] int watermarkHeightParam, [In] Unit watermarkUnitParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void SetEmbedAll([In] FontAll fontAllParam);

        /// <summary>
        /// The FontSet argument selects which font list the name is added to. AddEmbedFont,
        /// DeleteEmbedFont, DeleteAllFont and the EmbedFont walk all take one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void AddEmbedFont([In] [MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] FontSet fontSetParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void DeleteEmbedFont([In] [MarshalAs(UnmanagedType.BStr)] string fontNameParam, [In] FontSet fontSetParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        void SetOutputFile([In] [MarshalAs(UnmanagedType.BStr)] string outputFileParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SetPDFDocInfo([In] [MarshalAs(UnmanagedType.BStr)] string titleParam, [In] [MarshalAs(UnmanagedType.BStr)] string authorParam, [In] [MarshalAs(UnmanagedType.BStr)] string subTitleParam, [In] [MarshalAs(UnmanagedType.BStr)] string keywordParam);

        /// <summary>
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, and because the
        /// parameter is passed by ref the component's changes are copied back into the caller's
        /// variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SetProperty([In] [MarshalAs(UnmanagedType.Struct)] ref object valueHdcParam);

        /// <summary>
        /// Height, width and margin are shorts measured in the given Unit, so values above 32767
        /// cannot be expressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void SetPaperSize([In] PaperSize newSizeParam, [In] short newHeightParam, [In] short newWidthParam, [In] short newMarginParam, [In] Unit unitParam);

        /// <summary>
        /// SetSecurityEncryptPassword declares exactly the same parameters, in the same order, and
        /// differs only in DispId and vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void SetSecurity([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] int authorityParameterParam);

        /// <summary>
        /// The status code is passed in and the text comes back as a BSTR. Interop converts that
        /// BSTR to a string and releases it, so the caller frees nothing. GetErrorMessage below
        /// works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        void GetStatusMessage([In] int statusParam, [MarshalAs(UnmanagedType.BStr)] out string outBufferParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        void GetErrorMessage([In] int statusParam, [MarshalAs(UnmanagedType.BStr)] out string outBufferParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        void SetNoticeProcess([In] bool setNoticeProcessParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void SetNoticeError([In] bool setNoticeErrorParam);

        /// <summary>
        /// ComAliasName only records the type library's name for the type. The value actually
        /// marshaled is the declared 32-bit int, and Reset, SetHDC and PutProperty use the same
        /// declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        void GetHDC([ComAliasName("Interop.AldeDex.LONG_PTR")] out int hdcParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        void Reset([In] [ComAliasName("Interop.AldeDex.LONG_PTR")] int hdcParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        void GetStatus(out int statusParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        void SetOutputPath([In] [MarshalAs(UnmanagedType.BStr)] string outputPathParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        void GetErrorStatus(out int errorStatusParam);

        /// <summary>
        /// listIDParam is marshaled in both directions, so the value the component writes back is
        /// available to pass into the matching EmbedFontNext call for the same FontSet.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        void EmbedFontFirst([MarshalAs(UnmanagedType.BStr)] out string fontNameParam, [In] FontSet fontSetParam, [Out] [In] ref int listIDParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        void EmbedFontNext([MarshalAs(UnmanagedType.BStr)] out string fontNameParam, [In] FontSet fontSetParam, [Out] [In] ref int listIDParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        void SetSecurityEncryptPassword([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] int authorityParameterParam);

        /// <summary>
        /// The FontSet argument selects which font list is cleared.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        void DeleteAllFont([In] FontSet fontSetParam);

        /// <summary>
        /// DispIds jump from 24 to 102 here. Late binding uses only the DispId, while early binding
        /// uses only this member's position in the declaration list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(102)]
        void SetHDC([In] [ComAliasName("Interop.AldeDex.LONG_PTR")] int hdcParam);

        /// <summary>
        /// The first seventeen parameters match SetWatermark exactly. Only the layer position, a
        /// transparency switch and a short transparency value are added at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(106)]
        void SetWatermarkEx([In] WatermarkType watermarkTypeParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkTextParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkFontParam, [In] short watermarkSizeParam, [In] int watermarkColorParam, [In] WatermarkStyle watermarkStyleParam, [In] int watermarkTextAngleParam, [In] [MarshalAs(UnmanagedType.BStr)] string watermarkImageParam, [In] int watermarkImageAngleParam, [In] bool watermarkRatioParam, [In] bool watermarkMagnificationParam, [In] LocationOrigin watermarkPositionParam, [In] int watermarkHorizontalParam, [In] int watermarkVerticalParam, [In] int watermarkWidthParam, [In] int watermarkHeightParam, [In] Unit watermarkUnitParam, [In] WatermarkLayerPosition watermarkLayerPositionParam, [In] bool setWatermarkTransparentParam, [In] short watermarkTransparentValueParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(108)]
        void SetForceNormalMode([In] NormalMode normalModelParam);

        /// <summary>
        /// SetPdfX takes the same NotCompliant argument and trailing output-condition string, plus
        /// a ColorProfile choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(109)]
        void SetPdfA([In] PdfAFlag pdfaFlagParam, [In] NotCompliant notCompliantParam, [In] [MarshalAs(UnmanagedType.BStr)] string outputConditionParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(114)]
        void PutProperty([In] [ComAliasName("Interop.AldeDex.LONG_PTR")] ref int devmodeParam);

        /// <summary>
        /// pdfPathNameParam and deleteFlagParam go in, and the time, job id, status and error code
        /// all come back as strings. An error code arrives as text, not as the int used by
        /// GetErrorMessage.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(115)]
        void PDFFileReadLogEvent([In] [MarshalAs(UnmanagedType.BStr)] string pdfPathNameParam, [MarshalAs(UnmanagedType.BStr)] out string timeParam, [MarshalAs(UnmanagedType.BStr)] out string jobIdParam, [MarshalAs(UnmanagedType.BStr)] out string statusParam, [MarshalAs(UnmanagedType.BStr)] out string errorCodeParam, [In] bool deleteFlagParam);

        /// <summary>
        /// The path is declared ref but marked In, so this declaration only sends the string to the
        /// component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(116)]
        void PDFFileDeleteLogEvent([In] [MarshalAs(UnmanagedType.BStr)] ref string pdfPathNameParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(117)]
        void SetPdfX([In] PdfXFlag pdfxFlagParam, [In] ColorProfile colorProfileFlagParam, [In] NotCompliant notCompliantParam, [In] [MarshalAs(UnmanagedType.BStr)] string outputConditionParam);

        /// <summary>
        /// The recipients collection is passed as a COM interface pointer rather than copied, so
        /// the component works with the caller's collection object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(133)]
        void SetSecurityByCertificates([In] bool setSecurityParam, [In] EncryptLevel encryptLevelParam, [In] [MarshalAs(UnmanagedType.Interface)] PDFRecipientsCollection recipientsCollectionDataParam, [In] bool setEditRecipientsLaterParam);

        /// <summary>
        /// GetSignatureByCertificate returns these same eighteen values in the same order as out
        /// parameters. Unlike SetSignature, this form takes no password or certificate file,
        /// because the signer comes from the PDFRecipient argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(134)]
        void SetSignatureByCertificate([In] bool setSignatureParam, [In] GraphicKind signatureGraphicParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureGraphicFileParam, [In] int signatureTextFlagParam, [In] bool setSignaturePositionParam, [In] LocationOrigin locationOriginParam, [In] int locationVerticalParam, [In] int locationHorizontalParam, [In] int locationWidthParam, [In] int locationHeightParam, [In] Unit locationUnitParam, [In] int pageSpecifyParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureTitleParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureReasonParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureLocationParam, [In] [MarshalAs(UnmanagedType.BStr)] string signatureContactInformationParam, [In] [MarshalAs(UnmanagedType.Interface)] PDFRecipient certificateInformationParam, [In] bool setChooseSignerLaterParam);

        /// <summary>
        /// The transparency short has the same position and type as the last parameter of
        /// SetWatermarkEx, but here the layer position comes after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(135)]
        void SetWatermarkPDF([In] [MarshalAs(UnmanagedType.BStr)] string watermarkPDFParam, [In] short watermarkTranceparentValueParam, [In] WatermarkLayerPosition watermarkLayerPositionParam);

        /// <summary>
        /// This is SetSecurity with an AuthorityParameterType inserted before the authority int.
        /// SetSecurityEncryptPasswordEx relates to SetSecurityEncryptPassword in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(136)]
        void SetSecurityEx([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] AuthorityParameterType encryptTypeParam, [In] int authorityParameterParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(137)]
        void SetSecurityEncryptPasswordEx([In] bool setSecurityParam, [In] bool setUserPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string userPasswordStringParam, [In] bool setMasterPasswordParam, [In] [MarshalAs(UnmanagedType.BStr)] string masterPasswordStringParam, [In] EncryptLevel encryptLevelParam, [In] AuthorityParameterType encryptTypeParam, [In] int authorityParameterParam);

        /// <summary>
        /// String, stream and metadata encryption each take their own Encryption value, so they can
        /// be set independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(141)]
        void SetMetadataEncryption([In] Encryption encryptStringParam, [In] Encryption encryptStreamParam, [In] Encryption encryptMetadataParam);

        /// <summary>
        /// This mirrors SetSecurityByCertificates parameter for parameter, with every argument
        /// returned as an out value. The collection comes back as an interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(142)]
        void GetSecurityByCertificates(out bool securityParam, out EncryptLevel encryptLevelParam, [MarshalAs(UnmanagedType.Interface)] out PDFRecipientsCollection recipientsCollectionDataParam, out bool editRecipientsLaterParam);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(143)]
        void GetSignatureByCertificate(out bool signatureParam, out GraphicKind signatureGraphicParam, [MarshalAs(UnmanagedType.BStr)] out string signatureGraphicFileParam, out int signatureTextFlagParam, out bool signaturePositionParam, out LocationOrigin locationOriginParam, out int locationVerticalParam, out int locationHorizontalParam, out int locationWidthParam, out int locationHeightParam, out Unit locationUnitParam, out int pageSpecifyParam, [MarshalAs(UnmanagedType.BStr)] out string signatureTitleParam, [MarshalAs(UnmanagedType.BStr)] out string signatureReasonParam, [MarshalAs(UnmanagedType.BStr)] out string signatureLocationParam, [MarshalAs(UnmanagedType.BStr)] out string signatureContactInformationParam, [MarshalAs(UnmanagedType.Interface)] out PDFRecipient certificateInformationParam, out bool chooseSignerLaterParam);
    }

    /// <summary>
    /// This interface has its own Guid, so a PDFRecipient object is queried for it separately from
    /// IPDFProperty.
    /// </summary>
    [ComImport]
    [Guid("4AF9061D-40F6-465E-8278-739E7C6121ED")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IPDFRecipient {
        /// <summary>
        /// Without PreserveSig the int is the method's retval, not the HRESULT, and a failing
        /// HRESULT surfaces as an exception. Both source and destination are marshaled as VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        int MakeIssuerDigest([In] [MarshalAs(UnmanagedType.Struct)] object sourceParam, [MarshalAs(UnmanagedType.Struct)] out object destinationParam);

        /// <summary>
        /// The int result is likewise the retval. A failing HRESULT throws instead of being
        /// returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int Verify();
    }
}
