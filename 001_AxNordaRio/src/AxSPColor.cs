/*
 * Hosts an ActiveX color component in Windows Forms and exposes its red, green and blue channels
 * as properties. AxHost creates the control from the CLSID passed to the base constructor, then
 * calls AttachInterfaces, which casts the control to ISPColor and stores it in ocx. Every property
 * reads or writes through ocx on each access and keeps no copy of its own. While ocx is still
 * null, every property throws InvalidActiveXStateException.
 */
namespace AxNordaRio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClsidAttribute("{d7356f74-34bb-449d-90f1-d17904d751af}")]
    [DesignTimeVisible(true)]
    public class AxSPColor : AxHost
    {
        /// <summary>
        /// Typed interface to the hosted control; it stays null until AttachInterfaces succeeds,
        /// and each getter and setter tests it before calling through.
        /// </summary>
        private NordaRio.ISPColor ocx;

        public AxSPColor() : base("d7356f74-34bb-449d-90f1-d17904d751af")
        {
        }

        /// <summary>
        /// Hidden stops the designer from writing this property into generated form code, and
        /// DispId 1 maps it to the component's dispatch id. The channel is a ushort, so any value
        /// from 0 to 65535 is forwarded as given, with no scaling.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual ushort ColorR
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorR", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ColorR;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorR", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ColorR = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual ushort ColorG
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorG", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ColorG;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorG", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ColorG = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual ushort ColorB
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorB", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ColorB;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("ColorB", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ColorB = value;
            }
        }

        /// <summary>
        /// If GetOcx or the cast throws, the exception is caught here and ocx stays null. The
        /// failure then shows up as InvalidActiveXStateException from whichever property is used
        /// first.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPColor)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
