/*
 * Collects input documents, each optionally paired with an outline item, and starts a join into
 * one target file, either blocking until done or running in the background. Every public Execute
 * and ExecuteAsync overload fills in defaults and funnels into PrepareExecute. PrepareExecute
 * validates the target name, packs the output options into a JoinParameterOutput and the callbacks
 * into a ParameterControl, and hands both to ExecuteInternal. CreateTask builds a JoinTask whose
 * Parameter combines those objects with the collected Input and OutlineItems. Progress comes back
 * through the OnExecuteAsync overrides, which re-raise the public events and keep IsBusy in step
 * with the join state.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands;
using Torderel.PDFToolsSDK.PDFDocument.Business.SoftProofing;
using Torderel.PDFToolsSDK.PDFException.Exceptions;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join
{
    /// <summary>
    /// Provides Methods to Join documents.
    /// </summary>
    internal class JoinManager : Manager, IPDFJoinManager, IFactoryInterface
    {
        #region Events

        /// <summary>
        /// Occurs when the state of the joining process changes.
        /// </summary>
        public event EventHandler<JoinEventArgs> ExecuteAsyncStateChanged;

        /// <summary>
        /// Occurs when the current page of joining documents is been processed.
        /// </summary>
        public event EventHandler<JoinEventArgs> ExecuteAsyncDocumentProcessing;

        /// <summary>
        /// Occurs when the current page of joining documents has been processed.
        /// </summary>
        public event EventHandler<JoinEventArgs> ExecuteAsyncDocumentProcessed;

        /// <summary>
        /// Occurs when the joining process has been canceled due to an internal exception.
        /// </summary>
        public event EventHandler<JoinErrorEventArgs> ExecuteAsyncError;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the last result of PDF/A converting result.
        /// </summary>
        public PDFAConvertResult PDFAConvertResult
        {
            // Returns None while no Task exists. Otherwise it reads ConvertResult from the current
            // task, cast to JoinTask as CreateTask produces it.
            get { return Task == null ? PDFAConvertResult.None : ((JoinTask)Task).ConvertResult; }
        }

        /// <summary>
        /// Gets or sets a flag to indicate, whether outline items of the documents should be used.
        /// </summary>
        public bool UseOutlineItems { get; set; }

        #endregion

        /// <summary>
        /// Adds a document to the list of documents which will be joined. <see cref="IPDFJoinParameter"/> contains parameters like file name or page range and security settings.
        /// Returns the generated key for the document which was put into the list.
        /// </summary>
        public string AddToList(IPDFJoinParameter parameter)
        {
            // Delegates to the base list, and the returned key is the handle for this entry.
            // AddPDFToDocument looks an entry up by its key in Parameter.Input.
            return AddToListInternal(parameter);
        }

        /// <summary>
        /// Adds a document to the list of documents which will be joined using bookmarks. <see cref="IPDFJoinParameter"/> contains parameters like file name or page range and security settings.
        /// Returns the generated key for the document which was put into the list.
        /// </summary>
        public string AddToList(IPDFJoinParameter parameter, IPDFOutlineItem outlineItem)
        {
            // The outline item only takes effect when UseOutlineItems is true at the moment
            // Execute is called. AddPDFToDocument then passes the item stored under this
            // document's key to AddPDF instead of the FromPage to ToPage range.
            return AddToListInternal(parameter, outlineItem);
        }

        /// <summary>
        /// Asynchronously executes the joining process.
        /// </summary>
        /// <param name="targetSecuritySettings">security settings of target document</param>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <returns>returns true if joining process was started successful, else false</returns>
        public bool ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false)
        {
            // Uses PDFAOutputSettings.Auto; the four-argument overload then adds PDFA1b,
            // ThrowException, sRGB and CopyInputFile.
            using (Tracer.TraceMethod("ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false)"))
                return ExecuteAsync(targetSecuritySettings, targetFilename, useDuplex, PDFAOutputSettings.Auto);
        }

        /// <summary>
        /// Executes the joining process.
        /// </summary>
        /// <param name="targetSecuritySettings">security settings of target document</param>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <returns>returns true if joining process was successful, else false</returns>
        public bool Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename,
            bool useDuplex = false)
        {
            // Blocking counterpart of the overload above, with the same defaults.
            using (Tracer.TraceMethod("Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false)"))
                return Execute(targetSecuritySettings, targetFilename, useDuplex, PDFAOutputSettings.Auto);
        }

        /// <summary>
        /// Asynchronously executes the joining process.
        /// </summary>
        /// <param name="targetSecuritySettings">security settings of target document</param>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <returns>returns true if joining process was started successful, else false</returns>
        public bool ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex,
            PDFAOutputSettings pdfaOutputSettings)
        {
            // With waitForAsync false, this returns once the run has started and results arrive
            // through the events. With CopyInputFile, a failed PDF/A conversion leaves the plain
            // joined file at the target.
            using (Tracer.TraceMethod(
                    "ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings)"))
                return PrepareExecute(targetSecuritySettings, targetFilename, useDuplex, false, pdfaOutputSettings,
                    PDFAConvertLevel.PDFA1b, PDFAConvertOption.ThrowException, OutputIntent.sRGB, PDFANotCompliantBehaviour.CopyInputFile);
        }

        /// <summary>
        /// Executes the joining process.
        /// </summary>
        /// <param name="targetSecuritySettings">security settings of target document</param>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <returns>returns true if joining process was successful, else false</returns>
        public bool Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename,
            bool useDuplex, PDFAOutputSettings pdfaOutputSettings)
        {
            // Only the overloads that take IPDFSecuritySettings can set TargetSecuritySettings.
            // All overloads without it pass null.
            using (Tracer.TraceMethod(
                    "Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings)"))
                return PrepareExecute(targetSecuritySettings, targetFilename, useDuplex, true, pdfaOutputSettings,
                    PDFAConvertLevel.PDFA1b, PDFAConvertOption.ThrowException, OutputIntent.sRGB, PDFANotCompliantBehaviour.CopyInputFile);
        }

        /// <summary>
        /// Asynchronously executes the joining process.
        /// </summary>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <param name="pdfaConvertOption">current conversion option for converting document with PDF/A</param>
        /// <param name="notCompliantBehaviour">defines how the target file should be saved of PDF/A was not possible</param>
        /// <param name="outputIntent">output profile, e.g. sRGB</param>
        /// <returns>returns true if joining process was started successful, else false</returns>
        public bool ExecuteAsync(string targetFilename, bool useDuplex,
            PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour,
            OutputIntent outputIntent)
        {
            // No security settings here, and the PDF/A level is fixed at PDFA1b.
            using (Tracer.TraceMethod(
                    "ExecuteAsync(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)"))
                return PrepareExecute(null, targetFilename, useDuplex, false, pdfaOutputSettings,
                    PDFAConvertLevel.PDFA1b, pdfaConvertOption, outputIntent, notCompliantBehaviour);
        }

        /// <summary>
        /// Asynchronously executes the joining process.
        /// </summary>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <param name="pdfaConvertLevel">conversion level for PDF/A</param>
        /// <param name="pdfaConvertOption">current conversion option for converting document with PDF/A</param>
        /// <param name="notCompliantBehaviour">defines how the target file should be saved of PDF/A was not possible</param>
        /// <param name="outputIntent">output profile, e.g. sRGB</param>
        /// <returns>returns true if joining process was started successful, else false</returns>
        public bool ExecuteAsync(string targetFilename, bool useDuplex,
            PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour,
            OutputIntent outputIntent)
        {
            // This overload and its blocking counterpart below are the only ones that let the
            // caller choose the PDF/A level.
            using (Tracer.TraceMethod(
                "ExecuteAsync(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)"))
                return PrepareExecute(null, targetFilename, useDuplex, false, pdfaOutputSettings,
                    pdfaConvertLevel, pdfaConvertOption, outputIntent, notCompliantBehaviour);
        }

        /// <summary>
        /// Executes the joining process.
        /// </summary>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <param name="pdfaConvertOption">current conversion option for converting document with PDF/A</param>
        /// <param name="notCompliantBehaviour">defines how the target file should be saved of PDF/A was not possible</param>
        /// <param name="outputIntent">output profile, e.g. sRGB</param>
        /// <returns>returns true if joining process was successful, else false</returns>
        public bool Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings,
            PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)
        {
            // Blocking counterpart of the six-argument ExecuteAsync, again with PDFA1b.
            using (Tracer.TraceMethod(
                    "Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)"))
                return PrepareExecute(null, targetFilename, useDuplex, true, pdfaOutputSettings,
                    PDFAConvertLevel.PDFA1b, pdfaConvertOption, outputIntent, notCompliantBehaviour);
        }

        /// <summary>
        /// Executes the joining process.
        /// </summary>
        /// <param name="targetFilename">filename of target document</param>
        /// <param name="useDuplex">true if technique with blank pages should be used, else false</param>
        /// <param name="pdfaOutputSettings">defines how the target file should be saved</param>
        /// <param name="pdfaConvertLevel">conversion level for PDF/A</param>
        /// <param name="pdfaConvertOption">current conversion option for converting document with PDF/A</param>
        /// <param name="notCompliantBehaviour">defines how the target file should be saved of PDF/A was not possible</param>
        /// <param name="outputIntent">output profile, e.g. sRGB</param>
        /// <returns>returns true if joining process was successful, else false</returns>
        public bool Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel,
            PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)
        {
            // Blocking counterpart with a caller-chosen PDF/A level.
            using (Tracer.TraceMethod(
                "Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent)"))
                return PrepareExecute(null, targetFilename, useDuplex, true, pdfaOutputSettings,
                    pdfaConvertLevel, pdfaConvertOption, outputIntent, notCompliantBehaviour);
        }

        /// <summary>
        /// Single path for all overloads, and waitForAsync is the only difference between Execute
        /// and ExecuteAsync. Its parameter order (option, intent, strategy) differs from the public
        /// overloads (behaviour, then intent). Because OutputIntent and PDFANotCompliantBehaviour
        /// are distinct types, a swapped argument does not compile.
        /// </summary>
        private bool PrepareExecute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex,
            bool waitForAsync, PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel, PDFAConvertOption pdfaConvertOption, OutputIntent outputIntend,
            PDFANotCompliantBehaviour errorStrategy)
        {
            using (Tracer.TraceMethod(
                    "PrepareExecute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex, bool waitForAsync, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, OutputIntent outputIntend, PDFANotCompliantBehaviour errorStrategy)"))
            {
                // Every argument is traced before validation, so a rejected call still shows its
                // inputs in the trace.
                Tracer.WriteLine(@"useDuplex {0}", useDuplex);
                Tracer.WriteLine(@"waitForAsync {0}", waitForAsync);
                Tracer.WriteLine(@"pdfaConvertOption {0}", pdfaConvertOption);
                Tracer.WriteLine(@"pdfaConvertLevel {0}", pdfaConvertLevel);
                Tracer.WriteLine(@"pdfaOutputSettings {0}", pdfaOutputSettings);
                Tracer.WriteLine(@"errorStrategy {0}", errorStrategy);
                Tracer.WriteLine(@"targetFilename {0}", targetFilename);
                Tracer.WriteLine(@"UseOutlineItems {0}", UseOutlineItems);

                // If this validation throws, no settings, async operation or run is created.
                Validation.SaveAs(targetFilename, "targetFilename");

                // Snapshot of the output options for this run. UseOutlineItems is copied by value,
                // so changing the property later does not affect a run already started.
                var targetSettings = new JoinParameterOutput
                {
                    TargetFilename = targetFilename,
                    TargetSecuritySettings = targetSecuritySettings,
                    UseDuplex = useDuplex,
                    PDFAConvertOption = pdfaConvertOption,
                    PDFAOutputSettings = pdfaOutputSettings,
                    PDFAConvertLevel = pdfaConvertLevel,
                    OutputIntend = outputIntend,
                    PDFAConvertErrorStrategy = errorStrategy,
                    UseOutlineItems = UseOutlineItems
                };

                // The ManualResetEvent starts unsignaled, so anything waiting on it blocks until
                // it is set. AsyncOperationManager.CreateOperation captures the caller's
                // SynchronizationContext, which on a Windows Forms thread lets notifications be
                // posted back to that thread. The four callbacks are this manager's overrides,
                // which re-raise the public events.
                var control = new ParameterControl
                {
                    ResetEvent = new ManualResetEvent(false),
                    WaitForAsync = waitForAsync,

                    AsyncOperation = AsyncOperationManager.CreateOperation(null),
                    ExecuteAsyncError = OnExecuteAsyncError,
                    ExecuteAsyncStateChanged = OnExecuteAsyncStateChanged,
                    ExecuteAsyncDocumentProcessed = OnExecuteAsyncDocumentProcessed,
                    ExecuteAsyncDocumentProcessing = OnExecuteAsyncDocumentProcessing
                };

                // The bool from ExecuteInternal is returned unchanged. Per the overload docs, it
                // means success of the join for blocking calls and a successful start for async
                // calls.
                bool result = ExecuteInternal(control, targetSettings);

                Tracer.SetMethodReturnValue(result);

                return result;
            }
        }

        /// <summary>
        /// Cancels the asynchronously running joining process.
        /// </summary>
        public void CancelAsyncExecution()
        {
            using (Tracer.TraceMethod("CancelAsyncExecution()"))
            {
                // Only sets a flag on the current task, so the run stops wherever the task checks
                // it. With no task, the call has no effect.
                if (Task != null)
                    Task.Cancel = true;
            }
    }

    /// <summary>
    /// One Parameter is shared by every join command of the task. The commands read Input,
    /// OutlineItems and Output from it, and the control callbacks travel with it.
    /// </summary>
    internal override Task CreateTask(ParameterControl control, ParameterOutput targetSettings)
    {
        return new JoinTask(new Parameter(targetSettings, Input, OutlineItems, control));
    }

    /// <summary>
    /// Only the state event updates IsBusy, and it does so before subscribers are notified, so a
    /// handler reading IsBusy already sees the new value.
    /// </summary>
    internal override void OnExecuteAsyncStateChanged(OutputEventArgs e)
    {
        // Hard cast: arguments of any other type throw here, while the other handlers use as and
        // would pass null.
        var args = (JoinEventArgs)e;
        SetBusyFlag(args.CurrentState);

        (ExecuteAsyncStateChanged ?? ((sender, eventArgs) => { }))(this, args);
    }

    /// <summary>
    /// Falls back to an empty lambda when nobody subscribed, so no null check is needed. The event
    /// field is read only once per raise.
    /// </summary>
    internal override void OnExecuteAsyncDocumentProcessing(OutputEventArgs e)
    {
        (ExecuteAsyncDocumentProcessing ?? ((sender, eventArgs) => { }))(this, e as JoinEventArgs);
    }

    /// <summary>
    /// Same pattern as above, for the notification after a document has been processed.
    /// </summary>
    internal override void OnExecuteAsyncDocumentProcessed(OutputEventArgs e)
    {
        (ExecuteAsyncDocumentProcessed ?? ((sender, eventArgs) => { }))(this, e as JoinEventArgs);
    }

    /// <summary>
    /// The as cast hands null to subscribers if the arguments are not JoinErrorEventArgs.
    /// </summary>
    internal override void OnExecuteAsyncError(OutputErrorEventArgs e)
    {
        (ExecuteAsyncError ?? ((sender, eventArgs) => { }))(this, e as JoinErrorEventArgs);
    }

    /// <summary>
    /// state must be a boxed JoinExecuteState, because unboxing another enum type throws. Values
    /// not listed in the switch leave IsBusy unchanged.
    /// </summary>
    internal override void SetBusyFlag(Enum state)
    {
        var stateAsJoinState = (JoinExecuteState)state;
        switch (stateAsJoinState)
        {
            // Finish still counts as busy, because the clean-up, save and close commands all run
            // in that state.
            case JoinExecuteState.Init:
            case JoinExecuteState.Running:
            case JoinExecuteState.Finish:
                IsBusy = true;
                break;
            // Canceled clears the flag just as Done does, so IsBusy is false after a cancelled run
            // as after a finished one.
            case JoinExecuteState.Canceled:
            case JoinExecuteState.Done:
                IsBusy = false;
                break;
        }
    }
}
}
