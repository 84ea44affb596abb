/*
 * Progress arguments for PDF/A conversion that derive a percentage from a page number and page
 * count, with a subclass that also carries the conversion result.
 */
using System;
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	[DebuggerDisplay("Progress {CurrentProgress}%, Page {PageNumber} of {pageCount}")]
	public class PDFAEventArgs : EventArgs
	{
        private readonly int pageCount;

		public int PageNumber { get; internal set; }
		/// <summary>
		/// Uses the shared clamped percentage: page 5 of 20 gives 25, and a page count of zero
		/// gives 0.
		/// </summary>
		public int CurrentProgress => OutputEventArgs.GetProgress(PageNumber, pageCount);

		internal PDFAEventArgs (int pageNumber, int pageCount)
		{
            this.pageCount = pageCount;
			PageNumber = pageNumber;
		}
	}

	[DebuggerDisplay("Progress {CurrentProgress}%, Page {PageNumber} of {pageCount} with Result '{Result}'")]
	public class PDFAConvertResultEventArgs : PDFAEventArgs
	{
		private readonly PDFAConvertResult result;
		public PDFAConvertResult Result => result;

        internal PDFAConvertResultEventArgs (int pageNumber, int pageCount, PDFAConvertResult result) : base (pageNumber, pageCount)
        {
			this.result = result;
		}
	}
}
