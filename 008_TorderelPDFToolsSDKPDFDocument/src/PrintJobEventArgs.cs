/*
 * Progress arguments for a print job, pairing the shared step counters with a print state and
 * detailed state; one constructor takes explicit values and another rebuilds them from existing
 * output arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Torderel.PDFToolsSDK.PDFDocument
{
	[ExcludeFromCodeCoverage]
	internal class PrintJobEventArgs : OutputEventArgs, IState<PrintJobExecuteState, PrintJobExecuteStateDetail>
	{
		public PrintJobExecuteState CurrentState { get; internal set; }

		public PrintJobExecuteStateDetail CurrentStateDetailed { get; internal set; }

		public PrintJobEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, PrintJobExecuteState currentState, PrintJobExecuteStateDetail currentStateDetailed)
			: base(documentKey, currentStepCounter, totalStepsCounter)
		{
			CurrentState = currentState;
			CurrentStateDetailed = currentStateDetailed;
		}

		internal PrintJobEventArgs(OutputEventArgs eventArgs, Enum currentState, Enum currentStateDetailed)
			: base(eventArgs.DocumentKey, eventArgs.CurrentStepCounter, eventArgs.TotalStepsCounter)
		{
			// The Enum arguments must box PrintJobExecuteState and PrintJobExecuteStateDetail
			// values; any other enum type throws InvalidCastException here.
			CurrentState = (PrintJobExecuteState) currentState;
			CurrentStateDetailed = (PrintJobExecuteStateDetail) currentStateDetailed;
		}
	}
}
