/*
 * Declares the COM-visible contract through which late-bound clients, scripts included, work on
 * PDF files, and the numbers they use to judge results. SkyErrorIds holds standard COM HRESULTs,
 * and ExceptionId holds this library's error numbers, which the read-only ErrorCode properties and
 * int method results are compared with. ITorderelInsertData carries the page range, placement,
 * size and layering that text and images share. The image and text interfaces restate those
 * settings, add their own, and are passed to AddImage or AddText. A document object is given Name
 * and Password, opened or created, changed, saved and closed, with ErrorCode as its shared state.
 */
using System;
using NordaRio;
using System.Runtime.InteropServices;
using System.Drawing;

namespace Torderel.PDFIntegration.PDFDocument
{
    /// <summary>
    /// Exported to COM under this fixed Guid, so registered clients depend on it staying the same.
    /// The members are standard HRESULT values, in which bit 31 is the failure flag. Every failure
    /// member is therefore negative as an int, while S_OK and S_FALSE are not.
    /// </summary>
    [ComVisible(true)]
    [Guid("7D6DB93C-0986-4F63-BFAF-DACB3FDC3734")]
    public enum SkyErrorIds
    {
        /// <summary>
        /// Zero means success here, and ExceptionId.Ok is also zero, so a zero result reads as
        /// success under either enum. No other value of this enum is shared with ExceptionId.
        /// </summary>
        S_OK = 0x00000000,
        /// <summary>
        /// S_FALSE has the failure bit clear, so it counts as success. A caller that tests for
        /// success with == 0 rather than &gt;= 0 would treat it as an error.
        /// </summary>
        S_FALSE = 0x00000001,
        /// <summary>
        /// The literal 0x80004004 is 2147500036, above int.MaxValue, so unchecked is needed to
        /// reinterpret the same 32 bits as a signed int. The stored value is -2147467260.
        /// </summary>
        E_ABORT = unchecked((int)0x80004004),
        /// <summary>
        /// Same reinterpretation: 0x80004005 becomes -2147467259, the generic unspecified-failure
        /// HRESULT.
        /// </summary>
        E_FAIL = unchecked((int)0x80004005),
        /// <summary>
        /// Facility 7 marks a wrapped Win32 error, and the low word 0x57 is Win32 code 87, invalid
        /// parameter. As an int the value is -2147024809.
        /// </summary>
        E_INVALIDARG = unchecked((int)0x80070057),
        /// <summary>
        /// Facility 7 again, with low word 5, the Win32 access-denied code. As an int this is
        /// -2147024891.
        /// </summary>
        E_ACCESSDENIED = unchecked((int)0x80070005),
        /// <summary>
        /// Facility 9 is the security (SSPI) facility, and this HRESULT reports that no credentials
        /// were available. As an int it is -2146893042.
        /// </summary>
        SEC_E_NO_CREDENTIALS = unchecked((int)0x8009030E)
    }


    /// <summary>
    /// Interface ITorderelInsertData for PDF file
    /// </summary>
    /// <example>
    /// <code lang="vb.net">
    /// Dim torderelImageData As ITorderelImageData = New TorderelImageData
    /// '....
    /// torderelImageData.InsertData(galmezoScripting)
    /// </code>
    /// <code lang="c#">
    /// ITorderelImageData torderelImageData = new TorderelImageData();
    /// //....
    /// torderelImageData.InsertData(galmezoScripting);
    /// </code>
    /// <code lang="javascript">
    /// var torderelImageData = new ActiveXObject(\"TorderelPDFIntegration.TorderelImageData\");
    /// //....
    /// torderelImageData.InsertData(galmezoScripting);
    /// </code>
    /// </example>
    /// <remarks>
    /// Interface for adding text, images and comments to a PDF document
    /// </remarks>
    /// 
    [ComVisible(true)]
    [Guid("269E6A84-6082-4AC1-BA20-C54BAFB1A45E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorderelInsertData
    {

        /// <summary>
        /// 
        /// Property <c>FirstPage</c> First page of the range where this 
        /// image or text is to show. 
        /// 
        /// Count begins with 1 for the first page.
        /// Negative values or 0 for integration in all pages;
        /// 
        /// </summary>

        int FirstPage
        {
            // Reads and writes travel as 32-bit integers. A script number assigned here is
            // converted to int by the COM layer, so a fractional page value does not keep its
            // fraction.
            get;
            // The declaration sets no range, so values past the page count can be assigned. The
            // sentinel rule in the summary is the only range the interface states.
            set;
        }


        /// <summary>
        /// 
        /// Property <c>LastPage</c> last page of the range where this 
        /// image or text is to show.
        ///        
        /// Count begins with 1 for the first page.
        /// Negative values or 0 for integration in all pages;
        /// </summary>
        int LastPage
        {
            // With FirstPage 2 and LastPage 4, the 1-based range covers pages 2, 3 and 4, that is
            // LastPage - FirstPage + 1 = 3 pages.
            get;
            // The interface declares no dependency between this setter and FirstPage's, so the two
            // can be assigned in either order.
            set;
        }


        /// <summary>
        /// 
        /// Property <c>LocationX</c> location of the left bottom corner 
        /// in x-direction, from left (= 0) to right of the page;
        /// 
        /// </summary>
        double LocationX
        {
            // A double, so fractional positions can be given. The RotationGrad remark on the text
            // interface passes x=0.5 and y=0.5 for this point.
            get;
            // LocationX and LocationY are independent properties describing one point, so writing
            // one leaves the other at whatever it held.
            set;
        }

        /// <summary>
        /// 
        /// Property <c>LocationY</c> location of the left bottom corner 
        /// from the bottom (= 0) to the top of the targe page;
        /// 
        /// </summary>
        double LocationY
        {
            // Y grows upward from the bottom edge, as on a PDF page, whereas System.Drawing
            // coordinates grow downward. For a page of height 842 in the same units, a top offset
            // of 100 becomes 742 for the top edge, and the object's height must then be subtracted
            // to reach the bottom-left corner.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>Width</c> width of the image or text to insert; the graphics 
        /// will be resized to this width. If some or all of the graphics is placed outside 
        /// the page, this is not considered for image width. The visible width of the image 
        /// will correspond to this setting.
        ///        
        /// - The default location and size for images and text and comments is set to zero.
        /// 
        /// Then the inserted image or text will have the original size (if possible).
        /// 
        /// - If only the width is set (<c>Width</c>), then the height 
        /// will the adjusted to the aspect ration of the original image or text graphics.
        /// 
        /// - Only the height is set, the the width will the adjusted to the aspect ratio of the original
        /// image or text graphics.
        /// 
        /// - Location and size determines the yet visible part of the image or text if the image is cut
        /// by the limits of the document! Only this visible part will be inserted to the document!
        /// 
        /// </summary>
        double Width
        {
            // Under the size rules in the summary, an original of 200 by 100 with Width 50 and
            // Height 0 becomes 50 by 25, because the 2:1 aspect ratio is kept. Zero is the "not
            // set" value.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>Height</c> height of the image or text to insert; The graphics 
        /// will be resized to this width. If some or all of the graphics is placed outside 
        /// the page, this is not considered for image height. The visible height of the image 
        /// will correspond to this setting.
        ///        
        /// - The default location and size for images and text and comments is set to zero.
        /// Then the inserted image or text will have the original size (if possible).
        /// 
        /// - If only the width is set (<c>Width</c>), then the height 
        /// will the adjusted to the aspect ration of the original image or text graphics.
        /// 
        /// - Only the height is set, the the width will the adjusted to the aspect ratio of the original
        /// image or text graphics.
        /// 
        /// - Location and size determines the yet visible part of the image or text if the image is cut
        /// by the limits of the document! Only this visible part will be inserted to the document!
        /// 
        /// </summary>
        double Height
        {
            // The mirror case of Width: an original of 200 by 100 with Height 50 and Width 0
            // becomes 100 by 50, keeping the 2:1 ratio.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>Behind</c> true: Image lies under existing text or image; false: 
        /// Image lies on top;        
        /// </summary>
        bool Behind
        {
            // A bool crosses IDispatch as VARIANT_BOOL, where true is -1. Script true and false
            // map directly, and a non-zero number is converted to true.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>TransparencyRatio</c> value from 0 to 1 indicating if the image shall be real transparent.
        /// 
        /// </summary>
        double TransparencyRatio
        {
            // A double whose type sets no range. On the summary's scale from 0 to 1, 0.5 is
            // halfway, and values outside that scale are not ruled out by the declaration.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>BlendMode</c> specifies which calculation method shall mix  
        ///
        /// a contnet layer which additional legal values can be found in \ref BlendMode_enumeration and are
        ///
        /// - 0: None
        /// - 1: Normal = 0
        /// - 2: Overlay = 1
        /// - 3: Darken = 2,
        /// - 4: Lighten = 3,
        /// - 5: Multiply = 4,
        /// - 6: Screen = 5,
        /// - 7: HardLight = 6,
        /// - 8: SoftLight = 7,
        /// - 9: ColorDodge = 100,
        /// - 10: ColorBurn = 101,
        /// - 11: Exclusion = 102,
        /// - 12: SpotLight = 1001
        /// </summary>
        /// <remarks>
        /// <c>BlendMode</c> - Only used for previously defined special ligature settings.
        /// 
        /// - Normal
        /// - Overlay
        /// - Darken
        /// - Lighten
        /// - Multiply
        /// - Screen
        /// - HardLight
        /// - SoftLight
        /// - ColorDodge
        /// - ColorBurn
        /// - Exclusion
        /// - SpotLight
        ///
        /// </remarks>
        int BlendMode
        {
            // Kept as a plain int so script clients can pass numbers. The client passes the
            // left-hand value of the list above, so Multiply is passed as 5 although 4 stands
            // beside it. Values 9 to 12 pair with 100, 101, 102 and 1001, so no single offset
            // converts between the two columns.
            get;
            set;
        }

        /// <summary>
        /// 
        /// Property <c>ErrorCode</c> Error code of last operation.
        /// </summary>
        int ErrorCode
        {
            // No setter, so a client can neither clear nor set the code through this interface. It
            // is compared with ExceptionId values, for example 0 for Ok.
            get;
        }

        /****************************************************************************/

        /// <summary>
        /// 
        /// Adds a text graphics bzw. comment or an image with in a given position 
        /// and with given size to an specified page of a PDF document.
        /// 
        /// - The process wil start in the first page from <c>FirstPage</c> to <c>LastPage</c>
        /// 
        /// - The default location and size for images and text and comments is set to zero.
        /// Then the inserted image or text will have the original size (if possible).
        /// 
        /// - If only the width is set (<c>Width</c>), then the height 
        /// will the adjusted to the aspect ration of the original image or text graphics.
        /// 
        /// - Only the height is set, the the width will the adjusted to the aspect ratio of the original
        /// image or text graphics.
        /// 
        /// - Location and size determines the yet visible part of the image or text if the image is cut
        /// by the limits of the document! Only this visible part will be inserted to the document!
        /// 
        /// </summary>
        /// 
        /**
         
        \htmlonly
        
        \endhtmlonly
		<h4>Parameters</h4>
		<table class="parameters">
			<tbody>
				<tr valign="top">
					<th type="parameter" scope="row" colspan="2">[in] pdfControl:</th>
				</tr>
				<tr>
                    <td class="parametertype"></td>
                    <td class="paramsname"></td>
                </tr>                     
                <tr valign="top">
					<td type="parameter" class="paramname"></td>
					<td>Document that shall be manipulated.</td>
				</tr>
				<tr valign="top">
					<th type="returns" scope="row">Return value:</th>
				</tr>
				<tr>
					<td class="paramname"></td>
					<td>ERROR_NONE if successful.</td>
				</tr>
			</tbody>
		</table>
        
        */


        int InsertData(GalmeZoControlClass pdfControl);

    }


    /**
     
     \htmlonly
	 <h2 class="section"><a name="BlendMode_enumeration">BlendMode</a></h2>
	 <div id="TypeDetails">
	 	<h5><a name="Enumeration_Field_Detail">Enumeration Field Detail</a></h5>
	 	<hr size="2">
	 </div>
	 <table summary="Values" cellspacing="0" cellpadding="3" border="1">
	 	<tbody>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Normal</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Overlay</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Darken</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Lighten</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Multiply</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Screen</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">HardLight</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">SoftLight</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">ColorDodge</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">ColorBurn</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">Exclusion</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 		<tr >
	 			<th type="enum_field" align="left" colspan="2">SpotLight</th>
	 		</tr>
	 		<tr class="tableSubHeadingColor">
	 			<td align="right" width="1%" valign="top">public </td>
	 			<td>No data</td>
	 		</tr>
	 	</tbody>
	 </table>
     
\endhtmlonly

        */
    /// <summary>
    /// TorderelPDFDocument Exception Ids
    /// </summary>
    /// <example>
    /// <code lang="VB.Net">
    /// ' Open document
    /// torderelDocument.Open
    /// ' Check the Error Code
    /// If torderelDocument.ErrorCode = ExceptionId.Ok Then 
    ///   ' Ok
    /// Else 
    ///   ' Failed
    ///    Debug.Print "Error: " &amp; torderelDocument.ErrorCode
    /// End If
    /// </code>
    /// <code lang="C#">
    /// // Open document
    /// torderelDocument.Open();
    /// // Check the Error Code
    /// if (torderelDocument.ErrorCode == Convert.ToInt32(ExceptionId.Ok)) 
    ///{
    ///   // Ok
    ///}
    ///else 
    ///{ 
    ///   // Failed
    ///    Debug.WriteLine("Error: " + torderelDocument.ErrorCode);
    ///}
    /// </code>
    /// <code lang="javascript">
    /// // Open document
    /// torderelDocument.Open();
    /// // Check the Error Code
    /// if (torderelDocument.ErrorCode == TorderelPDFIntegration.Exception.Ok)
    /// {
    /// // Ok
    /// }
    /// else
    /// {
    /// // Failed
    /// alert("Error: " + torderelDocument.ErrorCode);
    /// }
    /// </code>
    /// </example>
    /// <remarks>
    /// Add 50 to the value if it is a GalmeZoerexceptions.
    /// </remarks>
    [ComVisible(true)]
    [Guid("A17BAED9-72C1-494f-B62E-61C111B5505F")]
    public enum ExceptionId
    {
        /// <summary>
        /// These values cross COM as plain ints through ErrorCode and method results, so
        /// renumbering a member changes what every compiled or script client compares against. The
        /// enum's Guid fixes its type-library identity in the same way.
        /// </summary>
        Ok = 0,
        /// <summary>
        /// Failure codes start at 10, and 1 to 9 are not assigned, so a non-zero result below 10 is
        /// not one of these members.
        /// </summary>
        GeneralError = 10,
        UnknownException = 11,
        OutOfMemory = 15,
        NullPointer = 16,
        ObjectCreatedFailed = 17,
        EmptyCollection = 18,
        BufferTooSmall = 19,
        FillDevModeFailed = 20,
        ToolNotSupported = 21,
        /// <summary>
        /// This is not the same number as SkyErrorIds.E_INVALIDARG: ExceptionId values are small
        /// positive numbers and HRESULT failures are negative, so one must not be passed where the
        /// other is expected.
        /// </summary>
        InvalidParameter = 22,
        ToolNotInstalled = 23,
        PermissionDenied = 24,
        FileNotFound = 25,
        NoTempDir = 26,
        CreateTempDirFailed = 27,
        CreatePDFPrinterFailed = 28,
        DeletePDFPrinterFailed = 29,
        /// <summary>
        /// The Resource1 text saying a printer name already exists is keyed 00015, not 00030, so
        /// message keys cannot be built by formatting this member's value.
        /// </summary>
        PrinterNameExists = 30,
        UserPasswordCanceled = 31,
        PDFFileJoinFailed = 32,
        CopyFileFailed = 33,
        DeleteFileFailed = 34,
        CollectionIndexNotValid = 35,
        EntryNotFound = 36,
        NoDataChanged = 37,
        PasswordsAreEqual = 38,
        PasswordIsEmpty = 39,
        PrinterNameTooLong = 40,
        /// <summary>
        /// A new block starts here at 50 and runs up to 78, so gaps between blocks are normal and
        /// code must not walk the enum by consecutive numbers.
        /// </summary>
        CreatingProfileManagerFailed = 50,
        InitializingProfileManagerFailed = 51,
        CreatingCollectionFailed = 52,
        AddToCollectionFailed = 53,
        GettingProfileDataFailed = 54,
        SettingProfileDataFailed = 55,
        GettingProfileFailed = 56,
        ResettingProfileFailed = 57,
        RemovingProfileFailed = 58,
        SavingProfileFailed = 59,
        SettingProfileIdFailed = 60,
        GettingSecuritySettingsFailed = 61,
        SettingSecuritySettingsFailed = 62,
        CompletingSecuritySettingsFailed = 63,
        RemoveFontFromCollectionFailed = 64,
        CreatingJoinClassFailed = 65,
        InitJoinFailed = 66,
        SetSecurityFailed = 67,
        AddSourceFileFailed = 68,
        ResetSourceFilesFailed = 69,
        CreatingToolInfoClassFailed = 70,
        GettingToolInfoFailed = 71,
        ConversionFailed = 72,
        /// <summary>
        /// 73 is skipped between ConversionFailed (72) and this member, so
        /// Enum.IsDefined(typeof(ExceptionId), 73) is false.
        /// </summary>
        MakePrinterNameFailed = 74,
        PasswordValidatingFailed = 75,
        TempFileCouldNotBeCreated = 76,
        TransferProfilesFailed = 77,
        PDFCreationFailed = 78,
        /// <summary>
        /// A separate block from 200 to 202 follows the 50 to 78 block.
        /// </summary>
        InitConfigDBFailed = 200,
        /// <summary>
        /// Resource1 has a string keyed with the same number, 00201, whose text says registry
        /// entries could not be found.
        /// </summary>
        RegEntriesFailed = 201,
        /// <summary>
        /// Resource1's key 00202 carries the same number, with text saying registry entries could
        /// not be set.
        /// </summary>
        SetRegEntriesFailed = 202,
        /// <summary>
        /// Resource1 also holds a key numbered 00250, the same number as this member.
        /// </summary>
        ShowHelpFailed = 250,
        /// <summary>
        /// 301 is unassigned between this member and TargetFileStoringFailed. Resource1 holds keys
        /// 00300 and 00302 with the same numbers as these two members.
        /// </summary>
        DocumentOpenFailed = 300,
        TargetFileStoringFailed = 302,
        /// <summary>
        /// datExc_ReadOnlyDatei: the file is read-only or locked and could not be opened.
        /// datExc_Speichern: the document could not be saved. Resource1 keys 00501 and 00502.
        /// </summary>
        datExc_ReadOnlyDatei = 501,
        datExc_Speichern = 502,
        /// <summary>
        /// This member and SDKErrorLast bound a block rather than naming errors. Every member from
        /// 601 to 622 lies strictly between them, so the test 600 &lt; v &lt; 699 picks it out: 614
        /// (SDKPasswordError) passes, 302 does not.
        /// </summary>
        SDKErrorStart = 600,
        SDKFileOpenError = 601,
        SDKFileParseError = 602,
        SDKJobStartInitError = 603,
        SDKJobStartError = 604,
        SDKJobPrintError = 605,
        SDKJobEndError = 606,
        SDKCloseError = 607,
        SDKCreateNewDocumentError = 608,
        SDKAddPDFDocumentError = 609,
        SDKRemovePageError = 610,
        SDKSaveAsError = 611,
        /// <summary>
        /// Resource1's text about a file that already exists is keyed 00611, one below this
        /// member's 612, so keys in this block do not follow member values either.
        /// </summary>
        SDKSaveAsFileExistsError = 612,
        SDKPrintJobError = 613,
        SDKPasswordError = 614,
        SDKJobNotStartedError = 615,
        SDKJobAlreadyStartedError = 616,
        SDKPdfControlNullError = 617,
        SDKDocumentNoPagesError = 617,
        SDKSaveTempFileError = 618,
        SDKPageExtractionError = 619,
        SDKPageExtractionPasswordError = 620,
        SDKPageJoinPasswordError = 621,
        SDKPageRangeError = 622,
        /// <summary>
        /// Members up to 698 fit below this bound. A new member numbered 699 or above would fall
        /// outside the range test built on SDKErrorStart and SDKErrorLast.
        /// </summary>
        SDKErrorLast = 699
    }

    /// ***************************************************************************
    /// <summary>
    /// Create an Image at the specific size.
    /// (PIC)(EMF)(WMF)
    /// </summary>
    /// ***************************************************************************
    [ComVisible(true)]
        [Guid("B8438E02-7076-46A0-8E1C-5775FC4FFAF7")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorderelImageData : ITorderelInsertData
    {
        //****************************************************************/

        // members of ITorderelInsertData, repeated for IDispatch clients
        /************************************************************************/

        new int FirstPage
        {
            // One public property in an implementing class satisfies both this declaration and the
            // base FirstPage, because implicit implementation binds a single member to every
            // interface that declares the same name and type.
            get;
            set;
        }

        /// <summary>
        /// A .NET interface that derives from another is exported to COM with only its own members.
        /// Without these restatements, an IDispatch client holding ITorderelImageData could not
        /// reach the base properties by name.
        /// </summary>
        new int LastPage
        {
            get;
            set;
        }

        /// <summary>
        /// The type must stay identical to the base declaration. If it differed, say float here and
        /// double there, one property could no longer serve both, and the class would need an
        /// explicit implementation for one of them.
        /// </summary>
        new double LocationX
        {
            get;
            set;
        }

        /// <summary>
        /// No DispId attributes are given, so dispatch IDs are assigned from declaration order.
        /// Inserting or reordering members here changes the IDs seen by clients that bound to them
        /// early.
        /// </summary>
        new double LocationY
        {
            get;
            set;
        }

        new double Width
        {
            get;
            set;
        }

        new double Height
        {
            get;
            set;
        }

        new bool Behind
        {
            get;
            set;
        }

        new double TransparencyRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Kept as int as in the base, so clients pass the left-hand numbers of the base list, such
        /// as 2 for Overlay.
        /// </summary>
        new int BlendMode
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only as in the base. A setter added here alone would let a client write the code
        /// through this interface but not through ITorderelInsertData.
        /// </summary>
        new int ErrorCode
        {
            get;
        }

        // for image specific functions:
        /************************************************************************/

        /// <summary>
        /// 
        /// Property <c>ImageFileName</c>
        /// 
        /// full path of the image file that shall be inserted as new image to the PDF document.
        /// 
        /// See property <c>SelectedCompression</c> for the accepted file types.
        /// </summary>
        string ImageFileName
        {
            // Holds a path as a BSTR over COM. Nothing in the declaration checks that the file
            // exists or that its extension is accepted.
            get;
            set;
        }


        /// <summary>
        /// 
        /// Property <c>ImageStream</c>
        /// 
        /// ImageStream could just be initialized with objects of file type System.Drawing.Image.
        /// If one attempts to initialize with any other type of object with this property, 
        /// there will be an exception. 
        /// 
        /// The ImageStream given to this will be retrieved from COM interface firstly as an
        /// IStream type and then the stream will be translated into an array of byte and 
        /// from this using a System.Drawing.Image.FromStream to be a Image stream. The reasons
        /// that we perform so is try to ensure the back-compatibility with some of the interop
        /// service calls.
        /// 
        /// </summary>
        object ImageStream
        {
            // Typed object, so over IDispatch it is a VARIANT that can carry an interface pointer
            // such as an IStream. The static type accepts anything, so any limit to image data can
            // only come from the implementing setter.
            get;
            set;
        }
    }

    
    /// ***************************************************************************
    /// <summary>
    /// Create the text at the specific size->
    /// </summary>
    /// ***************************************************************************
    [ComVisible(true)]
    [Guid("27ED7006-F626-4771-9FF8-F96690F19810")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorderelTextData : ITorderelInsertData
    {
        // members of ITorderelInsertData, repeated for IDispatch clients

        new int FirstPage
        {
            // Restated with the same signature as in ITorderelInsertData and ITorderelImageData. A
            // change to any one of the three declarations must be mirrored in the other two, or
            // one implementing property no longer fits them all.
            get;
            set;
        }

        new int LastPage
        {
            get;
            set;
        }

        new double LocationX
        {
            get;
            set;
        }

        new double LocationY
        {
            get;
            set;
        }

        new double Width
        {
            get;
            set;
        }

        new double Height
        {
            get;
            set;
        }

        new bool Behind
        {
            get;
            set;
        }

        new double TransparencyRatio
        {
            get;
            set;
        }

        new int BlendMode
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only in all three interfaces, so a text object reports its result through this
        /// property in the same way an image object does.
        /// </summary>
        new int ErrorCode
        {
            get;
        }

        /// ***************************************************************************
        /// <summary>
        /// Property Text defines the text string to print.
        /// </summary>
        /// ***************************************************************************
        string Text
        {
            // A BSTR carries full UTF-16 text, so non-ASCII characters reach the implementation
            // unchanged.
            get;
            set;
        }

        /// ***************************************************************************
        /// <summary>
        /// Property FontName defines the name of the font/.
        /// </summary>
        /// ***************************************************************************
        string FontName
        {
            // A free string, such as the font family named in the RotationGrad remark. The
            // interface rejects no value, including a misspelt name.
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property FontSize defines the size of the font.
        /// </summary>
        /// ***************************************************************************
        double FontSize
        {
            // A double, so sizes such as 10.5 can be given. The RotationGrad remark uses 240.
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property Spacing.
        /// </summary>
        /// ***************************************************************************
        double Spacing
        {
            // A double. The RotationGrad remark sets it to 2 alongside the other text settings.
            get;
            set;
        }



        /// ***************************************************************************
        /// <summary>
        /// Property FontRed defines the RGB value of the color red for the text.
        /// </summary>
        /// ***************************************************************************
        double FontRed
        {
            // The colour components are doubles, and the RotationGrad remark passes 0.25 for each
            // of red, green and blue, a fraction of full intensity rather than a 0 to 255 byte.
            // Three equal values give a grey.
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property FontGreen defines the RGB value of the color green for the text.
        /// </summary>
        /// ***************************************************************************
        double FontGreen
        {
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property FontBlue() defines the RGB value of the color blue for the text.
        /// </summary>
        /// ***************************************************************************
        double FontBlue
        {
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property FontBold is true if the printout shall be in bold letters.
        /// </summary>
        /// ***************************************************************************
        bool FontBold
        {
            // Independent of FontItalic, so both can be true for bold italic text.
            get;
            set;
        }


        /// ***************************************************************************
        /// <summary>
        /// Property FontItalic is true if the printout shall be in italic letters.
        /// </summary>
        /// ***************************************************************************
        bool FontItalic
        {
            get;
            set;
        }

        /// ***************************************************************************
        /// <summary>
        /// Property RotationGrad (0...360 degree) of the text.
        /// </summary>
        /// <remarks>
        /// -   Example: text='Company Name' x=0.5 y=0.5 w=0 h=0 fontbold=True 
        ///        red=0.25 green=0.25 blue=0.25 size=240 rotgrad=90 italic=False 
        ///       fontname=&quot;Arial&quot; spacing=2 render=0
        ///
        /// </remarks>
        /// ***************************************************************************
        int RotationGrad
        {
            // Whole degrees only, since the type is int. A script value of 45.5 is converted on
            // assignment and loses its half degree, and 90, as in the remark below, turns the text
            // by a quarter circle.
            get;
            set;
        }

        
        /// ***************************************************************************
        /// <summary>
        ///  Property TextRenderingMode describes how the text is to be rendered.
        /// </summary>
        /// <remarks>
        /// <para>
        /// - DefaultTextMode = -1
        /// - FillText = 0
        /// - StrokeText = 1
        /// - FillTextAndStroke = 2
        /// - InvisibleText = 3
        /// - FillTextAndClip = 4
        /// - StrokeTextAndClip = 5
        /// - FillAndStrokeTextAndClip = 6
        /// - ClipText = 7
        ///
        /// </para>
        /// </remarks>
        /// ***************************************************************************
        int TextRenderingMode
        {
            // The values 0 to 7 follow the text rendering modes of the PDF standard's Tr operator
            // in the same order, so a value can be checked against that table. -1 lies outside
            // them.
            get;
            set;
        }

        /// ***************************************************************************
        /// <summary>
        ///  Property FontColor specifies the font color for the text.
        /// </summary>
        /// ***************************************************************************

        Color FontColor
        {
            // System.Drawing.Color stores alpha, red, green and blue as bytes from 0 to 255, while
            // FontRed, FontGreen and FontBlue are doubles. The remark's 0.25 corresponds to about
            // 64 here, since 64 / 255 is 0.251.
            get;
            set;
        }
    }

    /// <summary>
    /// Interface IDATEVPDFDocument for COM clients.
    /// </summary>
    /// <remarks>
    /// Use TORDEREL PDF Documnet to modify PDF document.
    /// </remarks>
    [ComVisible(true)]
    [Guid("B83A7C69-9A30-448A-9F78-5FBB928CD9E7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITorderelPDFDocument
    {
        #region Properties
        //********************************************************
        //* Properties
        //********************************************************
        /// <summary>
        /// Get Number of pages in document.
        /// </summary>
        /// <remarks>
        /// -1 if document not loaded.
        /// </remarks>

        int PageCount
        {
            // Read-only. A client loop such as for i = 1 to PageCount runs zero times when the
            // value is -1, but a caller that divides or indexes by PageCount must test for a
            // negative value first.
            get;
        }


        //********************************************************
        /// <summary>
        /// Get height of the first page
        /// </summary>
        double Height
        {
            // Taken from the first page only, so in a document whose pages differ in size it says
            // nothing about the others.
            get;
        }

        /// <summary>
        /// Get width of the first page
        /// </summary>
        double Width
        {
            // Same first-page rule as Height: a landscape first page followed by portrait pages
            // reports the landscape width.
            get;
        }


        //********************************************************
        /// <summary>
        /// Set file name of document.
        /// </summary>
        /// <remarks>
        /// Check if the file is exists.
        /// If not, throw an exception.
        /// </remarks>

        string Name
        {
            // Write-only, so a client cannot read back the name it set. If the setter throws, as
            // its remark says it does for a missing file, the .NET exception reaches a COM caller
            // as a failed call, not as an ErrorCode value.
            set;
        }


        //*********************************************************
        /// <summary>
        /// Set Password for document.
        /// </summary>
        /// <remarks>
        /// Set the Password for password protected documents.
        /// </remarks>

        string Password
        {
            // Write-only, so the password cannot be read back through this interface. Per the Open
            // remarks, it must be assigned before Open for a protected file.
            set;
        }


        //*********************************************************
        /// <summary>
        /// Get IsOpen flag.
        /// </summary>

        bool IsOpen
        {
            // Read-only. Per the Open remarks, calling Open while this is true closes the current
            // document first, so that document's unsaved changes are lost.
            get;
        }

        #endregion

        #region Methods
        // ********************************************************
        // * Methods
        // ********************************************************
        /// \htmlonly
        /// <h3 class="section">Open</h3>
        /// <p class="description">
        /// Open PDF document from given file name.
        /// </p>
        /// <h3 class="section">Examples</h3>
        /// 
        /// <div class="section">
        /// 
        /// <h4><a name="example_0">VB</a></h4>
        /// 
        ///  <pre class="fragment"><code>
        /// Dim documentOriginal As TorderelPDFIntegration.TorderelPDFIntegration.TorderelPDFDocument
        /// documentOriginal = CreateObject("TorderelPDFIntegration.TorderelPDFIntegration.TorderelPDFDocument")
        /// 
        /// With documentOriginal
        ///   .Name = "C:\Torderel\Misc\PDF\Monolithic\Level5\Other\NV_Kunde2_p4.pdf"
        ///   .Open
        ///  '....
        /// End With
        /// </code></pre>
        ///
        /// <h4><a name="example_0">C#</a></h4>
        /// 
        /// <pre class="fragment"><code>
        /// TorderelPDFIntegration.TorderelPDFDocument documentOriginal = new TorderelPDFIntegration.TorderelPDFDocument();
        /// documentOriginal.Name = "C:\\Torderel\\Misc\\PDF\\Monolithic\\Level5\\Other\\NV_Kunde2_p4.pdf";
        /// documentOriginal.Open();
        /// // ....
        /// </code></pre>
        ///
        /// <h4><a name="example_0">JavaScript</a></h4>
        /// 
        /// <pre class="fragment"><code>
        /// var torderelDocument = new ActiveXObject("TorderelPDFIntegration.TorderelPDFDocument");
        /// torderelDocument.Name = "C:\\Torderel\\Misc\\PDF\\Monolithic\\Level5\\Other\\NV_Kunde2_p4.pdf";
        /// torderelDocument.Open;
        /// // ....
        /// </code></pre>
        /// 
        /// </div>
        /// 
        /// 
        /// <h3 class="section">Remarks</h3>
        /// <ul>
        /// <li>Call this method after prepare <see cref="Name" /> ("Name").</li> 
        /// <li>This file must be exists! If the file dont't exists, the Open method return an <see cref="ExceptionId.DocumentOpenFailed" /> (300).</li> 
        /// <li>Set (<see cref="Password" />) ("Password) first before open the document if document is password protected!</li>
        /// <li>If document is opened (<see cref="IsOpen" />) == True, the Open method close the document before new open.</li> 
        /// </ul>
        /// 
        /// \endhtmlonly
        /// <h4>Parameters</h4>
        /// <table class="parameters">
        /// <tbody>
        /// <tr valign="top"><th type='returns' scope="row">Return value:</th></tr>
        /// <tr><td class="paramname"></td><td><c>ERROR_NONE</c> if successful.</td></tr>
        /// </tbody>
        /// </table>

        /// <summary>
        /// Open PDF document from given file name.
        /// </summary>
        int Open();


        // ********************************************************
        /// <summary>
        /// Attach Data to open PDF file
        /// </summary>
        /// <example>
        /// <code lang="vb.net">
        /// ' Dieser Text wird als Dokument in das PDF eingebunden.
        /// Dim text As String = "This text belongs to the PDF document"
        /// Dim buffer As Byte() = New Byte(text.Length - 1) {}
        /// ' Sonderzeichen werden nicht korrekt angezeigt ==> Byte-Buffer muss 
        ///'fuer Sonderzeichen mit Unicode geladen werden
        /// For i As Integer = 0 To text.Length - 1
        ///  buffer(i) = CByte(Asc(text.Substring(i, 1)))
        ///Next
        ///Dim toolTorderel As New TorderelTool
        ///Dim own As New TorderelFileOwner
        ///Dim filename As String = "TextDatei.txt"
        ///Dim fini As New TorderelFileInfo(buffer, filename, own)
        ///Dim torderelDocument As New TorderelPDFDocument
        ///torderelDocument.Name = "C:\Torderel\Misc\PDF\Monolithic\Altbestand\Level5\Other\NV_Kunde2-mod.pdf"
        ///torderelDocument.Open()
        ///torderelDocument.AddAttachment(buffer, filename)
        ///torderelDocument.Save()
        /// </code>
        /// <code lang="cs">
        /// 
        /// // Dieser Text wird als Dokument in das PDF eingebunden.
        /// string text = "This text belongs to the PDF document";
        /// byte[] buffer = new byte[text.Length];
        /// // Sonderzeichen werden nicht korrekt angezeigt ==> Byte-Buffer muss 
        /// //für Sonderzeichen mit Unicode geladen werden
        /// for (int i = 0; i &lt; text.Length; i++)
        ///   {
        ///       buffer[i] = (byte)text.Substring(i, 1).ToCharArray()[0];
        ///   }
        ///
        /// TorderelTool toolTorderel = new TorderelTool();
        /// TorderelFileOwner own = new TorderelFileOwner();
        /// string filename = "TextDatei.txt";
        /// TorderelFileInfo fini = new TorderelFileInfo(buffer, filename, own);
        ///
        /// TorderelPDFDocument torderelDocument = new TorderelPDFDocument();
        /// torderelDocument.Name = "C:\\Torderel\\Misc\\PDF\\Monolithic\\Altbestand\\Level5\\Other\\NV_Kunde2-mod.pdf";
        /// torderelDocument.Open();
        /// torderelDocument.AddAttachment(buffer, filename);
        /// torderelDocument.Save();
        /// </code>
        /// 
        /// <code lang="javascript">
        /// var text = "This text belongs to the PDF document";
        /// var buffer  = Clipboard.ToByteArray (text );
        /// var toolTorderel = new ActiveXObject("TorderelPDFIntegration.TorderelTool");
        /// var own = new ActiveXObject("TorderelPDFIntegration.TorderelFileOwner");
        /// var filename = "TextDatei.txt";
        /// var fini = toolTorderel.CreateTorderelFileInfo(buffer, filename, own);
        /// var torderelDocument = new ActiveXObject("TorderelPDFIntegration.TorderelPDFDocument");
        /// torderelDocument.Name = "C:\\Torderel\\Misc\\PDF\\Monolithic\\Altbestand\\Level5\\Other\\NV_Kunde2-mod.pdf";
        /// torderelDocument.Open();
        /// torderelDocument.AddAttachment(fini, filename);
        /// torderelDocument.Save();
        /// </code>
        /// </example>
        /// <param name="attachementName">full name of the file that shall be attached to the pdf-file</param>
        /// <param name="description">description of the attached file - shown to the pdf-user in speciall programs</param>
        /// <returns></returns>
        /// <remarks>
        /// <h4>TORDEREL-specific</h4>
        /// <h5>Parameter attachementName</h5>
        /// <para>in (absolute file path) </para>
        /// <para>The file to be attached. </para>
        /// <h5>Parameter description</h5>
        /// <para>in (string) </para>
        /// <para>Description of the attached file. </para>
        /// </remarks>

        /// 
        int AddAttachment(string attachementName, string description);


        /// ********************************************************
        /// <summary>
        /// Save works on an open document. The document must created (<see cref="CreateDocument" />) or 
        /// opend (<see cref="Open" />) first. The document will only be saved if there 
        /// is an open document and if  there have been some changes.<br />
        /// </summary>
        /// <remarks>
        /// This method saves the document to original file include all changes.<br />
        /// If the original file saving failed, the <c>Save</c> method return <see cref="ExceptionId.TargetFileStoringFailed" />.
        /// </remarks>
        int Save();
        
        
        //********************************************************
        /// <summary> 
        /// Save as save (<see cref="Save" />) the current document to the name as specified by 
        /// FileName. If the file already exists it will be overwritten without warning!
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method saves the document to a new given file name include all changes.
        /// </para>
        /// <para>
        /// If the save failed, the <c>SaveAs</c> method return <see cref="ExceptionId.TargetFileStoringFailed" />.
        /// </para>
        /// </remarks>
        /// <param name="fileName"></param>
        /// <returns></returns>
        int SaveAs(string fileName);


        //********************************************************
        /// <summary>
        ///  Close the current document. If data are changed and the document 
        ///  has not been saved before, these data will be lost.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method closes the document and release all resources include all non-saved changes.
        /// </para>
        /// <para>
        /// If the close operation failed, the <c>Close</c> method return <see cref="ExceptionId.SDKCloseError" />.
        /// </para>
        /// </remarks>
        int Close();


        //********************************************************
        /// <summary>
        /// Add Text as an +~ data to the current open PDF file.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method adds <see cref="ITorderelTextData" /> as text to the currently
        /// opened document.
        /// </para>
        /// <para>
        /// The position and size of the text can be handed over with <c>torderelTextData</c>
        /// (see <see cref="ITorderelTextData.LocationX" />, <see cref="ITorderelTextData.LocationY" />, <see cref="ITorderelTextData.Height" />, 
        /// <see cref="ITorderelTextData.Width" />)
        /// </para>
        /// </remarks>
        /// <param name="torderelTextData"></param>
        /// <returns></returns>
        int AddText(ITorderelTextData torderelTextData);

        //********************************************************
        /// <summary>
        /// Add image data to the current open PDF file.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method adds <see cref="ITorderelImageData" />'s image to the currently
        /// opened document.
        /// </para>
        /// <para>
        /// The position and size of the image can be handed over with <c>torderelImageData</c>
        /// (see <see cref="ITorderelImageData.LocationX" />, <see cref="ITorderelImageData.LocationY" />, <see cref="ITorderelImageData.Height" />, 
        /// <see cref="ITorderelImageData.Width" />)
        /// </para>
        /// </remarks>
        /// <param name="torderelImageData"></param>
        /// <returns></returns>
        int AddImage(ITorderelImageData torderelImageData);
        
        //********************************************************
        /// <summary>
        /// Create new one empty document.
        /// </summary>
        int CreateDocument();


        //********************************************************
        /// <summary>
        /// Creates a new PDF document from the <c>imageStream</c>.
        /// </summary>
        /// <remarks>
        /// If the image is empty or not supported by method, this 
        /// method will return an exeption.
        /// </remarks>
        /// <param name="imageStream">image to convert</param>
        /// <returns>ERROR_NONE if successful.</returns>
        int ImageStreamToPDF(Image imageStream);


        //********************************************************        
        /// <summary>
        /// Creates a new PDF document with extension <c>pdf</c> from the existing image file.
        /// </summary>
        /// <remarks>
        /// The <c>imageFileName</c> must be a existing file.
        /// If the image file is empty or not supported by method or the file dosen't exists, this 
        /// method will return an exeption.
        /// 
        /// Delete the image file after process if exists.
        /// </remarks>
        /// <param name="imageFileName">full image file name</param>
        /// <returns>ERROR_NONE if successful.</returns>
        int ImageFileToPDF(string imageFileName);

        
        //********************************************************
        /// <summary>
        /// Generate an image of the given page from the current <c>PDF document</c>.
        /// </summary>
        /// <param name="saveImageFile">with full path and the extension (supported TIFF, JPEG, PNG, BMP).
        /// (If <c>Image file name</c> is given (not empty), the extension will be taken from the 
        /// <c>Image file name</c> otherwise the extension will be taken from <c>saveImageFile</c>.)</param>
        /// <param name="startPage">first number of page to save as image.</param>
        /// <param name="endPage">last number of page to save as image.</param>
        /// <returns>ERROR_NONE if successful.</returns>

        int PdfToMultiPageTiff(string saveImageFile, int startPage, int endPage);


        /// <summary>
        /// Generate an image of the given page from the current <c>PDF document</c>.
        /// </summary>
        /// <param name="saveImageFile">with full path and the extension (supported TIFF, JPEG, PNG, BMP). (If <c>Image file name</c> is given, the extension will be taken from the <c>Image file name</c> otherwise the extension will be taken from <c>saveImageFile</c>.</param>
        /// <param name="page">1 based number of page to save as image.</param>
        /// <param name="magnification">double value &gt; 0; factor for magnification: needed, if image to be bigger or smaller than the pdf-format indictad by number to magnification od original pdf-format</param>
        /// <returns>ERROR_NONE if successful.</returns>
        int PdfToImage(string saveImageFile, int page, float magnification);


        //********************************************************
        /// <summary>
        ///  Property ErrorCode (long),
        /// </summary>
        /// <value>
        /// <see cref="ExceptionId" />
        /// </value>
        int ErrorCode
        {
            // A document and each insert-data object have their own ErrorCode properties.
            // Comparing this value with ExceptionId.Ok, which is 0, is the success test the
            // examples use.
            get;
        }



        #endregion

    }
}
