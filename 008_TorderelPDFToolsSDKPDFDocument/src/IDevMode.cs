/*
 * Describes one printer's settings as the fields of a Windows DEVMODE structure. They are
 * readable, and partly writable, as typed properties, or reachable as a raw pointer through
 * DevModePointer. Paper sizes and sources use System.Drawing.Printing types, while colour, duplex,
 * n-up, ICM and dithering use the SDK's own enums. SaveDevMode is documented as storing the
 * settings for the current printer, so it belongs after the setters. The interface extends
 * IDisposable, so whoever obtains an instance is expected to dispose it.
 */
namespace Torderel.PDFToolsSDK.PDFDocument
{
	using System;
	using System.Drawing.Printing;

	using Torderel.PDFToolsSDK.PDFException.Basics;

	/// <summary>
	/// Provides access to the DEVMODE structure.
	/// </summary>
	public interface IDevMode : IDisposable
	{
		/// <summary>
		/// Gets or sets the name of the printer to which the print document is printing.
		/// </summary>
		/// <value>The name of the printer to use for printing the document.  To specify the default printer, assign the <see cref="T:System.Drawing.Printing.PrinterSettings" />  name of a valid printer to this property.</value>
		/// <exception cref="T:System.ArgumentNullException">The value assigned to this property is null.</exception>
		/// <exception cref="T:System.ArgumentException">The value assigned to this property is <see cref="F:System.String.Empty" />.</exception>
		string PrinterName { get; set; }

		/// <summary>
		/// returns a pointer to a devmode
		/// </summary>
		IntPtr DevModePointer { get; }

		/// <summary>
		/// Saves the <see cref="T:System.Drawing.Printing.PrinterSettings.DevMode" /> with the specified properties for the current printer.
		/// </summary>
		void SaveDevMode();

		/// <summary>
		/// Gets the printer name.
		/// </summary>
		string DeviceName { get; }

		/// <summary>
		/// Gets the version of the <see cref="T:System.Drawing.Printing.PrinterSettings.DevMode" /> structure.
		/// </summary>
		short SpecVersion { get; }

		/// <summary>
		/// Gets the version of the printer driver.
		/// </summary>
		short DriverVersion { get; }

		/// <summary>
		/// Gets the size of the printer driver.
		/// </summary>
		short Size { get; }

		/// <summary>
		/// Gets or sets a value that indicates how many additional bytes are in the driver-defined area at the end of the <see cref="T:System.Drawing.Printing.PrinterSettings.DevMode" /> structure.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" />  indicating how many additional bytes are in the <see cref="T:System.Drawing.Printing.PrinterSettings.DevMode" /> structure.</value>
		/// <exception cref="T:System.ArgumentOutOfRangeException">The value is either less than 0 or greater than available memory.</exception>
		short DriverExtra { get; set; }

		/// <summary>
		/// Indicates which optional printer driver settings have been set.
		/// </summary>
		/// <value>An integer representing printer driver settings.</value>
		int Fields { get; }

		/// <summary>
		/// Read-write page orientation, typed as the SDK's PageOrientation enum rather than the
		/// boolean landscape setting that System.Drawing.Printing uses.
		/// </summary>
		PageOrientation Orientation { get; set; }

		/// <summary>
		/// Gets the papersizes supported by this printer.
		/// </summary>
		/// <value>A <see cref="T:System.Drawing.Printing.PrinterSettings.PaperSizeCollection" />  containing available paper sizes for the printer.</value>
		PrinterSettings.PaperSizeCollection PaperSizes { get; }

		/// <summary>
		/// Gets or sets the paper size.
		/// </summary>
		/// <value> A <see cref="T:System.Drawing.Printing.PaperSize" />  indicating the size of the paper to use when printing from the printer.</value>
		/// <exception cref="T:System.InvalidOperationException"> Returned from the setter if <see cref="T:System.Drawing.Printing.PaperSource.RawKind" />  is less than zero and paper size could not be set.</exception>
		PaperSize PaperSize { get; set; }

		/// <summary>
		/// Gets the length of the printer paper.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" />  representing the length of the printer paper.</value>
		short PaperLength { get; }

		/// <summary>
		/// Gets the width of the printer paper.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" />  representing the width of the printer paper.</value>
		short PaperWidth { get; }

		/// <summary>
		/// Gets or sets the scale factor for the current page.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" /> value from 1 through 100, indicating the current page scale factor.</value>
		short Scale { get; set; }

		/// <summary>
		/// Gets the maximum number of printed copies supported by the printer.
		/// </summary>
		/// <value>An integer indicating the maximum number of copies the printer supports. The default is 1.</value>
		int MaximumCopies { get; }

		/// <summary>
		/// Gets or sets the number of copies of the document to be printed.
		/// </summary>
		/// <value>An integer indicating the number of copies to be printed. The default is 1.</value>
		/// <exception cref="T:System.ArgumentOutOfRangeException">The value specified is less than zero or greater than the value returned by <see cref="F:System.Drawing.Printing.PrinterSettings.MaximumCopies" />.</exception>
		short Copies { get; set; }

		/// <summary>
		/// Gets the paper bins installed on the printer.
		/// </summary>
		/// <value> A <see cref="T:System.Drawing.Printing.PrinterSettings.PaperSourceCollection" />  containing available paper bins for the printer.</value>
		PrinterSettings.PaperSourceCollection PaperSources { get; }

		/// <summary>
		/// Gets or sets the source of the paper for the printer.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" />  indicating the source of the paper for the printer.</value>
		/// <exception cref="T:System.InvalidOperationException">Returned from the setter if <see cref="T:System.Drawing.Printing.PaperSource.RawKind" />  is less than zero and the paper source could not be set.</exception>
		short DefaultSourceRawKind { get; set; }

		/// <summary>
		/// Gets the source of the paper.
		/// </summary>
		PaperSource DefaultSource { get; set; }

		/// <summary>
		/// Gets or sets the print quality for the printer.
		/// </summary>
		/// <value>A <see cref="T:System.Int16" />  indicating a value for printing resolution in dots per inch (dpi) or one of the <see cref="T:System.Drawing.Printing.PrintQuality" />  values.</value>
		short PrintQuality { get; set; }

		/// <summary>
		/// Gets a value indicating whether the printer supports color printing.
		/// </summary>
		/// <value>
		///   <see cref="F:System.Boolean.True" />  if the printer supports color printing; otherwise, <see cref="F:System.Boolean.False" />.</value>
		bool SupportsColor { get; }

		/// <summary>
		/// Gets or sets a value indicating whether the printer uses color or monochrome printing.
		/// </summary>
		/// <value>
		///   <see cref="F:System.Boolean.True" />  if the printer is configured for color printing; otherwise, <see cref="F:System.Boolean.False" />  if the printer is configured for monochrome printing.</value>
		PrintColor Color { get; set; }

		/// <summary>
		/// Gets a value indicating whether the printer supports double-sided printing.
		/// </summary>
		/// <value>
		///   <see cref="F:System.Boolean.True" />  if the printer supports double-sided printing; otherwise, <see cref="F:System.Boolean.False" />.</value>
		bool CanDuplex { get; }

		/// <summary>
		/// Gets or sets the double-sided printing setting for the printer.
		/// </summary>
		/// <value>One of the <see cref="T:System.Drawing.Printing.Duplex" />  values. The default is <see cref="F:System.Drawing.Printing.Duplex.Default" />.</value>
		/// <exception cref="T:System.InvalidEnumArgumentException">The value assigned is not one of the <see cref="T:System.Drawing.Printing.Duplex" />  values.</exception>
		PageDuplex Duplex { get; set; }

		/// <summary>
		/// Gets the TrueType font printing options for the printer.
		/// </summary>
		/// <value>A value that indicates how to print TrueType fonts.</value>
		PrintTrueType TTOption { get; }

		/// <summary>
		/// Gets or sets a value indicating whether a set of documents is collated as it is sent to the printer.
		/// </summary>
		/// <value>
		///   <see cref="F:System.Boolean.True" />  if the document is printed collated; otherwise, <see cref="F:System.Boolean.False" />  if it is not. The default is <see cref="F:System.Boolean.True" /> .</value>
		bool Collate { get; set; }

		/// <summary>
		/// Gets or sets the number of virtual pages per sheet of printer paper.
		/// </summary>
		/// <value>The number of virtual pages per sheet of printer paper.</value>
		PrinterNup Nup { get; set; }

		/// <summary>
		/// Gets the method of color managment supported by the printer.
		/// </summary>
		PrinterIcmMethod ICMMethod { get; }

		/// <summary>
		/// Gets the ICM intent for the printer.
		/// </summary>
		PrinterIcmIntend ICMIntent { get; }

		/// <summary>
		/// Gets the paper type on the printer. In most cases, the media type indicates the supported tray type, such as plain paper or envelope.
		/// </summary>
		uint MediaType { get; }

		/// <summary>
		/// Gets the dithering type for the printer.
		/// </summary>
		PrinterDither DitherType { get; }
	}
}
