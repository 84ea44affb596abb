// Stand-in for the GalmeZo PDF control (see GalmeZoControlClass.cs): the open document's objects besides page
// content, read and written with PDFsharp: bookmarks (SPOutlineCollection), embedded files (the document's
// EmbeddedFiles name tree first, then file attachment annotations page by page; FileType is 0 for the former and the
// page number for the latter), the initial view and the signature count.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using PdfSharp.Pdf.Advanced;

namespace NordaRio;

public partial class GalmeZoControlClass
{
    /// <summary>HRESULT when a file to write already exists.</summary>
    private const int FileExists = unchecked((int)0x80070050);

    /// <summary>A new collection holding the document's bookmarks.</summary>
    public virtual int GetBookmark(out SPOutlineCollection outlineCollectionParam)
    {
        var collection = new SPOutlineCollectionObject();
        ReadOutlines(collection, null, OpenDocument().Outlines);
        outlineCollectionParam = collection;
        return Done;
    }

    /// <summary>Replaces the document's bookmarks with the collection's items.</summary>
    public virtual int SetBookmark(SPOutlineCollection outlineCollectionParam)
    {
        var outlines = OpenDocument().Outlines;
        outlines.Clear();
        WriteOutlines(outlines, ((SPOutlineCollectionObject)outlineCollectionParam).TopItems);
        OnChanged();
        return Done;
    }

    public virtual int GetEmbeddedFileNum(out short numberOfEmbeddedFileParam)
    {
        numberOfEmbeddedFileParam = (short)EmbeddedFiles().Count;
        return Done;
    }

    public virtual int GetEmbeddedFileInfo(short indexParam, out SPEmbeddedFileInfo embeddedFileInfoParam)
    {
        var (_, spec, page) = EmbeddedFileAt(indexParam);
        var file = EmbeddedStream(spec);
        var parameters = file.Elements.GetDictionary("/Params");
        embeddedFileInfoParam = new SPEmbeddedFileInfo
        {
            Name = FileName(spec),
            Description = spec.Elements.GetString("/Desc"),
            CreationDate = parameters?.Elements["/CreationDate"]?.ToString().Trim('(', ')'),
            ModifiedDate = parameters?.Elements["/ModDate"]?.ToString().Trim('(', ')'),
            FileType = (short)page,
            SizeOfStream = (uint)file.Stream.UnfilteredValue.Length,
            CompressedSize = (uint)file.Stream.Value.Length
        };
        return Done;
    }

    /// <summary>Renames and describes an embedded file (and sets its dates where given).</summary>
    public virtual int SetEmbeddedFileInfo(short indexParam, SPEmbeddedFileInfo embeddedFileInfoParam)
    {
        var (names, spec, _) = EmbeddedFileAt(indexParam);
        var info = embeddedFileInfoParam;
        spec.Elements["/F"] = new PdfString(info.Name);
        spec.Elements["/UF"] = new PdfString(info.Name, PdfStringEncoding.Unicode);
        spec.Elements["/Desc"] = new PdfString(info.Description ?? "", PdfStringEncoding.Unicode);
        if (names != null)
            names.Elements[names.Elements.IndexOf(spec.Reference) - 1] = new PdfString(info.Name, PdfStringEncoding.Unicode);
        var parameters = EmbeddedStream(spec).Elements.GetDictionary("/Params");
        if (parameters != null && !string.IsNullOrEmpty(info.CreationDate))
            parameters.Elements["/CreationDate"] = new PdfString(info.CreationDate);
        if (parameters != null && !string.IsNullOrEmpty(info.ModifiedDate))
            parameters.Elements["/ModDate"] = new PdfString(info.ModifiedDate);
        OnChanged();
        return Done;
    }

    public virtual int SaveEmbeddedFile(short indexParam, string saveFilePathParam)
    {
        var (_, spec, _) = EmbeddedFileAt(indexParam);
        if (File.Exists(saveFilePathParam))
            throw new COMException("File already exists: " + saveFilePathParam, FileExists);
        File.WriteAllBytes(saveFilePathParam, EmbeddedStream(spec).Stream.UnfilteredValue);
        return Done;
    }

    public virtual int DeleteEmbeddedFile(short indexParam)
    {
        var (names, spec, page) = EmbeddedFileAt(indexParam);
        if (names != null)
        {
            int at = names.Elements.IndexOf(spec.Reference);
            names.Elements.RemoveAt(at);
            names.Elements.RemoveAt(at - 1);
        }
        else
        {
            var annotations = OpenDocument().Pages[page - 1].Elements.GetArray("/Annots");
            foreach (var annotation in annotations.Elements)
                if (Dictionary(annotation)?.Elements.GetDictionary("/FS") == spec)
                {
                    annotations.Elements.Remove(annotation);
                    break;
                }
        }
        OnChanged();
        return Done;
    }

    /// <summary>Embeds a file: for the whole document when pageNumberParam is below 1, else as a file attachment
    /// annotation (a push pin in the upper left corner) on that page; the relationship goes into the file
    /// specification (AFRelationship) and the catalog's AF array.</summary>
    public virtual int AddEmbeddedFileEx(string embedFileNameParam, string descriptionParam, int pageNumberParam, Relationship afRelationshipParam)
    {
        var document = OpenDocument();
        PdfDictionary spec;
        if (pageNumberParam < 1)
        {
            document.AddEmbeddedFile(Path.GetFileName(embedFileNameParam), embedFileNameParam);
            var names = EmbeddedFileNames(document);
            spec = Dictionary(names.Elements[names.Elements.Count - 1]);
        }
        else
        {
            var page = EditPage(pageNumberParam);
            spec = FileSpecification(document, embedFileNameParam);
            var annotation = new PdfDictionary(document);
            annotation.Elements["/Type"] = new PdfName("/Annot");
            annotation.Elements["/Subtype"] = new PdfName("/FileAttachment");
            annotation.Elements["/Name"] = new PdfName("/PushPin");
            annotation.Elements["/Contents"] = new PdfString(descriptionParam ?? "", PdfStringEncoding.Unicode);
            double top = page.Height.Point;
            annotation.Elements["/Rect"] = new PdfRectangle(new XPoint(10, top - 34), new XPoint(30, top - 10));
            annotation.Elements["/FS"] = spec.Reference;
            document.Internals.AddObject(annotation);
            if (!(page.Elements["/Annots"] is PdfArray))
                page.Elements["/Annots"] = new PdfArray(document);
            page.Elements.GetArray("/Annots").Elements.Add(annotation.Reference);
        }
        spec.Elements["/Desc"] = new PdfString(descriptionParam ?? "", PdfStringEncoding.Unicode);
        string relationship = Enum.GetName(typeof(Relationship), afRelationshipParam) ?? nameof(Relationship.Unspecified);
        spec.Elements["/AFRelationship"] = new PdfName("/" + relationship);
        var catalog = document.Internals.Catalog;
        if (!(catalog.Elements["/AF"] is PdfArray))
            catalog.Elements["/AF"] = new PdfArray(document);
        catalog.Elements.GetArray("/AF").Elements.Add(spec.Reference);
        OnChanged();
        return Done;
    }

    public virtual int GetInitialViewInfo(out SPInitialView initialViewInfoParam)
    {
        var document = OpenDocument();
        var preferences = document.Internals.Catalog.Elements.GetDictionary("/ViewerPreferences")?.Elements ?? new PdfDictionary().Elements;
        var open = document.Internals.Catalog.Elements["/OpenAction"];
        var destination = Dictionary(open)?.Elements["/D"] ?? open;
        destination = destination is PdfReference reference ? reference.Value : destination;
        var pageAndZoom = destination as PdfArray;
        int page = 1;
        for (int i = 0; pageAndZoom != null && i < document.PageCount; i++)
            if (Dictionary(pageAndZoom.Elements[0]) == document.Pages[i])
                page = i + 1;
        initialViewInfoParam = new SPInitialView
        {
            PageNumber = page,
            Magnification = pageAndZoom != null && pageAndZoom.Elements.Count > 4 && !(pageAndZoom.Elements[4] is PdfNull) ? pageAndZoom.Elements.GetReal(4) * 100 : 0,
            PageMode = (PageMode)Math.Max(0, Array.IndexOf(PageModes, document.Internals.Catalog.Elements.GetName("/PageMode"))),
            PageLayout = (PageLayout)Math.Max(0, Array.IndexOf(PageLayouts, document.Internals.Catalog.Elements.GetName("/PageLayout"))),
            HideToolbar = preferences.GetBoolean("/HideToolbar"), HideMenubar = preferences.GetBoolean("/HideMenubar"),
            HideWindowUI = preferences.GetBoolean("/HideWindowUI"), FitWindow = preferences.GetBoolean("/FitWindow"),
            CenterWindow = preferences.GetBoolean("/CenterWindow"), DisplayDocumentTitle = preferences.GetBoolean("/DisplayDocTitle")
        };
        return Done;
    }

    /// <summary>Writes the initial view: navigation panel (PageMode), page layout, window options and, for a page
    /// number of the document, an open action showing that page (at Magnification percent where above 0).</summary>
    public virtual int SetInitialViewInfo(SPInitialView initialViewInfoParam)
    {
        var document = OpenDocument();
        var view = initialViewInfoParam;
        var catalog = document.Internals.Catalog.Elements;
        catalog["/PageMode"] = new PdfName(PageModes[(int)view.PageMode]);
        if (view.PageLayout == PageLayout.NoPageLayout)
            catalog.Remove("/PageLayout");
        else
            catalog["/PageLayout"] = new PdfName(PageLayouts[(int)view.PageLayout]);
        var preferences = new PdfDictionary(document);
        preferences.Elements.SetBoolean("/HideToolbar", view.HideToolbar);
        preferences.Elements.SetBoolean("/HideMenubar", view.HideMenubar);
        preferences.Elements.SetBoolean("/HideWindowUI", view.HideWindowUI);
        preferences.Elements.SetBoolean("/FitWindow", view.FitWindow);
        preferences.Elements.SetBoolean("/CenterWindow", view.CenterWindow);
        preferences.Elements.SetBoolean("/DisplayDocTitle", view.DisplayDocumentTitle);
        catalog["/ViewerPreferences"] = preferences;
        if (view.PageNumber >= 1 && view.PageNumber <= document.PageCount)
        {
            var destination = new PdfArray(document, document.Pages[view.PageNumber - 1].Reference, new PdfName("/XYZ"), PdfNull.Value, PdfNull.Value);
            destination.Elements.Add(view.Magnification > 0 ? new PdfReal(view.Magnification / 100) : PdfNull.Value);
            catalog["/OpenAction"] = destination;
        }
        OnChanged();
        return Done;
    }

    /// <summary>The number of signed signature fields of the document's form.</summary>
    public virtual int GetSignatureCount(out int signatureCountParam)
    {
        signatureCountParam = 0;
        var fields = new Stack<PdfItem>(Items(OpenDocument().Internals.Catalog.Elements.GetDictionary("/AcroForm")?.Elements.GetArray("/Fields")));
        while (fields.Count > 0)
        {
            var field = Dictionary(fields.Pop());
            if (field == null)
                continue;
            if (field.Elements.GetName("/FT") == "/Sig" && field.Elements["/V"] != null)
                signatureCountParam++;
            foreach (var kid in Items(field.Elements.GetArray("/Kids")))
                fields.Push(kid);
        }
        return Done;
    }

    private static readonly string[] PageModes = { "/UseNone", "/UseOutlines", "/UseThumbs", "/UseAttachments" };
    private static readonly string[] PageLayouts = { null, "/SinglePage", "/TwoPageLeft", "/OneColumn", "/TwoColumnLeft", "/TwoPageRight", "/TwoColumnRight" };

    private PdfDocument OpenDocument() => Document ?? throw new COMException("No document is open.", InvalidArgument);

    private void ReadOutlines(SPOutlineCollectionObject collection, SPOutlineItemObject parent, PdfOutlineCollection outlines)
    {
        foreach (var outline in outlines)
        {
            var action = outline.Elements.GetDictionary("/A");
            int page = 0;
            for (int i = 0; outline.DestinationPage != null && i < Document.PageCount; i++)
                if (Document.Pages[i] == outline.DestinationPage)
                    page = i + 1;
            var color = outline.Elements.GetArray("/C");
            ushort Channel(int i) => (ushort)(color == null ? 0 : Math.Round(color.Elements.GetReal(i) * 255));
            var item = collection.Append(parent, new SPOutlineItem
            {
                Title = outline.Title, OpenChild = outline.Opened, FontStyle = (ushort)outline.Style, JumpPageNumber = page,
                ActionType = page > 0 ? ActionType.GoToAction : action?.Elements.GetName("/S") == "/URI" ? ActionType.URIAction : ActionType.NoActionType,
                URI = action?.Elements.GetString("/URI") ?? "",
                TextColorR = Channel(0), TextColorG = Channel(1), TextColorB = Channel(2)
            });
            ReadOutlines(collection, item, outline.Outlines);
        }
    }

    private void WriteOutlines(PdfOutlineCollection outlines, IEnumerable<SPOutlineItemObject> items)
    {
        foreach (var item in items)
        {
            var outline = new PdfOutline
            {
                Title = item.Title ?? "", Opened = item.OpenChild, Style = (PdfOutlineStyle)(item.FontStyle & 3),
                TextColor = XColor.FromArgb(item.TextColorR & 255, item.TextColorG & 255, item.TextColorB & 255)
            };
            if (item.ActionType == ActionType.GoToAction && item.JumpPageNumber >= 1 && item.JumpPageNumber <= Document.PageCount)
                outline.DestinationPage = Document.Pages[item.JumpPageNumber - 1];
            else if (item.ActionType == ActionType.URIAction)
            {
                var action = new PdfDictionary(Document);
                action.Elements["/S"] = new PdfName("/URI");
                action.Elements["/URI"] = new PdfString(item.URI ?? "");
                outline.Elements["/A"] = action;
            }
            outlines.Add(outline);
            WriteOutlines(outline.Outlines, item.Children);
        }
    }

    private static IEnumerable<PdfItem> Items(PdfArray array) => array?.Elements ?? (IEnumerable<PdfItem>)new PdfItem[0];

    private static PdfDictionary Dictionary(PdfItem item) => (item is PdfReference reference ? reference.Value : item) as PdfDictionary;

    /// <summary>The array (name, file specification, ...) of the document's EmbeddedFiles name tree, or null.</summary>
    private static PdfArray EmbeddedFileNames(PdfDocument document) =>
        document.Internals.Catalog.Elements.GetDictionary("/Names")?.Elements.GetDictionary("/EmbeddedFiles")?.Elements.GetArray("/Names");

    /// <summary>The embedded files in index order: (name tree array or null, file specification, page or 0).</summary>
    private List<(PdfArray Names, PdfDictionary Spec, int Page)> EmbeddedFiles()
    {
        var document = OpenDocument();
        var files = new List<(PdfArray, PdfDictionary, int)>();
        var names = EmbeddedFileNames(document);
        for (int i = 1; names != null && i < names.Elements.Count; i += 2)
            files.Add((names, Dictionary(names.Elements[i]), 0));
        for (int page = 1; page <= document.PageCount; page++)
            foreach (var annotation in Items(document.Pages[page - 1].Elements.GetArray("/Annots")))
                if (Dictionary(annotation)?.Elements.GetName("/Subtype") == "/FileAttachment")
                    files.Add((null, Dictionary(annotation).Elements.GetDictionary("/FS"), page));
        return files;
    }

    private (PdfArray Names, PdfDictionary Spec, int Page) EmbeddedFileAt(short index)
    {
        var files = EmbeddedFiles();
        if (index < 0 || index >= files.Count)
            throw new COMException("No embedded file " + index + ".", InvalidArgument);
        return files[index];
    }

    private static PdfDictionary EmbeddedStream(PdfDictionary spec)
    {
        var streams = spec.Elements.GetDictionary("/EF");
        return streams.Elements.GetDictionary("/UF") ?? streams.Elements.GetDictionary("/F");
    }

    private static string FileName(PdfDictionary spec) =>
        spec.Elements.ContainsKey("/UF") ? spec.Elements.GetString("/UF") : spec.Elements.GetString("/F");

    /// <summary>A new file specification with the file's content embedded (the form PDFsharp writes for the
    /// document's embedded files).</summary>
    private static PdfDictionary FileSpecification(PdfDocument document, string fileName)
    {
        byte[] content = File.ReadAllBytes(fileName);
        var stream = new PdfDictionary(document);
        stream.Elements["/Type"] = new PdfName("/EmbeddedFile");
        var parameters = new PdfDictionary(document);
        parameters.Elements["/Size"] = new PdfInteger(content.Length);
        parameters.Elements["/CreationDate"] = new PdfDate(File.GetCreationTime(fileName));
        parameters.Elements["/ModDate"] = new PdfDate(File.GetLastWriteTime(fileName));
        stream.Elements["/Params"] = parameters;
        stream.CreateStream(content);
        document.Internals.AddObject(stream);
        var spec = new PdfDictionary(document);
        spec.Elements["/Type"] = new PdfName("/Filespec");
        spec.Elements["/F"] = new PdfString(Path.GetFileName(fileName));
        spec.Elements["/UF"] = new PdfString(Path.GetFileName(fileName), PdfStringEncoding.Unicode);
        var streams = new PdfDictionary(document);
        streams.Elements["/F"] = stream.Reference;
        spec.Elements["/EF"] = streams;
        document.Internals.AddObject(spec);
        return spec;
    }
}
