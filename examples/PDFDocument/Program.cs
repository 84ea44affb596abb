// Example for the PDF SDK (008): prints the document info of a PDF, joins it with a second one and saves the
// result. A protected file is given as file:password.
// Usage: PDFDocumentExample.exe first.pdf[:password] second.pdf[:password] joined.pdf
using System;
using System.IO;
using System.Security;
using Torderel.PDFToolsSDK.PDFDocument;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length != 3)
        {
            Console.Error.WriteLine("usage: PDFDocumentExample first.pdf[:password] second.pdf[:password] joined.pdf");
            return 2;
        }
        // The SDK takes full paths.
        var first = args[0].Split(new[] { ':' }, 2);
        // Splitting with a count of 2 cuts only at the first colon, so a password may itself
        // contain colons: "a.pdf:x:y" gives the path "a.pdf" and the password "x:y".
        var second = args[1].Split(new[] { ':' }, 2);
        var target = Path.GetFullPath(args[2]);
        // The path is made full only after the split, so the password never becomes part of it.
        first[0] = Path.GetFullPath(first[0]);
        second[0] = Path.GetFullPath(second[0]);

        // The using block disposes this document before the join starts on the same first file.
        using (var document = Factory.Get<ITorderelPDFDocument>())
        {
            // Without a password, Open still gets a SecureString, an empty one built by
            // Secure(""); a failed open ends the program with exit code 1.
            if (!document.Open(first[0], Secure(first.Length > 1 ? first[1] : ""), OpenMode.Auto))
                return 1;
            var info = document.DocumentInfo;
            var metadata = document.GetMetadata();
            Console.WriteLine("File:       " + first[0]);
            Console.WriteLine("Pages:      " + document.PageCount);
            // The format "{0:0}" prints each page dimension rounded to whole points.
            Console.WriteLine("Page 1:     {0:0} x {1:0} pt", document.GetPageInfo(1).Width, document.GetPageInfo(1).Height);
            Console.WriteLine("Version:    " + info.PDFVersion);
            Console.WriteLine("Encrypted:  " + info.IsEncrypted + " (" + info.EncryptionType + ")");
            Console.WriteLine("PDF/A:      " + info.PDFALevel);
            Console.WriteLine("Title:      " + metadata.Title);
            Console.WriteLine("Author:     " + metadata.Author);
            Console.WriteLine("Producer:   " + metadata.Producer);
        }

        var join = Factory.Get<IPDFJoinManager>();
        join.ExecuteAsyncError += (sender, e) => Console.Error.WriteLine("Join error: " + e.Exception.Message);
        // Here a missing password is passed as null, not as an empty SecureString as for Open.
        join.AddToList(Factory.GetJoinParameter(first[0], first.Length > 1 ? Secure(first[1]) : null));
        join.AddToList(Factory.GetJoinParameter(second[0], second.Length > 1 ? Secure(second[1]) : null));
        // On failure the exit code is 1; the message comes from the ExecuteAsyncError handler
        // registered above.
        if (!join.Execute(null, target, false))
            return 1;
        // The page count is read back from the saved file through a new document from the factory.
        var joined = Factory.Get<ITorderelPDFDocument>().GetDocumentInfo(target);
        Console.WriteLine("Joined:     " + target + ", " + joined.PageCount + " pages");
        return 0;
    }

    private static SecureString Secure(string text)
    {
        // Each character is appended in turn.
        var secure = new SecureString();
        foreach (var c in text)
            secure.AppendChar(c);
        return secure;
    }
}
