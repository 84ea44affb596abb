// Font resolver for PDFsharp on Linux (the control draws text with the fonts of Windows, which are not here): every
// family maps to Debian's DejaVu TrueType fonts (fonts-dejavu-core) - Sans, or Serif/Mono where the name asks for it.
using System.IO;
using PdfSharp.Fonts;

namespace NordaRio;

internal sealed class DejaVuFontResolver : IFontResolver
{
    private const string Folder = "/usr/share/fonts/truetype/dejavu/";

    public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
    {
        var name = familyName.ToLowerInvariant();
        var family = name.Contains("mono") || name.Contains("courier") ? "DejaVuSansMono"
            : name.Contains("serif") && !name.Contains("sans") || name.Contains("times") ? "DejaVuSerif" : "DejaVuSans";
        var slant = family == "DejaVuSerif" ? "Italic" : "Oblique";
        var style = bold && italic ? "-Bold" + slant : bold ? "-Bold" : italic ? "-" + slant : "";
        return new FontResolverInfo(family + style);
    }

    public byte[] GetFont(string faceName) => File.ReadAllBytes(Folder + faceName + ".ttf");
}
