/*
 * Attaches fixed progress metadata to a join command class: its cost weight, how often it runs
 * (once, per input or per page) and the state and detailed state it reports. JoinTask reads it by
 * reflection to total the progress costs, advance the step counter and label error events.
 */
using System;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    sealed class JoinCommandAttribute : Attribute, ICommandAttribute<JoinExecuteState, JoinExecuteStateDetail>
    {
        public Int32 Costs { get; private set; }
        public JoinExecuteState CurrentState { get; private set; }
        public JoinExecuteStateDetail CurrentStateDetailed { get; private set; }

        public Frequency Frequence { get; private set; }


        public JoinCommandAttribute(
            Int32 executionCosts,
            Frequency frequency,
            JoinExecuteState currentState,
            JoinExecuteStateDetail currentStateDetailed)
        {
            Frequence = frequency;
            Costs = executionCosts;
            CurrentState = currentState;
            CurrentStateDetailed = currentStateDetailed;
        }
    }
}
