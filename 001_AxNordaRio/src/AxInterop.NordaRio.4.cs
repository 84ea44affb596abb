/*
 * Wraps four ActiveX controls from the NordaRio library (a text position, an encryption
 * recipient, a recipient collection and certificate details) so that Windows Forms can host them
 * as AxHost controls. Each wrapper keeps one typed interface pointer to its hosted control. AxHost
 * fills that pointer in AttachInterfaces once it has created the ActiveX instance. Every property
 * and method then passes its call and arguments straight to that pointer, converting only colours.
 * If the pointer is null because the control is not created yet or the interface cast failed,
 * every member throws AxHost.InvalidActiveXStateException, so callers must create the control
 * before touching any member.
 */
namespace AxNordaRio
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// Hosts the control behind NordaRio.ISPTextPosition: a page number, a rectangle given by
    /// XMin/YMin/XMax/YMax, neighbour positions, a colour with an on/off flag, and a group number.
    /// The GUID in ClsidAttribute must be the same string the constructor passes to AxHost, because
    /// AxHost uses the constructor argument to create the COM object.
    /// </summary>
    [AxHost.ClsidAttribute("{4f3b5b5d-605d-489a-95ff-70d886067a3a}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPTextPosition : AxHost
    {
        
        /// <summary>
        /// Set only by AttachInterfaces. It stays null until the ActiveX instance exists, and also
        /// stays null if the cast to ISPTextPosition fails. Every member checks it before
        /// forwarding.
        /// </summary>
        private NordaRio.ISPTextPosition ocx;
        
        /// <summary>
        /// Passes the CLSID as a string, which AxHost uses to create the control. Nothing is
        /// created here: the instance and the ocx pointer come later, when AxHost creates the
        /// control.
        /// </summary>
        public AxSPTextPosition() : 
                base("4f3b5b5d-605d-489a-95ff-70d886067a3a")
        {
        }
        
        /// <summary>
        /// Hidden serialization keeps the Windows Forms designer from writing this value into
        /// generated form code, so a value chosen at design time is not kept and must be set in
        /// code after the control exists. The same holds for every property in this file.
        /// DispIdAttribute(1) must match the dispatch ID the control uses for this member.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(1)]
        public virtual int PageNumber
        {
            get
            {
                // The same guard opens every accessor in this file. The PropertyGet or PropertySet
                // kind in the exception tells the caller which direction failed.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PageNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The value comes straight from the control. The wrapper does no range checks, so
                // any page numbering rule, such as whether it starts at 0 or 1, belongs to the
                // control.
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
        /// XMin, YMin, XMax and YMax are four separate pass-through doubles. Nothing here checks
        /// that XMin is at most XMax or YMin at most YMax, so each setter sends the control exactly
        /// what it is given, one value per call.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(2)]
        public virtual double XMin
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XMin;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XMin = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(3)]
        public virtual double YMin
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YMin", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.YMin;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YMin", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.YMin = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(4)]
        public virtual double XMax
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.XMax;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("XMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.XMax = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(5)]
        public virtual double YMax
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YMax", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.YMax;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("YMax", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.YMax = value;
            }
        }
        
        /// <summary>
        /// BrowsableAttribute(false) keeps this COM object reference out of the Properties window.
        /// It is still readable and writable from code.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(6)]
        [BrowsableAttribute(false)]
        public virtual NordaRio.SPTextPosition NextPosition
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NextPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The interface property's value is cast to the SPTextPosition coclass type. A
                // null reference passes through the cast unchanged, but an object of another type
                // would raise InvalidCastException here, not in the control.
                return ((NordaRio.SPTextPosition)(this.ocx.NextPosition));
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NextPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // The caller's SPTextPosition object goes to the control as it is. The wrapper
                // does not keep its own link, so NextPosition and PrevPosition always read the
                // control's current state.
                this.ocx.NextPosition = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(7)]
        [BrowsableAttribute(false)]
        public virtual NordaRio.SPTextPosition PrevPosition
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrevPosition", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Read the same way as NextPosition: the control's object is cast to
                // SPTextPosition, and null passes through the cast.
                return ((NordaRio.SPTextPosition)(this.ocx.PrevPosition));
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrevPosition", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrevPosition = value;
            }
        }
        
        /// <summary>
        /// ComAliasNameAttribute("System.UInt32") marks the COM side as an unsigned OLE colour,
        /// while callers here work with System.Drawing.Color. Conversion happens on every get and
        /// set, so the wrapper never keeps a Color of its own.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(8)]
        [ComAliasNameAttribute("System.UInt32")]
        public virtual Color CurrentPositionColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentPositionColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Turns the control's OLE colour into a Color. An OLE colour stores red in the low
                // byte, then green, then blue, so a value of 0x000000FF comes back as Color.Red
                // and 0x00FF0000 as Color.Blue.
                return AxHost.GetColorFromOleColor(this.ocx.CurrentPositionColor);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CurrentPositionColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts the other way before storing, so setting Color.Red sends 0x000000FF to
                // the control. A colour read back may not equal the one set in every field,
                // because only what OLE colour encoding keeps survives the round trip.
                this.ocx.CurrentPositionColor = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// A plain bool pass-through. Whether and how it changes the use of CurrentPositionColor is
        /// decided by the control, not by this wrapper.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(9)]
        public virtual bool EnableColor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EnableColor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableColor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EnableColor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableColor = value;
            }
        }
        
        /// <summary>
        /// A plain int pass-through. The wrapper does not check that group numbers are unique or in
        /// any range.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(10)]
        public virtual int GroupID
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GroupID", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GroupID;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("GroupID", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GroupID = value;
            }
        }
        
        /// <summary>
        /// AxHost calls this once the ActiveX instance exists. It is the only place ocx is
        /// assigned, so until it runs every member of this class throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // GetOcx returns the hosted COM object. The cast asks COM for ISPTextPosition, and
                // if the object does not support it the cast throws.
                ocx = ((NordaRio.ISPTextPosition)(GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// Hosts the control behind NordaRio.ISPRecipient: a recipient's name, issuer details and
    /// serial number, flags, and a digest method. Instances of the coclass SPRecipient, rather than
    /// this wrapper, are what AxSPRecipientsCollection adds, returns and updates.
    /// </summary>
    [AxHost.ClsidAttribute("{861aac22-ecf5-46e0-ad67-714ae73de330}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPRecipient : AxHost
    {
        
        /// <summary>
        /// Filled only by AttachInterfaces below. It is null before the control is created and
        /// stays null if the interface cast fails.
        /// </summary>
        private NordaRio.ISPRecipient ocx;
        
        /// <summary>
        /// Only passes the CLSID string to AxHost. The COM object and the ocx pointer are created
        /// later, by AxHost.
        /// </summary>
        public AxSPRecipient() : 
                base("861aac22-ecf5-46e0-ad67-714ae73de330")
        {
        }
        
        /// <summary>
        /// Passes the string unchanged in both directions. The wrapper does no trimming and no null
        /// checks.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(1)]
        public virtual string RecipientName
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RecipientName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RecipientName;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("RecipientName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RecipientName = value;
            }
        }
        
        /// <summary>
        /// Forwards the NordaRio.IssuerMode enum value as it is. How the control reads Issuer
        /// under each mode is not shown here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(2)]
        public virtual NordaRio.IssuerMode IssuerMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IssuerMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IssuerMode = value;
            }
        }
        
        /// <summary>
        /// Typed as object because the COM property is a VARIANT. The wrapper forwards whatever the
        /// caller passes, such as a string or an array, and returns whatever the control gives
        /// back, without converting it.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(3)]
        public virtual object Issuer
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Issuer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Issuer;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Issuer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Issuer = value;
            }
        }
        
        /// <summary>
        /// Also a VARIANT pass-through. Together with Issuer it forms the issuer and serial number
        /// pair that AxSPRecipientsCollection uses to find and remove recipients.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(4)]
        public virtual object SerialNumber
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SerialNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SerialNumber;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SerialNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SerialNumber = value;
            }
        }
        
        /// <summary>
        /// A plain int pass-through with no range check in the wrapper.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(5)]
        public virtual int AuthorityParam
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorityParam", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AuthorityParam;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AuthorityParam", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AuthorityParam = value;
            }
        }
        
        /// <summary>
        /// A plain bool pass-through. What the control does with the flag is not visible here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(6)]
        public virtual bool Owner
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Owner", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Owner;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Owner", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Owner = value;
            }
        }
        
        /// <summary>
        /// DispIdAttribute(8) follows 6 with no 7 in this class. Only the IDs the control actually
        /// defines matter, so the gap has no effect on dispatch.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(8)]
        public virtual short Stat
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Stat", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Stat;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Stat", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Stat = value;
            }
        }
        
        /// <summary>
        /// Returns the control's int result and hands back the digest through the out parameter. On
        /// the null guard path the exception is thrown before the out parameter is assigned, so
        /// callers get no value from it in that case.
        /// </summary>
        public virtual int MakeIssuerDigest(object sourceDataParam, out object destinationDataParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("MakeIssuerDigest", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            int _retVal = default(int);
            // Both arguments go to the control as they are: sourceDataParam as a VARIANT in,
            // destinationDataParam as a VARIANT out. The wrapper does not read the returned int,
            // so any success or error codes it may carry are for the caller to check.
            _retVal = this.ocx.MakeIssuerDigest(sourceDataParam, out destinationDataParam);
            return _retVal;
        }
        
        /// <summary>
        /// Runs after AxHost creates the instance. A failed GetOcx or interface cast is caught,
        /// leaving ocx null, so every later call throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((NordaRio.ISPRecipient)(GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// Hosts the control behind NordaRio.ISPRecipientsCollection. The collection can be read
    /// by key or index, counted, enumerated with foreach, and changed through Add, Remove and
    /// Update calls. DefaultPropertyAttribute("Item") makes the Properties window start on the
    /// indexer, whose COM name is Item.
    /// </summary>
    [AxHost.ClsidAttribute("{051a03e0-cbef-476a-a97f-0da1aad96817}")]
    [DesignTimeVisibleAttribute(true)]
    [DefaultPropertyAttribute("Item")]
    public class AxSPRecipientsCollection : AxHost, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// The only state this class keeps: null until AttachInterfaces succeeds, after which it is
        /// the live collection that every member forwards to.
        /// </summary>
        private NordaRio.ISPRecipientsCollection ocx;
        
        public AxSPRecipientsCollection() : 
                base("051a03e0-cbef-476a-a97f-0da1aad96817")
        {
        }
        
        /// <summary>
        /// A read-only two-key indexer. DispId 0 is the standard COM default member, which
        /// scripting callers reach by invoking the object directly. Both keys are VARIANTs, and the
        /// control decides how to read them, for example as an index or as an issuer and serial
        /// number.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(0)]
        public virtual object this[object vIndex, object vKey2]
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Item", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // The wrapper adds no bounds or key check. A missing key or an out-of-range index
                // is reported by whatever the control does, such as an error surfaced as a
                // COMException.
                return this.ocx[vIndex, vKey2];
            }
        }
        
        /// <summary>
        /// Read-only. Every read goes to the control, so the value reflects any Add or Remove made
        /// through this wrapper or directly on the control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(1)]
        public virtual int Count
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Count", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Count;
            }
        }
        
        /// <summary>
        /// Implements IEnumerable so that foreach works on the wrapper. The null guard runs when
        /// the loop starts, so enumerating before the control exists throws at once rather than
        /// looping over nothing.
        /// </summary>
        public virtual System.Collections.IEnumerator GetEnumerator()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetEnumerator", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            System.Collections.IEnumerator _retVal = default(System.Collections.IEnumerator);
            // The enumerator comes from the COM collection through interop. Changing the
            // collection during enumeration behaves however that enumerator behaves, not by .NET
            // collection rules.
            _retVal = this.ocx.GetEnumerator();
            return _retVal;
        }
        
        /// <summary>
        /// Passes the SPRecipient object to the control. The wrapper neither copies it nor checks
        /// it for null or for an existing issuer and serial number pair.
        /// </summary>
        public virtual void Add(NordaRio.SPRecipient newRecipientParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("Add", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Add(newRecipientParam);
        }
        
        /// <summary>
        /// The index goes to the control unchanged. Whether numbering starts at 0 or 1, and what
        /// happens outside the range, are decided by the control.
        /// </summary>
        public virtual NordaRio.SPRecipient ItemByIndex(int indexParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ItemByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            NordaRio.SPRecipient _retVal = default(NordaRio.SPRecipient);
            _retVal = this.ocx.ItemByIndex(indexParam);
            return _retVal;
        }

        /// <summary>
        /// Looks up a recipient by the same VARIANT pair that AxSPRecipient exposes as Issuer and
        /// SerialNumber. What is returned when nothing matches is up to the control.
        /// </summary>
        public virtual NordaRio.SPRecipient ItemByIssuerSerialNumber(object issuerParam, object serialNumberParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("ItemByIssuerSerialNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            NordaRio.SPRecipient _retVal = default(NordaRio.SPRecipient);
            _retVal = this.ocx.ItemByIssuerSerialNumber(issuerParam, serialNumberParam);
            return _retVal;
        }
        
        /// <summary>
        /// Uses the same index numbering as ItemByIndex. If the control shifts later items after a
        /// removal, removing several items by ascending index in a loop would skip entries.
        /// </summary>
        public virtual void RemoveByIndex(int indexParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveByIndex(indexParam);
        }
        
        /// <summary>
        /// Removes by the issuer and serial number pair instead of by position, so the call does
        /// not depend on index changes made by earlier removals.
        /// </summary>
        public virtual void RemoveByIssuerSerialNumber(object issuerParam, object serialNumberParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveByIssuerSerialNumber", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveByIssuerSerialNumber(issuerParam, serialNumberParam);
        }
        
        /// <summary>
        /// Clears the collection in the control. Afterwards Count reads whatever the control
        /// reports, which is expected to be zero.
        /// </summary>
        public virtual void RemoveAll()
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("RemoveAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveAll();
        }
        
        /// <summary>
        /// Replaces the entry at the index with the given SPRecipient. Both arguments pass through
        /// as they are, under the same index rules as ItemByIndex.
        /// </summary>
        public virtual void UpdateByIndex(int indexParam, NordaRio.SPRecipient modifiedRecipientParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("UpdateByIndex", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UpdateByIndex(indexParam, modifiedRecipientParam);
        }
        
        /// <summary>
        /// Same pattern as the other wrappers: a failed cast to ISPRecipientsCollection leaves ocx
        /// null, so the collection members throw InvalidActiveXStateException instead of reaching
        /// the control.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((NordaRio.ISPRecipientsCollection)(GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
    
    /// <summary>
    /// Hosts the control behind NordaRio.ISPCertInfo, which holds certificate fields. Version,
    /// serial number, issuer, subject, validity strings, e-mail and a context value can be read and
    /// written. The BER forms of serial number, issuer and subject can only be written, and the …Ex
    /// methods read them back in a chosen mode.
    /// </summary>
    [AxHost.ClsidAttribute("{dba18e53-08c0-4716-ae89-9d83177e71dc}")]
    [DesignTimeVisibleAttribute(true)]
    public class AxSPCertInfo : AxHost
    {
        
        /// <summary>
        /// Null until AttachInterfaces succeeds. Every property and the …Ex methods check it first.
        /// </summary>
        private NordaRio.ISPCertInfo ocx;
        
        /// <summary>
        /// Passes the CLSID that AxHost uses to create the COM object later. No certificate data
        /// exists until the control is created.
        /// </summary>
        public AxSPCertInfo() : 
                base("dba18e53-08c0-4716-ae89-9d83177e71dc")
        {
        }
        
        /// <summary>
        /// A plain short pass-through. The wrapper does not check which values the control accepts.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(1)]
        public virtual short Version
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Version = value;
            }
        }
        
        /// <summary>
        /// A string pass-through. Reading and writing the serial number as text here is separate
        /// from writing it in BER form through SerialNumberBER.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(2)]
        public virtual string SerialNumberUnicode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SerialNumberUnicode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SerialNumberUnicode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SerialNumberUnicode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SerialNumberUnicode = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(3)]
        public virtual string IssuerUnicode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerUnicode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.IssuerUnicode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerUnicode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IssuerUnicode = value;
            }
        }
        
        /// <summary>
        /// Kept as a string in both directions. The wrapper parses no date, so the format is
        /// whatever the control produces or accepts.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(4)]
        public virtual string NotBefore
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NotBefore", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NotBefore;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NotBefore", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NotBefore = value;
            }
        }
        
        /// <summary>
        /// A string pass-through like NotBefore. The wrapper does not check that it is later than
        /// NotBefore.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(5)]
        public virtual string NotAfter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NotAfter", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.NotAfter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("NotAfter", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.NotAfter = value;
            }
        }
        
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(6)]
        public virtual string SubjectUnicode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SubjectUnicode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SubjectUnicode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SubjectUnicode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubjectUnicode = value;
            }
        }
        
        /// <summary>
        /// DispIdAttribute(10) follows 6. The missing IDs have no effect, as long as each ID here
        /// matches the control's own.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(10)]
        public virtual string EMail
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EMail", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EMail;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("EMail", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EMail = value;
            }
        }
        
        /// <summary>
        /// Write-only: there is no getter, so the value cannot be read back through this property.
        /// Reading the serial number goes through SerialNumberUnicode or get_SerialNumberEx
        /// instead. The object is a VARIANT forwarded unchanged.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(11)]
        [BrowsableAttribute(false)]
        public virtual object SerialNumberBER
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SerialNumberBER", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SerialNumberBER = value;
            }
        }
        
        /// <summary>
        /// Write-only like SerialNumberBER. The issuer can be read back through IssuerUnicode or
        /// get_IssuerEx.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(12)]
        [BrowsableAttribute(false)]
        public virtual object IssuerBER
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("IssuerBER", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.IssuerBER = value;
            }
        }
        
        /// <summary>
        /// Write-only. The subject can be read back through SubjectUnicode or get_SubjectEx.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(13)]
        [BrowsableAttribute(false)]
        public virtual object SubjectBER
        {
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("SubjectBER", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SubjectBER = value;
            }
        }
        
        /// <summary>
        /// A plain int pass-through in both directions. The wrapper does not read or check the
        /// value.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [DispIdAttribute(14)]
        public virtual int CertContext
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CertContext", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CertContext;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CertContext", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CertContext = value;
            }
        }
        
        /// <summary>
        /// A COM property that takes a parameter cannot be a C# property, so interop exposes its
        /// getter as this get_ method. modeParam is forwarded as a short, and the returned VARIANT
        /// comes back as object, unconverted.
        /// </summary>
        public virtual object get_SerialNumberEx(short modeParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_SerialNumberEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object _retVal = default(object);
            _retVal = this.ocx.get_SerialNumberEx(modeParam);
            return _retVal;
        }
        
        /// <summary>
        /// Works like get_SerialNumberEx: the short mode goes to the control's parameterized Issuer
        /// getter, and the VARIANT result comes back as it is.
        /// </summary>
        public virtual object get_IssuerEx(short modeParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_IssuerEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object _retVal = default(object);
            _retVal = this.ocx.get_IssuerEx(modeParam);
            return _retVal;
        }
        
        /// <summary>
        /// Same parameterized getter pattern for the subject. The wrapper checks no mode value, so
        /// the control decides what an unknown mode returns.
        /// </summary>
        public virtual object get_SubjectEx(short modeParam)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("get_SubjectEx", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object _retVal = default(object);
            _retVal = this.ocx.get_SubjectEx(modeParam);
            return _retVal;
        }
        
        /// <summary>
        /// Assigns ocx from GetOcx once the instance exists. Any exception is caught, leaving ocx
        /// null, so every member above throws InvalidActiveXStateException instead of forwarding.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = ((NordaRio.ISPCertInfo)(GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
