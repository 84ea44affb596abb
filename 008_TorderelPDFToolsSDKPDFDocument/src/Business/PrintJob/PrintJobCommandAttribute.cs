/*
 * Marks a print-job command class with its cost, how often it runs, and the job state and state
 * detail it belongs to, and exposes these through the generic ICommandAttribute interface. A class
 * can carry it only once, and subclasses do not inherit it.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob
{
    #region Using Directives
    
    #endregion
    
    [ExcludeFromCodeCoverage]
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    sealed class PrintJobCommandAttribute : Attribute, DocumentOutput.ICommandAttribute<PrintJobExecuteState, PrintJobExecuteStateDetail>
    {
        #region Construction
        
        public PrintJobCommandAttribute(int costs, DocumentOutput.Frequency frequency, PrintJobExecuteState state, PrintJobExecuteStateDetail stateDetail)
        {
            // All four values are fixed here; the private setters keep them read-only for code
            // that reads the attribute.
            Frequence       = frequency;
            Costs           = costs;
            CurrentState    = state;
            CurrentStateDetailed = stateDetail;
        }
        #endregion
        
        #region Properties
        
        public DocumentOutput.Frequency Frequence 
        { 
            get; 
            private set; 
        }

        public int Costs 
        { 
            get; 
            private set; 
        }

        public PrintJobExecuteState CurrentState 
        { 
            get; 
            private set; 
        }

        public PrintJobExecuteStateDetail CurrentStateDetailed 
        { 
            get;
            private set; 
        }
        #endregion
    }
}
