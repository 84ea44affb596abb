// Stand-in for the GalmeZo PDF control: the document core, handed on to PDFsharp. The open document is kept in
// memory (Document, opened for modification) for the other parts of the control to work on; errors are raised as
// COMException with the control's HRESULTs (SCode).
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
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
            OnViewChanged();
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
        givenMetadata = null;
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
        fileChanges = documentChanges;
        return 0;
    }

    /// <summary>Reads a PDF for modification. PDFsharp modifies only what its owner password opened: a file that opens
    /// without it (user password, or none) is decrypted by qpdf; the document keeps the file's permissions (/P) and,
    /// as Tag, the file, whose encryption SaveDocument gives it back.</summary>
    protected static PdfDocument Read(byte[] bytes, string password, OpenMode mode)
    {
        // PDFsharp asks the provider when the password does not open the document, and returns null on Abort.
        PdfDocument Open(byte[] pdf, PdfDocumentOpenMode openMode) =>
            PdfReader.Open(new MemoryStream(pdf), string.IsNullOrEmpty(password) ? null : password, openMode,
                args => args.Abort = true);
        PdfDocument document;
        try
        {
            document = Open(bytes, PdfDocumentOpenMode.Modify);
            if (document == null && mode != OpenMode.OwnerMode && Open(bytes, PdfDocumentOpenMode.ReadOnly) is PdfDocument user)
            {
                document = Open(Qpdf(bytes, password), PdfDocumentOpenMode.Modify);
                document.SecurityHandler.Elements["/P"] = user.SecurityHandler.Elements["/P"];
                document.Tag = bytes;
            }
        }
        catch (Exception ex)
        {
            throw Error(SCode.SP_E_BAD_FORMAT, ex.Message);
        }
        if (document == null)
            throw Error(SCode.SP_E_ASKPASSWORD, "The password does not open the document.");
        if (!document.IsReadOnly && !string.IsNullOrEmpty(password) && document.SecurityHandler.Elements.GetName("/Filter") == "/Standard")
            KeepSecurity(document, password, bytes);
        return document;
    }

    /// <summary>PDFsharp reads an encrypted file into an unencrypted document (keeping /P, the permissions): encrypts a
    /// document opened for saving again as the file was (method, key length), with the password it was opened with
    /// as owner password and the file's user password (revisions 2-4: from /O, ISO 32000-1 algorithm 7; revisions
    /// 5-6: empty when the file opens without one, else the owner password, as the file's own can't be found).</summary>
    private static void KeepSecurity(PdfDocument document, string password, byte[] bytes)
    {
        var handler = document.SecurityHandler;
        var encrypt = handler.Elements;
        int version = encrypt.GetInteger("/V"), revision = encrypt.GetInteger("/R");
        var encryptMetadata = !encrypt.ContainsKey("/EncryptMetadata") || encrypt.GetBoolean("/EncryptMetadata");
        var aes = encrypt.GetDictionary("/CF")?.Elements.GetDictionary("/StdCF")?.Elements.GetName("/CFM") == "/AESV2";
        if (version == 1)
            handler.SetEncryptionToV1();
        else if (version == 2)
            handler.SetEncryptionToV2(Math.Max(encrypt.GetInteger("/Length"), 40));
        else if (version == 4 && aes)
            handler.SetEncryptionToV4UsingAES(encryptMetadata);
        else if (version == 4)
            handler.SetEncryptionToV4UsingRC4(encryptMetadata);
        else
            handler.SetEncryptionToV5(encryptMetadata);
        document.SecuritySettings.OwnerPassword = password;
        document.SecuritySettings.UserPassword = revision <= 4
            ? UserPassword(password, encrypt.GetString("/O"), revision, encrypt.GetInteger("/Length"))
            : PdfReader.Open(new MemoryStream(bytes), null, PdfDocumentOpenMode.ReadOnly, args => args.Abort = true) == null ? password : string.Empty;
    }

    /// <summary>Runs Debian's qpdf on a PDF file's bytes: decrypts them with the password, or, given the encrypted file
    /// they came from (opened with the password), encrypts them as that file is (passwords, permissions, method).</summary>
    private static byte[] Qpdf(byte[] pdf, string password, byte[] encrypted = null)
    {
        byte[] result = null;
        WithTempFile(pdf, input => WithTempFile(encrypted ?? pdf, source => WithTempFile(new byte[0], output =>
        {
            string options = encrypted == null ? "--decrypt" : Quote("--copy-encryption=" + source) + " " + Quote("--encryption-file-password=" + password);
            Ghostscript.Run("--warning-exit-0 " + Quote("--password=" + password) + " " + options + " " + Quote(input) + " " + Quote(output), "qpdf");
            result = File.ReadAllBytes(output);
        })));
        return result;
    }

    /// <summary>Throws the control's SP_E_OPERATION_DENIED where the document in work was opened without its owner
    /// password and its permissions deny the change.</summary>
    private void Permit(Func<PdfSharp.Pdf.Security.PdfSecuritySettings, bool> permitted)
    {
        if (Document?.Tag != null && !permitted(Document.SecuritySettings))
            throw Error(SCode.SP_E_OPERATION_DENIED, "The document's permissions deny this change.");
    }

    /// <summary>ISO 32000-1 algorithm 7: /O is the padded user password, RC4-encrypted with a key made from the owner password.</summary>
    private static string UserPassword(string ownerPassword, string o, int revision, int keyBits)
    {
        byte[] padding = { 0x28, 0xBF, 0x4E, 0x5E, 0x4E, 0x75, 0x8A, 0x41, 0x64, 0x00, 0x4E, 0x56, 0xFF, 0xFA, 0x01, 0x08,
            0x2E, 0x2E, 0x00, 0xB6, 0xD0, 0x68, 0x3E, 0x80, 0x2F, 0x0C, 0xA9, 0xFE, 0x64, 0x53, 0x69, 0x7A };
        var length = revision == 2 ? 5 : keyBits > 0 ? keyBits / 8 : 16;
        var value = o.Select(c => (byte)c).ToArray();
        using (var md5 = MD5.Create())
        {
            var key = md5.ComputeHash(ownerPassword.Select(c => (byte)c).Concat(padding).Take(32).ToArray());
            for (var i = 0; revision >= 3 && i < 50; i++)
                key = md5.ComputeHash(key, 0, length);
            for (var i = revision >= 3 ? 19 : 0; i >= 0; i--)
                value = Rc4(key.Take(length).Select(b => (byte)(b ^ i)).ToArray(), value);
        }
        var end = Enumerable.Range(0, 33).First(n => value.Skip(n).SequenceEqual(padding.Take(32 - n)));
        return new string(value.Take(end).Select(b => (char)b).ToArray());
    }

    private static byte[] Rc4(byte[] key, byte[] data)
    {
        var s = Enumerable.Range(0, 256).Select(i => (byte)i).ToArray();
        for (int i = 0, j = 0; i < 256; i++)
        {
            j = (j + s[i] + key[i % key.Length]) & 255;
            (s[i], s[j]) = (s[j], s[i]);
        }
        var result = new byte[data.Length];
        for (int k = 0, i = 0, j = 0; k < data.Length; k++)
        {
            i = (i + 1) & 255;
            j = (j + s[i]) & 255;
            (s[i], s[j]) = (s[j], s[i]);
            result[k] = (byte)(data[k] ^ s[(s[i] + s[j]) & 255]);
        }
        return result;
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
    /// files, so every SaveOption gives a complete file; SP_SAVE_NOOVERWRITE refuses an existing file as E_INVALIDARG, which
    /// interop raises as ArgumentException) and works on under the new name.</summary>
    public virtual int SaveAs(string saveFileNameParam, SaveOption optionParam)
    {
        if (Document == null)
            throw Error(SCode.SP_E_NOT_INITIALIZE, "No document is open.");
        if (optionParam == SaveOption.SP_SAVE_NOOVERWRITE && File.Exists(saveFileNameParam))
            throw new ArgumentException("The file exists already.", nameof(saveFileNameParam));
        var bytes = SaveDocument();
        try
        {
            File.WriteAllBytes(saveFileNameParam, bytes);
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            throw Error(SCode.SP_E_OPENFILE, ex.Message);
        }
        ReadBack(bytes, Path.GetFullPath(saveFileNameParam));
        fileChanges = documentChanges;
        return 0;
    }

    /// <summary>The open document as a PDF file's bytes. PDFsharp points the catalog at XMP metadata of its own on
    /// every save; XMP given with AddMetadata, written too, is pointed at again (the reference padded to the same
    /// length, so no offset moves).</summary>
    private byte[] SaveDocument()
    {
        var bytes = Bytes(Document);
        if (givenMetadata?.Reference == null)
            return Encrypted(bytes);
        var latin1 = Encoding.GetEncoding("ISO-8859-1");
        var own = "/Metadata " + Document.Internals.Catalog.Elements.GetReference("/Metadata").ObjectNumber + " 0 R";
        var given = ("/Metadata " + givenMetadata.Reference.ObjectNumber + " 0 R").PadRight(own.Length);
        return Encrypted(latin1.GetBytes(latin1.GetString(bytes).Replace(own, given)));
    }

    /// <summary>The saved bytes of a document read without its owner password, encrypted as its file was (qpdf).</summary>
    private byte[] Encrypted(byte[] bytes) => Document.Tag is byte[] file ? Qpdf(bytes, Password, file) : bytes;

    /// <summary>PDFsharp saves a document once: works on with the document read back from what was written (the same
    /// document, so no change of it is counted).</summary>
    private void ReadBack(byte[] bytes, string fileName)
    {
        var page = currentPage;
        var keepMetadata = givenMetadata != null;
        var changes = documentChanges;
        SetDocument(Read(bytes, Password, OpenMode.AutoOpenMode), fileName);
        documentChanges = changes;
        currentPage = Math.Min(page, NumberOfPages);
        if (keepMetadata)
            givenMetadata = Document.Internals.Catalog.Elements.GetDictionary("/Metadata");
    }

    public virtual int SaveOverWrite(SaveOption optionParam)
    {
        if (string.IsNullOrEmpty(PdfFileName))
            throw Error(SCode.SP_E_NOT_INITIALIZE, "The document has no file.");
        return SaveAs(PdfFileName, optionParam);
    }
}
