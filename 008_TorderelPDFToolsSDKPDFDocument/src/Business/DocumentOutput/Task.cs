/*
 * Runs one background output job on a thread-pool thread. ThreadPoolCallback computes the total
 * step cost, creates a fresh TorderelPDFDocument and then hands control to the subclass, whose
 * commands each pass through ExecuteStep. All steps share the Cancel flag: an error in any step
 * sets it, and every later step then returns without running its command. However the callback
 * ends, the control's AsyncOperation is completed and its ResetEvent is set.
 */
using System;
using System.Linq;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
    internal abstract class Task
    {
        #region Constants

        protected const int NoCosts = 0;

        protected const int SinglePageCount = 1;

        #endregion

        #region Fields

        /// <summary>
        /// Set by the first ExecuteStep that finds Cancel set; after that, cancelled steps return
        /// at once instead of throwing again.
        /// </summary>
        protected bool WasCancelThrown;
        #endregion

        protected TorderelPDFDocument PDFDocument
        {
            get;

            private set;
        }

        /// <summary>
        /// Key into Parameter.Input for the source document being processed, and passed to every
        /// command; it starts as an empty string.
        /// </summary>
        protected string CurrentDocumentKey
        {
            get;
            set;
        }

        /// <summary>
        /// The last state posted by PostStateChangedEvent, used to drop repeats of the same state.
        /// </summary>
        protected Enum LastState
        {
            get;
            set;
        }

        protected abstract void CreateCommands();

#region CalculateTotalStepCosts

        internal abstract int CalculateTotalStepCosts();

        #endregion

        #region ExecuteAsyncMethod

        internal abstract void ExecuteAsyncCallback();

        #endregion

        internal abstract void IncrementStepCounter(ICommand command);

        internal abstract void ExecuteStepPostErrorEvent(ICommand command, Exception ex);

        internal abstract void ExecuteStepPostEvent(ICommand command, bool preExecute);

        internal abstract void PostErrorEvent(Exception ex);

        internal abstract void  PostFinalStateChangedEvent();

        #region Properties

        private bool cancel;

        internal bool Cancel
        {
            get
            {
                return this.cancel;
            }

            set
            {
               
                // BeforeSettingCancel runs only on a real change and before the field is written,
                // so an override still reads the old value from Cancel.
                if (this.cancel != value)
                {
                    this.BeforeSettingCancel(value);

                    this.cancel = value;
                }
            }
        }

        protected virtual void BeforeSettingCancel(bool newValue)
        {
               PDFException.Tracing.Tracer.WriteLine("BeforeSettingCancel newValue ={0}", newValue);
        }

        internal int TotalStepCosts { get; private set; }

        internal int CurrentStepCounter { get; set; }

        internal Parameter Parameter { get; private set; }

        #endregion

        #region CosntructionDestruction

        protected Task(Parameter parameter)
        {
            this.Parameter = parameter;
            this.CurrentDocumentKey = string.Empty;
            this.TotalStepCosts = NoCosts;
            this.Cancel = false;
            // CreateCommands is a virtual call from the base constructor, so it runs before any
            // subclass constructor body; fields that the subclass sets in its own constructor are
            // still at their defaults here.
            this.CreateCommands();
        }

        #endregion

        #region MultiThreadingCallback

        public void ThreadPoolCallback(Object threadContext)
        {
            using (PDFException.Tracing.Tracer.TraceMethod("ThreadPoolCallback(object threadContext)"))
            {
                try
                {
                    // Costs are computed on the worker thread before the document exists.
                    // CurrentStepCounter is then forced to the total, so progress ends at the full
                    // count even when steps were skipped by cancellation.
                    this.TotalStepCosts = this.CalculateTotalStepCosts();
                    this.PDFDocument = new TorderelPDFDocument();
                    this.ExecuteAsyncCallback();
                    this.CurrentStepCounter = this.TotalStepCosts;

                    if (!this.Cancel)
                    {
                        this.PostFinalStateChangedEvent();
                    }

                    // Restore CancelMode-Value to enable other threads.
                    this.Cancel = false;
                }
                catch (Exception ex)
                {
                    PDFException.Tracing.Tracer.ErrorException(ex);

                    // Errors raised while posting the error event are logged and swallowed, so the
                    // finally block still signals completion.
                    try
                    {
                        this.PostErrorEvent(ex);
                    }
                    catch (Exception ex2)
                    {
                        PDFException.Tracing.Tracer.ErrorException(ex2);
                    }
                }
                finally
                {
                    // Runs on every path: OperationCompleted ends the async operation, and
                    // ResetEvent.Set releases any thread waiting on this job.
                    this.Parameter.Control.AsyncOperation.OperationCompleted();
                    this.Parameter.Control.ResetEvent.Set();
                }
            }
        }

        #endregion

        #region ExecuteSteps

        internal void ExecuteStep(ICommand command)
        {
            using (PDFException.Tracing.Tracer.TraceMethod("ExecuteStep(ICommand command)"))
            {
                try
                {
                    // The first cancelled step throws OperationCanceledException, which the catch
                    // below ignores; in effect, no command runs once Cancel is true.
                    if (this.Cancel)
                    {
                        // throws the exception only once.
                        if (this.WasCancelThrown == false)
                        {
                            this.WasCancelThrown = true;
                            throw new OperationCanceledException();
                        }

                        return;
                    }

                    // The pre-event, Execute, the counter increment and the post-event run in this
                    // order; if Execute throws, the counter is not incremented and no post-event
                    // is sent.
                    this.ExecuteStepPostEvent(command, true);

                    command.Execute(this.PDFDocument, this.CurrentDocumentKey);

                    this.IncrementStepCounter(command);

                    this.ExecuteStepPostEvent(command, false);
                }
                catch (Exception ex)
                {
                    // If catched exception is not an OperationCanceledException, the operation was cancelled by an error.
                    if (ex.GetType() != typeof(OperationCanceledException))
                    {
                        // Only the exact type OperationCanceledException is ignored. Any other
                        // exception, including types derived from it, is reported for this
                        // command, logged, and sets Cancel so that all later steps are skipped.
                        this.ExecuteStepPostErrorEvent(command, ex);
                        PDFException.Tracing.Tracer.ErrorException(ex);

                        // Inform others to stop their work
                        this.Cancel = true;
                    }
                }
            }
        }

        #endregion

        #region NeedsBlankPageForDuplex

        /// <summary>
        /// If Duplex-Mode is enabled and only the first page of the document 
        /// will be copied, an additional blank page will be added after that.
        /// </summary>
        protected virtual bool NeedsBlankPageForDuplex()
        {
            // Is the current document NOT the last source-document?
            bool isNotLastDocument = !this.Parameter.Input[this.CurrentDocumentKey].Equals(this.Parameter.Input.Last().Value);

            // Is the current PDF-Document even-numbered?
            bool evenPageCount = (this.PDFDocument.PageCount - 1) % 2 != 0;

            // Example: a source document that is not the last one, with 4 pages, gives (4 - 1) % 2
            // = 1, so true; with 3 pages it gives 0, so false. A document whose Input value equals
            // the last entry always gives false.
            return isNotLastDocument && evenPageCount;
        }

        #endregion

        #region UpdateFlowState

        internal void PostStateChangedEvent(OutputEventArgs eventArgs, Enum currentState)
        {
            // Use previous stateValue in this case
            if (!this.LastState.Equals(currentState))
            {
                // Posted through the control's AsyncOperation with its WaitForAsync setting;
                // LastState is updated only after posting, and an unchanged state posts nothing.
                this.Parameter.Control.AsyncOperation.PostSynchronousOrAsynchronous(
                    () => this.Parameter.Control.ExecuteAsyncStateChanged(eventArgs), this.Parameter.Control.WaitForAsync);

                this.LastState = currentState;
            }
        }

        #endregion
    }
}
