/*
 * Base of all join steps. It holds the Parameter shared by a task's commands and reads state,
 * detail state and cost from the JoinCommand attribute on the concrete class. A class without the
 * attribute reports state Done, detail None and cost 0.
 */
using System;
using Torderel.PDFToolsSDK.PDFException.Exceptions;
using Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Join.Commands
{
    internal abstract class JoinCommand : ICommand
    {
        protected const int SinglePageCount = 1;
        private Lazy<int> costs;

        internal JoinCommand(Parameter parameter)
        {
            Parameter = parameter;
            // The cost is looked up once and cached, while State and StateDetailed look the
            // attribute up again on every access.
            costs = new Lazy<int>(() => Attribute != null ? Attribute.Costs : 0);
        }

        public abstract bool Execute(TorderelPDFDocument pdfDocument, string currentDocumentKey);

        public Parameter Parameter { get; private set; }

        private JoinCommandAttribute Attribute
        {
            // Passing true also finds the attribute when it is declared on a base class.
            get { return GetType().GetCustomAttribute<JoinCommandAttribute>(true); }
        }

        public JoinExecuteState State
        {
            get { return Attribute == null ? JoinExecuteState.Done : Attribute.CurrentState; }
        }

        public JoinExecuteStateDetail StateDetailed
        {
            get { return Attribute == null ? JoinExecuteStateDetail.None : Attribute.CurrentStateDetailed; }
        }

        public int Costs
        {
            get { return costs.Value; }
        }
    }
}
