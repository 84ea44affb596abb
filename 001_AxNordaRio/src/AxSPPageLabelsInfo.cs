/*
 * Wraps a page-label ActiveX object in a Windows Forms control and exposes five of its properties
 * as pass-through accessors. The AxHost base creates the component from the class id passed to the
 * constructor and then calls AttachInterfaces, which stores the typed interface in ocx. Every
 * getter and setter goes straight through ocx and caches nothing. While ocx is null, each accessor
 * throws InvalidActiveXStateException naming the property and whether it was a get or a set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxNordaRio
{
    /// <summary>
    /// The class id here repeats the string given to the base constructor, which AxHost uses to
    /// create the ActiveX object.
    /// </summary>
    [AxHost.ClsidAttribute("{5C82FC9B-9E36-42C9-BB98-06ADD4DF65EC}")]
    [DesignTimeVisible(true)]
    public class AxSPPageLabelsInfo : AxHost
    {
        /// <summary>
        /// Assigned only by AttachInterfaces, and it stays null if that cast fails, so every
        /// accessor below checks it first.
        /// </summary>
        private NordaRio.ISPPageLabelsInfo ocx;

        public AxSPPageLabelsInfo()
            : base("5C82FC9B-9E36-42C9-BB98-06ADD4DF65EC")
        {

        }

        /// <summary>
        /// Hidden from designer serialization, so the form designer writes no code for it and it
        /// must be assigned at run time once the control exists; DispId 1 binds it to the
        /// component's dispatch member.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual int StartPage
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StartPage", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.StartPage;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("StartPage", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.StartPage = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual NordaRio.NumberStyle NumberStyle
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NumberStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NumberStyle;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NumberStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NumberStyle = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual string LabelPrefix
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LabelPrefix", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LabelPrefix;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LabelPrefix", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LabelPrefix = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual int FirstNumber
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirstNumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.FirstNumber;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("FirstNumber", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.FirstNumber = value;
            }
        }

        /// <summary>
        /// Holds another page-label object from the component rather than a plain value, and
        /// Browsable(false) also keeps it out of the property grid.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual NordaRio.SPPageLabelsInfo NextRange
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NextRange", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NextRange;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NextRange", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NextRange = value;
            }
        }

        /// <summary>
        /// AxHost calls this once the component exists; any exception from GetOcx or the cast is
        /// caught here, ocx stays null, and later property access throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (NordaRio.ISPPageLabelsInfo)GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
