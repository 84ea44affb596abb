/*
 * Holds one text run with its font, colour, spacing, rendering mode and placement.
 * TextOperations.GetText fills it from the control's data, and AddText reads it back. The
 * constructor gives every attribute a default so a new instance can be added as is. SetFont turns
 * a control font name that carries style words into a System.Drawing Font with matching style.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Text
{
    using System;
    using System.Drawing;
    using System.Text;

    /// <summary>
    /// Class that defines a text with all attributes
    /// </summary>
    internal class PDFText : ContentBase, IPDFText
    {
        /// <summary>
        /// Gets or sets a value indicating whether [horizontal text].
        /// </summary>
        /// <value>
        /// <c>true</c> if [horizontal text]; otherwise, <c>false</c>.
        /// </value>
        public bool HorizontalText { get; set; }

        /// <summary>
        /// Gets or sets the rendering mode.
        /// </summary>
        /// <value>
        /// The rendering mode.
        /// </value>
        public TextRenderMode RenderingMode { get; set; }

        /// <summary>
        /// Gets or sets the character spacing.
        /// </summary>
        /// <value>
        /// The character spacing.
        /// </value>
        public long CharacterSpacing { get; set; }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>
        /// The text.
        /// </value>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the font.
        /// </summary>
        /// <value>
        /// The font.
        /// </value>
        public Font Font { get; set; }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        public Color Color { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PDFText"/> class.
        /// </summary>
        public PDFText()
        {
            // Defaults: empty text, a size-10 font, black, no extra spacing, horizontal writing,
            // fill rendering and a default rendering matrix.
            this.Text = string.Empty;
            this.Font = new Font("MS Sans Serif", 10);
            this.Color = Color.Black;
            this.CharacterSpacing = 0;
            this.HorizontalText = true;
            this.RenderingMode = TextRenderMode.FillText;
            this.RenderingMatrix = new RenderMatrix();
            this.RenderingMode = TextRenderMode.FillText;
        }

        /// <summary>
        /// Sets the font from a string with logical format requirements and a font size
        /// </summary>
        internal void SetFont(string fontString, float fontSize)
        {
            // get real fontname, style & size
            bool isBold = fontString.ToLower().Contains("Bold".ToLower());
            // Style detection ignores case, but only the exact spellings "Bold"/"bold" and
            // "Italic"/"italic" are cut from the name below, so "BOLD" sets the style yet stays in
            // the name; fontString must not be null.
            bool isItalic = fontString.ToLower().Contains("Italic".ToLower());
            var boldItalicRemovedFontname = new StringBuilder(fontString);
            FontStyle fontStyle = FontStyle.Regular;

            if (isBold)
            {
                fontStyle = fontStyle | FontStyle.Bold;
                boldItalicRemovedFontname = boldItalicRemovedFontname.Replace("Bold", string.Empty);
                boldItalicRemovedFontname = boldItalicRemovedFontname.Replace("Bold".ToLower(), string.Empty);
            }

            if (isItalic)
            {
                fontStyle = fontStyle | FontStyle.Italic;
                boldItalicRemovedFontname = boldItalicRemovedFontname.Replace("Italic", string.Empty);
                boldItalicRemovedFontname = boldItalicRemovedFontname.Replace("Italic".ToLower(), string.Empty);
            }

            // cut out prefixes and postfixes
            string correctFontName = boldItalicRemovedFontname.ToString();
            // A trailing separator removes every comma and hyphen in the name, e.g. "Arial,Bold"
            // becomes "Arial," and then "Arial", and "Times-BoldItalic" becomes "Times"; names
            // without a trailing separator keep their inner separators.
            if (correctFontName.EndsWith(",") || correctFontName.EndsWith("-"))
            {
                correctFontName = correctFontName.Replace(",", string.Empty);
                correctFontName = correctFontName.Replace("-", string.Empty);
            }

            // create font
            var font = new Font(correctFontName, fontSize, fontStyle);

            // fallback if above evaluation goes completely wrong.
            if (font.FontFamily.Name == "Microsoft Sans Serif" && fontString != "Microsoft Sans Serif")
            {
                // If the cleaned name resolved to Microsoft Sans Serif but the raw name was
                // something else, the raw name is tried instead, keeping the parsed style.
                font.Dispose();
                font = new Font(fontString, fontSize, fontStyle);
            }

            // The new font replaces the current one; the previous instance is not disposed here.
            this.Font = font;
        }

        public override string ToString()
        {
            return this.Text;
        }

        /// <summary>
        /// Disposes the object and performs cleanup.
        /// </summary>
        public void Dispose()
        {
            // Only the Font holds an unmanaged resource, so it is the only thing released.
            if (this.Font != null)
            {
                this.Font.Dispose();
            }
        }
    }
}
