/*
 * Progress states reported while a join runs. JoinExecuteState is the coarse phase, and
 * JoinExecuteStateDetail is the step within it, grouped under the Init, Running and Finish
 * comments.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Delivered through ExecuteAsyncStateChanged. Done and DoneWithErrors tell apart a run that had
  /// processing errors from one that had none.
  /// </summary>
  public enum JoinExecuteState
  {
    /// <summary>
    /// Join creation is in status Init
    /// </summary>
    Init,
    /// <summary>
    /// Join creation is in status Running
    /// </summary>
    Running,
    /// <summary>
    /// Join creation is in status Cancel
    /// </summary>
    Canceled,
    /// <summary>
    /// Join creation is in status Finish
    /// </summary>
    Finish,
    /// <summary>
    /// Join creation completed successfully
    /// </summary>
    Done,
    /// <summary>
    /// Join creation completed with errors
    /// </summary>
    DoneWithErrors
  }

  public enum JoinExecuteStateDetail
  {
    /// <summary>
    /// Three states are relevant only, when user is informed about state changes:
    /// Running, Canceled, Finish;
    /// </summary>
    None,

    /* State Init */
    InitJoin,

    /* State Running */
    RunningAddingPDF,
    /// <summary>
    /// The step where an empty page is appended for duplex when the page count is odd, so 5 pages
    /// become 6.
    /// </summary>
    RunningAddingDuplexPage,

    /* State Finish */
    FinishSettingSecurity,
    // closing documents after join process finished
    FinishClosingDocument,
    // saving documents after join process finished
    FinishSavingDocument,
    // cleaning up documents after join process finished
    FinishCleaningUpJoinedDocument
  }
}
