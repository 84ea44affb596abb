/*
 * Error arguments for a join run: the counters and exception of OutputErrorEventArgs plus the join
 * state and detailed state when the error was reported.
 */
using System;
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	[DebuggerDisplay("{CurrentProgress}% - Step {CurrentStepCounter}/{TotalStepsCounter}, {CurrentState}, {CurrentStateDetailed}")]
	public class JoinErrorEventArgs : OutputErrorEventArgs, IState<JoinExecuteState, JoinExecuteStateDetail>
	{
		public JoinExecuteState CurrentState { get; internal set; }

		public JoinExecuteStateDetail CurrentStateDetailed { get; internal set; }

        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
		public JoinErrorEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, JoinExecuteState currentState, JoinExecuteStateDetail currentStateDetailed, Exception exception)
            : base(documentKey, currentStepCounter, totalStepsCounter, exception)
		{
			// The trace scope records counters, states and exception on every construction, giving
			// a log entry for each reported join error.
			using (Tracer.TraceMethod("JoinErrorEventArgs", currentStepCounter, totalStepsCounter, currentState, currentStateDetailed, exception))
			{
				CurrentState = currentState;
				CurrentStateDetailed = currentStateDetailed;
			}
		}
	}
}
