/*
 * Internal print-job counterpart of the join states: a phase enum plus a detail enum of grouped
 * steps.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  internal enum PrintJobExecuteState
  {
    Init,
    Running,
    Canceled,
    Finish,
    Done,
    DoneWithErrors
  }

  internal enum PrintJobExecuteStateDetail
  {
    None,

    InitPrintJob,

    /* State Running */

    RunningAddingPDF,
    RunningAddingDuplexPage,

    FinishPrintingDocument    
  }
}
