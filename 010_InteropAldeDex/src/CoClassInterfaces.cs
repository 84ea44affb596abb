/*
 * The coclass interfaces of the PDF printer component, which the coclasses implement and callers
 * create with new, and the source interface through which PDFPropertyClass offers its events.
 * Each coclass interface has the Guid of the interface it extends; its CoClass names the managed
 * stand-in under stubs/AldeDex, because the component's COM server is not on this machine.
 */
namespace Interop.AldeDex;

using System.Runtime.InteropServices;

[ComImport, Guid("06B34BF7-659D-422C-B260-B52843E36C63"), CoClass(typeof(PDFPropertyStandIn))]
public interface PDFProperty : IPDFProperty, _IPDFPropertyEvents_Event
{
}

[ComImport, Guid("4AF9061D-40F6-465E-8278-739E7C6121ED"), CoClass(typeof(PDFRecipientStandIn))]
public interface PDFRecipient : IPDFRecipient
{
}

[ComImport, Guid("EB840BAB-C317-4E06-A062-1B6BF88D69C8"), CoClass(typeof(PDFRecipientsCollectionStandIn))]
public interface PDFRecipientsCollection : IPDFRecipientsCollection
{
}

[ComImport, Guid("874E1200-B983-4603-B046-933DD7C5019A"), CoClass(typeof(PDFRegistryStandIn))]
public interface PDFRegistry : IPDFRegistry
{
}

[ComImport, Guid("B2FCB2A5-4139-43F1-A8F7-E6F87CF16B97"), CoClass(typeof(PDFToolStandIn))]
public interface PDFTool : IPDFTool
{
}

[ComImport, Guid("D3596040-E60B-49A8-ACA2-4B00980C4F48"), CoClass(typeof(PDFCertificateStandIn))]
public interface PDFCertificate : IPDFCertificate
{
}

[ComImport, Guid("39E84589-D727-496B-BE74-BDA510F11B94"), CoClass(typeof(PDFCertificateCollectionStandIn))]
public interface PDFCertificateCollection : IPDFCertificateCollection
{
}

[ComImport, Guid("00020404-0000-0000-C000-000000000046"), CoClass(typeof(SPEnumVariantDStandIn))]
public interface SPEnumVariantD : stdole.IEnumVARIANT
{
}

/// <summary>
/// The events of _IPDFPropertyEvents as .NET events; the runtime wires them through
/// _IPDFPropertyEvents_EventProvider.
/// </summary>
[ComEventInterface(typeof(_IPDFPropertyEvents), typeof(_IPDFPropertyEvents_EventProvider))]
[ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
public interface _IPDFPropertyEvents_Event
{
    event _IPDFPropertyEvents_ProcessingEventHandler Processing;

    event _IPDFPropertyEvents_ErrorEventHandler Error;
}

public partial class PDFPropertyClass
{
    public virtual extern event _IPDFPropertyEvents_ProcessingEventHandler Processing;

    public virtual extern event _IPDFPropertyEvents_ErrorEventHandler Error;
}

internal sealed partial class _IPDFPropertyEvents_EventProvider
{
    event _IPDFPropertyEvents_ProcessingEventHandler _IPDFPropertyEvents_Event.Processing
    {
        add => add_Processing(value);
        remove => remove_Processing(value);
    }

    event _IPDFPropertyEvents_ErrorEventHandler _IPDFPropertyEvents_Event.Error
    {
        add => add_Error(value);
        remove => remove_Error(value);
    }
}
