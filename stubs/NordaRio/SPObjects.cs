// Stand-in for the GalmeZo control's data objects (NordaRio, a native COM library not on this machine): plain
// managed classes behind the coclass interfaces that keep the values set on them.
using System;

namespace NordaRio;

public partial class SPAnnotationInfoClass : SPAnnotationInfo
{
}

public partial class SPBezierClass : SPBezier
{
    public double X0 { get; set; }
    public double Y0 { get; set; }
    public double X1 { get; set; }
    public double Y1 { get; set; }
    public double X2 { get; set; }
    public double Y2 { get; set; }
    public double X3 { get; set; }
    public double Y3 { get; set; }
}

public partial class SPColorClass : SPColor
{
    public ushort ColorR { get; set; }
    public ushort ColorG { get; set; }
    public ushort ColorB { get; set; }
}

public partial class SPDocInfoClass : SPDocInfo
{
    public string Title { get; set; }
    public string Author { get; set; }
    public string Subject { get; set; }
    public string Keywords { get; set; }
    public string Creator { get; set; }
    public string Producer { get; set; }
    public string Trapped { get; set; }
}

public partial class SPEmbeddedFileInfoClass : SPEmbeddedFileInfo
{
    public string Name { get; set; }
    public string Description { get; set; }
    public string CreationDate { get; set; }
    public string ModifiedDate { get; set; }
    public short FileType { get; set; }
    public uint CompressedSize { get; set; }
    public uint SizeOfStream { get; set; }
}

public partial class SPImageClass : SPImage
{
    public int PageNumber { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public object ImageStream { get; set; }
    public uint SizeOfStream { get; set; }
    public string ImageFileName { get; set; }
    public bool Behind { get; set; }
    public double TransparentRatio { get; set; }
    public BlendMode BlendMode { get; set; }
    public bool AspectRatio { get; set; }
    public CompressFormat CompressFormatColor { get; set; }
    public CompressFormat CompressFormatGray { get; set; }
    public CompressFormatMono CompressFormatMono { get; set; }
    public ushort JpegQuality { get; set; }
    public ushort DpiColor { get; set; }
    public ushort DpiGray { get; set; }
    public ushort DpiMono { get; set; }
    public DownSampling DownSamplingColor { get; set; }
    public DownSampling DownSamplingGray { get; set; }
    public DownSampling DownSamplingMono { get; set; }
    public int EndPage { get; set; }
    public double Transformation11 { get; set; }
    public double Transformation12 { get; set; }
    public double Transformation21 { get; set; }
    public double Transformation22 { get; set; }
    public ushort FitPageFlag { get; set; }
    public ushort ReferencePoint { get; set; }
    public TargetPages ApplyTo { get; set; }
}

public partial class SPInitialPrintClass : SPInitialPrint
{
    public Duplex Duplex { get; set; }
    public bool PickTrayByPDFSize { get; set; }
    public string PrintPageRange { get; set; }
    public short Copies { get; set; }
    public PageBoundary PrintArea { get; set; }
    public PageBoundary PrintClip { get; set; }
    public short PrintScaling { get; set; }
}

public partial class SPInitialViewClass : SPInitialView
{
    public int PageNumber { get; set; }
    public double Magnification { get; set; }
    public PageMode PageMode { get; set; }
    public PageLayout PageLayout { get; set; }
    public bool HideToolbar { get; set; }
    public bool HideMenubar { get; set; }
    public bool HideWindowUI { get; set; }
    public bool FitWindow { get; set; }
    public bool CenterWindow { get; set; }
    public bool DisplayDocumentTitle { get; set; }
}

public partial class SPItemClass : SPItem
{
}

public partial class SPLayerInfoClass : SPLayerInfo
{
    public string LayerName { get; set; }
    public bool LayerState { get; set; }
    public bool Modifiable { get; set; }
    public bool RepresentLayer { get; set; }
    public SPLayerInfo ParentInfo { get; set; }
    public SPLayerInfo ChildInfo { get; set; }
    public SPLayerInfo NextInfo { get; set; }
    public SPLayerInfo PrevInfo { get; set; }
}

public partial class SPLineClass : SPLine
{
    public double StartX { get; set; }
    public double StartY { get; set; }
    public double EndX { get; set; }
    public double EndY { get; set; }
}

public partial class SPOutlineCollectionObject : SPOutlineCollection
{
    public int NumberOfTopLevelItems { get; set; }
    public virtual int SetValue(int flag, ref int doc) => throw new NotSupportedException();
    public virtual int GetParent(int idParam, out SPOutlineItem itemParam) => throw new NotSupportedException();
    public virtual int GetPrevious(int idParam, out SPOutlineItem itemParam) => throw new NotSupportedException();
    public virtual int GetItemByID(int idParam, out SPOutlineItem itemParam) => throw new NotSupportedException();
    public virtual int SetItem(SPOutlineItem itemParam) => throw new NotSupportedException();
    public virtual int DeleteItem(int idParam) => throw new NotSupportedException();
    public virtual int ConvertValue(int flag, nint doc) => throw new NotSupportedException();
}

public partial class SPOutlineItemObject : SPOutlineItem
{
    public ActionType ActionType { get; set; }
    public int JumpPageNumber { get; set; }
    public string URI { get; set; }
    public FitType FitType { get; set; }
    public double FitLeft { get; set; }
    public double FitRight { get; set; }
    public double FitTop { get; set; }
    public double FitBottom { get; set; }
    public double FitZoom { get; set; }
    public ushort FontStyle { get; set; }
    public int ItemID { get; set; }
    public int ChildCount { get; set; }
    public string Title { get; set; }
    public bool OpenChild { get; set; }
    public ushort TextColorR { get; set; }
    public ushort TextColorG { get; set; }
    public ushort TextColorB { get; set; }
    public virtual int SetValue(int type, int value) => throw new NotSupportedException();
}

public partial class SPPageClass : SPPage
{
    public double Width { get; set; }
    public double Height { get; set; }
    public int NumberOfPages { get; set; }
}

public partial class SPPageBoundaryInfoClass : SPPageBoundaryInfo
{
    public int StartPage { get; set; }
    public int EndPage { get; set; }
    public int ApplyTo { get; set; }
    public double MediaBox0 { get; set; }
    public double MediaBox1 { get; set; }
    public double MediaBox2 { get; set; }
    public double MediaBox3 { get; set; }
    public double CropBox0 { get; set; }
    public double CropBox1 { get; set; }
    public double CropBox2 { get; set; }
    public double CropBox3 { get; set; }
    public double ArtBox0 { get; set; }
    public double ArtBox1 { get; set; }
    public double ArtBox2 { get; set; }
    public double ArtBox3 { get; set; }
    public double TrimBox0 { get; set; }
    public double TrimBox1 { get; set; }
    public double TrimBox2 { get; set; }
    public double TrimBox3 { get; set; }
    public double BleedBox0 { get; set; }
    public double BleedBox1 { get; set; }
    public double BleedBox2 { get; set; }
    public double BleedBox3 { get; set; }
}

public partial class SPPageLabelsInfoClass : SPPageLabelsInfo
{
    public int StartPage { get; set; }
    public NumberStyle NumberStyle { get; set; }
    public string LabelPrefix { get; set; }
    public int FirstNumber { get; set; }
    public SPPageLabelsInfo NextRange { get; set; }
}

public partial class SPPageNumberClass : SPPageNumber
{
    public Position Position { get; set; }
    public double TransparentRatio { get; set; }
    public NumberStyle NumberStyle { get; set; }
    public int StartNumber { get; set; }
    public int StartPage { get; set; }
    public string Prefix { get; set; }
    public string Postfix { get; set; }
    public string FontName { get; set; }
    public double FontSize { get; set; }
    public bool Bold { get; set; }
    public bool Italic { get; set; }
    public ushort TextColorR { get; set; }
    public ushort TextColorG { get; set; }
    public ushort TextColorB { get; set; }
}

public partial class SPPdfInfoClass : SPPdfInfo
{
}

public partial class SPPenClass : SPPen
{
    public double LineWidth { get; set; }
}

public partial class SPPrintClass : SPPrint
{
    public string JobName { get; set; }
    public string PrinterName { get; set; }
    public uint Devmode { get; set; }
    public bool UseDevmode { get; set; }
    public string OutputFile { get; set; }
    public int StartPage { get; set; }
    public int EndPage { get; set; }
    public int Copies { get; set; }
    public bool Collate { get; set; }
}

public partial class SPRectClass : SPRect
{
    public bool Fill { get; set; }
    public double StartX { get; set; }
    public double StartY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
}

public partial class SPSecurityObject : SPSecurity
{
    public virtual int SetP(bool p1, bool p2, bool p3, bool p4, bool p5, bool p6, bool p7, bool p8, bool p9, bool p10, bool p11, bool p12, bool p13, bool p14, bool p15) => throw new NotSupportedException();
    public PasswordSettings SetUserPassword { get; set; }
    public PasswordSettings SetOwnerPassword { get; set; }
    public string UserPassword { get; set; }
    public string OwnerPassword { get; set; }
    public SecurityFilter Filter { get; set; }
    public int Permissions { get; set; }
    public EncryptionLevel EncryptionLevel { get; set; }
    public int EncryptPasswordFlag { get; set; }
}

public partial class SPSignatureClass : SPSignature
{
}

public partial class SPTextDataClass : SPTextData
{
    public int PageNumber { get; set; }
    public double PositionX { get; set; }
    public double PositionY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public double StartIndent { get; set; }
    public double LastIndent { get; set; }
    public string Text { get; set; }
    public string FontName { get; set; }
    public double FontSize { get; set; }
    public double Spacing { get; set; }
    public short ColorR { get; set; }
    public short ColorG { get; set; }
    public short ColorB { get; set; }
    public bool Bold { get; set; }
    public bool Italic { get; set; }
    public bool Horizontal { get; set; }
    public double Transformation11 { get; set; }
    public double Transformation12 { get; set; }
    public double Transformation21 { get; set; }
    public double Transformation22 { get; set; }
    public Language Language { get; set; }
    public TextRenderingMode RenderingMode { get; set; }
    public bool Behind { get; set; }
    public double TransparentRatio { get; set; }
    public BlendMode BlendMode { get; set; }
}

public partial class SPTextFormClass : SPTextForm
{
    public int PageNumber { get; set; }
    public double StartX { get; set; }
    public double StartY { get; set; }
    public double Width { get; set; }
    public double Height { get; set; }
    public string FieldName { get; set; }
    public string FieldValue { get; set; }
    public short BackColorR { get; set; }
    public short BackColorG { get; set; }
    public short BackColorB { get; set; }
    public short BorderColorR { get; set; }
    public short BorderColorG { get; set; }
    public short BorderColorB { get; set; }
    public string BorderStyle { get; set; }
    public double BorderWidth { get; set; }
    public TextAlign TextAlign { get; set; }
    public bool ReadOnly { get; set; }
    public bool Required { get; set; }
    public bool NoExport { get; set; }
    public bool MultiLine { get; set; }
    public bool Password { get; set; }
    public int MaxLength { get; set; }
    public bool NoView { get; set; }
    public string FontName { get; set; }
    public double FontSize { get; set; }
    public short FontColorR { get; set; }
    public short FontColorG { get; set; }
    public short FontColorB { get; set; }
}

public partial class SPTextPositionClass : SPTextPosition
{
    public int PageNumber { get; set; }
    public double XMin { get; set; }
    public double YMin { get; set; }
    public double XMax { get; set; }
    public double YMax { get; set; }
    public SPTextPosition NextPosition { get; set; }
    public SPTextPosition PrevPosition { get; set; }
    public uint CurrentPositionColor { get; set; }
    public bool EnableColor { get; set; }
    public int GroupID { get; set; }
}

public partial class SPWatermarkInfoClass : SPWatermarkInfo
{
}
