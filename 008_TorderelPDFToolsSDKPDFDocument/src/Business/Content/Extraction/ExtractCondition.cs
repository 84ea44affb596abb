/*
 * Holds the settings for extracting text or images, which SetExtractCondition passes to the PDF
 * control. The defaults are by-line grouping, zero vertical and horizontal thresholds and no
 * character kind, and GetImages replaces them with per-object extraction and thresholds of 1.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Extraction
{
    internal class ExtractCondition : IPDFExtractCondition
    {
        public ExtractCondition()
        {
            this.Unit = ExtractConditionUnit.ByLine;
            this.VerticalThreshold = 0;
            this.HorizontalThreshold = 0;
            this.CharacterKind = ExtractConditionCharacterKind.None;
        }

        public ExtractConditionUnit Unit
        {
            get; set;
        }

        public int VerticalThreshold
        {
            get; set;
        }

        public int HorizontalThreshold
        {
            get; set;
        }

        public ExtractConditionCharacterKind CharacterKind
        {
            get; set;
        }
    }
}
