/*
 * Progress arguments that add the exception raised during an output run to the document key and
 * step counters.
 */
using System;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	public class OutputErrorEventArgs : OutputEventArgs
	{
		public Exception Exception { get; internal set; }

		internal OutputErrorEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter, Exception exception)
			: base(documentKey, currentStepCounter, totalStepsCounter)
		{
			Exception = exception;
		}
	}
}
