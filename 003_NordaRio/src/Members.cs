// Members of the control's interfaces that their callers use and the first declarations lack (properties,
// indexers), with the matching extern members on the ComImport classes.
using System.Collections;
using System.Runtime.InteropServices;

namespace NordaRio;

public partial interface ISPOutlineItem
{
    /// <summary>
    /// Each property below has an extern twin on SPOutlineItemClass with the same name, type and
    /// accessors, so adding, removing or retyping one here without the other puts the interface and
    /// class out of step. ItemID and ChildCount are get-only on both.
    /// </summary>
    ActionType ActionType { get; set; }
    int JumpPageNumber { get; set; }
    string URI { get; set; }
    FitType FitType { get; set; }
    double FitLeft { get; set; }
    double FitRight { get; set; }
    double FitTop { get; set; }
    double FitBottom { get; set; }
    double FitZoom { get; set; }
    ushort FontStyle { get; set; }
    int ItemID { get; }
    int ChildCount { get; }
    string Title { get; set; }
    bool OpenChild { get; set; }
    /// <summary>
    /// The text colour is three separate ushort components rather than one packed value, so each
    /// component is set with its own call.
    /// </summary>
    ushort TextColorR { get; set; }
    ushort TextColorG { get; set; }
    ushort TextColorB { get; set; }
}

public partial class SPOutlineItemClass
{
    /// <summary>
    /// These members are declared virtual extern with no body, so the runtime, not C# code,
    /// provides what each accessor does; nothing here checks the values passed.
    /// </summary>
    public virtual extern ActionType ActionType { get; set; }
    public virtual extern int JumpPageNumber { get; set; }
    public virtual extern string URI { get; set; }
    public virtual extern FitType FitType { get; set; }
    public virtual extern double FitLeft { get; set; }
    public virtual extern double FitRight { get; set; }
    public virtual extern double FitTop { get; set; }
    public virtual extern double FitBottom { get; set; }
    public virtual extern double FitZoom { get; set; }
    public virtual extern ushort FontStyle { get; set; }
    public virtual extern int ItemID { get; }
    public virtual extern int ChildCount { get; }
    public virtual extern string Title { get; set; }
    public virtual extern bool OpenChild { get; set; }
    public virtual extern ushort TextColorR { get; set; }
    public virtual extern ushort TextColorG { get; set; }
    public virtual extern ushort TextColorB { get; set; }
}

public partial interface ISPOutlineCollection
{
    /// <summary>
    /// This is the only member added to ISPOutlineCollection here; it is get-only and is mirrored
    /// by SPOutlineCollectionClass below.
    /// </summary>
    int NumberOfTopLevelItems { get; }
}

public partial class SPOutlineCollectionClass
{
    /// <summary>
    /// Per its CoClass, `new SPOutlineCollection()` creates SPOutlineCollectionObject, not this
    /// class.
    /// </summary>
    public virtual extern int NumberOfTopLevelItems { get; }
}

public partial interface ISPSecurity
{
    /// <summary>
    /// SetUserPassword and SetOwnerPassword are PasswordSettings values that are separate from the
    /// string properties UserPassword and OwnerPassword, so the two kinds are read and written
    /// through different properties.
    /// </summary>
    PasswordSettings SetUserPassword { get; set; }
    PasswordSettings SetOwnerPassword { get; set; }
    string UserPassword { get; set; }
    string OwnerPassword { get; set; }
    SecurityFilter Filter { get; set; }
    /// <summary>
    /// Permissions and EncryptPasswordFlag are plain ints with no enum here, so any int value is
    /// accepted at compile time.
    /// </summary>
    int Permissions { get; set; }
    EncryptionLevel EncryptionLevel { get; set; }
    int EncryptPasswordFlag { get; set; }
}

public partial class SPSecurityClass
{
    /// <summary>
    /// These are the same members as ISPSecurity, in the same order, as extern accessors; `new
    /// SPSecurity()` creates SPSecurityObject, not this class.
    /// </summary>
    public virtual extern PasswordSettings SetUserPassword { get; set; }
    public virtual extern PasswordSettings SetOwnerPassword { get; set; }
    public virtual extern string UserPassword { get; set; }
    public virtual extern string OwnerPassword { get; set; }
    public virtual extern SecurityFilter Filter { get; set; }
    public virtual extern int Permissions { get; set; }
    public virtual extern EncryptionLevel EncryptionLevel { get; set; }
    public virtual extern int EncryptPasswordFlag { get; set; }
}

public partial interface ISPAnnotSetting
{
    string FontName { get; set; }
    double FontSize { get; set; }
    /// <summary>
    /// Callers use bEnabpop under exactly this name, so renaming it here and not on
    /// SPAnnotSettingClass breaks the match.
    /// </summary>
    bool bEnabpop { get; set; }
    int StampKind { get; set; }
    string StampFixedFormName { get; set; }
    int StampColor { get; set; }
    int StampOpacity { get; set; }
    int StampSealFrame { get; set; }
    int StampSealBorder { get; set; }
    string StampSealUpperText { get; set; }
    string StampSealLowerText { get; set; }
    int StampSealDateType { get; set; }
    string StampImageFilePath { get; set; }
    int StampImageOpacity { get; set; }
    int StampHeight { get; set; }
    int StampWidth { get; set; }
    /// <summary>
    /// C# cannot declare a named property that takes an argument, so the line width for each
    /// subtype is exposed as a get_LineWidth and set_LineWidth method pair. Callers write
    /// annot.set_LineWidth(subtype, width) and read annot.get_LineWidth(subtype).
    /// </summary>
    double get_LineWidth(int subtype);
    void set_LineWidth(int subtype, double pVal);
}

public partial class SPAnnotSettingClass
{
    /// <summary>
    /// These members mirror ISPAnnotSetting one for one, including the LineWidth method pair.
    /// </summary>
    public virtual extern string FontName { get; set; }
    public virtual extern double FontSize { get; set; }
    public virtual extern bool bEnabpop { get; set; }
    public virtual extern int StampKind { get; set; }
    public virtual extern string StampFixedFormName { get; set; }
    public virtual extern int StampColor { get; set; }
    public virtual extern int StampOpacity { get; set; }
    public virtual extern int StampSealFrame { get; set; }
    public virtual extern int StampSealBorder { get; set; }
    public virtual extern string StampSealUpperText { get; set; }
    public virtual extern string StampSealLowerText { get; set; }
    public virtual extern int StampSealDateType { get; set; }
    public virtual extern string StampImageFilePath { get; set; }
    public virtual extern int StampImageOpacity { get; set; }
    public virtual extern int StampHeight { get; set; }
    public virtual extern int StampWidth { get; set; }
    public virtual extern double get_LineWidth(int subtype);
    public virtual extern void set_LineWidth(int subtype, double pVal);
}

public partial interface ISPCertInfo
{
    short Version { get; set; }
    string SerialNumberUnicode { get; set; }
    string IssuerUnicode { get; set; }
    string NotBefore { get; set; }
    string NotAfter { get; set; }
    string SubjectUnicode { get; set; }
    string EMail { get; set; }
    /// <summary>
    /// SerialNumberBER, IssuerBER and SubjectBER have only set accessors, so they can be written
    /// but never read back through this interface. Their object type accepts whatever VARIANT the
    /// caller passes.
    /// </summary>
    object SerialNumberBER { set; }
    object IssuerBER { set; }
    object SubjectBER { set; }
    int CertContext { get; set; }
    /// <summary>
    /// get_SerialNumberEx is the getter of an argument-taking property, exposed as a method that
    /// takes modeParam and has no matching setter.
    /// </summary>
    object get_SerialNumberEx(short modeParam);
}

public partial class SPCertInfoClass
{
    /// <summary>
    /// This class is the twin of ISPCertInfo, and the write-only BER properties stay write-only
    /// here too.
    /// </summary>
    public virtual extern short Version { get; set; }
    public virtual extern string SerialNumberUnicode { get; set; }
    public virtual extern string IssuerUnicode { get; set; }
    public virtual extern string NotBefore { get; set; }
    public virtual extern string NotAfter { get; set; }
    public virtual extern string SubjectUnicode { get; set; }
    public virtual extern string EMail { get; set; }
    public virtual extern object SerialNumberBER { set; }
    public virtual extern object IssuerBER { set; }
    public virtual extern object SubjectBER { set; }
    public virtual extern int CertContext { get; set; }
    public virtual extern object get_SerialNumberEx(short modeParam);
}

public partial interface ISPRecipient
{
    string RecipientName { get; set; }
    IssuerMode IssuerMode { get; set; }
    /// <summary>
    /// Issuer and SerialNumber are typed object, so any VARIANT-compatible value compiles; no
    /// expected type is fixed here.
    /// </summary>
    object Issuer { get; set; }
    object SerialNumber { get; set; }
    int AuthorityParam { get; set; }
    bool Owner { get; set; }
    short Stat { get; set; }
}

public partial class SPRecipientClass
{
    public virtual extern string RecipientName { get; set; }
    public virtual extern IssuerMode IssuerMode { get; set; }
    public virtual extern object Issuer { get; set; }
    public virtual extern object SerialNumber { get; set; }
    public virtual extern int AuthorityParam { get; set; }
    public virtual extern bool Owner { get; set; }
    public virtual extern short Stat { get; set; }
}

public partial interface ISPSignatureCertInStore
{
    /// <summary>
    /// Every member is a read-write property. SignerCertInfo and IssuerCertInfoCollection take the
    /// coclass interfaces SPCertInfo and SPCertInfoCollection declared in this namespace.
    /// </summary>
    string InputFileName { get; set; }
    string OutputFileName { get; set; }
    string SignerName { get; set; }
    string SignerLocation { get; set; }
    string SignerReason { get; set; }
    SPCertInfo SignerCertInfo { get; set; }
    SPCertInfoCollection IssuerCertInfoCollection { get; set; }
    int PageNumber { get; set; }
    double StartX { get; set; }
    double StartY { get; set; }
    double EndX { get; set; }
    double EndY { get; set; }
    string ImageFileName { get; set; }
    short TextFlag { get; set; }
    string Password { get; set; }
    OpenMode OpenMode { get; set; }
    short AppearanceMode { get; set; }
    string SignerContactInfo { get; set; }
    bool UseSignerName { get; set; }
    CompressFormat CompressFormat { get; set; }
    ushort JpegQuality { get; set; }
}

public partial class SPSignatureCertInStoreClass
{
    public virtual extern string InputFileName { get; set; }
    public virtual extern string OutputFileName { get; set; }
    public virtual extern string SignerName { get; set; }
    public virtual extern string SignerLocation { get; set; }
    public virtual extern string SignerReason { get; set; }
    public virtual extern SPCertInfo SignerCertInfo { get; set; }
    public virtual extern SPCertInfoCollection IssuerCertInfoCollection { get; set; }
    public virtual extern int PageNumber { get; set; }
    public virtual extern double StartX { get; set; }
    public virtual extern double StartY { get; set; }
    public virtual extern double EndX { get; set; }
    public virtual extern double EndY { get; set; }
    public virtual extern string ImageFileName { get; set; }
    public virtual extern short TextFlag { get; set; }
    public virtual extern string Password { get; set; }
    public virtual extern OpenMode OpenMode { get; set; }
    public virtual extern short AppearanceMode { get; set; }
    public virtual extern string SignerContactInfo { get; set; }
    public virtual extern bool UseSignerName { get; set; }
    public virtual extern CompressFormat CompressFormat { get; set; }
    public virtual extern ushort JpegQuality { get; set; }
}

public partial interface ISPCertInfoCollection
{
    int Count { get; }
    /// <summary>
    /// Both the index and the result are object: the index goes across as a VARIANT, and callers
    /// cast the returned object to the element type they expect.
    /// </summary>
    object this[object indexParam] { get; }
}

public partial class SPCertInfoCollectionClass
{
    public virtual extern int Count { get; }
    public virtual extern object this[object indexParam] { get; }
}

public partial interface ISPRecipientsCollection
{
    int Count { get; }
    /// <summary>
    /// This is a two-argument indexer with both arguments typed object; C# lets an interface
    /// indexer take several parameters, so callers write coll[index, key].
    /// </summary>
    object this[object vIndex, object vKey2] { get; }
}

public partial class SPRecipientsCollectionClass
{
    /// <summary>
    /// Count is get-only on both collection classes, like on their interfaces.
    /// </summary>
    public virtual extern int Count { get; }
    public virtual extern object this[object vIndex, object vKey2] { get; }
}
