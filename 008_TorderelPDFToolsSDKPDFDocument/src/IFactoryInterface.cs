namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Marks the interfaces whose implementation Factory.Get&lt;T&gt;() hands out
  /// </summary>
  public interface IFactoryInterface
  {
  }
}
