/*
 * Adds to a command's state pair how often it runs and an integer cost.
 */
namespace Torderel.PDFToolsSDK.PDFDocument.Business.DocumentOutput
{
  internal interface ICommandAttribute<T, TU> : IState<T, TU>
    where T : struct where TU : struct
  {
    Frequency Frequence { get; }
    int Costs { get; }
  }
}
