/*
 * The printer settings of one printer as a Windows DEVMODE (DEVMODEW) in unmanaged memory (there is no printer
 * driver's DEVMODE on Linux); the properties read and write its fields, the defaults come from
 * System.Drawing.Printing (CUPS under Mono). DevModePointer is the address of the DEVMODE below 2 GiB (callers
 * keep it as a 32-bit number): when first asked for, the block is moved there with kernel32's GlobalLock (the
 * stand-in stubs/kernel32, compiled into libwinspool.so), and the control reads the settings from it.
 * new DevMode(printer, address) works on the DEVMODE at that address; Dispose frees the block, or marks one below
 * 2 GiB (which stays mapped) as no DEVMODE. SaveDevMode keeps the settings as this process's defaults for the
 * printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.printing.DevMode
{
    internal sealed class DevMode : IDevMode
    {
        /// <summary>Offsets of the DEVMODEW fields.</summary>
        private const int SpecVersionAt = 64, SizeAt = 68, DriverExtraAt = 70, FieldsAt = 72, OrientationAt = 76,
            PaperSizeAt = 78, PaperLengthAt = 80, PaperWidthAt = 82, ScaleAt = 84, CopiesAt = 86, DefaultSourceAt = 88,
            PrintQualityAt = 90, ColorAt = 92, DuplexAt = 94, CollateAt = 100, NupAt = 180;

        private static readonly Dictionary<string, DevMode> Saved = new Dictionary<string, DevMode>();

        private PrinterSettings printer;
        private IntPtr block;
        /// <summary>Whether the block is this DevMode's own, and whether it lies below 2 GiB.</summary>
        private bool owned, locked;
        private PaperSize paperSize;
        private PaperSource defaultSource;

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);

        public DevMode() : this(string.Empty)
        {
        }

        public DevMode(string printerName)
        {
            block = Marshal.AllocHGlobal(Size);
            owned = true;
            PrinterName = printerName;
            DevMode saved;
            lock (Saved)
                Saved.TryGetValue(PrinterName, out saved);
            if (saved != null)
                CopyFrom(saved);
        }

        /// <summary>The DEVMODE at an address from DevModePointer; ArgumentException when there is none (0, or disposed).</summary>
        public DevMode(string printerName, uint address)
        {
            block = new IntPtr(address);
            if (address == 0 || Marshal.ReadInt16(block, SizeAt) == 0)
                throw new ArgumentException("No DEVMODE at " + address, nameof(address));
            locked = true;
            printer = new PrinterSettings();
            printer.PrinterName = string.IsNullOrEmpty(printerName) ? Marshal.PtrToStringUni(block) : printerName;
            paperSize = new PaperSize("DEVMODE", (int)Math.Round(PaperWidth / 2.54), (int)Math.Round(PaperLength / 2.54));
            paperSize.RawKind = Get(PaperSizeAt);
            defaultSource = PaperSources.Cast<PaperSource>().FirstOrDefault(source => source.RawKind == Get(DefaultSourceAt));
        }

        public string PrinterName
        {
            get { return printer.PrinterName ?? string.Empty; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                    Validation.PrinterIsInstalled(value, nameof(PrinterName));
                printer = new PrinterSettings();
                if (!string.IsNullOrEmpty(value))
                    printer.PrinterName = value;
                Marshal.Copy(new byte[Size], 0, block, Size);
                Marshal.Copy(DeviceName.ToCharArray(), 0, block, DeviceName.Length);
                Set(SpecVersionAt, SpecVersion);
                Set(SizeAt, Size);
                Marshal.WriteInt32(block, FieldsAt, Fields);
                var page = printer.DefaultPageSettings;
                Orientation = page.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait;
                PaperSize = page.PaperSize;
                DefaultSource = page.PaperSource;
                Copies = printer.Copies;
                Collate = printer.Collate;
                Duplex = printer.Duplex == System.Drawing.Printing.Duplex.Vertical ? PageDuplex.Vertical
                    : printer.Duplex == System.Drawing.Printing.Duplex.Horizontal ? PageDuplex.Horizontal : PageDuplex.Simplex;
                Color = page.Color ? PrintColor.Color : PrintColor.Monochrome;
                Scale = 100;
                PrintQuality = (short)(page.PrinterResolution?.X ?? 300);
                Nup = PrinterNup.NupSystem;
            }
        }

        public IntPtr DevModePointer
        {
            get
            {
                if (!locked)
                {
                    IntPtr low = GlobalLock(block);
                    GlobalUnlock(block);
                    Marshal.FreeHGlobal(block);
                    block = low;
                    locked = true;
                }
                return block;
            }
        }

        public void SaveDevMode()
        {
            var copy = new DevMode(PrinterName);
            copy.CopyFrom(this);
            lock (Saved)
                Saved[PrinterName] = copy;
        }

        public string DeviceName => PrinterName.Length > 31 ? PrinterName.Substring(0, 31) : PrinterName;

        public short SpecVersion => 0x0401;

        public short DriverVersion => 0;

        /// <summary>The size of a DEVMODEW structure.</summary>
        public short Size => 220;

        public short DriverExtra { get { return Get(DriverExtraAt); } set { Set(DriverExtraAt, value); } }

        /// <summary>DM_ORIENTATION, DM_PAPERSIZE, DM_PAPERLENGTH, DM_PAPERWIDTH, DM_SCALE, DM_COPIES, DM_DEFAULTSOURCE,
        /// DM_PRINTQUALITY, DM_COLOR, DM_DUPLEX, DM_COLLATE, DM_NUP: the fields this DevMode holds.</summary>
        public int Fields => 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x100 | 0x200 | 0x400 | 0x800 | 0x1000 | 0x8000 | 0x40;

        public PageOrientation Orientation
        {
            get { return (PageOrientation)Get(OrientationAt); }
            set { Set(OrientationAt, (short)value); }
        }

        public PrinterSettings.PaperSizeCollection PaperSizes => printer.PaperSizes;

        public PaperSize PaperSize
        {
            get { return paperSize; }
            set
            {
                paperSize = value;
                Set(PaperSizeAt, (short)value.RawKind);
                Set(PaperLengthAt, (short)Math.Round(value.Height * 2.54));
                Set(PaperWidthAt, (short)Math.Round(value.Width * 2.54));
            }
        }

        /// <summary>In tenths of a millimetre (PaperSize is in hundredths of an inch).</summary>
        public short PaperLength => Get(PaperLengthAt);

        public short PaperWidth => Get(PaperWidthAt);

        public short Scale { get { return Get(ScaleAt); } set { Set(ScaleAt, value); } }

        public int MaximumCopies => printer.MaximumCopies;

        public short Copies { get { return Get(CopiesAt); } set { Set(CopiesAt, value); } }

        public PrinterSettings.PaperSourceCollection PaperSources => printer.PaperSources;

        public short DefaultSourceRawKind
        {
            get { return (short)(DefaultSource?.RawKind ?? 0); }
            set
            {
                foreach (PaperSource source in PaperSources)
                    if (source.RawKind == value)
                        DefaultSource = source;
            }
        }

        public PaperSource DefaultSource
        {
            get { return defaultSource; }
            set
            {
                defaultSource = value;
                Set(DefaultSourceAt, (short)(value?.RawKind ?? 0));
            }
        }

        public short PrintQuality { get { return Get(PrintQualityAt); } set { Set(PrintQualityAt, value); } }

        public bool SupportsColor => printer.SupportsColor;

        public PrintColor Color { get { return (PrintColor)Get(ColorAt); } set { Set(ColorAt, (short)value); } }

        public bool CanDuplex => printer.CanDuplex;

        public PageDuplex Duplex { get { return (PageDuplex)Get(DuplexAt); } set { Set(DuplexAt, (short)value); } }

        public PrintTrueType TTOption => PrintTrueType.Download;

        /// <summary>DMCOLLATE_TRUE (1) or DMCOLLATE_FALSE (0).</summary>
        public bool Collate { get { return Get(CollateAt) == 1; } set { Set(CollateAt, (short)(value ? 1 : 0)); } }

        public PrinterNup Nup
        {
            get { return (PrinterNup)Marshal.ReadInt32(block, NupAt); }
            set { Marshal.WriteInt32(block, NupAt, (int)value); }
        }

        public PrinterIcmMethod ICMMethod => PrinterIcmMethod.None;

        public PrinterIcmIntend ICMIntent => PrinterIcmIntend.Saturate;

        public uint MediaType => 0;

        public PrinterDither DitherType => PrinterDither.None;

        private void CopyFrom(DevMode source)
        {
            DriverExtra = source.DriverExtra;
            Orientation = source.Orientation;
            PaperSize = source.PaperSize;
            Scale = source.Scale;
            Copies = source.Copies;
            DefaultSource = source.DefaultSource;
            PrintQuality = source.PrintQuality;
            Color = source.Color;
            Duplex = source.Duplex;
            Collate = source.Collate;
            Nup = source.Nup;
        }

        private short Get(int offset) => Marshal.ReadInt16(block, offset);

        private void Set(int offset, short value) => Marshal.WriteInt16(block, offset, value);

        public void Dispose()
        {
            if (owned && !locked)
                Marshal.FreeHGlobal(block);
            else if (owned)
                Set(SizeAt, 0);
            owned = false;
        }
    }
}
