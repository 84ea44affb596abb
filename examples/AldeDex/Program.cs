/*
 * Example for Interop.AldeDex: creates the PDF printer's settings object through its coclass
 * interface, initializes it for a printer, sets the output file, document info and password
 * security, and prints what the object reports back. Arguments: [printer] [output file].
 */
using System;
using System.IO;
using Interop.AldeDex;

internal static class Program
{
    private static int Main(string[] args)
    {
        string printer = args.Length > 0 ? args[0] : "SybeNo PDF";
        string outputFile = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "AldeDexExample.pdf");

        PDFProperty property = new PDFProperty();
        property.Initialize(printer);
        property.SetOutputFile(outputFile);
        property.SetPDFDocInfo("Delivery note 4711", "Torderel print service", "Example", "delivery, note");
        property.SetSecurityEx(true, true, "reader", true, "owner", EncryptLevel.AES256, AuthorityParameterType.NewAuthorityParameterType, 0x0C);

        property.GetStatus(out int status);
        property.GetStatusMessage(status, out string statusMessage);
        property.GetErrorStatus(out int error);
        property.GetErrorMessage(error, out string errorMessage);
        Console.WriteLine($"Status {status}: {statusMessage}");
        Console.WriteLine($"Error {error}: {errorMessage}");
        return error == 0 ? 0 : 1;
    }
}
