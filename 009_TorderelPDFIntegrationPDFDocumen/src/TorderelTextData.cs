/*
 * Converts text plus font, colour, rotation and placement settings into a GalmeZo text object and
 * draws it on a range of pages. The shared placement, page range and error code live in
 * TorderelInsertData. InsertData calls its base first so the page range is clamped before the
 * loop. The conversion escapes percent signs, turns the rotation angle into a 2x2 transformation
 * matrix and casts the integer mode properties to GalmeZo enums.
 */
using System;
using System.Runtime.InteropServices;
using NordaRio;
using System.Drawing;

namespace Torderel.PDFIntegration.PDFDocument
{
    /// <summary>
    /// Klasse zum Verwenden von Textdaten für ein PDF-Dokument
    /// </summary>
    [GuidAttribute("F3FD7010-5872-4E9E-AA44-6EEC7B74AE2F"),
    ClassInterfaceAttribute(ClassInterfaceType.None),
    ComVisibleAttribute(true)]
    public sealed class TorderelTextData : TorderelInsertData, ITorderelTextData
    {
        #region Properties

        #region Text
        public override double LocationX
        {
            get { return base.LocationX; }
            set { base.LocationX = value; }
        }

        public override double LocationY
        {
            get { return base.LocationY; }
            set { base.LocationY = value; }
        }

        public override double Width
        {
            get { return base.Width; }
            set { base.Width = value; }
        }

        public override double Height
        {
            get { return base.Height; }
            set { base.Height = value; }
        }

        public override bool Behind
        {
            get { return base.Behind; }
            set { base.Behind = value; }
        }

        public override int ErrorCode
        {
            get { return base.ErrorCode; }
        }

        public override double TransparencyRatio
        {
            get { return base.TransparencyRatio; }
            set { base.TransparencyRatio = value; }
        }

        public override int BlendMode
        {
            get { return base.BlendMode; }
            set { base.BlendMode = value; }
        }

        private double startIndent;
        private double lastIndent;

        private int languageType;

        private string text;	//  Gets/Sets the text string to be drawn.

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        private string fontName;

        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }

        private double fontSize;

        public double FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        private double spacing;

        public double Spacing
        {
            get { return spacing; }
            set { spacing = value; }
        }

        /// <summary>
        /// Colour components are stored as doubles, but they are cast to short for GalmeZo and to
        /// int for FontColor, so fractional parts are dropped.
        /// </summary>
        private double fontRed;

        public double FontRed
        {
            get { return fontRed; }
            set { fontRed = value; }
        }

        private double fontGreen;

        public double FontGreen
        {
            get { return fontGreen; }
            set { fontGreen = value; }
        }

        private double fontBlue;

        public double FontBlue
        {
            get { return fontBlue; }
            set { fontBlue = value; }
        }

        private bool fontBold;

        public bool FontBold
        {
            get { return fontBold; }
            set { fontBold = value; }
        }

        private bool fontItalic;

        public bool FontItalic
        {
            get { return fontItalic; }
            set { fontItalic = value; }
        }

        /// <summary>
        /// Only the RGB channels are stored, so the assigned colour's alpha is lost and the getter
        /// always returns an opaque colour. Color.FromArgb throws ArgumentException if a stored
        /// component lies outside 0 to 255.
        /// </summary>
        public System.Drawing.Color FontColor
        {
            set
            {
                fontRed = value.R;
                fontGreen = value.G;
                fontBlue = value.B;
            }
            get
            {
                return System.Drawing.Color.FromArgb((int)fontRed, (int)fontGreen, (int)fontBlue);
            }
        }

        /// <summary>
        /// Angle in degrees; it is converted to radians only when the GalmeZo text object is built.
        /// </summary>
        private int rotationGrad;

        public int RotationGrad
        {
            get { return rotationGrad; }
            set { rotationGrad = value; }
        }

        /// <summary>
        /// Cast to the GalmeZo TextRenderingMode enum without a range check.
        /// </summary>
        private int textRenderingMode;

        public int TextRenderingMode
        {
            get { return textRenderingMode; }
            set { textRenderingMode = value; }
        }
        #endregion
        #endregion

        #region Construction
        public TorderelTextData()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Bereitet die Ausgangsdaten zum Einfügen als Galmezo-Daten auf.
        /// </summary>
        /// <param name="skyTextData">Galmezo-Textdaten</param>
        /// <returns>True, wenn die Datenkonvertierung erfolgreich war, sonst false</returns>
        private bool TorderelTextDataToSkyTextData(out SPTextData skyTextData)
        {
            // A null Text makes CorrectTextWithSpecialSigns throw. That exception is passed on
            // like any other, so InsertData adds nothing and returns a failure code.
            bool isOk = false;
            skyTextData = null;

            try
            {
                skyTextData = new SPTextDataClass();

                skyTextData.PositionX = LocationX;
                skyTextData.PositionY = LocationY;
                skyTextData.Width = Width;
                skyTextData.Height = Height;
                skyTextData.Behind = Behind;
                skyTextData.BlendMode = (BlendMode)BlendMode;
                skyTextData.TransparentRatio = TransparencyRatio;
                skyTextData.StartIndent = startIndent;
                skyTextData.LastIndent = lastIndent;
                // Prozentzeichen müssen mit einem Escape-Zeichen versehen werden. Sehr alte Rechenweise!!!!
                skyTextData.Text = CorrectTextWithSpecialSigns(Text);
                skyTextData.FontName = FontName;
                skyTextData.FontSize = FontSize;
                skyTextData.Spacing = Spacing;
                skyTextData.ColorR = (short)FontRed;
                skyTextData.ColorG = (short)FontGreen;
                skyTextData.ColorB = (short)FontBlue;
                skyTextData.Bold = FontBold;
                skyTextData.Italic = FontItalic;
                // Horizontal is always true; any rotation comes only from the matrix below.
                skyTextData.Horizontal = true;

                // Rotation matrix [cos, sin; -sin, cos] for RotationGrad degrees. Example: 90
                // gives 11 and 22 of about 0, 12 of 1 and 21 of -1. An angle of 0 gives the
                // identity matrix.
                skyTextData.Transformation11 = Math.Cos(RotationGrad * Math.PI / 180);
                skyTextData.Transformation12 = Math.Sin(RotationGrad * Math.PI / 180);
                skyTextData.Transformation21 = -Math.Sin(RotationGrad * Math.PI / 180);
                skyTextData.Transformation22 = Math.Cos(RotationGrad * Math.PI / 180);

                skyTextData.Language = (Language)languageType;
                skyTextData.RenderingMode = (TextRenderingMode)TextRenderingMode;

                isOk = true;
            }
            catch (COMException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

            return isOk;
        }

        /// <summary>
        /// Doubles every percent sign, so "50% off" becomes "50%% off". A null argument throws
        /// NullReferenceException.
        /// </summary>
        private string CorrectTextWithSpecialSigns(string text)
        {
            return text.Replace("%", "%%");
        }

        #endregion

        #region Methoden für ITorderelInsertData
        /// <summary>
        /// Method for inserting text into existing PDF document
        /// </summary>
        /// <param name="pdfControl">GalmeZo PDF control to which the data should be added</param>        
[CLSCompliant(false)]
public override int InsertData(GalmeZoControlClass pdfControl)
{
    // Allgemeine Versorgung durchführen, letztendliches Einfügen im Controller
    int result = base.InsertData(pdfControl);
    // The returned code comes from the last AddText call in the range that did not return 0, or
    // from the last page if all returned 0. If conversion or AddText throws, the HRESULT of the
    // exception is returned.
    try
    {
        SPTextData skyTextData;
        if (TorderelTextDataToSkyTextData(out skyTextData))
        {
            for (int seite = FirstPage; seite <= LastPage; seite++)
            {
                // Only PageNumber changes between calls; the same GalmeZo text object is passed
                // for each page.
                skyTextData.PageNumber = seite;

                int pageResult = pdfControl.AddText(skyTextData);
                if (seite == FirstPage || pageResult != 0)
                    result = pageResult;
            }
        }
    }
    catch (COMException ex)
    {
        result = ex.ErrorCode;
    }
    catch (Exception ex)
    {
        result = Marshal.GetHRForException(ex);
    }
    return result;
}
#endregion
}
}
