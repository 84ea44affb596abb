// Stand-in helper (not part of the GalmeZo control): PDFsharp's core build finds no fonts on Linux by itself, so this
// resolver hands it the TrueType file that fontconfig (`fc-match`) picks for a family name, bold and italic
// (Debian's fonts-dejavu-core when nothing closer is installed).
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;

namespace NordaRio;

public sealed class FontResolver : IFontResolver
{
    private static readonly object Gate = new object();
    private readonly ConcurrentDictionary<string, byte[]> files = new ConcurrentDictionary<string, byte[]>();

    /// <summary>Makes PDFsharp resolve fonts through fontconfig (once per process).</summary>
    public static void Install()
    {
        lock (Gate)
            if (GlobalFontSettings.FontResolver == null)
                GlobalFontSettings.FontResolver = new FontResolver();
    }

    /// <summary>An XFont for a family name (any installed one; Arial, Courier New ... match their look-alikes).</summary>
    public static XFont Font(string familyName, double size, bool bold, bool italic)
    {
        Install();
        var style = (bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (italic ? XFontStyleEx.Italic : XFontStyleEx.Regular);
        return new XFont(string.IsNullOrEmpty(familyName) ? "Sans" : familyName, size > 0 ? size : 10, style);
    }

    public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
    {
        string pattern = familyName + (bold ? ":bold" : "") + (italic ? ":italic" : "") + ":fontformat=TrueType";
        string file = Run("fc-match", "-f %{file} \"" + pattern.Replace("\"", "") + "\"");
        return File.Exists(file) ? new FontResolverInfo(file) : null;
    }

    public byte[] GetFont(string faceName) => files.GetOrAdd(faceName, File.ReadAllBytes);

    private static string Run(string program, string arguments)
    {
        var info = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
        using (var process = Process.Start(info))
        {
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output.Trim();
        }
    }
}
