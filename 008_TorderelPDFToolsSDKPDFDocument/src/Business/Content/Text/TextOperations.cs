/*
 * Wraps the embedded viewer control's text calls for one open document and converts between its
 * SPTextData, SPPageNumber and font-width results and the toolkit's own types. GetText reads the
 * page's text runs lazily, one control call per run, and turns each into a PDFText. AddText copies
 * a PDFText into an SPTextData, first turning a named Position into absolute page coordinates
 * through GetAbsoluteTextPosition, which in turn uses MeasureString for the text width. RemoveText
 * and InsertPageNumber pass straight to the control. Each successful write ORs into the document's
 * WasManipulated flag, and a few COM error codes become PDFSecurityException while other COM
 * failures are traced and reported as false.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Text
{
    using System;
    using System.Collections.Generic;

    using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

    using NordaRio;
    using Position = Torderel.PDFToolsSDK.PDFDocument.Position;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The text operations.
    /// </summary>
    internal sealed class TextOperations : ContentOperationsBase, IPDFTextOperations
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TextOperations" /> class.
        /// </summary>
        /// 
        /// <param name="pdfDocument">
        /// The pdf Document.
        /// </param>
        public TextOperations(TorderelPDFDocument pdfDocument)
            : base(pdfDocument)
        {
        }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="extractCondition">
        ///   The extract condition.
        /// </param>
        /// <param name="pageNumber">
        ///   The page number.
        /// </param>
        /// <returns> A set of IPDFText objects that holds the informations needed </returns>
        /// <exception cref="PDFSecurityException">Wrong password or wrong User/Owner open mode.</exception>
        public IEnumerable<IPDFText> GetText(IPDFExtractCondition extractCondition, int pageNumber)
        {
            // GetText is an iterator, so this setup and the security check below only run once the
            // caller starts enumerating; if SetExtractCondition returns false, the result is an
            // empty sequence rather than an error.
            if (!this.SetExtractCondition(extractCondition, pageNumber))
            {
                yield break;
            }

            SPTextData xSpData = null;
            var getTextReturnValue = false;
            try
            {
                // The control's GetText works like a cursor: each call fills xSpData with the next
                // run, and a return of 1 ends the sequence, so any other value means a first run
                // is available.
                getTextReturnValue = this.pdfDocument.PDFControl.GetText(out xSpData) != 1;
            }
            catch (COMException comException)
            {
                // Only this error code becomes a PDFSecurityException; any other COMException is
                // traced, which leaves xSpData null or the flag false, so the check below ends
                // the sequence empty.
                if (comException.ErrorCode == -2147220970)
                {
                    throw new PDFSecurityException(comException, "Wrong password or wrong User/Owner open mode.");
                }

                Tracer.ErrorException(comException);
            }
            if (xSpData == null || !getTextReturnValue)
            {
                yield break;
            }

            // The first run was already fetched above, so the body runs before the next fetch; the
            // data from the call that returns 1 is never yielded.
            do
            {
                // Each colour channel is narrowed to a byte before Color.FromArgb, and the
                // three-argument overload always gives a fully opaque colour.
                var pdfText = new PDFText()
                {
                    Text = xSpData.Text,
                    CharacterSpacing = (long)xSpData.Spacing,
                    HorizontalText = xSpData.Horizontal,
                    RenderingMode = (TextRenderMode)xSpData.RenderingMode,
                    RenderingMatrix = new RenderMatrix(xSpData.Transformation11, xSpData.Transformation12, xSpData.Transformation21, xSpData.Transformation22),
                    Color =
                        Color.FromArgb(
                            (int)(byte)xSpData.ColorR,
                            (int)(byte)xSpData.ColorG,
                            (int)(byte)xSpData.ColorB),
                    Location = new PointF((float)xSpData.PositionX, (float)xSpData.PositionY),
                    Size = new SizeF((float)xSpData.Width, (float)xSpData.Height),
                };
                pdfText.SetInvalidProperties();
                // The font is set last, from the run's font name and size, and replaces the
                // default font that the PDFText constructor created.
                pdfText.SetFont(xSpData.FontName, (float)xSpData.FontSize);
                yield return pdfText;
            }
            while (this.pdfDocument.PDFControl.GetText(out xSpData) != 1);
        }

        /// <summary>
        /// Adds the text.
        /// </summary>
        /// <param name="pageNumber">
        ///   The first or a single pageNumber.
        /// </param>
        /// <param name="pdfText">
        ///   The text.
        /// </param>
        /// <returns> Whether the operation was successfull or not </returns>
        /// <exception cref="PDFSecurityException">Wrong password or wrong User/Owner open mode.</exception>
        public bool AddText(int pageNumber, IPDFText pdfText)
        {
            using (Tracer.TraceMethod("AddText(int pageNumber, IPDFText pdfText)", pageNumber))
            {
                Validation.ArgumentNotNull(pdfText, "pdfText");
                Validation.StringNullOrEmpty(pdfText.Text, "pdfText.Text");
                // The replacement writes into a copy, so the range check sees the adjusted number
                // while pageNumber stays as passed; the position lookup and SPTextData below use
                // pageNumber.
                var trulyPageNumber = pageNumber;
                Validation.CheckForPageCountReplacement(ref trulyPageNumber, this.pdfDocument.PageCount);
                Validation.PageRangeTo(this.pdfDocument.PageCount, trulyPageNumber, "pageNumber");

                PointF originalPosition = new PointF();
                // With a named Position, Location is treated as an offset from that anchor: the
                // offset is saved, Location is overwritten with the absolute point the control
                // needs, and the offset is put back after the control call so the caller's object
                // keeps its relative value.
                if (pdfText.Position != Position.None)
                {
                    originalPosition = new PointF(pdfText.Location.X, pdfText.Location.Y);
                    pdfText.Location = GetAbsoluteTextPosition(pdfText.Text, pdfText.Font, pdfText.CharacterSpacing,
                        pdfText.Location, pdfText.Position, pageNumber);
                }

                try
                {
                    string text = pdfText.Text;
                    // Bold and italic come from the Font; only the RGB channels are sent, while
                    // transparency travels separately as TransparentRatio; the enum casts depend
                    // on the toolkit and control enums sharing numeric values.
                    SPTextData xSpText = new SPTextData()
                    {
                        Text = text,
                        PageNumber = pageNumber,
                        PositionX = pdfText.Location.X,
                        PositionY = pdfText.Location.Y,
                        Width = pdfText.Size.Width,
                        Height = pdfText.Size.Height,
                        Behind = pdfText.InsertInBackground,
                        Bold = pdfText.Font.Bold,
                        Italic = pdfText.Font.Italic,
                        Horizontal = pdfText.HorizontalText,
                        FontName = pdfText.Font.Name,
                        FontSize = pdfText.Font.Size,
                        Spacing = pdfText.CharacterSpacing,
                        ColorR = pdfText.Color.R,
                        ColorG = pdfText.Color.G,
                        ColorB = pdfText.Color.B,
                        TransparentRatio = pdfText.Transparency,
                        BlendMode = (NordaRio.BlendMode)pdfText.BlendMode,
                        Transformation11 = pdfText.RenderingMatrix.Element11,
                        Transformation12 = pdfText.RenderingMatrix.Element12,
                        Transformation21 = pdfText.RenderingMatrix.Element21,
                        Transformation22 = pdfText.RenderingMatrix.Element22,
                        RenderingMode = (NordaRio.TextRenderingMode)pdfText.RenderingMode,
                    };

                    // The control reports success with 0, so any other value becomes false.
                    var addTextReturnValue = this.pdfDocument.PDFControl.AddText(xSpText) == 0;
                    if (pdfText.Position != Position.None)
                    {
                        pdfText.Location = originalPosition;
                    }
                    // The OR means a failed call never clears a manipulation flag that an earlier
                    // edit set.
                    this.pdfDocument.WasManipulated |= addTextReturnValue;
                    Tracer.SetMethodReturnValue(addTextReturnValue);
                    return addTextReturnValue;
                }
                catch (COMException comException)
                {
                    if (pdfText.Position != Position.None)
                    {
                        pdfText.Location = originalPosition;
                    }

                    // This code differs from the one GetText checks; every other COMException is
                    // traced and the method falls through to return false.
                    if (comException.ErrorCode == unchecked((int)SCode.SP_E_OPERATION_DENIED))
                    {
                        throw new PDFSecurityException(comException, "Wrong password or wrong User/Owner open mode.");
                    }

                    Tracer.ErrorException(comException);
                }

                return false;
            }
        }


        /// <summary>
        /// Adds the text from the given xml-file.
        /// </summary>
        /// <param name="xmlFile">The path to the xml-file containing text information.</param>
        /// <returns> </returns>
        /// <exception cref="PDFSecurityException">Wrong password or wrong User/Owner open mode.</exception>
        public bool AddText(string xmlFile)
        {
            using (Tracer.TraceMethod("AddText(string xmlFile)", xmlFile))
            {
                Validation.StringNullOrEmpty(xmlFile, "xmlFile");
                Validation.FileNameLength(xmlFile);
                try
                {
                    // The control reads the text definitions from the file at this path; unlike
                    // the other methods here, every COM failure is rethrown, wrapped by
                    // COMExceptionHandler, instead of returning false.
                    var addTextReturnValue = this.pdfDocument.PDFControl.AddPageText(xmlFile) == 0;
                    this.pdfDocument.WasManipulated |= addTextReturnValue;
                    Tracer.SetMethodReturnValue(addTextReturnValue);
                    return addTextReturnValue;
                }
                catch (COMException comException)
                {
                    throw COMExceptionHandler.GetWrappingException(comException);
                }
            }
        }


        /// <summary>
        /// Each candidate coordinate is wrapped in a Func, so it is computed, and MeasureString
        /// calls the control, only if GetAbsolutePosition invokes it for the given Position; the
        /// chosen anchor is then shifted by the caller's offset.
        /// </summary>
        private PointF GetAbsoluteTextPosition(string text, Font font, long characterSpacing, PointF offset, Position position, int pageNumber)
        {
            IPage page = pdfDocument.GetPageInfo(pageNumber);

            Func<double> descentPoints = () =>
            {
                // Descent in design units is scaled to font size by the em height, e.g. size 10,
                // descent 434 and em height 2048 give 10 * 434 / 2048 ≈ 2.12, which the page then
                // converts to points.
                int descent = font.FontFamily.GetCellDescent(System.Drawing.FontStyle.Regular);
                float descentPixels = (float)(font.Size * descent / font.FontFamily.GetEmHeight(FontStyle.Regular));
                return page.PixelToPoints(descentPixels);
            };
            Func<double> textWidth = () => MeasureString(text, font, characterSpacing);
            Func<double> horizontalLeftAlignment = () => -1 * descentPoints.Invoke();
            // Example: page height 842, a 12-point font and a descent of 2.5 give 421 - 12 + 2.5 =
            // 411.5.
            Func<double> vertCenterAlignment = () => (page.Height / 2d) - font.SizeInPoints + descentPoints.Invoke();
            // With the same numbers this gives 842 - (12 + 2.5) = 827.5, so the glyphs sit just
            // under the top edge.
            Func<double> vertTopAlignment = () => page.Height - (font.SizeInPoints + descentPoints.Invoke());
            Func<double> horizLeftAlignment = () => 0;
            // Example: page width 595 and text width 100 give 495, so the text ends at the right
            // edge; the centred form below gives (595 - 100) / 2 = 247.5.
            Func<double> f_textWidth_PageWidth = () => page.Width - textWidth.Invoke();
            Func<double> horizontalCenterAlignment = () => (page.Width - textWidth.Invoke()) / 2d;

            double absoluteX, absoluteY;
            GetAbsolutePosition(position, horizontalLeftAlignment, vertCenterAlignment, vertTopAlignment,
                horizLeftAlignment, horizontalCenterAlignment, f_textWidth_PageWidth, out absoluteX, out absoluteY);

            // The offset is added after the anchor is chosen, e.g. anchor X 495 with offset X -10
            // places the text at 485.
            absoluteX += offset.X;
            absoluteY += offset.Y;

            return new PointF((float)absoluteX, (float)absoluteY);
        }

        /// <summary>
        /// Removes the text.
        /// </summary>
        /// <param name="pageNumber">
        ///   The page number.
        /// </param>
        /// <returns> If the operation succeeded </returns>
        /// <exception cref="PDFSecurityException">Wrong password or wrong User/Owner open mode.</exception>
        public bool RemoveText(int pageNumber)
        {
            using (Tracer.TraceMethod(" RemoveText(int pageNumber)", pageNumber))
            {
                var trulyPageNumber = pageNumber;
                Validation.CheckForPageCountReplacement(ref trulyPageNumber, this.pdfDocument.PageCount);
                // Passing the same number as both ends of the range checks a single page.
                Validation.PageRange(trulyPageNumber, trulyPageNumber, this.pdfDocument.PageCount);

                try
                {
                    // pageNumber is passed as given, and a return of 0 counts as success.
                    var removeTextReturnValue = this.pdfDocument.PDFControl.RemoveText(pageNumber) == 0;
                    this.pdfDocument.WasManipulated |= removeTextReturnValue;
                    Tracer.SetMethodReturnValue(removeTextReturnValue);
                    return removeTextReturnValue;
                }
                catch (COMException comException)
                {
                    // This uses the same error code as AddText; other COM failures are traced and
                    // the method returns false.
                    if (comException.ErrorCode == unchecked((int)SCode.SP_E_OPERATION_DENIED))
                    {
                        throw new PDFSecurityException(comException, "Wrong password or wrong User/Owner open mode.");
                    }

                    Tracer.ErrorException(comException);
                }

                return false;
            }
        }

        /// <summary>
        /// Inserts a page-number according to the given settings.
        /// </summary>
        /// <param name="pageNumber">The settings.</param>
        /// <returns>
        ///   <c>true</c> if the pageNumber could be inserted; otherwise <c>false</c>.
        /// </returns>
        /// <exception cref="PDFSecurityException">Wrong password or wrong User/Owner open mode.</exception>
        public bool InsertPageNumber(IPDFPageNumber pageNumber)
        {
            using (Tracer.TraceMethod("InsertPageNumber(IPDFPageNumber pageNumber)", pageNumber))
            {
                // Only StartPage is checked against the page count; the remaining settings go to
                // the control unchecked.
                Validation.PageRangeFrom(this.pdfDocument.PageCount, pageNumber.StartPage);

                try
                {
                    // get numbering type qnd default pagenumber position from settings
                    NumberStyle numberStyle;
                    // Any format not listed falls back to Arabic numbering, the same as Numbers.
                    switch (pageNumber.Format)
                    {
                        case PageNumberFormat.Numbers:
                            numberStyle = NumberStyle.Arabic;
                            break;
                        case PageNumberFormat.ArabicLowerCase:
                            numberStyle = NumberStyle.LowerAlphabet;
                            break;
                        case PageNumberFormat.ArabicUpperCase:
                            numberStyle = NumberStyle.UpperAlphabet;
                            break;
                        case PageNumberFormat.RomanLowerCase:
                            numberStyle = NumberStyle.LowerRomanAlphabet;
                            break;
                        case PageNumberFormat.RomanUpperCase:
                            numberStyle = NumberStyle.UpperRomanAlphabet;
                            break;
                        default:
                            numberStyle = NumberStyle.Arabic;
                            break;
                    }

                    NordaRio.Position pos;
                    // Undefined defaults to the lower right; every other value is cast by number,
                    // so the two Position enums must keep matching values.
                    if (pageNumber.Position == Position.None)
                    {
                        pos = NordaRio.Position.UnderRight;
                    }
                    else
                    {
                        pos = (NordaRio.Position)pageNumber.Position;
                    }

                    // The font name, size, bold and italic flags and the RGB channels are copied,
                    // and the colour's alpha is not sent; transparency goes as TransparentRatio.
                    SPPageNumber xSpPageNumber = new SPPageNumber()
                    {
                        Position = pos,
                        TransparentRatio = pageNumber.Transparency,
                        NumberStyle = numberStyle,
                        StartNumber = pageNumber.StartNumber,
                        StartPage = pageNumber.StartPage,
                        Prefix = pageNumber.Prefix,
                        Postfix = pageNumber.Postfix,
                        FontName = pageNumber.Font.Name,
                        FontSize = pageNumber.Font.Size,
                        Bold = pageNumber.Font.Bold,
                        Italic = pageNumber.Font.Italic,
                        TextColorB = pageNumber.Color.B,
                        TextColorG = pageNumber.Color.G,
                        TextColorR = pageNumber.Color.R
                    };

                    // As with the other control calls, 0 means success.
                    var insertPageNumberReturnValue = this.pdfDocument.PDFControl.InsertPageNumber(xSpPageNumber) == 0;
                    this.pdfDocument.WasManipulated |= insertPageNumberReturnValue;
                    Tracer.SetMethodReturnValue(insertPageNumberReturnValue);
                    return insertPageNumberReturnValue;
                }
                catch (COMException comException)
                {
                    // This error code is specific to page numbering; anything else is traced and
                    // ends in false.
                    if (comException.ErrorCode == unchecked((int)SCode.SP_E_ASKPASSWORD))
                    {
                        throw new PDFSecurityException(comException, "Wrong password or wrong User/Owner open mode.");
                    }

                    Tracer.ErrorException(comException);
                }

                return false;
            }
        }        

        /// <summary>
        /// Gets the width of the string.
        /// </summary>
        /// <param name="font">
        ///   The font.
        /// </param>
        /// <param name="characterSpacing">
        ///   The character spacing in between single characters.
        /// </param>
        /// <param name="text">
        ///   The text.
        /// </param>
        /// <returns> The width of the drawn string in points </returns>
        public double MeasureString(string text, Font font, double characterSpacing = 0)
        {
            using (Tracer.TraceMethod("MeasureString(string text, Font font, double characterSpacing = 0)", text, font.Name, font.Size, characterSpacing))
            {
                // length stays 0 if the control throws, so a failed measurement reads as zero
                // width rather than an error.
                double length = 0;
                Validation.ArgumentNotNull(font, "font");

                // Null and empty text are both sent as an empty string, so the control always
                // receives a string.
                text = string.IsNullOrEmpty(text) ? string.Empty : text;

                try
                {
                    // The width is always measured with the WinAnsi language setting, whatever
                    // characters the text contains.
                    this.pdfDocument.PDFControl.GetTextWidth(
                        text, font.Name, font.Size, characterSpacing, Language.WinAnsi, out length);
                }
                catch (COMException comException)
                {
                    // The failure is only traced; the caller gets the zero width set above.
                    Tracer.ErrorException(comException);
                }

                return length;
            }
        }
    }
}
