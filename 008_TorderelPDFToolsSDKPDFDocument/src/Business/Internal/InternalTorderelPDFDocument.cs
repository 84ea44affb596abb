/*
 * Internal extension of the document class that exposes embedded files, a load diagnostic and two
 * print variants with a fixed copy count. Both print methods first check that the document is
 * open, the page range and the print range enum. They then copy the caller's settings into an
 * SPPrint with Copies forced to 0 or 1, call the native print and turn COM errors into the
 * toolkit's own exceptions.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using System.Runtime.InteropServices;
using System.Text;
using Torderel.PDFToolsSDK.PDFDocument.Business.Content.EmbeddedFiles;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Interface.Content.EmbeddedFiles;
using Torderel.PDFToolsSDK.PDFDocument.Interface.Internal;
using Torderel.PDFToolsSDK.PDFException;
using Torderel.PDFToolsSDK.PDFException.Tracing;
using NordaRio;

namespace Torderel.PDFToolsSDK.PDFDocument.Business.Internal
{
	[ExcludeFromCodeCoverage]
	internal class InternalTorderelPDFDocument : TorderelPDFDocument, IInternalTorderelPDFDocument
	{
		#region IInternalTorderelPDFDocument Members
		public IInternalPDFEmbeddedFileCollection InternalEmbeddedFiles
		{
			get
			{
				Validation.DocumentOpen(this);
				// A new wrapper bound to this document is built on every access, and the open
				// check runs first, so a closed document fails before any wrapper exists.
				return new InternalEmbeddedFileCollection(this);
			}
		}
	

		/// <summary>
		/// The log always receives the assembly identity, GAC origin, tool version and trace state,
		/// while the return value only tells whether the assembly came from the GAC.
		/// </summary>
		public bool TestTeamBuild_ReturnsTrueIfDllWasLoadedFromGac(out StringBuilder log)
		{
			log = new StringBuilder();
			log.AppendLine("Datum: " + DateTime.Now.ToString("F"));
			log.AppendLine("Assembly Name " + ComponentInfo.Name);
			log.AppendLine("FullName " + ComponentInfo.FullName);
			log.AppendLine("Version " + ComponentInfo.Version);
			log.AppendLine("Aus GAC geladen? " + ComponentInfo.WasLoadedFromGAC);
			log.AppendLine("ToolsSDK Version V" + ComponentInfo.ToolsSDKIIIVersion);
			log.AppendLine("Trace eingeschalten? " + ComponentInfo.TraceEnabled);
			if (ComponentInfo.TraceEnabled)
			{
				log.AppendLine("Trace File " + ComponentInfo.TraceFile);
			}
			// Queried from the native driver and appended as a raw unsigned number after a V
			// prefix.
			UInt32 sybeNoVersion = NativeMethods.GetSybeNoDriverVersion();
			log.AppendLine("SybeNo Version V" + sybeNoVersion);
			return ComponentInfo.WasLoadedFromGAC;
		}

		public bool PrintCopies0(IPDFPrint printSettings)
		{
			using (Tracer.TraceMethod("Print(IPDFPrint printSettings)"))
			{
				Validation.DocumentOpen(this);
				// All checks run before any SPPrint is built, so invalid input fails without
				// reaching the print engine.
				Validation.PageRange(printSettings.FromPage, printSettings.ToPage, PageCount);
				Validation.EnumNotDefined(printSettings.PrintRange, "printSetting.PrintRange");
				try
				{
					// Copies is fixed at 0 whatever the caller's settings hold, and PrintCopies1
					// differs only in using 1.
					SPPrint internalPrintSettings = new SPPrint
					{
						UseDevmode = printSettings.UseDevMode,
						Devmode = printSettings.DevMode.ToUInt32(),
						EndPage = printSettings.ToPage,
						JobName = printSettings.JobName,
						OutputFile = printSettings.PrintFilename,
						PrinterName = printSettings.PrinterName,
						StartPage = printSettings.FromPage,
						Copies = 0
					};
					Tracer.DumpObject((Expression<Func<IPDFPrint>>)(() => printSettings));
					// PrintEx signals success by returning zero, and any other value yields false
					// rather than an exception.
					bool result = (PDFControl.PrintEx(internalPrintSettings) == 0);
					Tracer.SetMethodReturnValue(result);
					return result;
				}
				catch (COMException ex)
				{
					// Only COM failures are rethrown as the toolkit's wrapping exception, and
					// other exception types pass through unchanged.
					throw COMExceptionHandler.GetWrappingException(ex);
				}
			}
		}

		public bool PrintCopies1(IPDFPrint printSettings)
		{
			// Traced under the same name as PrintCopies0, so trace output does not tell the two
			// apart.
			using (Tracer.TraceMethod("Print(IPDFPrint printSettings)"))
			{
				Validation.DocumentOpen(this);
				Validation.PageRange(printSettings.FromPage, printSettings.ToPage, PageCount);
				Validation.EnumNotDefined(printSettings.PrintRange, "printSetting.PrintRange");
				try
				{
					SPPrint internalPrintSettings = new SPPrint
					{
						UseDevmode = printSettings.UseDevMode,
						Devmode = printSettings.DevMode.ToUInt32(),
						EndPage = printSettings.ToPage,
						JobName = printSettings.JobName,
						OutputFile = printSettings.PrintFilename,
						PrinterName = printSettings.PrinterName,
						StartPage = printSettings.FromPage,
						Copies = 1
					};
					Tracer.DumpObject((Expression<Func<IPDFPrint>>)(() => printSettings));
					bool result = (PDFControl.PrintEx(internalPrintSettings) == 0);
					Tracer.SetMethodReturnValue(result);
					return result;
				}
				catch (COMException ex)
				{
					throw COMExceptionHandler.GetWrappingException(ex);
				}
			}
		}
		#endregion
	}
}
