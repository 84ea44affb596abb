/*
 * Base for document output jobs. Inputs are added under fresh GUID keys, optionally with an
 * outline item under the same key, and can be removed or cleared. ExecuteInternal needs at least
 * two inputs and an idle manager. It asks the subclass for a Task, queues it on the thread pool
 * and, if the control asks, blocks on the control's ResetEvent. Subclasses also supply busy-flag
 * handling and the event-raising methods the task reports through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
    internal abstract class Manager
    {
        // ReSharper disable once InconsistentNaming
        internal Dictionary<string, IParameterInput> Input { get; private set; }

        internal Dictionary<string, IPDFOutlineItem> OutlineItems { get; private set; }

        /// <summary>
        /// Holds the task of the latest ExecuteInternal call; each call replaces it.
        /// </summary>
        internal Task Task { get; private set; }

        /// <summary>
        /// While true, adding inputs and executing are refused.
        /// </summary>
        public bool IsBusy { get; internal set; }

        protected Manager()
        {
            this.IsBusy = false;
            this.Input = new Dictionary<string, IParameterInput>();
            this.OutlineItems = new Dictionary<string, IPDFOutlineItem>();
        }

        internal string AddToListInternal(IParameterInput parameter)
        {
            using (Tracer.TraceMethod("internal string AddToListInternal(IParameterInput parameter)"))
            {
                // Returns an empty key instead of throwing, so callers must treat an empty string
                // as a refused add; the busy check comes before the null check.
                if (this.IsBusy)
                {
                    Tracer.SetMethodReturnValue(string.Empty);
                    return string.Empty;
                }

                Validation.ArgumentNotNull(parameter, nameof(parameter));

                // A new GUID per input means the same parameter object can be added several times
                // under different keys.
                var key = Guid.NewGuid().ToString();
                this.Input.Add(key, parameter);

                Tracer.SetMethodReturnValue(key);
                return key;
            }
        }

        internal string AddToListInternal(IParameterInput parameter, IPDFOutlineItem outlineItem)
        {
            using(Tracer.TraceMethod("AddToListInternal(IParameterInput parameter, IPDFOutlineItem outlineItem)"))
            {
                if (this.IsBusy)
                {
                    Tracer.SetMethodReturnValue(string.Empty);
                    return string.Empty;
                }

                Validation.ArgumentNotNull(parameter, nameof(parameter));

                var key = Guid.NewGuid().ToString();
                this.Input.Add(key, parameter);
                // The outline item shares the input's key so that Remove can drop both together; a
                // null outline item is stored as is.
                this.OutlineItems.Add(key, outlineItem);

                Tracer.SetMethodReturnValue(key);
                return key;
            }
            
        }

        public bool Remove(string key)
        {
            var result = false;
            if (this.Input.Keys.Contains(key))
            {
                // Only removal of an input sets the result; an outline item alone under the key is
                // removed but still yields false.
                result = this.Input.Remove(key);
            }

            if (this.OutlineItems.Keys.Contains(key))
            {
                this.OutlineItems.Remove(key);
            }

            return result;
        }

        public void ClearList()
        {
            this.Input.Clear();
            this.OutlineItems.Clear();
        }

        internal bool ExecuteInternal(ParameterControl control, ParameterOutput targetSettings)
        {
            using(Tracer.TraceMethod("ExecuteInternal(ParameterControl control, ParameterOutput targetSettings)"))
            {
                Tracer.WriteLine($"Input.Count={Input.Count}");

                // Fewer than two inputs return false before the busy check, and nothing is queued.
                if (this.Input.Count <= 1)
                {
                    return false;
                }

                if (this.IsBusy)
                {
                    return false;
                }

                // With WaitForAsync true this event must be non-null, or WaitOne throws.
                var resetEvent = control.ResetEvent;

                this.Task = this.CreateTask(control, targetSettings);
                // The result says only whether the work item was queued, not whether the job
                // succeeded.
                var result = ThreadPool.QueueUserWorkItem(this.Task.ThreadPoolCallback);

                if (control.WaitForAsync)
                {
                    // Blocks until the event is set; this method never sets it itself.
                    resetEvent.WaitOne();
                }

                Tracer.SetMethodReturnValue(result);
                return result;
            }
        }

        internal abstract Task CreateTask(ParameterControl control, ParameterOutput targetSettings);

        internal abstract void SetBusyFlag(Enum state);

        internal abstract void OnExecuteAsyncStateChanged(OutputEventArgs e);

        internal abstract void OnExecuteAsyncDocumentProcessing(OutputEventArgs e);

        internal abstract void OnExecuteAsyncDocumentProcessed(OutputEventArgs e);

        internal abstract void OnExecuteAsyncError(OutputErrorEventArgs e);
    }
}
