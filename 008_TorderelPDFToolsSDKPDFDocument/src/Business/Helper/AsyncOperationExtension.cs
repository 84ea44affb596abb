/*
 * Runs an action through an AsyncOperation's synchronization context, optionally blocking the
 * caller until the action has run.
 */
using System;
using System.ComponentModel;
using System.Threading;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Helper
{
    internal static class AsyncOperationExtension
    {
        public static void PostSynchronousOrAsynchronous(this AsyncOperation asyncOperation, Action action, bool sync, object arg = null)
        {
            ManualResetEvent resetEvent = null;
            if (sync)
            {
                // In sync mode the caller waits on this event, which the posted delegate sets
                // after the action. It must not be used from the thread that runs the posted work,
                // since that thread would then block waiting for itself.
                resetEvent = new ManualResetEvent(false);
            }

            asyncOperation.Post(a =>
            {
                action();
                resetEvent?.Set();
            }, arg);

            if (resetEvent != null)
            {
                resetEvent.WaitOne();
                resetEvent.Dispose();
            }
        }
    }
}
