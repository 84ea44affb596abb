/*
 * Stand-ins for the single objects of the SybeNo PDF printer's COM server (coclasses
 * PDFRecipientClass, PDFCertificateClass, PDFRegistryClass and PDFToolClass), which is not on this
 * machine. The server reads certificates from the Windows certificate store, which is not here
 * either: an object made with new holds no certificate, so what needs one throws
 * NotSupportedException. PDFRegistry keeps the printer it is initialized for.
 */
namespace Interop.AldeDex;

using System;

public class PDFRecipientStandIn : PDFRecipient
{
    public int MakeIssuerDigest(object sourceParam, out object destinationParam) => throw PDFCertificateStandIn.NoCertificate();

    public int Verify() => throw PDFCertificateStandIn.NoCertificate();
}

public class PDFCertificateStandIn : PDFCertificate
{
    public object get_SerialNumberEx(short modeParam) => throw NoCertificate();

    public object get_SubjectEx(short modeParam) => throw NoCertificate();

    public int Verify() => throw NoCertificate();

    internal static NotSupportedException NoCertificate() => new("The stand-in has no certificate store and holds no certificates.");
}

public class PDFRegistryStandIn : PDFRegistry
{
    private string printerName;

    public void Initialize(string setPrinterNameParam) => printerName = setPrinterNameParam;
}

public class PDFToolStandIn : PDFTool
{
    public PDFCertificateCollection EnumCertificates(string storeNameParam, short checkCertificateValidityParam, CRLMode crlModeParam, KeyUsage keyUsageParam)
        => throw PDFCertificateStandIn.NoCertificate();
}
