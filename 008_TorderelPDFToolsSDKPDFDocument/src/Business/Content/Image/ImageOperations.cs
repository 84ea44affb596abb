/*
 * Places image files on PDF pages and reads embedded images back out, all through the document's
 * PDFControl. AddImage validates the file and the page range and collects the target pages. For
 * each page it can fit the image to the page and align it to one of nine positions, then
 * AddImageInternal hands an SPImage to the control; when all pages match in size and orientation,
 * a single call covers the whole range. GetImages sets an extraction condition for a page and
 * lazily yields one PDFImage for each image the control returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.Extraction;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Content.Image
{
    /// <summary>
    /// Provides methods to insert and extract pdf-images.
    /// </summary>
    internal sealed class ImageOperations : ContentOperationsBase, IPDFImageOperations
    {
        public ImageOperations(TorderelPDFDocument pdfDocument) : base(pdfDocument)
        {
        }

        #region PublicMethods

        /// <summary>
        /// Single-page shorthand: from and to are the same page, with the AllPages subset, no
        /// fitting and the aspect ratio kept.
        /// </summary>
        public bool AddImage(string filename, int pageNumber, IPDFImage pdfImage)
        {
            // Add to one page
            return this.AddImage(filename, fromPage: pageNumber, toPage: pageNumber, pageRange: PageRangeSubset.AllPages,
                pdfImage: pdfImage, fitToPage: false, keepAspectRatio: true);
        }

        /// <summary>
        /// This method adds an Image to a pdf-document. The extension of the file must be JPG, BMP or PNG.
        /// </summary>
        /// <param name="filename">The path to the image-file.</param>
        /// <param name="fromPage">The page to start. Zero-Based index.</param>
        /// <param name="toPage">The last page. Zero-Based index.</param>
        /// <param name="pageRange">A target-path to place the image on. 
        /// Default is <see cref = "PageRangeSubset.AllPages" />, <see cref = "PageRangeSubset.OddPages" />, <see cref = "PageRangeSubset.EvenPages" />.
        /// Note: An opponent selection pair, i.e. <see cref = "PageRangeSubset.AllPages" /> and <see cref = "PageRangeSubset.AllPagesBeginningOnPage2" />, 
        /// cannot be added simulpermanently.</param>
        /// <param name="pdfImage">An instance of an image to be placed.</param>
        /// <param name="fitToPage">Sets the image to the size of the current page.</param>
        /// <param name="keepAspectRatio">Keeps the aspect ratio. Acts only if <b>fitToPage</b> is to <c>true</c>.</param>
        /// <exception cref="PDFException.PDFException">Always if the method fails.</exception>
        /// <returns><value>True</value> of the method succeeds, <value>false</value> otherwise.</returns>
        public bool AddImage(string filename, int fromPage, int toPage, PageRangeSubset pageRange, IPDFImage pdfImage,
                             bool fitToPage = false, bool keepAspectRatio = true)
        {
            using (Tracer.TraceMethod("AddImage(string filename, int fromPage, int toPage, PageRangeSubset pageRange, IPDFImage pdfImage, bool fitToPage = false, bool keepAspectRatio = true)",
                                      fromPage, toPage, pageRange))
            {
                Validation.StringNullOrEmpty(filename, "filename");
                Validation.FileNameLength(filename);
                // The filename checks run before any page work, and the file must have a supported
                // image extension.
                Validation.FilenameExtensionImageSupported(filename, "filename", true);

                // Only toPage goes through the page-count replacement, and the replaced value
                // feeds only the range check; GetPages and AddImageInternal below still receive
                // the caller's toPage.
                int optionalPageNumber = toPage;
                Validation.CheckForPageCountReplacement(ref optionalPageNumber, this.pdfDocument.PageCount);

                Validation.PageRange(fromPage, optionalPageNumber, this.pdfDocument.PageCount);

                // Snapshots of the caller's values: the loop writes the fitted size and the
                // aligned location into pdfImage for each page, and these values are restored
                // after the loop.
                var orginalLocation = new PointF(pdfImage.Location.X, pdfImage.Location.Y); 
                var orginalSize = pdfImage.Size; 

                try
                {
                    bool wasExecuted = false;

                    // A document could be consists of different page-orientation and page-sizes. 
                    // The goal is to scale the image on each page, with the same ratio.
                    var pagesFromDocument = this.GetPages(fromPage, toPage, pageRange);

                    var imgSize = new SizeF();
                    // Any Position other than None turns on alignment, which, like fitting, needs
                    // the image's own size in points.
                    var fitToPagePosition = pdfImage.Position != Position.None;

                    if (fitToPagePosition || fitToPage)
                    {
                        imgSize = GetImageSizeInPoints(filename);

                        // SizeF.Empty means the file could not be read as an image, so nothing is
                        // added and false is returned.
                        if (imgSize == SizeF.Empty)
                        {
                            return false;
                        }
                    }

                    Tracer.DumpObject(() => orginalSize);
                    Tracer.DumpObject(() => orginalLocation);

                    foreach (var page in pagesFromDocument)
                    {
                        var currentPage = page.Value;
                        var currentPageNumber = page.Key;

                        if (fitToPage)
                        {
                            // The size is recomputed for each page, so every page gets the image
                            // scaled to its own dimensions.
                            pdfImage.Size = GetFitToPageSize(currentPage, imgSize, keepAspectRatio);
                        }

                        if (fitToPagePosition)
                        {
                            // The caller's original location is added as an offset to the
                            // aligned point on the page.
                            pdfImage.Location = this.GetAbsoluteImagePosition(currentPage, orginalLocation, pdfImage.Size, pdfImage.Position);
                        }
                        
                        // When every collected page has the same dimensions and orientation, one
                        // call covers the whole range using the size and location computed for the
                        // first page, and the loop stops.
                        if (this.PagesAreEqualInDimensionAndOrientation(pagesFromDocument.Values))
                        {
                            wasExecuted |= AddImageInternal(fromPage, toPage, pageRange, filename, pdfImage);
                            break;
                        }
                        
                        // True, add Image to the current page
                        wasExecuted |= AddImageInternal(currentPageNumber, 0, PageRangeSubset.AllPages, filename, pdfImage);
                    }

                    pdfImage.Size = orginalSize;
                    pdfImage.Location = orginalLocation;

                    Tracer.SetMethodReturnValue(wasExecuted);
                    return wasExecuted;
                }
                catch (COMException ex)
                {
                    // One specific COM error code is rethrown as PDFSecurityException; any other
                    // COMException is logged, wrapped and rethrown.
                    pdfImage.Size = orginalSize;
                    pdfImage.Location = orginalLocation;
                    if (ex.ErrorCode == unchecked((int)NordaRio.SCode.SP_E_OPERATION_DENIED))
                    {
                        throw new PDFSecurityException(ex, "Wrong password or wrong User/Owner open mode.");
                    }
                    Tracer.ErrorException(ex);
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }

        #endregion

        private bool AddImageInternal(int fromPage, int toPage, PageRangeSubset pageRange, string filename, IPDFImage pdfImage)
        {
            // Copies every placement and appearance setting of pdfImage onto a new SPImage.
            // BlendMode and pageRange are cast by numeric value, so their enum members must line
            // up with NordaRio's.
            NordaRio.SPImage newSPImageObject = new NordaRio.SPImage();
            newSPImageObject.Behind = pdfImage.InsertInBackground;
            newSPImageObject.ImageFileName = filename;
            newSPImageObject.TransparentRatio = pdfImage.Transparency;
            newSPImageObject.BlendMode = (NordaRio.BlendMode)pdfImage.BlendMode;
            newSPImageObject.PositionX = pdfImage.Location.X;
            newSPImageObject.PositionY = pdfImage.Location.Y;
            newSPImageObject.Width = pdfImage.Size.Width;
            newSPImageObject.Height = pdfImage.Size.Height;
            newSPImageObject.Transformation11 = pdfImage.RenderingMatrix.Element11;
            newSPImageObject.Transformation12 = pdfImage.RenderingMatrix.Element12;
            newSPImageObject.Transformation21 = pdfImage.RenderingMatrix.Element21;
            newSPImageObject.Transformation22 = pdfImage.RenderingMatrix.Element22;
            newSPImageObject.PageNumber = fromPage;
            newSPImageObject.EndPage = toPage;
            newSPImageObject.ApplyTo = (NordaRio.TargetPages)pageRange;


            // A return of 0 means success; WasManipulated is ORed, so a failed call never clears
            // an earlier change.
            bool wasExecuted = this.pdfDocument.PDFControl.AddImage(newSPImageObject) == 0;
            this.pdfDocument.WasManipulated |= wasExecuted;

            Tracer.SetMethodReturnValue(wasExecuted);
            return wasExecuted;
        }

        private PointF GetAbsoluteImagePosition(IPage page, PointF orginalLocation, SizeF imgSize, Position position)
        {
            // Example: a page of 612 x 792 and an image of 200 x 100 at Center give x = (612 -
            // 200) / 2 = 206 and y = (792 - 100) / 2 = 346; with an offset of 10, 20 the result is
            // 216, 366. Top and left are 0, so in this calculation y grows downward from the top
            // of the page.
            Func<double> topY = () => 0;
            Func<double> centerY = () => ((page.Height - imgSize.Height) / 2);
            Func<double> bottomY = () => (page.Height - imgSize.Height);

            Func<double> leftX = () => 0;
            Func<double> middleX = () => ((page.Width - imgSize.Width) / 2); 
            Func<double> rightX = () => (page.Width - imgSize.Width);

            double x, y;
            this.GetAbsolutePosition(position, topY, centerY, bottomY, leftX, middleX, rightX, out x ,out y);

            x += orginalLocation.X;
            y += orginalLocation.Y;

            return new PointF((float)x, (float)y);
        }

        private static SizeF GetImageSizeInPoints(string filename)
        {
            using (PDFException.Tracing.Tracer.TraceMethod("GetImageSizeInPoints(string filename)", filename))
            {
                var imageSizeInPoints = SizeF.Empty;

                try
                {
                    // Image.FromFile throws for a missing or unreadable file; the catch below logs
                    // this and leaves SizeF.Empty, which AddImage treats as failure.
                    using (var image = System.Drawing.Image.FromFile(filename))
                    {

                        SizeF imgSize = image.Size;

                        // A fresh Page is created only to use its pixel-to-point conversion for
                        // the width and the height.
                        IPage tmpPage = new Page();
                        imageSizeInPoints = new SizeF((float)tmpPage.PixelToPoints(imgSize.Width), (float)tmpPage.PixelToPoints(imgSize.Height));
                    }

                    Tracer.WriteLine("imageSizeInPoints w: {0}, h: {1}", imageSizeInPoints.Width, imageSizeInPoints.Height);
                }
                catch (Exception ex)
                {
                    Tracer.ErrorException(ex);
                }

                return imageSizeInPoints;
            }
        }

        /// This calculation will result in a right bounding box, 
        /// but the angle which was returned by extraction process, 
        /// seems to be different from the angle, that will be set in insertion process.
        /// Therefore the manipulation of the image will be different.

        /// Example: 
        /// extraction:  ->return -45° left down in a bounding box 
        /// insertion: -> take the angle 45° left down in a bounding box

        private Rectangle GetBoundingBox(RectangleF bounds, Matrix matrix)
        {
            // The four corners are transformed by the matrix, and the axis-aligned bounds of the
            // result are rounded to whole units.
            var topLeftCorner = new PointF(bounds.Left, bounds.Top);
            var topRightCorner = new PointF(bounds.Right, bounds.Top);
            var lowerRightCorner = new PointF(bounds.Right, bounds.Bottom);
            var lowerLeftCorner = new PointF(bounds.Left, bounds.Bottom);

            Rectangle returnBox;

            using (var path = new GraphicsPath(
                new[]
                    {topLeftCorner, topRightCorner, lowerRightCorner, lowerLeftCorner},
                new byte[4]
                    {(byte) PathPointType.Start, (byte) PathPointType.Line, (byte) PathPointType.Line, (byte) PathPointType.Line}))
            {
                path.Transform(matrix);
                // Example: a 10 x 10 square at 0, 0 rotated 45 degrees about the origin spans
                // about -7.07 to 7.07 in x, which gives a box about 14 wide.
                returnBox = Rectangle.Round(path.GetBounds());
            }

            return returnBox;
        }

        private static SizeF GetFitToPageSize(IPage page, SizeF imageSize, bool keepAspectRatio)
        {
            SizeF fitToPageSize;

            // Keeping the ratio scales both sides by the smaller of the two page-to-image ratios,
            // so the image fits inside the page; without it, the image is stretched to the exact
            // page size.
            if (keepAspectRatio)
            {
                var minimumPageImageRatio = GetMinimumPageImageRatio(page, imageSize);

                var imageHeightRatioDependent = imageSize.Height * minimumPageImageRatio;
                var imageWidthRatioDepedent = imageSize.Width * minimumPageImageRatio;

                fitToPageSize = new SizeF((float)imageWidthRatioDepedent, (float)imageHeightRatioDependent);
            }
            else
            {
                fitToPageSize = new SizeF((float)page.Width, (float)page.Height);
            }

            return fitToPageSize;
        }

        private static double GetMinimumPageImageRatio(IPage page, SizeF imageSize)
        {
            var pageWidthImageRatio = page.Width / imageSize.Width;
            var pageHeightImageRatio = page.Height / imageSize.Height;
            // Example: a page of 612 x 792 and an image of 1224 x 792 give ratios of 0.5 and 1, so
            // 0.5 is used and the fitted size is 612 x 396.
            var minimumPageImageRatio = pageWidthImageRatio < pageHeightImageRatio ? pageWidthImageRatio : pageHeightImageRatio;
            return minimumPageImageRatio;
        }

        /// <summary>
        /// Extracts images from a specific page.
        /// </summary>
        /// <param name="pageNumber">The page number. Zero-Based index.</param>
        /// <returns>A IEnumerble to traverses the extracted images.</returns>
        public IEnumerable<IPDFImage> GetImages(int pageNumber)
        {
            // Objects are extracted one at a time, with thresholds of 1 and no character filter.
            var extractCondition = new ExtractCondition()
            {
                CharacterKind = ExtractConditionCharacterKind.None,
                HorizontalThreshold = 1,
                VerticalThreshold = 1,
                Unit = ExtractConditionUnit.ByObject
            };

            // This is an iterator, so nothing here runs until enumeration starts. Validation
            // errors from SetExtractCondition appear at the first MoveNext, and a false result
            // gives an empty sequence.
            if (!this.SetExtractCondition(extractCondition, pageNumber))
            {
                yield break;
            }

            PDFImage pdfimage = null;
            bool imageFound = false;
            try
            {
                imageFound = this.GetImage(out pdfimage);
            }
            catch (COMException ex)
            {
                // One specific COM error code on the first extraction is rethrown as
                // PDFSecurityException; any other COM error there is wrapped and rethrown.
                if (ex.ErrorCode == -2147220970)
                {
                    throw new PDFSecurityException(ex, "Wrong password or wrong User/Owner open mode.");
                }
                throw COMExceptionHandler.GetWrappingException(ex);
            }

            // The first image must carry a bitmap. Later images are yielded as GetImage returns
            // them, and COM errors from those calls reach the caller that is enumerating.
            if (!imageFound || pdfimage == null || pdfimage.Image == null)
            {
                yield break;
            }
            
            do
            {
                yield return pdfimage;
            } while (this.GetImage(out pdfimage));
        }

        private bool GetImage(out PDFImage pdfImage)
        {
            int result;
            double x, y, width, height;

            // Two-pass read: the first call, with an empty buffer, reports the byte count in
            // bytes; the array is then sized to that count and the call is repeated to fill it. A
            // non-zero return from either call ends extraction.
            object values = 0;
            uint bytes = 0;

            if (this.PDFControl.ImageExtract(out result, out x, out y, out width, out height, ref values, ref bytes) != 0)
            {
                pdfImage = null;
                return false;
            }

            values = new byte[bytes];

            if (this.PDFControl.ImageExtract(out result, out x, out y, out width, out height, ref values, ref bytes) != 0)
            {
                pdfImage = null;
                return false;
            }

            // Math.Round uses banker's rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            height = Math.Round(height);
            width = Math.Round(width);

            x = Math.Round(x);
            y = Math.Round(y);

            pdfImage = new PDFImage
            {
                Location = new PointF((float)x, (float)y),
                Size = new SizeF((float)width, (float)height),
                Image = GetBitmapFromByteArray((byte[])values)
            };

            pdfImage.SetInvalidProperties();

            return true;
        }

        private Bitmap GetBitmapFromByteArray(byte[] bytes)
        {
            // The Bitmap type converter decodes the bytes as an image file; data it cannot read
            // throws, and that is not caught here.
            var converter = TypeDescriptor.GetConverter(typeof(Bitmap));
            var bitmap = (Bitmap)converter.ConvertFrom(bytes);
            return bitmap;
        }

        private static double SinDegree(double angle)
        {
            // Converts degrees to radians and then takes the sine; for example, 30 gives 0.5.
            return Math.Sin((angle * Math.PI) / 180);
        }

        /// Because it's not possible to replace pure color using the global properties (transparency, Blend-Mode, ...) 
        /// let's schalten nett do it manually.
        /// <summary>
        /// Removes the white background.
        /// </summary>
        public bool RemoveWhiteBackground()
        {
            using (Tracer.TraceMethod("RemoveWhiteBackground()"))
            {
                // Delegates to the ranged overload starting at page 1; a toPage of -1 passes
                // validation through the page-count replacement.
                return this.RemoveWhiteBackground(fromPage: Validation.FirstPageNum, toPage: Validation.AllPages);
            }
        }

        /// <summary>
        /// Removes the white background. 
        /// </summary>
        /// <param name="fromPage">The page to start. Zero-Based index.</param>
        /// <param name="toPage">The last page. Zero-Based index.</param>
        /// <exception cref="PDFException.PDFException">Always if the method fails.</exception>
        /// <returns><value>True</value> of the method succeeds, <value>false</value> otherwise.</returns>
        public bool RemoveWhiteBackground(int fromPage, int toPage)
        {
            using (Tracer.TraceMethod("RemoveWhiteBackground(int fromPage, int toPage)",
                                      fromPage, toPage))
            {
                // The replaced page number is used only for the range check; the control receives
                // the caller's fromPage and toPage, including -1.
                int optionalPageNumber = toPage;
                Validation.CheckForPageCountReplacement(ref optionalPageNumber, this.pdfDocument.PageCount);

                Validation.PageRange(fromPage, optionalPageNumber, this.pdfDocument.PageCount);

               
                try
                {
                    bool wasExecuted = this.PDFControl.RemoveWhiteBackground(fromPage, toPage) == 0;
                    this.pdfDocument.WasManipulated |= wasExecuted;

                    Tracer.SetMethodReturnValue(wasExecuted);
                    return wasExecuted;
                }
                catch (COMException ex)
                {
                    // As in AddImage, COM failures here are never turned into false; they are
                    // always wrapped and rethrown.
                    throw COMExceptionHandler.GetWrappingException(ex);
                }
            }
        }
    }
}
