// Stand-in base class for the ActiveX wrappers of 001 (Mono's System.Windows.Forms.AxHost cannot host an ActiveX
// control): AxNordaRio.AxHost is found before the `using System.Windows.Forms` import, so AxGalmeZoControl and the
// AxSP* wrappers run unchanged. It creates the managed stand-in behind the wrapper's coclass interface (NordaRio,
// e.g. GalmeZoControlClass for AxGalmeZoControl) instead of an ActiveX instance, hands it to GetOcx() and
// AttachInterfaces(), reaches Control's own members where Mono's AxHost throws, never connects an event sink
// (CreateSink), and paints the control's area through GalmeZoControlClass.Paint.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxNordaRio
{
    public class AxHost : System.Windows.Forms.AxHost, ISupportInitialize
    {
        private delegate bool PreProcess(Control control, ref Message msg);
        private delegate void Process(Control control, ref Message msg);

        private static readonly FieldInfo InstanceField =
            typeof(System.Windows.Forms.AxHost).GetField("instance", BindingFlags.Instance | BindingFlags.NonPublic);
        private static readonly Action<Control> ControlCreateHandle = NonVirtual<Action<Control>>("CreateHandle");
        private static readonly Action<Control, bool> ControlSetVisibleCore = NonVirtual<Action<Control, bool>>("SetVisibleCore");
        private static readonly Action<Control, EventArgs> ControlOnHandleCreated = NonVirtual<Action<Control, EventArgs>>("OnHandleCreated");
        private static readonly Action<Control, EventArgs> ControlOnLostFocus = NonVirtual<Action<Control, EventArgs>>("OnLostFocus");
        private static readonly PreProcess ControlPreProcessMessage = NonVirtual<PreProcess>("PreProcessMessage");
        private static readonly Process ControlWndProc = NonVirtual<Process>("WndProc");
        private static readonly Func<Control, char, bool> ControlProcessMnemonic = NonVirtual<Func<Control, char, bool>>("ProcessMnemonic");
        private static readonly Func<Control, char, bool> ControlIsInputChar = NonVirtual<Func<Control, char, bool>>("IsInputChar");
        private static readonly Func<Control, Rectangle, SizeF, BoundsSpecified, Rectangle> ControlGetScaledBounds =
            NonVirtual<Func<Control, Rectangle, SizeF, BoundsSpecified, Rectangle>>("GetScaledBounds");

        public AxHost(string clsid) : base(clsid)
        {
        }

        /// <summary>A delegate that calls Control's own implementation of a virtual member (not AxHost's override).</summary>
        private static T NonVirtual<T>(string name) where T : Delegate
        {
            var invoke = typeof(T).GetMethod("Invoke");
            var types = Array.ConvertAll(invoke.GetParameters(), p => p.ParameterType);
            var args = new Type[types.Length - 1];
            Array.Copy(types, 1, args, 0, args.Length);
            var target = typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, args, null);
            var method = new DynamicMethod(name, invoke.ReturnType, types, typeof(AxHost).Module, true);
            var il = method.GetILGenerator();
            for (short i = 0; i < types.Length; i++)
                il.Emit(OpCodes.Ldarg, i);
            il.Emit(OpCodes.Call, target);
            il.Emit(OpCodes.Ret);
            return (T)method.CreateDelegate(typeof(T));
        }

        /// <summary>Creates the managed object behind the wrapper's coclass interface (AxSPPen: NordaRio.SPPen) once.</summary>
        private void CreateInstance()
        {
            if (InstanceField.GetValue(this) != null)
                return;
            Type coclass = null;
            for (var type = GetType(); coclass == null && type != typeof(AxHost); type = type.BaseType)
            {
                var face = typeof(NordaRio.GalmeZoControl).Assembly.GetType("NordaRio." + type.Name.Substring(2));
                coclass = face?.GetCustomAttribute<CoClassAttribute>()?.CoClass;
            }
            if (coclass == null || coclass.IsImport)
                return;
            var instance = Activator.CreateInstance(coclass);
            InstanceField.SetValue(this, instance);
            if (instance is NordaRio.GalmeZoControlClass control)
                control.Changed += (sender, e) => Invalidate();
            AttachInterfaces();
        }

        void ISupportInitialize.EndInit() => CreateInstance();

        protected override void CreateHandle()
        {
            CreateInstance();
            ControlCreateHandle(this);
        }

        protected override void SetVisibleCore(bool value) => ControlSetVisibleCore(this, value);

        protected override void OnHandleCreated(EventArgs e) => ControlOnHandleCreated(this, e);

        protected override void OnLostFocus(EventArgs e) => ControlOnLostFocus(this, e);

        public override bool PreProcessMessage(ref Message msg) => ControlPreProcessMessage(this, ref msg);

        protected override void WndProc(ref Message m) => ControlWndProc(this, ref m);

        protected override bool ProcessMnemonic(char charCode) => ControlProcessMnemonic(this, charCode);

        protected override bool IsInputChar(char charCode) => ControlIsInputChar(this, charCode);

        protected override Rectangle GetScaledBounds(Rectangle bounds, SizeF factor, BoundsSpecified specified) =>
            ControlGetScaledBounds(this, bounds, factor, specified);

        protected new bool PropsValid() => GetOcx() != null;

        protected new static Color GetColorFromOleColor(uint color) => ColorTranslator.FromOle((int)color);

        protected new static uint GetOleColorFromColor(Color color) => (uint)ColorTranslator.ToOle(color);

        protected override void OnPaint(PaintEventArgs e)
        {
            if (GetOcx() is NordaRio.GalmeZoControlClass control)
                control.Paint(e.Graphics, ClientRectangle);
            else
                e.Graphics.Clear(BackColor);
        }

        protected override void Dispose(bool disposing)
        {
            // The instance is a managed object: AxHost would release it as a COM object.
            InstanceField.SetValue(this, null);
            base.Dispose(disposing);
        }
    }
}
