// Interfaces of the control's objects that the first declarations lack, written from their callers (001, 006-009),
// and the coclass interfaces: `new SPPen()` creates the class named in [CoClass] (the managed stand-ins of
// stubs/NordaRio for the objects the code creates).
using System;
using System.Runtime.InteropServices;

namespace NordaRio;

/// <summary>
/// Unlike the coclass interfaces at the end of this file, the I-prefixed interfaces carry no
/// ComImport or Guid attribute. ISPImage groups its settings by colour kind: Color, Gray and Mono
/// each get their own compression, Dpi and DownSampling properties, and Mono uses its own enum,
/// CompressFormatMono.
/// </summary>
public interface ISPImage
{
    int PageNumber { get; set; }
    double PositionX { get; set; }
    double PositionY { get; set; }
    double Width { get; set; }
    double Height { get; set; }
    /// <summary>
    /// ImageStream is an object and SizeOfStream is a separate uint, so the stream and its stated
    /// size are set independently and nothing here keeps them consistent.
    /// </summary>
    object ImageStream { get; set; }
    uint SizeOfStream { get; set; }
    string ImageFileName { get; set; }
    bool Behind { get; set; }
    double TransparentRatio { get; set; }
    BlendMode BlendMode { get; set; }
    bool AspectRatio { get; set; }
    CompressFormat CompressFormatColor { get; set; }
    CompressFormat CompressFormatGray { get; set; }
    CompressFormatMono CompressFormatMono { get; set; }
    ushort JpegQuality { get; set; }
    ushort DpiColor { get; set; }
    ushort DpiGray { get; set; }
    ushort DpiMono { get; set; }
    DownSampling DownSamplingColor { get; set; }
    DownSampling DownSamplingGray { get; set; }
    DownSampling DownSamplingMono { get; set; }
    /// <summary>
    /// EndPage and PageNumber are independent ints; nothing here checks that one is not below the
    /// other.
    /// </summary>
    int EndPage { get; set; }
    double Transformation11 { get; set; }
    double Transformation12 { get; set; }
    double Transformation21 { get; set; }
    double Transformation22 { get; set; }
    ushort FitPageFlag { get; set; }
    ushort ReferencePoint { get; set; }
    /// <summary>
    /// ApplyTo is the enum TargetPages here but a plain int on ISPPageBoundaryInfo.
    /// </summary>
    TargetPages ApplyTo { get; set; }
}

public interface ISPInitialPrint
{
    /// <summary>
    /// PrintArea and PrintClip below share the PageBoundary enum, and Copies is a short here but an
    /// int on ISPPrint.
    /// </summary>
    Duplex Duplex { get; set; }
    bool PickTrayByPDFSize { get; set; }
    /// <summary>
    /// PrintPageRange is a string, and no syntax is enforced on it here.
    /// </summary>
    string PrintPageRange { get; set; }
    short Copies { get; set; }
    PageBoundary PrintArea { get; set; }
    PageBoundary PrintClip { get; set; }
    short PrintScaling { get; set; }
}

/// <summary>
/// ISPTextForm gives each of its back, border and font colours as three short components, while
/// ISPPageNumber and ISPColor use ushort, so values copied between them need an explicit cast.
/// </summary>
public interface ISPTextForm
{
    int PageNumber { get; set; }
    double StartX { get; set; }
    double StartY { get; set; }
    double Width { get; set; }
    double Height { get; set; }
    string FieldName { get; set; }
    string FieldValue { get; set; }
    short BackColorR { get; set; }
    short BackColorG { get; set; }
    short BackColorB { get; set; }
    short BorderColorR { get; set; }
    short BorderColorG { get; set; }
    short BorderColorB { get; set; }
    string BorderStyle { get; set; }
    double BorderWidth { get; set; }
    TextAlign TextAlign { get; set; }
    bool ReadOnly { get; set; }
    bool Required { get; set; }
    bool NoExport { get; set; }
    bool MultiLine { get; set; }
    bool Password { get; set; }
    int MaxLength { get; set; }
    bool NoView { get; set; }
    string FontName { get; set; }
    double FontSize { get; set; }
    short FontColorR { get; set; }
    short FontColorG { get; set; }
    short FontColorB { get; set; }
}

/// <summary>
/// XMin, YMin, XMax and YMax give a box on PageNumber. NextPosition and PrevPosition are typed as
/// the coclass interface SPTextPosition, so one position can refer to two others.
/// </summary>
public interface ISPTextPosition
{
    int PageNumber { get; set; }
    double XMin { get; set; }
    double YMin { get; set; }
    double XMax { get; set; }
    double YMax { get; set; }
    SPTextPosition NextPosition { get; set; }
    SPTextPosition PrevPosition { get; set; }
    /// <summary>
    /// CurrentPositionColor is a uint colour paired with the EnableColor flag below.
    /// </summary>
    uint CurrentPositionColor { get; set; }
    bool EnableColor { get; set; }
    int GroupID { get; set; }
}

/// <summary>
/// ISPItem, like ISPSignature, ISPWatermarkInfo, ISPPdfInfo and ISPAnnotationInfo further down,
/// declares no members, so a reference through it can be passed and stored but not used to read or
/// set anything.
/// </summary>
public interface ISPItem
{
}

public interface ISPLine
{
    double StartX { get; set; }
    double StartY { get; set; }
    double EndX { get; set; }
    double EndY { get; set; }
}

/// <summary>
/// ISPRect is given by a start point plus Width and Height, while ISPLine is given by two end
/// points.
/// </summary>
public interface ISPRect
{
    bool Fill { get; set; }
    double StartX { get; set; }
    double StartY { get; set; }
    double Width { get; set; }
    double Height { get; set; }
}

/// <summary>
/// The eight coordinates form four numbered X and Y pairs, from 0 to 3.
/// </summary>
public interface ISPBezier
{
    double X0 { get; set; }
    double Y0 { get; set; }
    double X1 { get; set; }
    double Y1 { get; set; }
    double X2 { get; set; }
    double Y2 { get; set; }
    double X3 { get; set; }
    double Y3 { get; set; }
}

/// <summary>
/// Six bool flags sit beside PageNumber, Magnification, PageMode and PageLayout, and PageLayout
/// uses the same enum as IGalmeZoControl.PageLayout.
/// </summary>
public interface ISPInitialView
{
    int PageNumber { get; set; }
    double Magnification { get; set; }
    PageMode PageMode { get; set; }
    PageLayout PageLayout { get; set; }
    bool HideToolbar { get; set; }
    bool HideMenubar { get; set; }
    bool HideWindowUI { get; set; }
    bool FitWindow { get; set; }
    bool CenterWindow { get; set; }
    bool DisplayDocumentTitle { get; set; }
}

/// <summary>
/// MediaBox, CropBox, ArtBox, TrimBox and BleedBox are the five PDF page boundary boxes, each
/// spread over four doubles suffixed 0 to 3 instead of held in an array. StartPage, EndPage and
/// ApplyTo are plain ints.
/// </summary>
public interface ISPPageBoundaryInfo
{
    int StartPage { get; set; }
    int EndPage { get; set; }
    int ApplyTo { get; set; }
    double MediaBox0 { get; set; }
    double MediaBox1 { get; set; }
    double MediaBox2 { get; set; }
    double MediaBox3 { get; set; }
    double CropBox0 { get; set; }
    double CropBox1 { get; set; }
    double CropBox2 { get; set; }
    double CropBox3 { get; set; }
    double ArtBox0 { get; set; }
    double ArtBox1 { get; set; }
    double ArtBox2 { get; set; }
    double ArtBox3 { get; set; }
    double TrimBox0 { get; set; }
    double TrimBox1 { get; set; }
    double TrimBox2 { get; set; }
    double TrimBox3 { get; set; }
    double BleedBox0 { get; set; }
    double BleedBox1 { get; set; }
    double BleedBox2 { get; set; }
    double BleedBox3 { get; set; }
}

public interface ISPColor
{
    ushort ColorR { get; set; }
    ushort ColorG { get; set; }
    ushort ColorB { get; set; }
}

/// <summary>
/// ParentInfo, ChildInfo, NextInfo and PrevInfo each hold another SPLayerInfo, so layers can be
/// linked to a parent, a child and siblings on either side.
/// </summary>
public interface ISPLayerInfo
{
    string LayerName { get; set; }
    bool LayerState { get; set; }
    bool Modifiable { get; set; }
    bool RepresentLayer { get; set; }
    SPLayerInfo ParentInfo { get; set; }
    SPLayerInfo ChildInfo { get; set; }
    SPLayerInfo NextInfo { get; set; }
    SPLayerInfo PrevInfo { get; set; }
}

/// <summary>
/// NextRange links one page-label range to the next, and each range gives its own StartPage,
/// NumberStyle, LabelPrefix and FirstNumber.
/// </summary>
public interface ISPPageLabelsInfo
{
    int StartPage { get; set; }
    NumberStyle NumberStyle { get; set; }
    string LabelPrefix { get; set; }
    int FirstNumber { get; set; }
    SPPageLabelsInfo NextRange { get; set; }
}

public interface ISPPen
{
    double LineWidth { get; set; }
}

/// <summary>
/// Devmode is a uint with UseDevmode as a separate flag, and StartPage and EndPage are independent
/// ints.
/// </summary>
public interface ISPPrint
{
    string JobName { get; set; }
    string PrinterName { get; set; }
    uint Devmode { get; set; }
    bool UseDevmode { get; set; }
    string OutputFile { get; set; }
    int StartPage { get; set; }
    int EndPage { get; set; }
    int Copies { get; set; }
    bool Collate { get; set; }
}

/// <summary>
/// ISPPage holds only Width, Height and NumberOfPages, all of them settable.
/// </summary>
public interface ISPPage
{
    double Width { get; set; }
    double Height { get; set; }
    int NumberOfPages { get; set; }
}

/// <summary>
/// Position, size and indents place the text, and Transformation11 to Transformation22 are four
/// separate doubles, the same set that ISPImage has.
/// </summary>
public interface ISPTextData
{
    int PageNumber { get; set; }
    double PositionX { get; set; }
    double PositionY { get; set; }
    double Width { get; set; }
    double Height { get; set; }
    double StartIndent { get; set; }
    double LastIndent { get; set; }
    string Text { get; set; }
    string FontName { get; set; }
    double FontSize { get; set; }
    double Spacing { get; set; }
    short ColorR { get; set; }
    short ColorG { get; set; }
    short ColorB { get; set; }
    bool Bold { get; set; }
    bool Italic { get; set; }
    bool Horizontal { get; set; }
    double Transformation11 { get; set; }
    double Transformation12 { get; set; }
    double Transformation21 { get; set; }
    double Transformation22 { get; set; }
    Language Language { get; set; }
    TextRenderingMode RenderingMode { get; set; }
    bool Behind { get; set; }
    double TransparentRatio { get; set; }
    BlendMode BlendMode { get; set; }
}

/// <summary>
/// Unlike ISPTextData, whose ColorR, ColorG and ColorB are short, this interface gives the text
/// colour as ushort components.
/// </summary>
public interface ISPPageNumber
{
    Position Position { get; set; }
    double TransparentRatio { get; set; }
    NumberStyle NumberStyle { get; set; }
    int StartNumber { get; set; }
    int StartPage { get; set; }
    string Prefix { get; set; }
    string Postfix { get; set; }
    string FontName { get; set; }
    double FontSize { get; set; }
    bool Bold { get; set; }
    bool Italic { get; set; }
    ushort TextColorR { get; set; }
    ushort TextColorG { get; set; }
    ushort TextColorB { get; set; }
}

/// <summary>
/// CreationDate and ModifiedDate are strings, not DateTime, so their text is stored without
/// parsing.
/// </summary>
public interface ISPEmbeddedFileInfo
{
    string Name { get; set; }
    string Description { get; set; }
    string CreationDate { get; set; }
    string ModifiedDate { get; set; }
    short FileType { get; set; }
    uint CompressedSize { get; set; }
    uint SizeOfStream { get; set; }
}

public interface ISPSignature
{
}

public interface ISPWatermarkInfo
{
}

public interface ISPPdfInfo
{
}

public interface ISPAnnotationInfo
{
}

/// <summary>
/// Each declaration from here on pairs an interface Guid with the class that `new` creates. Casts
/// and QueryInterface match on that Guid, so it must stay the control's own value.
/// </summary>
[ComImport, Guid("69C575AE-682B-4102-83BB-222802FC328E"), CoClass(typeof(OleStreamClass))]
public interface OleStream : IOleStream { }

[ComImport, Guid("78B3CE2F-76F4-4AAF-ABB2-A55616C84C90"), CoClass(typeof(PdfFontInfoClass))]
public interface PdfFontInfo : IPdfFontInfo { }

[ComImport, Guid("45394AA4-40DA-48C4-9AF5-9881B328D36B"), CoClass(typeof(SPAnnotSettingClass))]
public interface SPAnnotSetting : ISPAnnotSetting { }

[ComImport, Guid("3DF3E092-4FCB-577E-81BC-AF464F5A2D72"), CoClass(typeof(SPAnnotationInfoClass))]
public interface SPAnnotationInfo : ISPAnnotationInfo { }

[ComImport, Guid("509E745C-AB26-411F-983A-E3099A4C5F76"), CoClass(typeof(SPBezierClass))]
public interface SPBezier : ISPBezier { }

[ComImport, Guid("1B6760BC-48ED-4882-A31A-34243068ADF4"), CoClass(typeof(SPCertInfoClass))]
public interface SPCertInfo : ISPCertInfo { }

[ComImport, Guid("880F9BCA-CF5E-477F-A2C4-1FD986A9FECF"), CoClass(typeof(SPCertInfoCollectionClass))]
public interface SPCertInfoCollection : ISPCertInfoCollection { }

[ComImport, Guid("D7356F74-34BB-449D-90F1-D17904D751AF"), CoClass(typeof(SPColorClass))]
public interface SPColor : ISPColor { }

[ComImport, Guid("801E6A28-F029-4A4B-B752-993BB7640EAC"), CoClass(typeof(SPDocInfoClass))]
public interface SPDocInfo : ISPDocInfo { }

[ComImport, Guid("AD0E887F-F0A3-5117-B26D-70661116E1AB"), CoClass(typeof(SPEmbeddedFileInfoClass))]
public interface SPEmbeddedFileInfo : ISPEmbeddedFileInfo { }

[ComImport, Guid("4060FFEF-80A9-4C76-90CD-7A1F51DF0B2A"), CoClass(typeof(SPImageClass))]
public interface SPImage : ISPImage { }

[ComImport, Guid("4F7AFA63-2FB0-425A-B864-DE4F5BC97E6A"), CoClass(typeof(SPInitialPrintClass))]
public interface SPInitialPrint : ISPInitialPrint { }

[ComImport, Guid("E175D6D1-9571-46FC-AE23-2CC0C790A91C"), CoClass(typeof(SPInitialViewClass))]
public interface SPInitialView : ISPInitialView { }

[ComImport, Guid("0ED81803-5BCB-4792-8FDA-A120EBE7BA2C"), CoClass(typeof(SPItemClass))]
public interface SPItem : ISPItem { }

[ComImport, Guid("AB400CE4-25AB-42BE-8E23-80529D9F54DD"), CoClass(typeof(SPLayerInfoClass))]
public interface SPLayerInfo : ISPLayerInfo { }

[ComImport, Guid("E5DC2317-E633-442C-BF84-6AEB5BCAFC5E"), CoClass(typeof(SPLineClass))]
public interface SPLine : ISPLine { }

/// <summary>
/// SPOutlineCollection, SPOutlineItem and SPSecurity name classes ending in Object rather than
/// Class. So `new` on them creates SPOutlineCollectionObject, SPOutlineItemObject and
/// SPSecurityObject, not the SP...Class types that Members.cs extends.
/// </summary>
[ComImport, Guid("98033184-B986-4C4D-A7D9-6E7A3823A25D"), CoClass(typeof(SPOutlineCollectionObject))]
public interface SPOutlineCollection : ISPOutlineCollection { }

[ComImport, Guid("F54E62A5-6129-499E-90E2-3787C7EC8AF1"), CoClass(typeof(SPOutlineItemObject))]
public interface SPOutlineItem : ISPOutlineItem { }

[ComImport, Guid("A932B79D-2AD5-5403-9384-01EF679638A3"), CoClass(typeof(SPPageClass))]
public interface SPPage : ISPPage { }

[ComImport, Guid("D899FD9E-D52F-41EF-92C6-61F4A2C5591B"), CoClass(typeof(SPPageBoundaryInfoClass))]
public interface SPPageBoundaryInfo : ISPPageBoundaryInfo { }

[ComImport, Guid("5C82FC9B-9E36-42C9-BB98-06ADD4DF65EC"), CoClass(typeof(SPPageLabelsInfoClass))]
public interface SPPageLabelsInfo : ISPPageLabelsInfo { }

[ComImport, Guid("36B4CB5A-904D-55E3-8CED-3296F7B55D3E"), CoClass(typeof(SPPageNumberClass))]
public interface SPPageNumber : ISPPageNumber { }

[ComImport, Guid("CFFFFB1D-D86B-5C44-89AE-8F3B97173F9A"), CoClass(typeof(SPPdfInfoClass))]
public interface SPPdfInfo : ISPPdfInfo { }

[ComImport, Guid("2C279747-6EAE-4502-9A41-C00B58395512"), CoClass(typeof(SPPenClass))]
public interface SPPen : ISPPen { }

[ComImport, Guid("49855BB6-C31A-5521-A6F1-82FFBF05D3D0"), CoClass(typeof(SPPrintClass))]
public interface SPPrint : ISPPrint { }

[ComImport, Guid("CF8C88BD-27C2-41FF-8775-29B7128B2536"), CoClass(typeof(SPRecipientClass))]
public interface SPRecipient : ISPRecipient { }

[ComImport, Guid("10463BFF-AFDB-40AE-BBD8-1BB2218E2C25"), CoClass(typeof(SPRecipientsCollectionClass))]
public interface SPRecipientsCollection : ISPRecipientsCollection { }

[ComImport, Guid("6D2B373A-E64F-4244-B20F-79BC15854885"), CoClass(typeof(SPRectClass))]
public interface SPRect : ISPRect { }

/// <summary>
/// `new SPSecurity()` creates SPSecurityObject, as with SPOutlineCollection above.
/// </summary>
[ComImport, Guid("0AA0F875-B866-480A-90F3-4ED7AE517204"), CoClass(typeof(SPSecurityObject))]
public interface SPSecurity : ISPSecurity { }

/// <summary>
/// SPSignature adds no members because ISPSignature is empty, and the same holds for
/// SPWatermarkInfo, SPPdfInfo, SPAnnotationInfo and SPItem.
/// </summary>
[ComImport, Guid("3AFBB8FC-7177-50A1-A4E5-798F570C0FB9"), CoClass(typeof(SPSignatureClass))]
public interface SPSignature : ISPSignature { }

/// <summary>
/// SPSignatureCertInStoreClass is the class that Members.cs fills with extern properties, so an
/// object from `new SPSignatureCertInStore()` has those members.
/// </summary>
[ComImport, Guid("452FC90B-6850-4133-8215-F5B32FFA73A7"), CoClass(typeof(SPSignatureCertInStoreClass))]
public interface SPSignatureCertInStore : ISPSignatureCertInStore { }

[ComImport, Guid("CC0A0762-255F-5B8D-81AC-81466C53A9C6"), CoClass(typeof(SPTextDataClass))]
public interface SPTextData : ISPTextData { }

[ComImport, Guid("57490E93-8FA7-4E84-BFD3-4E7601D74933"), CoClass(typeof(SPTextFormClass))]
public interface SPTextForm : ISPTextForm { }

[ComImport, Guid("4F3B5B5D-605D-489A-95FF-70D886067A3A"), CoClass(typeof(SPTextPositionClass))]
public interface SPTextPosition : ISPTextPosition { }

[ComImport, Guid("B779E113-7CC3-565D-A339-E7D302584AA8"), CoClass(typeof(SPWatermarkInfoClass))]
public interface SPWatermarkInfo : ISPWatermarkInfo { }
