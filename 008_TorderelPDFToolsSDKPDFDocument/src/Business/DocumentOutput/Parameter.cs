/*
 * Holds everything one document output job needs: output settings, inputs and outline items keyed
 * by the same strings, and the callbacks and wait handle in Control. The constructor assigns Input
 * and Output before computing AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel, because that
 * check reads both. The flag is computed once and stored, so it does not follow later changes to
 * the dictionaries.
 */
using System.Collections.Generic;
using System.Linq;

using Torderel.PDFToolsSDK.PDFDocument.Business.Join;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
    internal class Parameter
    {
        public ParameterOutput Output { get; private set; }

        public Dictionary<string, IParameterInput> Input { get; private set; }

        public Dictionary<string, IPDFOutlineItem> OutlineItems { get; private set; }

        public ParameterControl Control { get; private set; }

        public Parameter(ParameterOutput output, Dictionary<string, IParameterInput> input, Dictionary<string, IPDFOutlineItem> outlineItems, ParameterControl control)
        {
            this.Output = output;
            this.Input = input;
            this.OutlineItems = outlineItems;
            this.Control = control;
            this.AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel = this.GetAreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel();
        }

        private bool GetAreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel()
        {
            using (Tracer.TraceMethod("GetAreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel()"))
            {
                // Select is lazy, so All and GroupBy below each walk the inputs again.
                IEnumerable<IPDFDocumentInfo> documents = this.Input.Values.Select(x => x.DocumentInfo);
                // With no inputs, All returns true, but GroupBy then yields no groups and the
                // method returns false.
                var allPDFA = documents.All(x => x.IsPDFA);
                Tracer.DumpObject(() => allPDFA);
                if (!allPDFA)
                {
                    Tracer.SetMethodReturnValue(false);
                    return false;
                }

                var pdfALevels = documents.GroupBy(x => x.PDFALevel);

                // ReSharper disable once InvertIf
                if (pdfALevels.Count() == 1)
                {
                    // The cast through object throws InvalidCastException unless Output is a
                    // JoinParameterOutput; this line is reached only when every input is PDF/A at
                    // one level.
                    JoinParameterOutput output = (JoinParameterOutput) ((object) this.Output);
                    var inputPDFALevelsEqualsOutputPDFALevel = this.CheckSamePDFALevel(pdfALevels.First().Key,output.PDFAConvertLevel);
                    Tracer.DumpObject(() => inputPDFALevelsEqualsOutputPDFALevel);
                    Tracer.SetMethodReturnValue(inputPDFALevelsEqualsOutputPDFALevel);
                    return inputPDFALevelsEqualsOutputPDFALevel;
                }

                Tracer.SetMethodReturnValue(false);
                return false;
            }
        }

        private bool CheckSamePDFALevel(PDFALevel pdfaLevel, PDFAConvertLevel pdfaConvertLevel)
        {
            // Only the three b conversion levels are mapped; any other target level returns false.
            // Inputs at PDFA2b with target PDFA2b give true, and with target PDFA1b give false.
            switch (pdfaConvertLevel)
            {
                case PDFAConvertLevel.PDFA1b:
                    return pdfaLevel == PDFALevel.PDFA1b;
                case PDFAConvertLevel.PDFA2b:
                    return pdfaLevel == PDFALevel.PDFA2b;
                case PDFAConvertLevel.PDFA3b:
                    return pdfaLevel == PDFALevel.PDFA3b;
            }

            return false;
        }

        public bool AreAllDocumentsPDFAAndPDFALevelsEqualsOutputPDFALevel { get; private set; }
    }
}
