/*
 * Wraps four ActiveX controls in Windows Forms AxHost subclasses so that a form can host them and
 * call their COM interfaces as ordinary .NET members. Each class passes its control's class id to
 * the AxHost base constructor. Once the control exists, AxHost calls AttachInterfaces, which casts
 * the underlying object to the matching interface and stores it in the private ocx field. Every
 * property and method then follows one pattern: if ocx is still null it throws
 * InvalidActiveXStateException, naming the member and whether it was a get, set or call. Otherwise
 * it forwards straight to the COM interface and returns the result unchanged. The signing
 * control's properties and issuer lookup hand out the library's own SPCertInfo and
 * SPCertInfoCollection objects, not these AxHost wrappers.
 */
namespace AxNordaRio
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///The AxSPCertInfoCollection-Klasse kapselt die ISPCertInfoCollection-Schnittstelle einer ActiveX-Kontrolle ein.
    ///</summary>
    [AxHost.ClsidAttribute("{ae79c8ba-c705-4d23-9437-1da4d93d4830}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultPropertyAttribute("Item")]
    public class AxSPCertInfoCollection : AxHost, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Interface view of the hosted control, set only by AttachInterfaces. It stays null until
        /// then, or for good if the cast there failed, and every member below checks it first.
        /// </summary>
        private NordaRio.ISPCertInfoCollection ocx;
        
        /// <summary>
        ///Initialisiert eine neue Instanz der AxSPCertInfoCollection-Klasse.
        ///</summary>
        public AxSPCertInfoCollection() : 
                base("ae79c8ba-c705-4d23-9437-1da4d93d4830")
        {
        }
        
        /// <summary>
        /// The number of entries is read live from the COM collection on each access. Hidden keeps
        /// the designer from writing it into generated form code.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(3)]
        public virtual int Count
        {
            get
            {
                // Throws instead of returning 0 while the control is not attached, so a Count of
                // zero always comes from the COM collection itself.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Count", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Count;
            }
        }
        
        /// <summary>
        /// Dispatch id 0 makes this the default member, matching DefaultProperty Item. The argument
        /// goes through as object without conversion, and the element comes back untyped, while
        /// ItemByIndex returns a typed SPCertInfo.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(0)]
        public virtual object this[object indexParam]
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Item", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx[indexParam];
            }
        }
        
        /// <summary>
        /// Adds an item with no key by invoking the interface's two-parameter Add through
        /// reflection rather than calling it directly.
        /// </summary>
        public virtual void Add(object itemParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Add", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // System.Reflection.Missing.Value fills the key slot, which COM interop passes as an
            // omitted optional argument rather than as null.
            object[] paramsArray = new object[] {
                    itemParam,
                    System.Reflection.Missing.Value};
            // Add is looked up on the interface type, not on the runtime COM object, so the call
            // goes through the same interface that the cast in AttachInterfaces produced.
            System.Type interfaceType = typeof(NordaRio.ISPCertInfoCollection);
            System.Reflection.MethodInfo addMethod = interfaceType.GetMethod("Add");
            // Any exception raised by the COM method arrives wrapped in TargetInvocationException
            // here, unlike the direct call in the two-argument overload.
            addMethod.Invoke(this.ocx, paramsArray);
        }
        
        /// <summary>
        /// Adds an item under a key. Both arguments go straight to the COM Add, so any check on the
        /// key happens in the COM collection, not in this wrapper.
        /// </summary>
        public virtual void Add(object itemParam, object keyParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Add", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Add(itemParam, keyParam);
        }
        
        /// <summary>
        /// Removes the entry for whatever index value the COM collection accepts. This wrapper does
        /// no bounds or null checks of its own.
        /// </summary>
        public virtual void Remove(object indexParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Remove", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Remove(indexParam);
        }
        
        /// <summary>
        /// Typed alternative to the indexer: it takes an int and returns an SPCertInfo, so callers
        /// need no cast. Which indexes are valid is decided on the COM side.
        /// </summary>
        public virtual NordaRio.SPCertInfo ItemByIndex(int indexParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ItemByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The result is returned as is. An index the COM method rejects surfaces through
            // interop as a .NET exception from this call.
            NordaRio.SPCertInfo retVal = this.ocx.ItemByIndex(indexParam);
            return retVal;
        }
        
        /// <summary>
        /// Implements IEnumerable by returning the enumerator that the COM collection supplies, so
        /// foreach over this control walks the live collection. Like every other member, it throws
        /// if called before the interfaces are attached.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetEnumerator", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Collections.IEnumerator retVal = this.ocx.GetEnumerator();
            return retVal;
        }
        
        /// <summary>
        ///Fügt der Kontrolle benutzerdefinierte Schnittstellen hinzu.
        ///</summary>
        protected override void AttachInterfaces()
        {
            // Any failure of GetOcx or of the cast is swallowed, which leaves ocx null. The
            // problem then shows up only later, as InvalidActiveXStateException from the first
            // member used.
            try
            {
                // GetOcx returns the hosted control's object. The explicit cast on that COM object
                // performs a QueryInterface for ISPCertInfoCollection.
                this.ocx = ((NordaRio.ISPCertInfoCollection)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    ///The AxSPEnumVariant-Klasse kapselt die IEnumVARIANT-Schnittstelle einer ActiveX-Kontrolle ein.
    ///</summary>
    [AxHost.ClsidAttribute("{4a6f5b44-2b28-413f-9f7b-d339fa62aba2}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPEnumVariant : AxHost
    {
        
        /// <summary>
        /// Held as stdole.IEnumVARIANT, the standard COM enumeration interface, so this wrapper
        /// exposes the raw Next, Skip, Reset and Clone protocol instead of a .NET enumerator.
        /// </summary>
        private stdole.IEnumVARIANT ocx;
        
        /// <summary>
        ///Initialisiert eine neue Instanz der AxSPEnumVariant-Klasse.
        ///</summary>
        public AxSPEnumVariant() : 
                base("4a6f5b44-2b28-413f-9f7b-d339fa62aba2")
        {
        }
        
        /// <summary>
        /// Asks for up to celt items. rgvar receives them and pceltFetched says how many actually
        /// came back, which can be fewer near the end: asking for 5 with 2 left yields pceltFetched
        /// 2.
        /// </summary>
        public virtual void Next(uint celt, ref object rgvar, out uint pceltFetched)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Next", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Next(celt, ref rgvar, out pceltFetched);
        }
        
        /// <summary>
        /// Moves the position forward by celt items without returning them.
        /// </summary>
        public virtual void Skip(uint celt)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Skip", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Skip(celt);
        }
        
        /// <summary>
        /// Puts the enumeration back at its start, so the next call to Next begins again from the
        /// first item.
        /// </summary>
        public virtual void Reset()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Reset", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Reset();
        }
        
        /// <summary>
        /// Produces a second enumerator over the same sequence. Through interop it arrives as
        /// System.Collections.IEnumerator rather than as an IEnumVARIANT.
        /// </summary>
        public virtual void Clone(out System.Collections.IEnumerator ppenum)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Clone", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Clone(out ppenum);
        }
        
        /// <summary>
        ///Fügt der Kontrolle benutzerdefinierte Schnittstellen hinzu.
        ///</summary>
        protected override void AttachInterfaces()
        {
            // Same pattern as the collection wrapper: a failed cast to IEnumVARIANT is ignored and
            // leaves ocx null, so Next, Skip, Reset and Clone then throw.
            try
            {
                this.ocx = ((stdole.IEnumVARIANT)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    ///The AxSPItem-Klasse kapselt die ISPItem-Schnittstelle einer ActiveX-Kontrolle ein.
    ///</summary>
    [AxHost.ClsidAttribute("{0ed81803-5bcb-4792-8fda-a120ebe7ba2c}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPItem : AxHost
    {
        
        /// <summary>
        /// AxSPItem declares no members of its own beyond attaching ISPItem, so the hosted control
        /// is reachable only through what AxHost itself provides, such as GetOcx.
        /// </summary>
        private NordaRio.ISPItem ocx;
        
        /// <summary>
        ///Initialisiert eine neue Instanz der AxSPItem-Klasse.
        ///</summary>
        public AxSPItem() : 
                base("0ed81803-5bcb-4792-8fda-a120ebe7ba2c")
        {
        }
        
        /// <summary>
        ///Fügt der Kontrolle benutzerdefinierte Schnittstellen hinzu.
        ///</summary>
        protected override void AttachInterfaces()
        {
            // As in the other wrappers, a failed GetOcx or cast to ISPItem is ignored and ocx
            // stays null.
            try
            {
                this.ocx = ((NordaRio.ISPItem)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    ///The AxSPSignatureCertInStore-Klasse kapselt die ISPSignatureCertInStore-Schnittstelle einer ActiveX-Kontrolle ein.
    ///</summary>
    [AxHost.ClsidAttribute("{3a6bd039-9082-4dfa-935f-ebcd6eb64a09}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPSignatureCertInStore : AxHost
    {
        
        /// <summary>
        /// Interface to the signing control. Every setting below lives on the COM object, not in
        /// this wrapper, so values assigned before the interfaces attach are rejected rather than
        /// cached.
        /// </summary>
        private NordaRio.ISPSignatureCertInStore ocx;
        
        /// <summary>
        ///Initialisiert eine neue Instanz der AxSPSignatureCertInStore-Klasse.
        ///</summary>
        public AxSPSignatureCertInStore() : 
                base("3a6bd039-9082-4dfa-935f-ebcd6eb64a09")
        {
        }
        
        /// <summary>
        /// Path of the document to read. The string is passed through unchanged, and this wrapper
        /// never opens or checks the file.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(1)]
        public virtual string InputFileName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InputFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InputFileName;
            }
            // The setters check ocx as well, so assigning a value before the control's interfaces
            // are attached throws instead of storing it.
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("InputFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InputFileName = value;
            }
        }
        
        /// <summary>
        /// Path the signed result is written to. Like InputFileName, it is forwarded as is.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(2)]
        public virtual string OutputFileName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OutputFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OutputFileName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OutputFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OutputFileName = value;
            }
        }
        
        /// <summary>
        /// Signer name, location and reason are three independent strings forwarded to the control
        /// without validation. Null or empty values reach it unchanged.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(3)]
        public virtual string SignerName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SignerName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SignerName = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(4)]
        public virtual string SignerLocation
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerLocation", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SignerLocation;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerLocation", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SignerLocation = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(5)]
        public virtual string SignerReason
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerReason", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SignerReason;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerReason", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SignerReason = value;
            }
        }
        
        /// <summary>
        /// The signing certificate, held as an SPCertInfo COM object. Browsable(false) hides it
        /// from the property grid, and Hidden keeps it out of generated form code.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(6)]
        public virtual NordaRio.SPCertInfo SignerCertInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerCertInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SignerCertInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerCertInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SignerCertInfo = value;
            }
        }
        
        /// <summary>
        /// Issuer certificates for the signer, held as an SPCertInfoCollection.
        /// FindIssuerInSystemStore returns the same type, so its result can be assigned here
        /// directly.
        /// </summary>
        [BrowsableAttribute(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(7)]
        public virtual NordaRio.SPCertInfoCollection IssuerCertInfoCollection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerCertInfoCollection", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IssuerCertInfoCollection;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerCertInfoCollection", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IssuerCertInfoCollection = value;
            }
        }
        
        /// <summary>
        /// Page on which the visible signature is placed. The number is forwarded as is, so its
        /// base and valid range are for the control to enforce.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(8)]
        public virtual int PageNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PageNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PageNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PageNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PageNumber = value;
            }
        }
        
        /// <summary>
        /// StartX, StartY, EndX and EndY are independent doubles that place the visible signature
        /// on the page given by PageNumber. No ordering between start and end is checked here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(9)]
        public virtual double StartX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartX = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(10)]
        public virtual double StartY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.StartY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("StartY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.StartY = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(11)]
        public virtual double EndX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndX", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndX", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndX = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(12)]
        public virtual double EndY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndY", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EndY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EndY", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EndY = value;
            }
        }

        /// <summary>
        /// Path of the image for the visible signature. It is forwarded as a string, and this
        /// wrapper never opens the file.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(13)]
        public virtual string ImageFileName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ImageFileName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ImageFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ImageFileName = value;
            }
        }
        
        /// <summary>
        /// TextFlag and AppearanceMode are raw short values passed straight through. This wrapper
        /// defines no named constants or range checks for them.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(14)]
        public virtual short TextFlag
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextFlag", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.TextFlag;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("TextFlag", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.TextFlag = value;
            }
        }
        
        /// <summary>
        /// The password is forwarded to the control as an ordinary managed string. Reading it back
        /// returns whatever value the control reports.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(16)]
        public virtual string Password
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Password;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Password", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Password = value;
            }
        }
        
        /// <summary>
        /// Typed as the library's OpenMode enum rather than a number. The value is forwarded
        /// without any check.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(17)]
        public virtual NordaRio.OpenMode OpenMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OpenMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("OpenMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OpenMode = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(18)]
        public virtual short AppearanceMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppearanceMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AppearanceMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AppearanceMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AppearanceMode = value;
            }
        }
        
        /// <summary>
        /// Contact details for the signer, another free-form string forwarded without checks.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(19)]
        public virtual string SignerContactInfo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerContactInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SignerContactInfo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SignerContactInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SignerContactInfo = value;
            }
        }
        
        /// <summary>
        /// A boolean switch forwarded to the control. This wrapper does not link it to SignerName
        /// in any way.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(20)]
        public virtual bool UseSignerName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseSignerName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseSignerName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("UseSignerName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseSignerName = value;
            }
        }
        
        /// <summary>
        /// Selects compression through the library's CompressFormat enum. JpegQuality below is a
        /// separate property, and this wrapper enforces no relation between the two.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(21)]
        public virtual NordaRio.CompressFormat CompressFormat
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CompressFormat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CompressFormat;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CompressFormat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CompressFormat = value;
            }
        }
        
        /// <summary>
        /// Unsigned 16-bit, so negative values cannot be passed. Any upper limit is for the control
        /// to enforce.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(22)]
        public virtual ushort JpegQuality
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JpegQuality", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.JpegQuality;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("JpegQuality", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.JpegQuality = value;
            }
        }
        
        /// <summary>
        /// Looks up the issuing certificates of the given subject certificate in the system store
        /// on the COM side. The result comes back as the library's SPCertInfoCollection, not
        /// wrapped in AxSPCertInfoCollection, and can be assigned to IssuerCertInfoCollection.
        /// </summary>
        public virtual NordaRio.SPCertInfoCollection FindIssuerInSystemStore(NordaRio.SPCertInfo subjectCertInfoParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("FindIssuerInSystemStore", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            NordaRio.SPCertInfoCollection retVal = this.ocx.FindIssuerInSystemStore(subjectCertInfoParam);
            return retVal;
        }
        
        /// <summary>
        ///Fügt der Kontrolle benutzerdefinierte Schnittstellen hinzu.
        ///</summary>
        protected override void AttachInterfaces()
        {
            // As in the other wrappers, a failed cast to ISPSignatureCertInStore is swallowed, so
            // every property and method of this class then throws InvalidActiveXStateException.
            try
            {
                this.ocx = ((NordaRio.ISPSignatureCertInStore)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
