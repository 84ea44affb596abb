/*
 * Pairs a coarse state with a detailed substate, both value types.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
  public interface IState<T,TU> where T : struct where TU : struct
  {
    T CurrentState { get; }
    TU CurrentStateDetailed { get; }
  }
}
