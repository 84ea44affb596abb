/*
 * Hosts an ActiveX pen component and exposes its line width as a double. AxHost creates the
 * control from the CLSID given to the base constructor, then calls AttachInterfaces, which fills
 * ocx or leaves it null if the cast fails.
 */
namespace AxNordaRio
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClsidAttribute("{2c279747-6eae-4502-9a41-c00b58395512}")]
    [DesignTimeVisible(true)]
    public class AxSPPen : AxHost
    {
        private NordaRio.ISPPen ocx;

        public AxSPPen() : base("2c279747-6eae-4502-9a41-c00b58395512")
        {
        }

        /// <summary>
        /// Get and set go straight to the control on every access, and both throw
        /// InvalidActiveXStateException until ocx is attached. No range is checked here, so any
        /// double, including zero or a negative value, is forwarded as given.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual double LineWidth
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LineWidth", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LineWidth;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("LineWidth", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LineWidth = value;
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = ((NordaRio.ISPPen)(this.GetOcx()));
            }
            catch (System.Exception)
            {
            }
        }
    }
}
