/*
 * Declares managed wrappers for a COM component's creatable classes and the enumerations its
 * methods exchange. Creating SPSecurityClass or SPSignatureCertInStoreClass makes the runtime
 * activate the COM object registered under that class's GUID. Each extern method has no managed
 * body: interop forwards the call to that object and passes back its result. The enums carry plain
 * numbers across the boundary, so their values must match those the component expects and returns.
 */
namespace NordaRio
{
	/// <summary>
	/// With ComImport and this GUID, new SPSecurityClass() activates the COM class.
	/// ClassInterfaceType.None means no class interface is generated, so callers reach SetP through
	/// the implemented interfaces.
	/// </summary>
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.GuidAttribute("35AEFE13-3719-46A5-B937-A1C3118D26E0")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class SPSecurityClass : global::NordaRio.ISPSecurity, SPSecurity
	{
		
		/// <summary>
		/// Dispatch ID 26 identifies SetP for late-bound calls. The fifteen flags are sent by
		/// position, so swapping two arguments changes their meaning, and the int result is
		/// whatever the component returns.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(26)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern int SetP([global::System.Runtime.InteropServices.InAttribute()] bool p1, [global::System.Runtime.InteropServices.InAttribute()] bool p2, [global::System.Runtime.InteropServices.InAttribute()] bool p3, [global::System.Runtime.InteropServices.InAttribute()] bool p4, [global::System.Runtime.InteropServices.InAttribute()] bool p5, [global::System.Runtime.InteropServices.InAttribute()] bool p6, [global::System.Runtime.InteropServices.InAttribute()] bool p7, [global::System.Runtime.InteropServices.InAttribute()] bool p8, [global::System.Runtime.InteropServices.InAttribute()] bool p9, [global::System.Runtime.InteropServices.InAttribute()] bool p10, [global::System.Runtime.InteropServices.InAttribute()] bool p11, [global::System.Runtime.InteropServices.InAttribute()] bool p12, [global::System.Runtime.InteropServices.InAttribute()] bool p13, [global::System.Runtime.InteropServices.InAttribute()] bool p14, [global::System.Runtime.InteropServices.InAttribute()] bool p15);
	}
	[global::System.Runtime.InteropServices.ComImportAttribute()]
	[global::System.Runtime.InteropServices.GuidAttribute("3A6BD039-9082-4DFA-935F-EBCD6EB64A09")]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
	public partial class SPSignatureCertInStoreClass : global::NordaRio.ISPSignatureCertInStore, SPSignatureCertInStore
	{
		
		/// <summary>
		/// Both the subject certificate and the result cross as COM interface pointers, and the
		/// runtime wraps the returned collection for managed use.
		/// </summary>
		[global::System.Runtime.InteropServices.DispIdAttribute(15)]
		[return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
		public virtual extern global::NordaRio.SPCertInfoCollection FindIssuerInSystemStore([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.Interface)] global::NordaRio.SPCertInfo subjectCertInfoParam);
	}
	/// <summary>
	/// Only the numeric value reaches the component, so renumbering a member changes what it
	/// selects there.
	/// </summary>
	public enum SaveOption
	{
		
		Incremental = 0,
		
		Reconstruct = 1,
		
		ReconstructLinearized = 2,
		
		IncrementalOnly = 3,
		/// <summary>A whole file that must not exist yet: an existing target is refused (E_INVALIDARG).</summary>
		SP_SAVE_NOOVERWRITE = 4,
	}
	/// <summary>
	/// Zero means no filter, and -1 covers a filter other than the two listed.
	/// </summary>
	public enum SecurityFilter
	{
		
		OtherSecurityFilter = -1,
		
		NoSecurityFilter = 0,
		
		PasswordSecurity = 1,
		
		PKISecurity = 2,
	}
	/// <summary>
	/// Numbering starts at 1, so default(SelectMode), which is 0, is not a named member.
	/// </summary>
	public enum SelectMode
	{
		
		SelectText = 1,
		
		SelectNormal = 2,
		
		SelectMarquee = 3,
	}
	/// <summary>
	/// default(SignatureStatus) is Unclear, since its value is 0, and -1 reports an error rather
	/// than a verdict on the signature.
	/// </summary>
	public enum SignatureStatus
	{
		
		UnexpectedError = -1,
		
		Unclear = 0,
		
		NoFalsification = 1,
		
		InvalidCertificate = 2,
		
		NoFalsificationButEdited = 3,
		
		Falsification = 4,
	}
}
