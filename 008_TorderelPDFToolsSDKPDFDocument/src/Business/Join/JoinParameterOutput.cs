using System.Security;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Document;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentInfo;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFDocument.Business.Execution;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.Save;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join
{
    /// <summary>
    /// The output parameter to set up an input parameter for a <see cref="IPDFJoinParameter"/> object.
    /// </summary>
    internal class JoinParameterOutput : ParameterOutput
    {
        /// <summary>
        /// Gets or sets the filename or complete path of the new PDF document.
        /// </summary>
        /// <value>
        /// The target filename.
        /// </value>
        public string TargetFilename { get; set; }

        /// <summary>
        /// Gets or sets the security settings for the target file.
        /// </summary>
        /// <value>
        /// The target security settings.
        /// </value>
        public IPDFSecuritySettings TargetSecuritySettings { get; set; }

        /// <summary>
        /// Gets or sets the PDFA output settings which defines the output behaviour.
        /// </summary>
        /// <value>
        /// The PDFA settings for output.
        /// </value>
        public PDFAOutputSettings PDFAOutputSettings { get; set; }

        /// <summary>
        /// Gets or sets the PDFA convert level which is used for PDF output.
        /// </summary>
        /// <value>
        /// The PDFA convert level.
        /// </value>
        public PDFAConvertLevel PDFAConvertLevel { get; set; }

        /// <summary>
        /// Gets or sets the PDFA convert option which is used for PDF output.
        /// </summary>
        /// <value>
        /// The PDFA convert option.
        /// </value>
        public PDFAConvertOption PDFAConvertOption { get; set; }

        /// <summary>
        /// Gets or sets the output intend which is used for PDF output.
        /// </summary>
        /// <value>
        /// The output intend.
        /// </value>
        public OutputIntent OutputIntend { get; set; }

        /// <summary>
        /// Gets or sets the corporate behavior strategy which is used for PDF output.
        /// </summary>
        /// <value>
        /// The PDFA convert error strategy.
        /// </value>
        public PDFANotCompliantBehaviour PDFAConvertErrorStrategy { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use the outlines.
        /// </summary>
        /// <value>
        /// <c>true</c> if [use outlines]; otherwise, <c>false</c>.
        /// </value>
        public bool UseOutlineItems { get; set; }
    }
}
