/*
 * Declares the COM interop wrappers that .NET code uses to drive a native PDF printer component.
 * Creating one of these classes with new activates the registered COM object under its class GUID,
 * and each extern method forwards its call to that object by dispatch ID. The recipient collection
 * is walked through a COM enumerator converted to IEnumerator, PDFToolClass returns certificate
 * collections from a named store, and PDFRegistryClass takes a printer name through Initialize.
 * The enums carry integer option values that cross the interop boundary, and the event interface
 * with its two delegates reports job progress and errors back to subscribers.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#pragma warning disable 1591

namespace Interop.AldeDex
{
    /// <summary>
    /// Kolekce příjemců
    /// </summary>
    [ComImport, Guid("31807494-DEC5-4538-8584-CD808DEFA493"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class PDFRecipientsCollectionClass : IPDFRecipientsCollection, PDFRecipientsCollection, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 is the standard COM enumeration ID, which lets foreach work over the
        /// collection; the custom marshaler wraps the returned IEnumVARIANT as an IEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// Přidá nového příjemce do kolekce
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] PDFRecipient newRecipientParam);
        /// <summary>
        /// Returns the recipient at the given position; the valid range and index base are decided
        /// by the native collection, since nothing is checked on this side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PDFRecipient ItemByIndex([In] int indexParam);
        /// <summary>
        /// Issuer and serial number are marshaled as VARIANTs, so any object the marshaler can
        /// convert is accepted; the matching itself happens inside the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PDFRecipient ItemByIssuerSerialNumber([In, MarshalAs(UnmanagedType.Struct)] object issuerParam, [In, MarshalAs(UnmanagedType.Struct)] object serialNumberParam);
        /// <summary>
        /// Odstraní příjemce z kolekce
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveByIndex([In] int indexParam);
        /// <summary>
        /// Odstraní příjemce z kolekce
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void RemoveByIssuerSerialNumber([In, MarshalAs(UnmanagedType.Struct)] object issuerParam, [In, MarshalAs(UnmanagedType.Struct)] object serialNumberParam);
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveAll();
        /// <summary>
        /// Replaces the recipient at the given index with the passed object, using the same index
        /// convention as ItemByIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void UpdateByIndex([In] int indexParam, [In, MarshalAs(UnmanagedType.Interface)] PDFRecipient modifiedRecipientParam);
        /// <summary>
        /// The boolean is forwarded unchanged, and both the integer result and the short flag
        /// written to the out parameter come from the component.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Verify([In] bool onlyNewRecipientsParam, out short conditionFlagParam);
    }
    /// <summary>
    /// Nastavení a získaní informací z registu
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("6E44B3CB-6152-4F2D-9B22-53A192CA92B7"), ClassInterface(ClassInterfaceType.None)]
    public class PDFRegistryClass : IPDFRegistry, PDFRegistry
    {
        /// <summary>
        /// Inicializuje třídu PDFRegistry a nastaví název tiskareny
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In, MarshalAs(UnmanagedType.BStr)] string setPrinterNameParam);
    }
    /// <summary>
    /// Obsahuje pomocné funkce
    /// </summary>
    [ComImport, Guid("38ECFE6C-75F7-44AD-8C1F-0B7B49910782"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PDFToolClass : IPDFTool, PDFTool
    {
        /// <summary>
        /// The store name, short validity switch, CRL mode and key usage are all forwarded as
        /// given, and the matching certificates come back as a COM collection.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PDFCertificateCollection EnumCertificates([In, MarshalAs(UnmanagedType.BStr)] string storeNameParam, [In] short checkCertificateValidityParam, [In] CRLMode crlModeParam, [In] KeyUsage keyUsageParam);
    }
    /// <summary>
    /// The explicit values are what the native side receives, so they are deliberately not
    /// sequential and must not be renumbered; CustomSize stands apart at 256.
    /// </summary>
    public enum PaperSize
    {
        Letter = 1,
        Tabloid = 3,
        Legal = 5,
        Executive = 7,
        A3 = 8,
        A4 = 9,
        A5 = 11,
        B4 = 12,
        B5 = 13,
        PostCard = 43,
        CustomSize = 256,
    }
    /// <summary>
    /// Urovne PdfA
    /// </summary>
    public enum PdfAFlag
    {
        /// <summary>
        /// The members take implicit values from zero, so PdfAOff is 0 and PDFA3b is 3; inserting a
        /// member earlier would shift every later value.
        /// </summary>
        PdfAOff,
        PDFA1b,
        PDFA2b,
        PDFA3b,
    }
    /// <summary>
    /// Urovne PdfX
    /// </summary>
    public enum PdfXFlag
    {
        /// <summary>
        /// The values are implicit, from 0 for PdfXOff to 2 for PDFX2003.
        /// </summary>
        PdfXOff,
        PDFX2001,
        PDFX2003,
    }
    /// <summary>
    /// The values are implicit, from 0 for NotOwner to 2 for OwnerWithPrivateKey.
    /// </summary>
    public enum RecipientType
    {
        NotOwner,
        OwnerWithoutPrivateKey,
        OwnerWithPrivateKey,
    }
    /// <summary>
    /// Enumerátor kolekce
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0D8A34F1-DA7F-448F-92C2-881A510A301E")]
    public class SPEnumVariantDClass : stdole.IEnumVARIANT, SPEnumVariantD
    {
        /// <summary>
        /// Fetches up to celt items into rgvar and reports in pceltFetched how many were actually
        /// fetched, which can be fewer than requested at the end of the sequence.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Next([In] uint celt, [In, MarshalAs(UnmanagedType.Struct)] ref object rgvar, out uint pceltFetched);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Skip([In] uint celt);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        /// <summary>
        /// Produces a second enumerator that is surfaced through the same custom marshaler as an
        /// IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clone([MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")] out IEnumerator ppenum);
    }
    /// <summary>
    /// The values are implicit, so 0 is SecurityOff, 1 is Password and 2 is Certficate.
    /// </summary>
    public enum SecurityFlag
    {
        SecurityOff,
        Password,
        Certficate,
    }
    public enum Unit
    {
        /// <summary>
        /// The values are explicit, so reordering these members does not change what the component
        /// receives.
        /// </summary>
        Inch = 0,
        Point = 1,
        Millimeter = 2,
    }
    public enum ValidateState
    {
        /// <summary>
        /// The values are implicit, from 0 for VerifyNone to 3 for VerifyError.
        /// </summary>
        VerifyNone,
        VerifyNormal,
        VerifyWarning,
        VerifyError,
    }
    public enum WatermarkLayerPosition
    {
        /// <summary>
        /// v pozadí
        /// </summary>
        Background,
        /// <summary>
        /// v popředí
        /// </summary>
        Foreground,
    }
    public enum WatermarkStyle
    {
        Regular,
        Bold,
        Italic,
        BoldItalic,
    }
    /// <summary>
    /// This enum stops at image with value 2, while WatermarkTypeFlag below adds PDF as value 3.
    /// </summary>
    public enum WatermarkType
    {
        WatermarkOff,
        WatermarkText,
        WatermarkImage,
    }
    /// <summary>
    /// Vodotisk
    /// </summary>
    public enum WatermarkTypeFlag
    {
        Off,
        Text,
        Image,
        PDF,
    }
    /// <summary>
    /// Události
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("207539CB-9168-4BA2-89BB-C310EBFCC94F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IPDFPropertyEvents
    {
        /// <summary>
        /// Events arrive through IDispatch by these IDs, so 1 and 2 must match the component's
        /// outgoing interface; both calls pass a job ID and a status integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Processing(int jobId, int status);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void Error(int jobId, int status);
    }
    /// <summary>
    /// The delegate signatures mirror the event methods, so handlers built from them can receive
    /// Error and Processing notifications.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IPDFPropertyEvents_ErrorEventHandler(int jobId, int status);
    [ComVisible(false)]
    public delegate void _IPDFPropertyEvents_ProcessingEventHandler(int jobId, int status);
}
