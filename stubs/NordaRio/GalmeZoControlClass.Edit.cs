// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): editing the open document's pages. Text from an
// XML file, page numbers, paths (lines, rectangles, Bezier curves) and the removal of text are written with PDFsharp;
// text is read back through ghostscript (Ghostscript.cs) and images straight from the pages' objects, both as cursors
// that SetExtractCondition starts. Coordinates are PDF points from the lower left corner of the page (an image's
// position is its lower left corner, as AddImage takes it).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;
using PdfSharp.Pdf.Content;
using PdfSharp.Pdf.Content.Objects;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    private const int Done = 0, NoMore = 1;
    /// <summary>HRESULT for a page number outside the open document (E_INVALIDARG).</summary>
    private const int InvalidArgument = unchecked((int)0x80070057);

    private int extractPage;
    private short extractUnit;
    private Queue<SPTextData> textRuns;
    private Queue<ExtractedImage> images;
    private XGraphics path;
    private XPen pathPen = new XPen(XColors.Black, 1);
    private XColor fillColor = XColors.Black;

    /// <summary>Adds the text runs an XML file describes: &lt;Text&gt; elements (at any depth) holding the text,
    /// with SPTextData's property names as attributes (PageNumber, PositionX, PositionY, FontName, FontSize, Bold,
    /// Italic, ColorR/G/B ...).</summary>
    public virtual int AddPageText(string xmlFileNameParam)
    {
        foreach (var element in XDocument.Load(xmlFileNameParam).Descendants("Text"))
        {
            SPTextData text = new SPTextData { Text = element.Value, FontSize = 10 };
            foreach (var attribute in element.Attributes())
            {
                var property = typeof(SPTextDataClass).GetProperty(attribute.Name.LocalName);
                if (property == null)
                    throw new COMException("Unknown text attribute " + attribute.Name, InvalidArgument);
                var type = property.PropertyType;
                property.SetValue(text, type.IsEnum ? Enum.Parse(type, attribute.Value) : Convert.ChangeType(attribute.Value, type, CultureInfo.InvariantCulture));
            }
            int result = AddText(text);
            if (result != Done)
                return result;
        }
        return Done;
    }

    /// <summary>Removes every text object (BT ... ET) from the page's content.</summary>
    public virtual int RemoveText(int pageNumberParam)
    {
        var page = EditPage(pageNumberParam);
        var kept = new CSequence();
        bool inText = false;
        foreach (var item in ContentReader.ReadContent(page))
        {
            var op = item as COperator;
            if (op?.OpCode.OpCodeName == OpCodeName.BT)
                inText = true;
            else if (!inText)
                kept.Add(item);
            else if (op?.OpCode.OpCodeName == OpCodeName.ET)
                inText = false;
        }
        page.Contents.ReplaceContent(kept);
        OnChanged();
        return Done;
    }

    /// <summary>Chooses the page that GetText and ImageExtract read next; unit 1 gives each text object on its own,
    /// 2 (lines) and 4 (blocks) join the objects that share a base line.</summary>
    public virtual int SetExtractCondition(int pageNumberParam, short unitParam, int lineThresholdParam, int horizontalThresholdParam, short fontTypeParam)
    {
        EditPage(pageNumberParam);
        extractPage = pageNumberParam;
        extractUnit = unitParam;
        textRuns = null;
        images = null;
        return Done;
    }

    /// <summary>The next text run of the page SetExtractCondition chose: 0 with the run, 1 (and null) after the last.</summary>
    public virtual int GetText(out SPTextData textDataParam)
    {
        textRuns ??= new Queue<SPTextData>(ReadTextRuns(extractPage, extractUnit));
        textDataParam = textRuns.Count > 0 ? textRuns.Dequeue() : null;
        return textDataParam == null ? NoMore : Done;
    }

    public virtual int GetTextWidth(string textParam, string fontNameParam, double fontSizeParam, double spacingParam, Language languageParam, out double widthParam)
    {
        widthParam = MeasureText(textParam ?? "", Font(fontNameParam, fontSizeParam, false, false), spacingParam);
        return Done;
    }

    /// <summary>Writes page numbers from StartPage to the last page, counting from StartNumber, in the style and at
    /// the place (a margin of 20 points from the edges) that the settings give.</summary>
    public virtual int InsertPageNumber(SPPageNumber pageNumberParam)
    {
        var settings = pageNumberParam;
        EditPage(settings.StartPage);
        var font = Font(settings.FontName, settings.FontSize, settings.Bold, settings.Italic);
        var brush = new XSolidBrush(Colour(settings.TextColorR, settings.TextColorG, settings.TextColorB, settings.TransparentRatio));
        for (int number = settings.StartPage; number <= Document.PageCount; number++)
        {
            string text = settings.Prefix + FormatNumber(settings.StartNumber + number - settings.StartPage, settings.NumberStyle) + settings.Postfix;
            var page = Document.Pages[number - 1];
            double width = MeasureText(text, font, 0), margin = 20, cell = ((int)settings.Position - 1) % 3, row = ((int)settings.Position - 1) / 3;
            double x = cell == 0 ? margin : cell == 1 ? (page.Width.Point - width) / 2 : page.Width.Point - margin - width;
            double y = row == 0 ? page.Height.Point - margin - font.Size : row == 1 ? (page.Height.Point - font.Size) / 2 : margin;
            using (var graphics = XGraphics.FromPdfPage(page, XGraphicsPdfPageOptions.Append))
                graphics.DrawString(text, font, brush, x, page.Height.Point - y);
        }
        OnChanged();
        return Done;
    }

    public virtual int BeginPath(int pageNumberParam)
    {
        EndPath();
        path = XGraphics.FromPdfPage(EditPage(pageNumberParam), XGraphicsPdfPageOptions.Append);
        return Done;
    }

    public virtual int EndPath()
    {
        if (path == null)
            return NoMore;
        path.Dispose();
        path = null;
        OnChanged();
        return Done;
    }

    public virtual int SetPen(SPPen penParam)
    {
        pathPen = new XPen(pathPen.Color, penParam.LineWidth);
        return Done;
    }

    public virtual int SetStrokeColor(SPColor colorParam)
    {
        pathPen = new XPen(Colour(colorParam.ColorR, colorParam.ColorG, colorParam.ColorB, 0), pathPen.Width);
        return Done;
    }

    public virtual int SetFillColor(SPColor colorParam)
    {
        fillColor = Colour(colorParam.ColorR, colorParam.ColorG, colorParam.ColorB, 0);
        return Done;
    }

    public virtual int AddLine(SPLine lineParam)
    {
        PathGraphics().DrawLine(pathPen, lineParam.StartX, FromTop(lineParam.StartY), lineParam.EndX, FromTop(lineParam.EndY));
        return Done;
    }

    /// <summary>A rectangle from (StartX, StartY) with Width and Height: filled with the fill colour when Fill is
    /// set, else outlined with the pen.</summary>
    public virtual int AddRectangle(SPRect rectParam)
    {
        double top = FromTop(rectParam.StartY + rectParam.Height);
        if (rectParam.Fill)
            PathGraphics().DrawRectangle(new XSolidBrush(fillColor), rectParam.StartX, top, rectParam.Width, rectParam.Height);
        else
            PathGraphics().DrawRectangle(pathPen, rectParam.StartX, top, rectParam.Width, rectParam.Height);
        return Done;
    }

    public virtual int AddBezier(SPBezier bezierParam)
    {
        var b = bezierParam;
        PathGraphics().DrawBezier(pathPen, b.X0, FromTop(b.Y0), b.X1, FromTop(b.Y1), b.X2, FromTop(b.Y2), b.X3, FromTop(b.Y3));
        return Done;
    }

    /// <summary>The next image of the page SetExtractCondition chose. Called with a buffer smaller than the image
    /// file (e.g. none), it only sets sizeOfStreamParam to the file's size; with one large enough it fills it with
    /// the image file (JPEG or PNG) and moves on. 1 after the last image.</summary>
    public virtual int ImageExtract(out int pageNumberParam, out double positionXParam, out double positionYParam, out double widthParam, out double heightParam, ref object imageStreamParam, ref uint sizeOfStreamParam)
    {
        images ??= new Queue<ExtractedImage>(ReadImages(extractPage));
        pageNumberParam = extractPage;
        positionXParam = positionYParam = widthParam = heightParam = 0;
        if (images.Count == 0)
            return NoMore;
        var image = images.Peek();
        (positionXParam, positionYParam, widthParam, heightParam) = (image.Bounds.X, image.Bounds.Y, image.Bounds.Width, image.Bounds.Height);
        sizeOfStreamParam = (uint)image.File.Length;
        if (imageStreamParam is byte[] buffer && buffer.Length >= image.File.Length)
        {
            Array.Copy(image.File, buffer, image.File.Length);
            images.Dequeue();
        }
        return Done;
    }

    /// <summary>Makes the white (and nearly white) pixels of the images on the pages transparent (colour key
    /// masking); endPageParam -1 stands for the last page.</summary>
    public virtual int RemoveWhiteBackground(int startPageParam, int endPageParam)
    {
        int last = endPageParam == -1 ? Document.PageCount : endPageParam;
        EditPage(last);
        for (int number = startPageParam; number <= last; number++)
            foreach (var image in PlacedImages(EditPage(number)).Select(placed => placed.Image))
            {
                int components = image.Elements.GetInteger("/BitsPerComponent") == 8 ? Components(image) : 0;
                if (components == 0 || image.Elements.ContainsKey("/ImageMask"))
                    continue;
                var mask = new PdfArray(Document);
                for (int i = 0; i < components; i++)
                {
                    mask.Elements.Add(new PdfInteger(245));
                    mask.Elements.Add(new PdfInteger(255));
                }
                image.Elements["/Mask"] = mask;
            }
        OnChanged();
        return Done;
    }

    /// <summary>The page (1-based) of the open document; COMException for any other number.</summary>
    private PdfPage EditPage(int pageNumber)
    {
        if (Document == null || pageNumber < 1 || pageNumber > Document.PageCount)
            throw new COMException("Page " + pageNumber + " is not in the document.", InvalidArgument);
        return Document.Pages[pageNumber - 1];
    }

    private XGraphics PathGraphics() => path ?? throw new COMException("BeginPath was not called.", InvalidArgument);

    private double FromTop(double y) => path.PdfPage.Height.Point - y;

    /// <summary>An XFont for a family name (resolved by the font resolver the control installs).</summary>
    private static XFont Font(string familyName, double size, bool bold, bool italic)
    {
        var style = (bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
        return new XFont(string.IsNullOrEmpty(familyName) ? "Arial" : familyName, size > 0 ? size : 10, style);
    }

    private static double MeasureText(string text, XFont font, double spacing)
    {
        using (var measure = XGraphics.CreateMeasureContext(new XSize(1, 1), XGraphicsUnit.Point, XPageDirection.Downwards))
            return measure.MeasureString(text, font).Width + spacing * text.Length;
    }

    /// <summary>A colour from 0-255 channels; a transparent ratio between 0 and 1 (exclusive) is its opacity.</summary>
    private static XColor Colour(int red, int green, int blue, double transparentRatio)
    {
        var colour = XColor.FromArgb(red & 255, green & 255, blue & 255);
        return transparentRatio > 0 && transparentRatio < 1 ? XColor.FromArgb((int)(transparentRatio * 255), colour) : colour;
    }

    private static string FormatNumber(int number, NumberStyle style)
    {
        switch (style)
        {
            case NumberStyle.UpperRomanAlphabet:
            case NumberStyle.LowerRomanAlphabet:
                string roman = "";
                int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
                string[] letters = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
                for (int i = 0; i < values.Length; i++)
                    for (; number >= values[i]; number -= values[i])
                        roman += letters[i];
                return style == NumberStyle.LowerRomanAlphabet ? roman.ToLowerInvariant() : roman;
            case NumberStyle.UpperAlphabet:
            case NumberStyle.LowerAlphabet:
                string alpha = "";
                for (; number > 0; number = (number - 1) / 26)
                    alpha = (char)('A' + (number - 1) % 26) + alpha;
                return style == NumberStyle.LowerAlphabet ? alpha.ToLowerInvariant() : alpha;
            default:
                return number.ToString(CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The text objects of a page as ghostscript's txtwrite device reports them (base line, font, size),
    /// joined per line unless unit is 1 (by object).</summary>
    private IEnumerable<SPTextData> ReadTextRuns(int pageNumber, short unit)
    {
        string xml = null;
        WithSavedCopy(file => xml = Ghostscript.ExtractText(file, pageNumber, pageNumber, Password, "-dTextFormat=0"));
        double height = EditPage(pageNumber).Height.Point;
        var runs = new List<SPTextData>();
        var span = new Regex("<span bbox=\"([-\\d.]+) ([-\\d.]+) ([-\\d.]+) [-\\d.]+\" font=\"([^\"]*)\" size=\"([\\d.]+)\">(.*?)</span>", RegexOptions.Singleline);
        foreach (Match match in span.Matches(xml))
        {
            double Number(int group) => double.Parse(match.Groups[group].Value, CultureInfo.InvariantCulture);
            string text = string.Concat(Regex.Matches(match.Groups[6].Value, "c=\"([^\"]*)\"").Cast<Match>().Select(c => WebUtility.HtmlDecode(c.Groups[1].Value)));
            string font = Regex.Replace(match.Groups[4].Value, "^[A-Z]{6}\\+", "");
            var last = runs.LastOrDefault();
            if (unit != 1 && last != null && Math.Abs(last.PositionY - (height - Number(2))) < 0.5)
            {
                last.Text += (Number(1) - last.PositionX - last.Width > Number(5) * 0.2 ? " " : "") + text;
                last.Width = Number(3) - last.PositionX;
                continue;
            }
            runs.Add(new SPTextData
            {
                PageNumber = pageNumber, Text = text, FontName = font, FontSize = Number(5), PositionX = Number(1),
                PositionY = height - Number(2), Width = Number(3) - Number(1), Height = Number(5), Horizontal = true,
                Bold = font.IndexOf("Bold", StringComparison.OrdinalIgnoreCase) >= 0,
                Italic = font.IndexOf("Italic", StringComparison.OrdinalIgnoreCase) >= 0 || font.IndexOf("Oblique", StringComparison.OrdinalIgnoreCase) >= 0,
                Transformation11 = 1, Transformation22 = 1
            });
        }
        return runs;
    }

    private sealed class ExtractedImage
    {
        public RectangleF Bounds;
        public byte[] File;
    }

    private sealed class PlacedImage
    {
        public XMatrix Matrix;
        public PdfDictionary Image;
    }

    /// <summary>The images the page's content draws (Do of an image XObject), with their bounds, as JPEG (as
    /// stored) or PNG files; images in a form PDFsharp can't decode are left out.</summary>
    private IEnumerable<ExtractedImage> ReadImages(int pageNumber)
    {
        var page = EditPage(pageNumber);
        foreach (var placed in PlacedImages(page))
        {
            byte[] file = ImageFile(placed.Image);
            if (file == null)
                continue;
            var corners = new[] { new XPoint(0, 0), new XPoint(1, 1) }.Select(placed.Matrix.Transform).ToArray();
            double left = Math.Min(corners[0].X, corners[1].X), bottom = Math.Min(corners[0].Y, corners[1].Y);
            yield return new ExtractedImage
            {
                File = file,
                Bounds = new RectangleF((float)left, (float)bottom, (float)Math.Abs(corners[1].X - corners[0].X), (float)Math.Abs(corners[1].Y - corners[0].Y))
            };
        }
    }

    /// <summary>Follows the content's q/Q/cm to find where each image XObject is drawn.</summary>
    private static List<PlacedImage> PlacedImages(PdfPage page)
    {
        var found = new List<PlacedImage>();
        var states = new Stack<XMatrix>();
        var matrix = XMatrix.Identity;
        var xObjects = page.Resources.Elements.GetDictionary("/XObject");
        foreach (var op in ContentReader.ReadContent(page).OfType<COperator>())
        {
            switch (op.OpCode.OpCodeName)
            {
                case OpCodeName.q:
                    states.Push(matrix);
                    break;
                case OpCodeName.Q:
                    matrix = states.Count > 0 ? states.Pop() : XMatrix.Identity;
                    break;
                case OpCodeName.cm:
                    var n = op.Operands.Cast<CObject>().Select(o => o is CInteger i ? i.Value : ((CReal)o).Value).ToArray();
                    var cm = new XMatrix(n[0], n[1], n[2], n[3], n[4], n[5]);
                    cm.Append(matrix);
                    matrix = cm;
                    break;
                case OpCodeName.Do:
                    var image = xObjects?.Elements.GetDictionary(((CName)op.Operands[0]).Name);
                    if (image?.Elements.GetName("/Subtype") == "/Image")
                        found.Add(new PlacedImage { Matrix = matrix, Image = image });
                    break;
            }
        }
        return found;
    }

    /// <summary>The colour components of an image's colour space (gray 1, RGB 3, an ICC profile's N), 0 for others.</summary>
    private static int Components(PdfDictionary image)
    {
        var space = image.Elements["/ColorSpace"];
        space = space is PdfReference reference ? reference.Value : space;
        if (space is PdfArray array && array.Elements.Count > 1 && array.Elements.GetName(0) == "/ICCBased")
            return array.Elements.GetDictionary(1).Elements.GetInteger("/N");
        string name = (space as PdfName)?.Value;
        return name == "/DeviceGray" ? 1 : name == "/DeviceRGB" ? 3 : 0;
    }

    private static byte[] ImageFile(PdfDictionary image)
    {
        string filter = image.Elements["/Filter"] is PdfArray filters ? filters.Elements.GetName(0) : image.Elements.GetName("/Filter");
        if (filter == "/DCTDecode")
            return image.Stream.Value;
        int width = image.Elements.GetInteger("/Width"), height = image.Elements.GetInteger("/Height");
        int components = Components(image);
        byte[] pixels = image.Stream.UnfilteredValue;
        if (image.Elements.GetInteger("/BitsPerComponent") != 8 || (components != 1 && components != 3) || pixels.Length < width * height * components)
            return null;
        using (var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
        {
            var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            var row = new byte[data.Stride];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                    for (int c = 0; c < 3; c++)
                        row[x * 3 + 2 - c] = pixels[(y * width + x) * components + (components == 3 ? c : 0)];
                Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
            }
            bitmap.UnlockBits(data);
            using (var png = new MemoryStream())
            {
                bitmap.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                return png.ToArray();
            }
        }
    }
}
