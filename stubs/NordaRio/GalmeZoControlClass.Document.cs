// Stand-in for the GalmeZo PDF control: the document core, handed on to PDFsharp. The open document is kept in
// memory (Document, opened for modification) for the other parts of the control to work on; errors are raised as
// COMException with the control's HRESULTs (SCode).
using System;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    private int currentPage;

    public GalmeZoControlClass()
    {
        if (GlobalFontSettings.FontResolver == null)
            GlobalFontSettings.FontResolver = new DejaVuFontResolver();
    }

    /// <summary>The document in work, null while none is open.</summary>
    protected internal PdfDocument Document { get; private set; }

    /// <summary>The password that opens the document in work (needed to read it again after saving).</summary>
    protected internal string Password { get; set; }

    public virtual int NumberOfPages => Document?.PageCount ?? 0;

    public virtual string PdfFileName { get; protected set; } = string.Empty;

    /// <summary>The page shown and worked on, 1-based; 0 while no document is open.</summary>
    public virtual int CurrentPage
    {
        get => currentPage;
        set
        {
            if (value < 1 || value > NumberOfPages || value == currentPage)
                return;
            currentPage = value;
            OnPageMoved(value);
            OnChanged();
        }
    }

    /// <summary>The current page in work (null while no document is open).</summary>
    protected internal PdfPage Page => currentPage > 0 && currentPage <= NumberOfPages ? Document.Pages[currentPage - 1] : null;

    public virtual double PdfWidth => Page?.Width.Point ?? 0;

    public virtual double PdfHeight => Page?.Height.Point ?? 0;

    internal static COMException Error(SCode code, string message) => new COMException(message, (int)code);

    /// <summary>Makes document the one in work (file name, first page) and tells the host.</summary>
    protected void SetDocument(PdfDocument document, string fileName)
    {
        Document?.Dispose();
        Document = document;
        PdfFileName = fileName ?? string.Empty;
        currentPage = document != null && document.PageCount > 0 ? 1 : 0;
        OnChanged();
    }

    public virtual int Open(string openFileNameParam, string passwordParam, OpenMode openModeParam)
    {
        if (!File.Exists(openFileNameParam))
            throw Error(SCode.SP_E_OPENFILE, "File not found: " + openFileNameParam);
        var bytes = File.ReadAllBytes(openFileNameParam);
        SetDocument(Read(bytes, passwordParam, openModeParam), Path.GetFullPath(openFileNameParam));
        Password = passwordParam;
        return 0;
    }

    /// <summary>Reads a PDF for modification; one that opens without its owner password can just be read.</summary>
    protected static PdfDocument Read(byte[] bytes, string password, OpenMode mode)
    {
        // PDFsharp asks the provider when the password does not open the document, and returns null on Abort.
        PdfDocument Open(PdfDocumentOpenMode openMode) =>
            PdfReader.Open(new MemoryStream(bytes), string.IsNullOrEmpty(password) ? null : password, openMode,
                args => args.Abort = true);
        PdfDocument document;
        try
        {
            document = Open(PdfDocumentOpenMode.Modify);
            if (document == null && mode != OpenMode.OwnerMode)
                document = Open(PdfDocumentOpenMode.ReadOnly);
        }
        catch (Exception ex)
        {
            throw Error(SCode.SP_E_BAD_FORMAT, ex.Message);
        }
        return document ?? throw Error(SCode.SP_E_ASKPASSWORD, "The password does not open the document.");
    }

    public virtual int Close()
    {
        SetDocument(null, null);
        return 0;
    }

    public virtual int CreateNewDocument(SPPage pageParam)
    {
        var document = new PdfDocument();
        for (var i = 0; i < Math.Max(1, pageParam?.NumberOfPages ?? 1); i++)
        {
            var page = document.AddPage();
            if (pageParam != null && pageParam.Width > 0 && pageParam.Height > 0)
            {
                page.Width = PdfSharp.Drawing.XUnit.FromPoint(pageParam.Width);
                page.Height = PdfSharp.Drawing.XUnit.FromPoint(pageParam.Height);
            }
        }
        SetDocument(document, null);
        Password = null;
        return 0;
    }

    /// <summary>Writes the whole document to the file (PDFsharp writes neither incremental updates nor linearized
    /// files, so every SaveOption gives a complete file) and works on under the new name.</summary>
    public virtual int SaveAs(string saveFileNameParam, SaveOption optionParam)
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        byte[] bytes;
        using (var stream = new MemoryStream())
        {
            Document.Save(stream, false);
            bytes = stream.ToArray();
        }
        try
        {
            File.WriteAllBytes(saveFileNameParam, bytes);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            throw Error(SCode.SP_E_OPENFILE, ex.Message);
        }
        // PDFsharp saves a document once: work on with the document read back from what was written.
        var page = currentPage;
        SetDocument(Read(bytes, Password, OpenMode.AutoOpenMode), Path.GetFullPath(saveFileNameParam));
        currentPage = Math.Min(page, NumberOfPages);
        return 0;
    }

    public virtual int SaveOverWrite(SaveOption optionParam)
    {
        if (string.IsNullOrEmpty(PdfFileName))
            throw Error(SCode.SP_E_NOT_INITIALIZE, "The document has no file.");
        return SaveAs(PdfFileName, optionParam);
    }
}
