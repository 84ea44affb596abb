/*
 * Fixed values for page sizes, size limits, unit conversion, print job name, font and the PDF
 * version given to newly created documents.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
    public class PDFDocumentConstants
    {
        /// <summary>A4 default width 210mm</summary>
        public const double PageDefaultWidth = 595.2;
        /// <summary>A4 default height 297mm</summary>
        public const double PageDefaultHeight = 841.8;

        public const double PageMinValue = 3; // minimum value is 3pt
        public const double PageMaxValue = 14400; // maximum value is 14400pt
        public const int FileMinSize = 64; // minimum file size in bytes

        /// <summary> Windows Maximum Path(file name incl. its path) is 260 charactes.
        /// See MAX_PATH @ http://msdn.microsoft.com/en-us/library/aa365247.aspx#maxpath. </summary>
        public const int FilenameMaxLength = 512;

        /// <summary>
        /// With these factors 21 cm is 21 / 2.54 = 8.27 in, times 72 = 595.3 pt, which matches the
        /// default page width; 96 px make one inch, so one pixel is 0.75 pt.
        /// </summary>
        public const double MeasurementInchInCm = 2.54;
        public const double MeasurementInchInPoints = 72;
        public const double MeasurementPixelPerInch = 96;

        public const string PrintDefaultJobName = "SybeNo Tools SDK";
        public const string DefaultFontName = "MS Sans Serif";

        /// <summary>
        /// Version 1.4 => Adobe Acrobat 5.0
        /// </summary>
        public static readonly Version NewDocumentPDFVersion = new Version(1, 4);
    }
}
