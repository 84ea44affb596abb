/*
 * Hosts a layer-information ActiveX object as a Windows Forms control and exposes eight of its
 * properties as pass-through accessors: a name, three flags and four references to other
 * layer-information objects. The AxHost base creates the component from the class id passed to the
 * constructor and then calls AttachInterfaces, which stores the typed interface in ocx. Each
 * accessor reads or writes through ocx, caches nothing, and throws InvalidActiveXStateException
 * naming the property and the get or set while ocx is null. The four object-valued properties let
 * a caller step from one entry to the objects the component links as parent, child, next and
 * previous.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxNordaRio
{
    /// <summary>
    /// The class id here repeats the string given to the base constructor, which AxHost uses to
    /// create the component.
    /// </summary>
    [AxHost.ClsidAttribute("{AB400CE4-25AB-42BE-8E23-80529D9F54DD}")]
    [DesignTimeVisible(true)]
    public class AxSPLayerInfo : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces and left null if the cast fails, which makes every accessor
        /// below throw rather than reach the component.
        /// </summary>
        private NordaRio.ISPLayerInfo ocx;

        public AxSPLayerInfo()
            : base("AB400CE4-25AB-42BE-8E23-80529D9F54DD")
        {

        }

        /// <summary>
        /// Hidden from designer serialization, so a value chosen in the designer is not written
        /// into the form's code; assign it at run time after the control has been created.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1)]
        public virtual string LayerName
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LayerName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LayerName;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LayerName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LayerName = value;
            }
        }

        /// <summary>
        /// The bool goes to the component and comes back unchanged, and this property sets no other
        /// property, so one flag can be changed without touching the others.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(2)]
        public virtual bool LayerState
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LayerState", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.LayerState;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("LayerState", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.LayerState = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(3)]
        public virtual bool Modifiable
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Modifiable", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.Modifiable;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("Modifiable", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.Modifiable = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(4)]
        public virtual bool RepresentLayer
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RepresentLayer", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.RepresentLayer;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("RepresentLayer", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.RepresentLayer = value;
            }
        }

        /// <summary>
        /// This and the three properties after it carry Browsable(false), so they stay out of the
        /// property grid. A get returns whatever object the component holds, and a set hands the
        /// given object over as is.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(5)]
        public virtual NordaRio.SPLayerInfo ParentInfo
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ParentInfo;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ParentInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ParentInfo = value;
            }
        }

        /// <summary>
        /// Follows the same pattern as ParentInfo but uses dispatch id 6; the invoke kind in the
        /// exception shows whether a read or a write was attempted.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(6)]
        public virtual NordaRio.SPLayerInfo ChildInfo
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ChildInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.ChildInfo;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("ChildInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.ChildInfo = value;
            }
        }

        /// <summary>
        /// Forwards to the component's NextInfo member under dispatch id 7, so stepping repeatedly
        /// through NextInfo visits the objects the component returns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(7)]
        public virtual NordaRio.SPLayerInfo NextInfo
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NextInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.NextInfo;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("NextInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.NextInfo = value;
            }
        }

        /// <summary>
        /// Mirrors NextInfo in the other direction under dispatch id 8; like every accessor here,
        /// it fails the same way before AttachInterfaces has set ocx.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(8)]
        public virtual NordaRio.SPLayerInfo PrevInfo
        {
            get
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrevInfo", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return ocx.PrevInfo;
            }
            set
            {
                if (ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("PrevInfo", AxHost.ActiveXInvokeKind.PropertySet);
                }
                ocx.PrevInfo = value;
            }
        }

        /// <summary>
        /// AxHost calls this after creating the component. An exception from GetOcx or the cast is
        /// caught and not passed on, so the failure shows up only later as an
        /// InvalidActiveXStateException from the first accessor used.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                ocx = (NordaRio.ISPLayerInfo)GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
