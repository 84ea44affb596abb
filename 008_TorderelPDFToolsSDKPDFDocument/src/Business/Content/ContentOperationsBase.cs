/*
 * Base class for content operations on an open TorderelPDFDocument. SetExtractCondition checks a
 * page number and passes an extraction condition's unit, thresholds and character kind to the
 * document's PDFControl; this must happen before extraction from that page. GetAbsolutePosition
 * turns one of nine alignment positions into an x and a y by calling the matching pair of
 * coordinate delegates, so each subclass decides what top, middle, right and the others mean for
 * its content.
 */
using System;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Extraction;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content
{
    /// <summary>
    /// Provides basic methods and properties to insert content (images, text) into the pdf-document and to extract contents from it.
    /// </summary>
    internal abstract class ContentOperationsBase : TorderelPDFDocumentBaseClass
    {
        public ContentOperationsBase(TorderelPDFDocument pdfDocument)
            : base(pdfDocument)
        {
        }

        /// <summary>
        /// Sets the extract condition.
        /// </summary>
        /// <param name="extractCondition">The extract condition.</param>
        /// <param name="pageNumber">The pagenumer zero based.</param>
        /// <exception cref="PDFException.PDFException">Always if the method fails.</exception>
        /// <returns>
        ///   <c>true</c> if the method succeeds, <c>false</c> otherwise.
        /// </returns>
        protected bool SetExtractCondition(IPDFExtractCondition extractCondition, int pageNumber)
        {
            using (PDFException.Tracing.Tracer.TraceMethod("SetExtractCondition(IPDFExtractCondition extractCondition, int pageNumber)",
                                                           extractCondition, pageNumber))
            {
                // The document must be open before the page number is checked.
                Validation.DocumentOpen(this.pdfDocument);

                // A copy is passed by ref so that CheckForPageCountReplacement can replace it
                // based on PageCount; the replaced value, not the caller's, is range-checked and
                // sent to the control.
                int optionalPageNumber = pageNumber;
                Validation.CheckForPageCountReplacement(ref optionalPageNumber, this.pdfDocument.PageCount);

                Validation.PageRange(optionalPageNumber, optionalPageNumber, this.pdfDocument.PageCount);

                try
                {
                    // The control reports success with 0, and any other code yields false. The
                    // enum values of Unit and CharacterKind are sent as short.
                    bool wasExecuted = this.pdfDocument.PDFControl.SetExtractCondition(
                        optionalPageNumber,
                        (short)extractCondition.Unit,
                        extractCondition.VerticalThreshold,
                        extractCondition.HorizontalThreshold,
                        (short)extractCondition.CharacterKind) == 0;

                    Tracer.SetMethodReturnValue(wasExecuted);
                    return wasExecuted;
                }
                catch (System.Runtime.InteropServices.COMException ex)
                {
                    // Only COMException is caught here: it is logged and the method returns false,
                    // while other exceptions reach the caller.
                    Tracer.ErrorException(ex);
                }

                return false;
            }
        }

        /// <summary>
        /// Calculates the position.
        /// </summary>
        /// <param name="position">The position.</param>
        /// <param name="topY">The top y.</param>
        /// <param name="centerY">The center y.</param>
        /// <param name="bottomY">The bottom y.</param>
        /// <param name="leftX">The left x.</param>
        /// <param name="middleX">The middle x.</param>
        /// <param name="rightX">The right x.</param>
        /// <param name="x">The calculated x coordinate.</param>
        /// <param name="y">The y coordinate.</param>
        protected void GetAbsolutePosition(Position position, Func<double> topY, Func<double> centerY, Func<double> bottomY, Func<double> leftX, Func<double> middleX, Func<double> rightX, out double x, out double y)
        {
            // Only the two delegates for the chosen row and column are called. Example:
            // BottomRight calls rightX and bottomY, and Center calls middleX and centerY.
            switch (position)
            {
                case Position.TopLeft:
                    {
                        x = leftX();
                        y = topY();
                        break;
                    }
                case Position.TopMiddle:
                    {
                        x = middleX();
                        y = topY();
                        break;
                    }
                case Position.TopRight:
                    {
                        x = rightX();
                        y = topY();
                        break;
                    }
                case Position.MiddleLeft:
                    {
                        x = leftX();
                        y = centerY();
                        break;
                    }
                case Position.Center:
                    {
                        x = middleX();
                        y = centerY();
                        break;
                    }
                case Position.MiddleRight:
                    {
                        x = rightX();
                        y = centerY();
                        break;
                    }
                case Position.BottomLeft:
                    {
                        x = leftX();
                        y = bottomY();
                        break;
                    }
                case Position.BottomMiddle:
                    {
                        x = middleX();
                        y = bottomY();
                        break;
                    }
                case Position.BottomRight:
                    {
                        x = rightX();
                        y = bottomY();
                        break;
                    }
                default:
                    {
                        // Any other value, such as Position.None, gives 0, 0 without calling a
                        // delegate.
                        x = 0;
                        y = 0;
                        break;
                    }
            }
        }
    }
}
