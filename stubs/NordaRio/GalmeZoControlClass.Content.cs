// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): stamping content onto the open document's
// pages (AddText, AddImage) and attaching files (AddEmbeddedFile), handed on to PDFsharp; and SPTextData, the
// text object AddText takes.
using System;

namespace NordaRio;

public partial class SPTextDataClass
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
    public bool Horizontal { get; set; } = true;
    public double Transformation11 { get; set; } = 1;
    public double Transformation12 { get; set; }
    public double Transformation21 { get; set; }
    public double Transformation22 { get; set; } = 1;
    public Language Language { get; set; }
    public TextRenderingMode RenderingMode { get; set; }
    public bool Behind { get; set; }
    public double TransparentRatio { get; set; }
    public BlendMode BlendMode { get; set; }
}
