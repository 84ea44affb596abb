/*
 * Argument checks run before PDF document operations; each returns nothing on success and throws a
 * specific exception when its rule is broken. Page numbers are 1-based, and AllPages (-1) stands
 * for the last page: CheckForPageCountReplacement swaps it for the page count before the range
 * checks run. Composite checks such as PageRange and SaveAs call the simpler ones in a fixed
 * order, so later checks can rely on earlier ones. Printer names and image extensions are compared
 * case-insensitively.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    /// <summary>
    /// Contains parameter validation methods.
    /// </summary>
    internal class Validation
    {
        /// <summary>
        /// Inclusive bounds used by ZoomLevel.
        /// </summary>
        private const float ZoomLevelMin = 0.1F;
        private const float ZoomLevelMax = 2.0F;

        /// <summary>
        /// Inclusive bounds used by TransparencyinRange.
        /// </summary>
        private const double TransparencyMin = 0.0;
        private const double TransparencyMax = 1.0;
        /// <summary>
        /// Entries are lowercase and carry no dot, matching how FilenameExtensionImageSupported
        /// normalises the extension.
        /// </summary>
        private static readonly string[] SupportedImageExtensions = { "bmp", "png", "jpg", "jpeg", "gif", "tif", "tiff" };

        public const int FirstPageNum = 1;
        public const int AllPages = -1;

        /// <summary>
        /// Throws PDFNotOpenedException when the document reports no open file; a null document
        /// throws NullReferenceException instead.
        /// </summary>
        internal static void DocumentOpen(ITorderelPDFDocument pdfDocument)
        {
            if (!pdfDocument.IsDocumentOpen)
            {
                throw new PDFNotOpenedException("No document opened.");
            }
        }

        internal static void StringNullOrEmpty(string value, string argName)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException(argName);
            }
        }

        internal static void FileNameLength(string value)
        {
            // Names of 512 characters or more are rejected, while 511 passes. A null value throws
            // NullReferenceException here, which is why SaveAs checks for emptiness first.
            if (value.Length >= PDFDocumentConstants.FilenameMaxLength)
            {
                throw new PathTooLongException();
            }
        }

        internal static void FileAlreadyExists(string value)
        {
            if (File.Exists(value))
            {
                throw new IOException("File already exists.");
            }
        }

        internal static void FileNotExists(string value)
        {
            if (!File.Exists(value))
            {
                throw new FileNotFoundException();
            }
        }

        internal static void EnumNotDefined(Enum value, string argName)
        {
            // Flag combinations that are not themselves declared constants fail this check.
            if (!value.IsDefined())
            {
                throw new InvalidEnumArgumentException();
            }
        }

        internal static void ArgumentNotNull(object obj, string argName)
        {
            if (obj == null)
            {
                throw new ArgumentNullException(argName);
            }
        }

        internal static void PageRange(int fromPage, int toPage, int pageCount)
        {
            // Delegates to the ref overload and discards the resolved toPage.
            PageRange(fromPage, ref toPage, pageCount);
        }

        /// <summary>
        /// toPage comes back resolved, so callers passing AllPages get the real last page. With 10
        /// pages, fromPage 2 and toPage -1 become 2..10 and pass, while fromPage 0 fails in
        /// PageRangeFrom.
        /// </summary>
        internal static void PageRange(int fromPage, ref int toPage, int pageCount)
        {
            CheckForPageCountReplacement(ref toPage, pageCount);

            PageRangeFrom(pageCount, fromPage);
            // PageRangeTo checks only the upper bound. A toPage below 1 is still rejected, because
            // fromPage is at least 1 and the next test demands fromPage <= toPage.
            PageRangeTo(pageCount, toPage, "toPage");

            if (fromPage > toPage)
            {
                throw new ArgumentOutOfRangeException("Page Range", "fromPage > toPage");
            }
        }

        internal static void CheckForPageCountReplacement(ref int pageNumber, int pageCount)
        {
            if (pageNumber == AllPages)
            {
                pageNumber = pageCount;
            }
        }

        internal static void PageRangeFrom(int pageCount, int page)
        {
            // With a page count of zero, every page number fails.
            if (page < FirstPageNum || page > pageCount)
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        internal static void PageRangeTo(int pageCount, int page, string argName)
        {
            if (page > pageCount)
            {
                throw new ArgumentOutOfRangeException(argName);
            }
        }

        internal static void SwapPagesParameter(int firstPage, int secondPage, int pageCount)
        {
            // Both pages must lie in 1..pageCount and differ, so a one-page document can never
            // pass.
            if ((firstPage < 1) || (secondPage < 1)
                || (firstPage == secondPage)
                || (firstPage > pageCount) || (secondPage > pageCount))
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        internal static void SavePagesParameter(int pageCount, int[] pages)
        {
            // A null array throws NullReferenceException here; duplicate page numbers are not
            // rejected.
            if (pages.Length == 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            ////check pagenumbers within range
            if (pages.Any(x => (x < 1) || (x > pageCount)))
            {
                throw new ArgumentOutOfRangeException();
            }
        }

        internal static void InsertPositionExists(int insertPosition, string argName, int pageCount)
        {
            CheckForPageCountReplacement(ref insertPosition, pageCount);
            // Valid positions run from 1 to pageCount + 1; with 5 pages, 1 to 6 pass, and AllPages
            // becomes 5.
            if (insertPosition < 1 || insertPosition > (pageCount + 1))
            {
                throw new ArgumentOutOfRangeException(argName);
            }
        }

        internal static void PageRangeSinglePage(int pageCount)
        {
            // Only exactly one page is rejected; a page count of zero passes.
            if (pageCount == 1)
            {
                throw new InvalidOperationException("Single page document");
            }
        }

        internal static void SaveAs(string fileName, string argName)
        {
            // Order matters: the emptiness check guards the later calls against null, and the
            // length check runs before any disk access.
            StringNullOrEmpty(fileName, argName);
            FileNameLength(fileName);
            FileAlreadyExists(fileName);
            DirectoryNotExists(fileName);
        }

        public static void DirectoryNotExists(string fileName)
        {
            // A bare name such as "out.pdf" has no directory part, so GetDirectoryName returns an
            // empty string and the method throws; SaveAs therefore needs a path that includes a
            // directory.
            string filePath = Path.GetDirectoryName(fileName);
            if (string.IsNullOrEmpty(filePath) || !Directory.Exists(filePath))
            {
                throw new DirectoryNotFoundException();
            }
        }

        internal static void FilenameExtensionImageSupported(string filename, string argName, bool tiffSupported = true)
        {
            // FileInfo throws for paths with invalid characters. Extension includes the leading
            // dot: "scan.JPG" gives ".JPG", which is normalised to "jpg" below.
            FileInfo file = new FileInfo(filename);
            string extension = file.Extension;
            if (string.IsNullOrEmpty(extension) || !extension.Contains("."))
            {
                throw new ArgumentOutOfRangeException(argName);
            }

            extension = extension.ToLower().Replace(".", string.Empty);

            var extensions = SupportedImageExtensions.ToList();
            // Removing from a copy leaves the static array intact for later calls.
            if (!tiffSupported)
            {
                extensions.Remove("tiff");
                extensions.Remove("tif");
            }

            if (!extensions.Contains(extension))
            {
                throw new ArgumentOutOfRangeException(argName);
            }
        }

        internal static void ZoomLevel(float value, string argName)
        {
            // The negated form also rejects NaN, since both comparisons are false for it.
            if (!(value >= ZoomLevelMin && value <= ZoomLevelMax))
            {
                throw new ArgumentOutOfRangeException(argName);
            }
        }

        public static void PrinterIsInstalled(string printerName, string argName)
        {
            if (!IsValidPrinter(printerName))
            {
                throw new ArgumentOutOfRangeException(argName);
            }
        }

        private static bool IsValidPrinter(string printerName)
        {
            using (Tracer.TraceMethod("IsValidPrinter(string printerName)", printerName))
            {
                // Compares lowercased names, so "Office Printer" matches "office printer"; a null
                // name throws NullReferenceException at ToLower.
                bool returnValue = PrinterSettings.InstalledPrinters.Cast<string>()
                                                                    .Select(x => x.ToLower())
                                                                    .Contains(printerName.ToLower());

                Tracer.SetMethodReturnValue(returnValue);
                return returnValue;
            }
        }

        internal static void TransparencyinRange(double value, string argName)
        {
            if (value < TransparencyMin || value > TransparencyMax)
            {
                throw new ArgumentOutOfRangeException();
            }
        }
    }
}
