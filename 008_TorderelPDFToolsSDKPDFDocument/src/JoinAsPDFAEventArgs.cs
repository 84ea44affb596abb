/*
 * Join progress arguments for a PDF/A conversion run, adding the current page number and page
 * count to the join step counters and states of the base class.
 */
using System.Diagnostics;

namespace Torderel.PDFToolsSDK.PDFDocument
{
    [DebuggerDisplay("Page {CurrentPageNumber}/{PageCount} converted.")]
    public class JoinAsPDFAEventArgs : JoinEventArgs
    {
        public int CurrentPageNumber { get; internal set; }
        public int PageCount { get; set; }

        internal JoinAsPDFAEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, JoinExecuteState currentState, JoinExecuteStateDetail currentStateDetailed, int currentPageNumber, int pageCount)
            : base(documentKey, currentStepCounter, totalStepsCounter, currentState, currentStateDetailed)
        {
            // CurrentProgress still comes from the step counters of the base class, not from these
            // page values.
            CurrentPageNumber = currentPageNumber;
            PageCount = pageCount;
        }
    }
}
