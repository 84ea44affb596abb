using System;

namespace Torderel.PDFToolsSDK.PDFDocument
{
  /// <summary>
  /// Join documents
  /// </summary>
  public interface IPDFJoinManager:IFactoryInterface
  {
    /// <summary>
    /// This Event indicates that the execution state has changed <see cref="JoinExecuteState"/>
    /// Use for example to show status information in progressbar
    /// <see cref="IPDFJoinManager.ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// <see cref="IPDFJoinManager.Execute(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// </summary>
    event EventHandler<JoinEventArgs> ExecuteAsyncStateChanged;
    /// <summary>
    /// This event indicates the document currently being processed
    /// Use for example to show status information in progressbar
    /// <see cref="IPDFJoinManager.ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// <see cref="IPDFJoinManager.Execute(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// </summary>
    event EventHandler<JoinEventArgs> ExecuteAsyncDocumentProcessing;
    /// <summary>
    /// This event indicates the document was processed
    /// Use for example to show status information in progressbar
    /// <see cref="IPDFJoinManager.ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// <see cref="IPDFJoinManager.Execute(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// </summary>
    event EventHandler<JoinEventArgs> ExecuteAsyncDocumentProcessed;
    /// <summary>
    /// This Event indicates that an error occurred during the execution of the document
    /// <see cref="IPDFJoinManager.ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// <see cref="IPDFJoinManager.Execute(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// </summary>
    event EventHandler<JoinErrorEventArgs> ExecuteAsyncError;

    /// <summary>
    /// If a PDF/A conversion was executed this property contains the result
    /// </summary>
    PDFAConvertResult PDFAConvertResult { get;}
    /// <summary>
    /// Outline items will be copied from defined pdf files (from <see cref="IPDFOpenParameter.Document"/>)
    /// or new outline items for this pdf file will be created
    /// </summary>
    bool UseOutlineItems { get; set; }

    /// <summary>
    /// Adds a new PDF document to the Join list. The parameters defined for the document are taken over
    /// and can be adjusted directly after this call with the help of the returned Key.
    /// </summary>
    /// <param name="parameter">contains the document to add</param>
    /// <returns>a key to access the added document</returns>
    string AddToList(IPDFJoinParameter parameter);
    /// <summary>
    /// Adds a new PDF document to the Join list. The parameters defined for the document are taken over
    /// and can be adjusted directly after this call with the help of the returned Key.
    /// </summary>
    /// <param name="parameter">contains the document to add</param>
    /// <param name="outlineItem">an outline or bookmark item for the new document</param>
    /// <returns>a key to access the added document</returns>
    string AddToList(IPDFJoinParameter parameter, IPDFOutlineItem outlineItem);

    /// <summary>
    /// Clears the list of documents to join
    /// </summary>
    void ClearList();

    /// <summary>
    /// Removes a PDF document from the join documents list by given key.
    /// <see cref="AddToList(IPDFJoinParameter)"/>
    /// <see cref="AddToList(IPDFJoinParameter, IPDFOutlineItem)"/>
    /// </summary>
    /// <param name="key">A unique key to access the document/param></param>
    /// <returns>true if key was found and document removed</returns>
    bool Remove(string key);

    /// <summary>
    /// To cancel the asynchronous Execute-function, call <see cref="CancelAsyncExecution"/>
    /// </summary>
    /// <returns>
    ///  true if asynchronous execution was started successfully
    /// <see cref="ExecuteAsyncStateChanged"/>
    /// <see cref="ExecuteAsyncDocumentProcessing"/>
    /// <see cref="ExecuteAsyncDocumentProcessed"/>
    /// </returns>
    bool ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false);
    /// <summary>
    /// To cancel the asynchronous Execute-function, call <see cref="CancelAsyncExecution"/>
    /// </summary>
    /// <returns>
    /// true if asynchronous execution was started successfully
    /// <see cref="ExecuteAsyncStateChanged"/>
    /// <see cref="ExecuteAsyncDocumentProcessing"/>
    /// <see cref="ExecuteAsyncDocumentProcessed"/>
    /// </returns>
    bool ExecuteAsync(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false, PDFAOutputSettings pdfaOutputSettings = PDFAOutputSettings.Auto);

    /// <summary>
    /// Execute the creation of the new file
    /// </summary>
    /// <param name="useDuplex">fill up with empty pages if odd page count (when same other files processed for duplex last page shouldn't be left blank</param>
    /// <returns>true if execution completed successfully (no error occurred during processing)</returns>
    bool Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false);
    /// <summary>
    /// Execute the creation of the new file
    /// </summary>
    /// <param name="useDuplex">fill up with empty pages if odd page count (when same other files processed for duplex last page shouldn't be left blank</param>
    /// <returns>true if execution completed successfully (no error occurred during processing)</returns>
    bool Execute(IPDFSecuritySettings targetSecuritySettings, string targetFilename, bool useDuplex = false, PDFAOutputSettings pdfaOutputSettings = PDFAOutputSettings.Auto);

    /// <summary>
    /// To cancel the asynchronous Execute-function, call <see cref="CancelAsyncExecution"/>
    /// </summary>
    /// <param name="pdfaOutputSettings">
    /// Depends on pdfaOutputSettings paramater, the result file will be converted to PDF/A
    /// If pdfaOutputSettings is Auto, the option PDFAConvertOption is ignored and the details of how the conversion
    /// is processed can be found in the documentation on the PDFA property in the Factory.
    /// </param>
    /// <param name="pdfaConvertOption">
    /// Specifies the option if the input file (PDFDocument) cannot be converted to PDFA
    /// Throw an Exception, convert to converter best possible, convert only page issues to image (default) or
    /// if all pages shouldn't be converted. Annotations on an image wouldn't be accessable after conversion
    /// </param>
    /// <param name="notCompliantBehaviour">if file cannot be converted, add the invalid file or delete target file</param>
    /// <param name="outputIntent">At most one OutputIntent subdictionary shall be present in a conforming file, specifies the source of an ICC color profile</param>
    /// <returns>
    ///  true if asynchronous execution was started successfully
    /// <see cref="ExecuteAsyncStateChanged"/>
    /// <see cref="ExecuteAsyncDocumentProcessing"/>
    /// <see cref="ExecuteAsyncDocumentProcessed"/>
    /// </returns>
    bool ExecuteAsync(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent = OutputIntent.sRGB);
    /// <summary>
    /// Execute the creation of the new file
    /// </summary>
    /// <param name="pdfaOutputSettings">
    /// Depends on pdfaOutputSettings paramater, the result file will be converted to PDF/A
    /// If pdfaOutputSettings is Auto, the option PDFAConvertOption is ignored and the details of how the conversion
    /// is processed can be found in the documentation on the PDFA property in the Factory.
    /// </param>
    /// <param name="pdfaConvertOption">
    /// Specifies the option if the input file (PDFDocument) cannot be converted to PDFA
    /// Throw an Exception, convert to converter best possible, convert only page issues to image (default) or
    /// if all pages shouldn't be converted. Annotations on an image wouldn't be accessable after conversion
    /// </param>
    /// <param name="notCompliantBehaviour">if file cannot be converted, add the invalid file or delete target file</param>
    /// <param name="outputIntent">At most one OutputIntent subdictionary shall be present in a conforming file, specifies the source of an ICC color profile</param>
    /// <returns>true if execution completed successfully (no error occurred during processing)</returns>
    bool Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent = OutputIntent.sRGB);

    /// <summary>
    /// To cancel the asynchronous Execute-function, call <see cref="CancelAsyncExecution"/>
    /// </summary>
    /// <param name="targetFilename">the output file</param>
    /// <param name="useDuplex">fill up with empty pages if odd page count (when same other files processed for duplex last page shouldn't be left blank</param>
    /// <param name="pdfaOutputSettings">
    /// Depends on pdfaOutputSettings paramater, the result file will be converted to PDF/A
    /// If pdfaOutputSettings is Auto, the option PDFAConvertOption is ignored and the details of how the conversion
    /// is processed can be found in the documentation on the PDFA property in the Factory.
    /// </param>
    /// <param name="pdfaConvertLevel">
    /// Specify the PDF/A level needed for the output
    /// </param>
    /// <param name="pdfaConvertOption">
    /// Specifies the option if the input file (PDFDocument) cannot be converted to PDFA
    /// Throw an Exception, convert to converter best possible, convert only page issues to image (default) or
    /// if all pages shouldn't be converted. Annotations on an image wouldn't be accessable after conversion
    /// </param>
    /// <param name="notCompliantBehaviour">if file cannot be converted, add the invalid file or delete target file</param>
    /// <param name="outputIntent">At most one OutputIntent subdictionary shall be present in a conforming file, specifies the source of an ICC color profile</param>
    bool ExecuteAsync(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent = OutputIntent.sRGB);
    /// <summary>
    /// Execute the creation of the new file
    /// </summary>
    /// <param name="targetFilename">the output file</param>
    /// <param name="useDuplex">fill up with empty pages if odd page count (when same other files processed for duplex last page shouldn't be left blank</param>
    /// <param name="pdfaOutputSettings">
    /// Depends on pdfaOutputSettings paramater, the result file will be converted to PDF/A
    /// If pdfaOutputSettings is Auto, the option PDFAConvertOption is ignored and the details of how the conversion
    /// is processed can be found in the documentation on the PDFA property in the Factory.
    /// </param>
    /// <param name="pdfaConvertLevel">
    /// Specify the PDF/A level needed for the output
    /// </param>
    /// <param name="pdfaConvertOption">
    /// Specifies the option if the input file (PDFDocument) cannot be converted to PDFA
    /// Throw an Exception, convert to converter best possible, convert only page issues to image (default) or
    /// if all pages shouldn't be converted. Annotations on an image wouldn't be accessable after conversion
    /// </param>
    /// <param name="notCompliantBehaviour">if file cannot be converted, add the invalid file or delete target file</param>
    /// <param name="outputIntent">At most one OutputIntent subdictionary shall be present in a conforming file, specifies the source of an ICC color profile</param>
    /// <returns>true if execution completed successfully (no error occurred during processing)</returns>
    bool Execute(string targetFilename, bool useDuplex, PDFAOutputSettings pdfaOutputSettings, PDFAConvertLevel pdfaConvertLevel, PDFAConvertOption pdfaConvertOption, PDFANotCompliantBehaviour notCompliantBehaviour, OutputIntent outputIntent = OutputIntent.sRGB);

    /// <summary>
    /// Cancel the asynchronous Execute-function
    /// <see cref="ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/>
    /// </summary>
    void CancelAsyncExecution();

    /// <summary>
    /// true while asynchronous <see cref="ExecuteAsync(string,bool,PDFAOutputSettings,PDFAConvertOption,PDFANotCompliantBehaviour,OutputIntent)"/> is running
    /// </summary>
    bool IsBusy { get; }
  }
}
