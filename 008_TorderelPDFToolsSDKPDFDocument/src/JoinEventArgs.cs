/*
 * Progress arguments for a join run, pairing the step counters and document key with the join
 * state and detailed state through the IState interface; the debugger shows percentage, step and
 * both states.
 */
using System.Diagnostics;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	[DebuggerDisplay("{CurrentProgress}% - Step {CurrentStepCounter}/{TotalStepsCounter}, {CurrentState}, {CurrentStateDetailed}")]
	public class JoinEventArgs : OutputEventArgs, IState<JoinExecuteState, JoinExecuteStateDetail>
	{
		public JoinExecuteState CurrentState { get; internal set; }

		public JoinExecuteStateDetail CurrentStateDetailed { get; internal set; }

		public JoinEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, JoinExecuteState currentState, JoinExecuteStateDetail currentStateDetailed)
			: base(documentKey, currentStepCounter, totalStepsCounter)
		{
			CurrentState = currentState;
			CurrentStateDetailed = currentStateDetailed;
		}
	}
}
