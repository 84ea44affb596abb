/*
 * Final join step that applies the target security settings to the merged document, run once at
 * the finish stage. It reports success without changing anything when the skip condition holds;
 * otherwise it strips the archival attribute, applies the target security and returns that call's
 * result.
 */
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFDocument.Interface;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
	[JoinCommand(executionCosts: 1, frequency: Frequency.Once, currentState: JoinExecuteState.Finish, currentStateDetailed: JoinExecuteStateDetail.FinishSettingSecurity)]
	class SetSecurity : JoinCommand
	{
		public SetSecurity(Parameter parameter) : base(parameter)
		{
			
		}

		public override bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)
		{
			using (Tracer.TraceMethod("SetSecurity.Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey)"))
			{
				Tracer.TraceMethod("AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel {0}",
					Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel);
				JoinParameterOutput outputParameter = (JoinParameterOutput)Parameter.Output;
				// Both parts must hold to skip: even when all inputs match, an output set to
				// OutputIsNotPDFA still goes on to get security applied.
				if (Parameter.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel && outputParameter.PDFAOutputSettings != PDFAOutputSettings.OutputIsNotPDFA)
					return true;

				pdfDocument.RemovePDFAAttribute();
				bool result = pdfDocument.SetPDFSecuritySettings(outputParameter.TargetSecuritySettings);
				Tracer.SetMethodReturnValue(result);
				return result;
			}
		}
	}
}
