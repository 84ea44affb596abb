/*
 * Runs a join as one synchronous sequence of commands. It initialises the output, adds each input
 * followed in duplex mode by a blank page where needed, then cleans up, optionally sets security,
 * saves plainly or as PDF/A, and closes. Progress is counted in cost units from each command's
 * JoinCommandAttribute: the total is computed up front, and the step counter grows but is held
 * below it. CurrentDocumentKey is shared state that the add commands and every event read. During
 * a PDF/A save, per-page callbacks map the page back to its source document through
 * absolutePageNumbers.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFDocument.Business.Execution;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.Save;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join
{
    /// <summary>
    /// This <see cref="Task" /> is implementing a PDF document join process which is <b>not asynchronous</b>.
    /// </summary>
    class JoinTask : Task
    {
        private JoinCommand initJoin;
        private JoinCommand addBlankPage;
        private JoinCommand addPDF;
        private JoinCommand cleanUp;
        private JoinCommand close;
        private JoinCommand save;
        private JoinCommand setSecurity;
        /// <summary>
        /// Page most recently reported by the PDF/A save, used in its progress events.
        /// </summary>
        private Int32 currentProcessedPage;

        /// <summary>
        /// Maps the cumulative last output page of each input, counting its duplex blank page, to
        /// that input's entry. Example: duplex inputs of 3, 4 and 2 pages give keys 4, 8 and 10.
        /// Built only for a PDF/A save.
        /// </summary>
        private Dictionary<Int32, KeyValuePair<string, IParameterInput>> absolutePageNumbers;

        /// <summary>
        /// Gets the result of PDFA conversion.
        /// </summary>
        /// <value>
        /// Returns <see cref="PDFAConvertResult"/>.
        /// </value>
        public PDFAConvertResult ConvertResult { get; internal set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JoinTask" /> class.
        /// </summary>
        /// <param name="parameter">The parameter which contains all the neccessary data.</param>
        /// <exception cref="System.ArgumentNullException">If the <paramref name="parameter"/> is <c>null</c>.</exception>
        public JoinTask(Parameter parameter)
            : base(parameter)
        {
            // ConvertResult stays None unless a PDF/A save reports a result.
            this.LastState = JoinExecuteState.Done;
            this.ConvertResult = PDFAConvertResult.None;
        }

        /// <summary>
        /// True only when PDF/A output is requested and not every input already matches the output
        /// PDF/A level; otherwise a plain save is used.
        /// </summary>
        private bool ConvertToPDFA
        {
            get
            {
                return ((JoinParameterOutput)this.Parameter.Output).PDFAOutputSettings == PDFAOutputSettings.OutputIsPDFA &&
                    !this.Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel;
            }
        }

        #region Overrides of Task
        /// <summary>
        /// This method initializes all the available steps for the specified <see cref="Task" />, for example the step to load the document, to unlock the document etc.
        /// </summary>
        protected override void CreateCommands()
        {
            using (Tracer.TraceMethod("CreateCommands()"))
            {
                this.initJoin = new InitJoin(this.Parameter);
                this.addBlankPage = new AddBlankPageToDocument(this.Parameter);
                this.addPDF = new AddPDFToDocument(this.Parameter);
                this.cleanUp = new CleanUpOutputDocument(this.Parameter);
                this.close = new CloseDocument(this.Parameter);
                this.setSecurity = new SetSecurity(this.Parameter);
                // The save command is chosen once here. The PDF/A save reports progress per page
                // and its conversion result through these two callbacks.
                if (this.ConvertToPDFA)
                {
                    this.save = new SaveDocumentAsPDFA(this.Parameter);
                    ((SaveDocumentAsPDFA)this.save).OnProcessingPageCallback = this.IncrementCounterAndExecuteStepPostEventForPDFA;
                    ((SaveDocumentAsPDFA)this.save).SetConvertResultCallback = this.ConvertResultCallbackForPDFA;
                    this.SetAbsolutePageNumbersDictionary();
                }
                else
                {
                    this.save = new SaveDocument(this.Parameter);
                }
            }
        }

        private void SetAbsolutePageNumbersDictionary()
        {
            using (Tracer.TraceMethod(" SetAbsolutePageNumbersDictionary()"))
            {
                this.absolutePageNumbers = new Dictionary<Int32, KeyValuePair<string, IParameterInput>>();
                Int32 lastPageNumber = 0;
                // Each key is the running page total after that input, so the keys rise in input
                // order.
                foreach (var input in this.Parameter.Input)
                {
                    lastPageNumber += input.Value.DocumentInfo.PageCount;
                    if (this.Parameter.Output.UseDuplex && this.NeedsBlankPageForDuplex(input.Key))
                    {
                        lastPageNumber++;
                    }
                    this.absolutePageNumbers.Add(lastPageNumber, input);
                }
            }
        }

        /// <summary>
        /// Calculates the total step costs of all commands in this instance.
        /// </summary>
        /// <returns></returns>
        internal override Int32 CalculateTotalStepCosts()
        {
            using (Tracer.TraceMethod("CalculateTotalStepCosts()"))
            {
                var commandAttributes = new JoinCommand[] {
                    this.initJoin,
                    this.addBlankPage,
                    this.addPDF,
                    this.cleanUp,
                    this.close,
                    this.save,
                    this.setSecurity }
                .Where<JoinCommand>(x => x.GetType().GetCustomAttribute<JoinCommandAttribute>(true) != null)
                .Select(x => x.GetType().GetCustomAttribute<JoinCommandAttribute>(true));
                // Single requires exactly one command with this state pair among the seven. The
                // duplex cost is then charged once for every input except the last that has an odd
                // page count.
                var duplexCosts = commandAttributes.Where(x => x.CurrentState == JoinExecuteState.Running && x.CurrentStateDetailed == JoinExecuteStateDetail.RunningAddingDuplexPage).Single().Costs;
                var outputDuplexCosts = this.Parameter.Output.UseDuplex ?
                    this.Parameter.Input.Values.Take(this.Parameter.Input.Count() - 1).Where(x => x.DocumentInfo.PageCount % 2 != 0).Count() * duplexCosts :
                    0;
                var securityCosts = commandAttributes.Where(x => x.CurrentState == JoinExecuteState.Finish && x.CurrentStateDetailed == JoinExecuteStateDetail.FinishSettingSecurity).Single().Costs;
                // Security is charged only when settings exist and the inputs are not all PDF/A at
                // the output level.
                var outputSecurityCosts = ((JoinParameterOutput)this.Parameter.Output).TargetSecuritySettings != null && !this.Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel ? securityCosts : 0;
                // Security and duplex costs are taken out of these sums so they are counted only
                // through the conditional terms above.
                var frequencyOnceCosts = commandAttributes.Where(x => x.Frequence == Frequency.Once).Sum(x => x.Costs) - securityCosts;
                var frequencyEnumerationCosts = commandAttributes.Where(x => x.Frequence == Frequency.Enumeration).Sum(x => x.Costs) - duplexCosts;
                var frequencyPageEnumerationCosts = commandAttributes.Where(x => x.Frequence == Frequency.EnumerationPerPage).Sum(x => x.Costs);
                var totalExpectedPageCount = this.GetExpectedTotalPageCount();
                // Example: once-costs of 10 including security 2, per-input costs of 5 including
                // duplex 1, a per-page cost of 1, and duplex inputs of 3, 4 and 2 pages with
                // security set give 8 + 1 + 2 + 4 * 3 + 1 * 10 = 33.
                var totalCosts = frequencyOnceCosts + outputDuplexCosts + outputSecurityCosts + frequencyEnumerationCosts * this.Parameter.Input.Count + frequencyPageEnumerationCosts * totalExpectedPageCount;
                Tracer.WriteLine("duplexCosts {0}", duplexCosts);
                Tracer.WriteLine("outputDuplexCosts {0}", outputDuplexCosts);
                Tracer.WriteLine("securityCosts {0}", securityCosts);
                Tracer.WriteLine("outputSecurityCosts {0}", outputSecurityCosts);
                Tracer.WriteLine("totalCosts {0}", totalCosts);
                Tracer.WriteLine("totalExpectedPageCount {0}", totalExpectedPageCount);
                return totalCosts;
            }
        }

        /// <summary>
        /// In duplex mode every input but the last is rounded up to an even page count, matching
        /// the blank pages inserted; the last counts as is. Example: 3, 4 and 2 pages give 4 + 4 +
        /// 2 = 10.
        /// </summary>
        private Int32 GetExpectedTotalPageCount()
        {
            using (Tracer.TraceMethod("GetExpectedTotalPageCount()"))
            {
                var totalExpectedPageCount = this.Parameter.Input.Values.Where(x => x != this.Parameter.Input.Values.Last()).Sum(x =>
                {
                    var pageCount = x.DocumentInfo.PageCount;
                    if (this.Parameter.Output.UseDuplex)
                    {
                        pageCount += x.DocumentInfo.PageCount % 2;
                    }
                    return pageCount;
                }) + this.Parameter.Input.Values.Last().DocumentInfo.PageCount;
                Tracer.SetMethodReturnValue(totalExpectedPageCount);
                return totalExpectedPageCount;
            }
        }

        /// <summary>
        /// This method is implementing the pattern used to join a PDF document asynchronously. The benefit is to save space and work in a background thread instead
        /// of the UI thread.
        /// </summary>
        internal override void ExecuteAsyncCallback()
        {
            using (Tracer.TraceMethod("ExecuteAsyncCallback()"))
            {
                this.ExecuteStep(this.initJoin);
                foreach (string key in this.Parameter.Input.Keys)
                {
                    // The key is set before the cancel check and the steps, because the add
                    // commands and the posted events read it.
                    this.CurrentDocumentKey = key;
                    if (this.Cancel)
                    {
                        // The first cancel seen throws OperationCanceledException and records that
                        // it did. If a cancel was already thrown, the loop only breaks, and the
                        // clean-up, save and close steps still run.
                        if (this.WasCancelThrown)
                        {
                            break;
                        }
                        this.WasCancelThrown = true;
                        throw new OperationCanceledException();
                    }
                    this.ExecuteStep(this.addPDF);
                    if (this.Parameter.Output.UseDuplex && this.NeedsBlankPageForDuplex())
                    {
                        this.ExecuteStep(this.addBlankPage);
                    }
                }
                this.ExecuteStep(this.cleanUp);
                if (((JoinParameterOutput)this.Parameter.Output).TargetSecuritySettings != null)
                {
                    this.ExecuteStep(this.setSecurity);
                }
                this.ExecuteStep(this.save);
                this.ExecuteStep(this.close);
            }
        }

        /// <summary>
        /// Before setting cancel.
        /// </summary>
        /// <param name="newValue">if set to <c>true</c> [new value].</param>
        protected override void BeforeSettingCancel(bool newValue)
        {
            // The flag is also forwarded to the PDF/A save command, which runs its own page loop.
            base.BeforeSettingCancel(newValue);
            if (this.ConvertToPDFA)
            {
                ((SaveDocumentAsPDFA)this.save).Cancel = newValue;
            }
        }

        internal override void ExecuteStepPostErrorEvent(ICommand command, Exception ex)
        {
            using (Tracer.TraceMethod("ExecuteStepPostErrorEvent(ICommand command, Exception ex)", command))
            {
                var atttibute = command.GetType().GetCustomAttribute<JoinCommandAttribute>(true);
                string documentKey = this.CurrentDocumentKey;
                // Errors in the finishing or done states concern the output as a whole, so no
                // input document key is reported.
                switch (atttibute.CurrentState)
                {
                    case JoinExecuteState.Finish:
                    case JoinExecuteState.Done:
                        documentKey = string.Empty;
                        break;
                }
                var errorEventArg = new JoinErrorEventArgs(
                    documentKey,
                    this.CurrentStepCounter,
                    this.TotalStepCosts,
                    JoinExecuteState.DoneWithErrors,
                    atttibute.CurrentStateDetailed,
                    ex);
                this.Parameter.Control.AsyncOperation.PostSynchronousOrAsynchronous(
                    () =>
                    {
                        this.Parameter.Control.ExecuteAsyncError(errorEventArg);
                    },
                    this.Parameter.Control.WaitForAsync);
            }
        }

        /// <summary>
        /// Called by the PDF/A save for each processed page. It records the page, finds the source
        /// document covering it, adds the command's cost and posts the progress event, so the
        /// counter advances per page during conversion.
        /// </summary>
        internal void IncrementCounterAndExecuteStepPostEventForPDFA(ICommand command, Boolean preExecute, Int32 page)
        {
            this.currentProcessedPage = page;
            this.CurrentDocumentKey = this.GetCurrentDocumentKeyFromPageNumber(this.currentProcessedPage);
            var costs = ((JoinCommand)command).Costs;
            this.SafelyIncrementCurrentStepCounter(costs);
            ExecuteStepPostEvent(command, preExecute);
        }

        internal void ConvertResultCallbackForPDFA(PDFAConvertResult convertResultFromSaveAsPDFA)
        {
            this.ConvertResult = convertResultFromSaveAsPDFA;
        }

        /// <summary>
        /// Returns the key of the first entry whose cumulative last page is at least page. Example:
        /// with keys 4, 8 and 10, page 6 maps to the second input, and a page above 10 gives an
        /// empty key.
        /// </summary>
        private String GetCurrentDocumentKeyFromPageNumber(Int32 page)
        {
            using (Tracer.TraceMethod("GetCurrentDocumentKeyFromPageNumber(int page)", page))
            {
                var documentKey = string.Empty;
                if (this.absolutePageNumbers.Count > 0)
                {
                    var inputs = this.absolutePageNumbers.Where(x => page <= x.Key);
                    if (inputs.Any())
                    {
                        documentKey = inputs.First().Value.Key;
                    }
                }
                return documentKey;
            }
        }

        internal override void ExecuteStepPostEvent(ICommand command, Boolean preExecute)
        {
            // No progress events are posted after a cancel.
            if (this.Cancel)
            {
                return;
            }
            JoinEventArgs eventArgs;
            var state = ((JoinCommand)command).State;
            var stateDetailed = ((JoinCommand)command).StateDetailed;
            // The PDF/A save also reports the page being converted and the output's total page
            // count.
            if (command is SaveDocumentAsPDFA)
            {
                eventArgs = new JoinAsPDFAEventArgs(
                    this.CurrentDocumentKey,
                    this.CurrentStepCounter,
                    this.TotalStepCosts,
                    state,
                    stateDetailed,
                    this.currentProcessedPage,
                    this.PDFDocument.PageCount);
            }
            else
            {
                eventArgs = new JoinEventArgs(
                    this.CurrentDocumentKey,
                    this.CurrentStepCounter,
                    this.TotalStepCosts,
                    state,
                    stateDetailed);
            }
            // The state-changed event is posted for every state. The processing and processed
            // callbacks are posted only for Init, Running and Finish, and preExecute picks which
            // one.
            this.PostStateChangedEvent(eventArgs, state);
            switch (state)
            {
                case JoinExecuteState.Init:
                case JoinExecuteState.Running:
                case JoinExecuteState.Finish:
                    if (preExecute)
                    {
                        this.Parameter.Control.AsyncOperation.PostSynchronousOrAsynchronous(
                            () =>
                            {
                                this.Parameter.Control.ExecuteAsyncDocumentProcessing(eventArgs);
                            },
                            this.Parameter.Control.WaitForAsync);
                    }
                    else
                    {
                        this.Parameter.Control.AsyncOperation.PostSynchronousOrAsynchronous(
                            () =>
                            {
                                this.Parameter.Control.ExecuteAsyncDocumentProcessed(eventArgs);
                            },
                            this.Parameter.Control.WaitForAsync);
                    }
                    break;
            }
        }
        /// <summary>
        /// Used for failures not tied to a command, so neither a document key nor a detailed state
        /// is given.
        /// </summary>
        internal override void PostErrorEvent(Exception ex)
        {
            var errorEventArg = new JoinErrorEventArgs(
                string.Empty,
                this.CurrentStepCounter,
                this.TotalStepCosts,
                JoinExecuteState.DoneWithErrors,
                JoinExecuteStateDetail.None,
                ex);
            this.Parameter.Control.AsyncOperation.PostSynchronousOrAsynchronous(
                () =>
                {
                    this.Parameter.Control.ExecuteAsyncError(errorEventArg);
                },
                this.Parameter.Control.WaitForAsync);
        }
        /// <summary>
        /// Reports completion with an empty key and the counter as it stands.
        /// </summary>
        internal override void PostFinalStateChangedEvent()
        {
            var eventArgs = new JoinEventArgs(
                string.Empty,
                this.CurrentStepCounter,
                this.TotalStepCosts,
                JoinExecuteState.Done,
                JoinExecuteStateDetail.None);
            this.PostStateChangedEvent(eventArgs, JoinExecuteState.Done);
        }

        /// <summary>
        /// For commands in the Init, Finish, Done and DoneWithErrors states, a per-input cost is
        /// multiplied by the input count and a per-page cost by the expected page count. One
        /// execution then adds the whole share that CalculateTotalStepCosts reserved. Running
        /// commands add their plain cost on each execution.
        /// </summary>
        internal override void IncrementStepCounter(ICommand command)
        {
            var attribute = command.GetType().GetCustomAttribute<JoinCommandAttribute>(true);
            var stepCosts = attribute.Costs;
            switch (attribute.CurrentState)
            {
                case JoinExecuteState.Init:
                case JoinExecuteState.Finish:
                case JoinExecuteState.Done:
                case JoinExecuteState.DoneWithErrors:
                    if (attribute.Frequence == Frequency.Enumeration)
                    {
                        stepCosts *= this.Parameter.Input.Count;
                    }
                    else if (attribute.Frequence == Frequency.EnumerationPerPage)
                    {
                        stepCosts *= this.GetExpectedTotalPageCount();
                    }
                    break;
            }
            this.SafelyIncrementCurrentStepCounter(stepCosts);
        }

        /// <summary>
        /// An increment is applied only if the counter stays strictly below the total; otherwise it
        /// is dropped whole. Example: with total 33 and counter 30, adding 5 leaves 30.
        /// </summary>
        private void SafelyIncrementCurrentStepCounter(Int32 value)
        {
            if (this.CurrentStepCounter + value < this.TotalStepCosts)
            {
                this.CurrentStepCounter += value;
            }
        }
        #endregion

        protected override Boolean NeedsBlankPageForDuplex()
        {
            return this.NeedsBlankPageForDuplex(this.CurrentDocumentKey);
        }

        /// <summary>
        /// A blank page is needed only after an input with an odd page count that is not the last;
        /// being last is tested with Equals against the last entry's value. Example: a 3-page input
        /// followed by another gets a blank page, while the same input in last place does not.
        /// </summary>
        private Boolean NeedsBlankPageForDuplex(String currentDocumentKey)
        {
            using (Tracer.TraceMethod("NeedsBlankPageForDuplex(string currentDocumentKey)", currentDocumentKey))
            {
                var input = this.Parameter.Input[currentDocumentKey];
                var isNotLastDocumentInList = !input.Equals(this.Parameter.Input.Last().Value);
                var hasOddPageNumber = input.DocumentInfo.PageCount % 2 != 0;
                var setDuplexPage = isNotLastDocumentInList && hasOddPageNumber;
                Tracer.WriteLine("isNotLastDocumentInList={0}", isNotLastDocumentInList);
                Tracer.WriteLine("AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel={0}", this.Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel);
                Tracer.WriteLine("pageCount={0}", input.DocumentInfo.PageCount);
                Tracer.WriteLine("hasOddPageNumber={0}", hasOddPageNumber);
                Tracer.SetMethodReturnValue(setDuplexPage);
                return setDuplexPage;
            }
        }
    }
}
