/*
 * Declares the COM interop types through which managed code calls a PDF-writer component over dual
 * dispatch interfaces. IPDFTool.EnumCertificates takes a store name, a validity flag, a CRLMode
 * and a KeyUsage, and returns a PDFCertificateCollection. IPDFRecipientsCollection holds
 * PDFRecipient objects, which callers can reach by index or by an issuer and serial-number pair.
 * IPDFRegistry.Initialize takes a printer name. Enum options cross the COM boundary as their
 * integer values, so their numbering must match the component's.
 */
namespace Interop.AldeDex;

using global::System;
using global::System.Collections;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::System.Security;

public enum ImageResample
{
	/// <summary>
	/// Members with no initialiser count up from 0, so ImageResampleOff is 0, Bilinear 1 and
	/// Bicubic 2; every enum here follows this rule unless a value is given.
	/// </summary>
	ImageResampleOff,
	Bilinear,
	Bicubic
}

public enum InitialPrintDuplex
{
	InitialPrintDuplexNone,
	SingleSide,
	DuplexShortEdge,
	DuplexLongEdge
}

public enum InitialPrintScaling
{
	ApplicationDefault,
	InitialPrintScalingNone
}

public enum InitialViewPageLayout
{
	InitialViewPageLayoutNone,
	SinglePage,
	SinglePageContinuous,
	TwoUp,
	TwoUpContinuous
}

public enum InitialViewPageMode
{
	PageOnly,
	Bookmarks,
	Thumbnail,
	Attachments
}

public enum InvalidReason
{
	NoError,
	ExpiredCertificate,
	ChainAuthenticationFailure,
	RevokedCertificate,
	VerificationTimeout,
	NetworkConnectionError,
	OtherUnknownError,
	RemovedCertificate
}

public enum IssuerMode
{
	RawIssuerData,
	MessageDigest
}

public enum KeyUsage
{
	UsedInAll,
	UsedInEncryption,
	UsedInSign
}

public enum LocationOrigin
{
	UpperLeft,
	Top,
	RightUpper,
	Left,
	Center,
	Right,
	LowerLeft,
	Bottom,
	LowerRight
}

public enum MonoImageCompress
{
	NoMonoCompression,
	ZIPMonoCompress,
	RunLengthMonoCompress,
	CCITT3MonoCompress,
	CCITT4MonoCompress
}

public enum NormalMode
{
	NotNormal,
	Normal
}

public enum NotCompliant
{
	CancelJob,
	Continue
}

public enum Orientation
{
	/// <summary>
	/// The enum starts at 1, so default(Orientation), which is 0, is not a named member, and an
	/// unset field sends 0 to the component.
	/// </summary>
	Portrait = 1,
	Landscape = 2
}

public enum OverwriteOperation
{
	DisplayWarningDialog,
	Overwrite,
	/// <summary>
	/// No member has the value 2: this one is fixed at 3, and AddIncrementCountToFileName follows
	/// it as 4, so moving either changes what the component receives.
	/// </summary>
	AppendFilesToExistedFiles = 3,
	AddIncrementCountToFileName
}

/// <summary>
/// ComImport with this GUID binds the interface to the component's own interface, and a dispatch
/// call finds each member by its DispId, so every DispId must match the component's type library.
/// </summary>
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[Guid("EB840BAB-C317-4E06-A062-1B6BF88D69C8")]
[ComImport]
public interface IPDFRecipientsCollection : IEnumerable
{
	/// <summary>
	/// DispId -4 is the standard new-enum id; the custom marshaler wraps the returned IEnumVARIANT
	/// as an IEnumerator, and new hides IEnumerable.GetEnumerator so that foreach goes through it.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-4)]
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	new IEnumerator GetEnumerator();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void Add([MarshalAs(UnmanagedType.Interface)] [In] PDFRecipient newRecipientParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(3)]
	[return: MarshalAs(UnmanagedType.Interface)]
	PDFRecipient ItemByIndex([In] int indexParam);

	/// <summary>
	/// Both keys are marshalled as VARIANTs, so any object that VARIANT marshalling accepts can be
	/// passed; RemoveByIssuerSerialNumber takes the same pair.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	[return: MarshalAs(UnmanagedType.Interface)]
	PDFRecipient ItemByIssuerSerialNumber([In] [MarshalAs(UnmanagedType.Struct)] object issuerParam, [In] [MarshalAs(UnmanagedType.Struct)] object serialNumberParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(5)]
	void RemoveByIndex([In] int indexParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(6)]
	void RemoveByIssuerSerialNumber([In] [MarshalAs(UnmanagedType.Struct)] object issuerParam, [In] [MarshalAs(UnmanagedType.Struct)] object serialNumberParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(7)]
	void RemoveAll();

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(8)]
	void UpdateByIndex([In] int indexParam, [In] [MarshalAs(UnmanagedType.Interface)] PDFRecipient modifiedRecipientParam);

	/// <summary>
	/// The result comes back both as the int return value and as the short out value, and nothing
	/// in managed code interprets either of them.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(9)]
	int Verify([In] bool onlyNewRecipientsParam, out short conditionFlagParam);
}

[Guid("874E1200-B983-4603-B046-933DD7C5019A")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComImport]
public interface IPDFRegistry
{
	/// <summary>
	/// The printer name crosses as a BSTR, and because the method returns nothing, a failing
	/// HRESULT reaches the caller only as a mapped exception.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	void Initialize([MarshalAs(UnmanagedType.BStr)] [In] string setPrinterNameParam);
}

[Guid("B2FCB2A5-4139-43F1-A8F7-E6F87CF16B97")]
[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
[ComImport]
public interface IPDFTool
{
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(1)]
	[return: MarshalAs(UnmanagedType.Interface)]
	PDFCertificateCollection EnumCertificates([MarshalAs(UnmanagedType.BStr)] [In] string storeNameParam, [In] short checkCertificateValidityParam, [In] CRLMode crlModeParam, [In] KeyUsage keyUsageParam);
}

/// <summary>
/// A coclass with FCanCreate and no class interface: new PDFCertificateClass() creates the COM
/// object from this CLSID, and calls go only through the listed interfaces.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[Guid("1646F382-5DF3-4688-8638-DEC18DB3E6C0")]
[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[ComImport]
public class PDFCertificateClass : IPDFCertificate, PDFCertificate
{
	/// <summary>
	/// SpecialName together with the get_ prefix marks this as a property getter that takes
	/// modeParam, and the value comes back as a VARIANT.
	/// </summary>
	[DispId(12)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object get_SerialNumberEx([In] short modeParam);

	[DispId(13)]
	[SpecialName]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[return: MarshalAs(UnmanagedType.Struct)]
	public virtual extern object get_SubjectEx([In] short modeParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(17)]
	public virtual extern int Verify();
}

[TypeLibType(TypeLibTypeFlags.FCanCreate)]
[Guid("086EF13E-C89A-4026-8831-ADC8D27C4486")]
[ClassInterface(ClassInterfaceType.None)]
[ComImport]
public class PDFCertificateCollectionClass : IPDFCertificateCollection, PDFCertificateCollection, IEnumerable
{
	[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(-4)]
	public virtual extern IEnumerator GetEnumerator();

	[DispId(2)]
	[return: MarshalAs(UnmanagedType.Interface)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern PDFCertificate ItemByIndex([In] int indexParam);

	/// <summary>
	/// keyParam is optional, so when a C# caller leaves it out, COM interop sends a
	/// missing-argument VARIANT in its place.
	/// </summary>
	[DispId(3)]
	[MethodImpl(MethodImplOptions.InternalCall)]
	public virtual extern void Add([In] [MarshalAs(UnmanagedType.Struct)] object itemParam, [In] [Optional] [MarshalAs(UnmanagedType.Struct)] object keyParam);

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(4)]
	public virtual extern int Verify([In] bool onlyNewCertificatesParam, out short conditionFlagParam);
}
