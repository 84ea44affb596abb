// Stand-in for the GalmeZo PDF control: the members no part implements yet. One method a line; a part that gives one
// of them real work implements it in its own partial file and deletes its line here.
using System;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    public virtual int OpenStream(ref object fileStreamParam, uint sizeOfStreamParam, string passwordParam, OpenMode openModeParam) => throw new NotSupportedException();

    public virtual int GetCertData(int indexParam, ref object certDataStreamParam, ref int sizeOfStreamParam) => throw new NotSupportedException();

    public virtual int ResetPassword(string passwordParam, bool retryEndParam) => throw new NotSupportedException();

    public virtual int FindString(string findTextParam, bool searchDownParam, bool caseSensitiveParam, bool wholeWordParam) => throw new NotSupportedException();

    public virtual int SelectAllText() => throw new NotSupportedException();

    public virtual int CopySelectedText() => throw new NotSupportedException();

    public virtual int UnselectText() => throw new NotSupportedException();


    public virtual int SetApplicationName(string applicationNameParam) => throw new NotSupportedException();

    public virtual int Undo() => throw new NotSupportedException();

    public virtual int TextInsert(int pageNumberParam, double positionXParam, double positionYParam, double widthParam, double heightParam, double startIndentParam, double lastIndentParam, string textParam, string fontNameParam, double fontSizeParam, double spacingParam, short colorRParam, short colorGParam, short colorBParam, bool boldParam, bool italicParam, bool horizontalParam, Language languageParam, TextRenderingMode renderingModeParam, bool behindParam, double transparentRatioParam, BlendMode blendModeParam) => throw new NotSupportedException();

    public virtual int TextInsertEx(int pageNumberParam, double positionXParam, double positionYParam, double widthParam, double heightParam, double startIndentParam, double lastIndentParam, string textParam, string fontNameParam, double fontSizeParam, double spacingParam, short colorRParam, short colorGParam, short colorBParam, bool boldParam, bool italicParam, bool horizontalParam, double transformation11Param, double transformation12Param, double transformation21Param, double transformation22Param, Language languageParam, TextRenderingMode renderingModeParam, bool behindParam, double transparentRatioParam, BlendMode blendModeParam) => throw new NotSupportedException();

    public virtual int SetFontListCache(string fontListFileNameParam) => throw new NotSupportedException();

    public virtual int ReverseText(int pageNumberParam) => throw new NotSupportedException();

    public virtual int TextExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, out string textParam, out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam) => throw new NotSupportedException();

    public virtual int TextExtractEx(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, out double startIndentParam, out double lastIndentParam, out string textParam, out string fontNameParam, out double fontSizeParam, out double spacingParam, out short colorRParam, out short colorGParam, out short colorBParam, out bool boldParam, out bool italicParam, out bool horizontalParam, out double transformation11Param, out double transformation12Param, out double transformation21Param, out double transformation22Param) => throw new NotSupportedException();

    public virtual int GetImage(out SPImage imageParam) => throw new NotSupportedException();

    public virtual int Image2PdfSP(SPImage imageParam) => throw new NotSupportedException();

    public virtual int ImageInsert(int pageNumberParam, int positionXParam, int positionYParam, int widthParam, int heightParam, ref object imageStreamParam, uint sizeOfStreamParam, string imageFileNameParam, bool behindParam, double transparentRatioParam, BlendMode blendModeParam) => throw new NotSupportedException();

    public virtual int AddSignature(SPSignature signatureParam) => throw new NotSupportedException();

    public virtual int GetSignatureStatus(int indexParam, out SignatureStatus statusParam) => throw new NotSupportedException();

    public virtual int ScrollPage(bool pageUpParam) => throw new NotSupportedException();

    public virtual int RotatePage(PageAngle angleParam, int startPageParam, int endPageParam) => throw new NotSupportedException();

    public virtual int AddPrintText(SPTextData textDataParam, int startPageParam, int endPageParam) => throw new NotSupportedException();

    public virtual int GetInputXmlData(out string xmlDataParam) => throw new NotSupportedException();

    public virtual int SaveAsImagePDF(string saveFileNameParam, int resolutionParam, ImageCompression colorModeParam, bool textInsertParam) => throw new NotSupportedException();

    public virtual int StopCacheMaking() => throw new NotSupportedException();

    public virtual int StartCacheMaking() => throw new NotSupportedException();

    public virtual int GetPageBoundaryInfo(out SPPageBoundaryInfo pageBoundaryInfoParam, int pageNumberParam) => throw new NotSupportedException();

    public virtual int SetPageBoundaryInfo(SPPageBoundaryInfo pageBoundaryInfoParam) => throw new NotSupportedException();

    public virtual int GetInitialPrintInfo(out SPInitialPrint initialPrintInfoParam) => throw new NotSupportedException();

    public virtual int AddTextFormField(SPTextForm textFormParam) => throw new NotSupportedException();

    public virtual int SetInitialPrintInfo(SPInitialPrint initialPrintInfoParam) => throw new NotSupportedException();

    public virtual int OpenEmbeddedFile(short indexParam) => throw new NotSupportedException();


    public virtual int GetAnnotationNum(int pageNumberParam, out short numberOfAnnotationParam) => throw new NotSupportedException();

    public virtual int GetAnnotationInfo(int pageNumberParam, short indexParam, out SPAnnotationInfo annotationInfoParam) => throw new NotSupportedException();

    public virtual int FindStringResult(string findTextParam, bool searchDownParam, bool caseSensitiveParam, bool wholeWordParam, out SPTextPosition resultParam) => throw new NotSupportedException();

    public virtual int SetTextHighlight(SPTextPosition resultParam, bool highlightParam) => throw new NotSupportedException();

    public virtual int AddAnnotation(SPAnnotationInfo annotationInfoParam) => throw new NotSupportedException();

    public virtual int AddPrintTextFormEx(SPTextForm formData, string printData, string printUser, double dMarginLeft, double dMarginTop, double dMarginRight, double dMarginBottom) => throw new NotSupportedException();

    public virtual SPCertInfoCollection EnumCert(string storNameParam, short checkCertValidityParam, CRLMode crlModeParam, KeyUsage keyUsageParam) => throw new NotSupportedException();

    public virtual SPCertInfoCollection SearchCert(string storNameParam, string nameParam, string emailParam, short checkCertValidityParam, CRLMode crlModeParam, KeyUsage keyUsageParam) => throw new NotSupportedException();

    public virtual int AddSignatureCertInStore(SPSignatureCertInStore signatureCertInStoreParam) => throw new NotSupportedException();



    public virtual int JobEjectPage(int rangeParam) => throw new NotSupportedException();

    public virtual int InsertWatermark(SPWatermarkInfo watermarkInfoParam) => throw new NotSupportedException();

    public virtual int GetPdfInformation(string pdfFileNameParam, out SPPdfInfo pdfInfoParam) => throw new NotSupportedException();

    public virtual int SaveAsStream(ref object fileStreamParam, ref uint sizeOfStreamParam, SaveOption optionParam) => throw new NotSupportedException();


    public virtual int Pdf2ImageStream(out byte[] imageStreamParam, int pageNumberParam, float magnificationParam, ImageFormat formatParam) => throw new NotSupportedException();


    public virtual int Pdf2ImageRect(string saveFileNameParam, int pageNumberParam, float magnificationParam, int originXParam, int originYParam, int rectWidthParam, int rectHeightParam) => throw new NotSupportedException();

    public virtual int Pdf2ImageStreamRect(out byte[] imageStreamParam, int pageNumberParam, float magnificationParam, ImageFormat formatParam, int originXParam, int originYParam, int rectWidthParam, int rectHeightParam) => throw new NotSupportedException();

    public virtual int SaveAsStreamPdfA(out object fileStreamParam, out uint sizeOfStreamParam, ICCColor colorParam, PdfAConvertOption optionParam) => throw new NotSupportedException();

    public virtual int ImportXml(string xmlFilePathParam) => throw new NotSupportedException();


    public virtual int GetDeveloperExtensions(out string developerNameParam, out int baseVersionParam, out int extendsLevelParam) => throw new NotSupportedException();

    public virtual int GetPageLabelsInfo(out SPPageLabelsInfo pageLabelsInfoParam) => throw new NotSupportedException();

    public virtual int SetPageLabelsInfo(SPPageLabelsInfo pageLabelsInfoParam) => throw new NotSupportedException();


    public virtual int GetLayerInfo(out SPLayerInfo layerInfoParam, LayerType getLayerTypeParam) => throw new NotSupportedException();

    public virtual int SetLayerInfo(SPLayerInfo layerInfoParam, LayerType setLayerTypeParam) => throw new NotSupportedException();

    public virtual int SaveAsStreamPdfAEx(out object fileStreamParam, out uint sizeOfStreamParam, ICCColor colorParam, PdfAConvertOption optionParam, PdfAConvertLevel pdfaLevelParam) => throw new NotSupportedException();

    public virtual int GetCatalogInformation(string pdfFileNameParam) => throw new NotSupportedException();

    public virtual int GetMetadata(out string xmpSubstreamParam) => throw new NotSupportedException();

    public virtual int GetEmbeddedFileStream(string embeddedFileNameParam, out object fileStreamParam, out uint sizeOfStreamParam) => throw new NotSupportedException();

    public virtual int GetMergeability(string fileNameParam, string passwordParam, out bool ownerParam, out Mergeability resultParam) => throw new NotSupportedException();

    public virtual int NextView() => throw new NotSupportedException();

    public virtual int PreviousView() => throw new NotSupportedException();

    public virtual int RemoveSignature(short indexParam) => throw new NotSupportedException();

    public virtual int SaveAsPdfX(string saveFileNameParam, ICCColor colorParam, PdfAConvertOption optionParam, PdfXConvertLevel pdfaLevelParam) => throw new NotSupportedException();

    public virtual int SaveAsStreamPdfX(out object fileStreamParam, out uint sizeOfStreamParam, ICCColor colorParam, PdfAConvertOption optionParam, PdfXConvertLevel pdfaLevelParam) => throw new NotSupportedException();
}
