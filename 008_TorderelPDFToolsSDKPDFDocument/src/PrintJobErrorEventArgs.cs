/*
 * Error arguments for a print job: the step counters and exception of OutputErrorEventArgs plus
 * the print state and detailed state at the time of the error.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	[ExcludeFromCodeCoverage]
	internal class PrintJobErrorEventArgs : OutputErrorEventArgs, IState<PrintJobExecuteState, PrintJobExecuteStateDetail>
	{
		public PrintJobExecuteState CurrentState { get; internal set; }

		public PrintJobExecuteStateDetail CurrentStateDetailed { get; internal set; }

		public PrintJobErrorEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, PrintJobExecuteState currentState, PrintJobExecuteStateDetail currentStateDetailed, Exception exception)
			: base(documentKey, currentStepCounter, totalStepsCounter, exception)
		{
			CurrentState = currentState;
			CurrentStateDetailed = currentStateDetailed;
		}

		/// <summary>
		/// Copies counters and exception from the given arguments, so eventArgs must not be null;
		/// the Enum values must box the print state types or the casts throw.
		/// </summary>
		internal PrintJobErrorEventArgs(OutputErrorEventArgs eventArgs, Enum currentState, Enum currentStateDetailed)
			: base(eventArgs.DocumentKey, eventArgs.CurrentStepCounter, eventArgs.TotalStepsCounter, eventArgs.Exception)
		{
			CurrentState = (PrintJobExecuteState) currentState;
			CurrentStateDetailed = (PrintJobExecuteStateDetail) currentStateDetailed;
		}
	}
}
