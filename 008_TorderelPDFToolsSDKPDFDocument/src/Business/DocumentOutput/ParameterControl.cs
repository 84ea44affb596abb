/*
 * Per-run settings passed into ExecuteInternal: callbacks for state changes, per-document progress
 * and errors, the AsyncOperation used to post them, and the wait handle for blocking runs.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
    internal class ParameterControl
    {
        public ManualResetEvent ResetEvent { get; set; }

        public Action<OutputErrorEventArgs> ExecuteAsyncError { get; set; }

        public Action<OutputEventArgs> ExecuteAsyncDocumentProcessed { get; set; }

        public Action<OutputEventArgs> ExecuteAsyncDocumentProcessing { get; set; }

        public Action<OutputEventArgs> ExecuteAsyncStateChanged { get; set; }

        public AsyncOperation AsyncOperation { get; set; }

        /// <summary>
        /// When true, ExecuteInternal blocks on ResetEvent, so ResetEvent must be assigned and
        /// later set.
        /// </summary>
        public bool WaitForAsync { get; set; }
    }
}
