/*
 * Base for helpers that act on one TorderelPDFDocument: its properties forward to that document,
 * so every helper shares the same control, manipulation flag and open parameter, and it offers
 * page lookup and a page shape check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business
{
    internal class TorderelPDFDocumentBaseClass
    {
        protected TorderelPDFDocument pdfDocument;

        internal TorderelPDFDocumentBaseClass(TorderelPDFDocument pdfDocument)
        {
            this.pdfDocument = pdfDocument;
        }

        protected bool WasManipulated
        {
            get { return pdfDocument.WasManipulated; }
            set { pdfDocument.WasManipulated = value; }
        }

        protected NordaRio.IGalmeZoControl PDFControl
        {
            get { return pdfDocument.PDFControl; }
        }

        protected IPDFOpenParameter OpenParameter
        {
            get { return pdfDocument.OpenParameter; }
            set { pdfDocument.OpenParameter = value; }
        }

        protected Dictionary<int, IPage> GetPages(int fromPage, int toPage, PageRangeSubset pageRange = PageRangeSubset.AllPages)
        {
            // Equal bounds yield exactly that one page number.
            IEnumerable<int> pagenumbers = (toPage == fromPage) ?
                                            Enumerable.Range(fromPage, 1) :
                                            Enumerable.Range(fromPage, toPage - fromPage + 1);
            
            // EvenPages and OddPages filter by parity; AllPages and any other value keep every
            // number.
            switch (pageRange)
            {
                case PageRangeSubset.EvenPages:
                    pagenumbers = pagenumbers.Where(pageNumber => pageNumber.IsEven());
                    break;

                case PageRangeSubset.OddPages:
                    pagenumbers = pagenumbers.Where(pageNumber => pageNumber.IsOdd());
                    break;
            }

            // Each number maps to the page info from GetPageInfo; the numbers are distinct, so no
            // duplicate keys arise.
            return pagenumbers.ToDictionary(x => x, pdfDocument.GetPageInfo);
        }

        protected bool PagesAreEqualInDimensionAndOrientation(IEnumerable<IPage> pages)
        {
            // Pages are grouped by width minus height; an empty sequence gives zero groups and so
            // false.
            int group = pages.GroupBy(page => page.Width - page.Height).Count();
            
            return (group == 1);
        }
    }
}
