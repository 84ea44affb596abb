/*
 * The printer settings of one printer in the shape of a Windows DEVMODE, held in managed memory (there is
 * no printer driver's DEVMODE on Linux). The defaults come from System.Drawing.Printing (CUPS under Mono).
 * DevModePointer hands out a small handle instead of a memory address: new DevMode(printer, handle) reads
 * the settings behind it, the print job passes it to the control, Dispose releases it. SaveDevMode keeps
 * the settings as this process's defaults for the printer.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.printing.DevMode
{
    internal sealed class DevMode : IDevMode
    {
        private static readonly Dictionary<uint, DevMode> Handles = new Dictionary<uint, DevMode>();
        private static readonly Dictionary<string, DevMode> Saved = new Dictionary<string, DevMode>();
        private static uint lastHandle;

        private PrinterSettings printer;
        private uint handle;

        public DevMode() : this(string.Empty)
        {
        }

        public DevMode(string printerName)
        {
            PrinterName = printerName;
            DevMode saved;
            lock (Saved)
                Saved.TryGetValue(PrinterName, out saved);
            if (saved != null)
                CopyFrom(saved);
        }

        /// <summary>The settings behind a handle from DevModePointer; ArgumentException when it is not (or no longer) handed out.</summary>
        public DevMode(string printerName, uint address)
        {
            DevMode source;
            lock (Handles)
                if (!Handles.TryGetValue(address, out source))
                    throw new ArgumentException("Unknown DevMode handle " + address, nameof(address));
            PrinterName = string.IsNullOrEmpty(printerName) ? source.PrinterName : printerName;
            CopyFrom(source);
        }

        public string PrinterName
        {
            get { return printer.PrinterName ?? string.Empty; }
            set
            {
                printer = new PrinterSettings();
                if (!string.IsNullOrEmpty(value))
                    printer.PrinterName = value;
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
                lock (Handles)
                {
                    if (handle == 0)
                    {
                        handle = ++lastHandle;
                        Handles[handle] = this;
                    }
                }
                return new IntPtr(handle);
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

        public short DriverExtra { get; set; }

        /// <summary>DM_ORIENTATION, DM_PAPERSIZE, DM_PAPERLENGTH, DM_PAPERWIDTH, DM_SCALE, DM_COPIES, DM_DEFAULTSOURCE,
        /// DM_PRINTQUALITY, DM_COLOR, DM_DUPLEX, DM_COLLATE, DM_NUP: the fields this DevMode holds.</summary>
        public int Fields => 0x1 | 0x2 | 0x4 | 0x8 | 0x10 | 0x100 | 0x200 | 0x400 | 0x800 | 0x1000 | 0x8000 | 0x40;

        public PageOrientation Orientation { get; set; }

        public PrinterSettings.PaperSizeCollection PaperSizes => printer.PaperSizes;

        public PaperSize PaperSize { get; set; }

        /// <summary>In tenths of a millimetre (PaperSize is in hundredths of an inch).</summary>
        public short PaperLength => (short)Math.Round(PaperSize.Height * 0.254);

        public short PaperWidth => (short)Math.Round(PaperSize.Width * 0.254);

        public short Scale { get; set; }

        public int MaximumCopies => printer.MaximumCopies;

        public short Copies { get; set; }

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

        public PaperSource DefaultSource { get; set; }

        public short PrintQuality { get; set; }

        public bool SupportsColor => printer.SupportsColor;

        public PrintColor Color { get; set; }

        public bool CanDuplex => printer.CanDuplex;

        public PageDuplex Duplex { get; set; }

        public PrintTrueType TTOption => PrintTrueType.Download;

        public bool Collate { get; set; }

        public PrinterNup Nup { get; set; }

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

        public void Dispose()
        {
            lock (Handles)
                if (handle != 0)
                    Handles.Remove(handle);
            handle = 0;
        }
    }
}
