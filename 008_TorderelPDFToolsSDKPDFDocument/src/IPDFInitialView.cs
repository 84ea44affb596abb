namespace Torderel.PDFToolsSDK.PDFDocument
{
	using Torderel.PDFToolsSDK.PDFException.Basics;

	/// <summary>
	/// Defines the initial view of the PDF document that will be displayed when the document is opened.
	/// </summary>
	public interface IPDFInitialView
	{
		/// <summary>
		/// The navigation tab that shall be displayed in PDFViewers.
		/// </summary>
		NavigationTab NavigationTab { get; set; }
	}
}
