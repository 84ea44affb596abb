/*
 * Base progress arguments that carry a document key and step counters and compute a whole
 * percentage from them through GetProgress, which PDF/A page progress also uses.
 */
using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	public class OutputEventArgs : EventArgs
	{
		public string DocumentKey { get; internal set; }

		public int CurrentStepCounter { get; internal set; }

		public int TotalStepsCounter { get; internal set; }

		public int CurrentProgress => GetProgress(CurrentStepCounter, TotalStepsCounter);

		internal OutputEventArgs(string documentKey, int currentStepCounter, int totalStepsCounter)
		{
			DocumentKey = documentKey;
			CurrentStepCounter = currentStepCounter;
			TotalStepsCounter = totalStepsCounter;
		}


        /// <summary>
        /// Calculates the progress of a sum on a denominator.
        /// </summary>
        internal static int GetProgress(int counter, int denominator)
        {
          if (denominator <= 0) 
          {
            return 0;
          }
          
          // Truncates toward zero, then clamps to 0 to 100: 3 of 8 gives 37 and 9 of 8 gives 100;
          // a zero or negative denominator already returned 0.
          int progress = (int) (((double)counter / (double)denominator) * 100.0d);
          
		  if (progress < 0)
		  {
			  return 0;
		  }

		  if (progress > 100)
		  {
			  return 100;
		  }

          return progress;
        }
	}
}
