/*
 * Central entry point that hands out library objects: Get<T> finds and instantiates a class in
 * this assembly that implements a requested factory interface, and the other methods build
 * unlocked documents, join and print parameters and printer settings directly. The first Get<T>
 * call runs Init, which stores the executing assembly in the shared interfaceAssembly field and
 * writes a trace of the temp folder's access rules; later calls reuse that field. Every public
 * method runs inside a Tracer scope for logging.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Security.AccessControl;
using System.Security.Principal;
using Torderel.PDFToolsSDK.PDFDocument.Business.Document;
using Torderel.PDFToolsSDK.PDFDocument.Business.Helper;
using Torderel.PDFToolsSDK.PDFDocument.Business.Join;
using Torderel.PDFToolsSDK.PDFDocument.Business.printing.DevMode;
using Torderel.PDFToolsSDK.PDFDocument.Business.PrintJob;
using Torderel.PDFToolsSDK.PDFException.Tracing;

namespace Torderel.PDFToolsSDK.PDFDocument
{
	public static class Factory
	{
		/// <summary>
		/// Stays null until the first Get&lt;T&gt;; all type lookups are limited to this assembly.
		/// </summary>
		private static Assembly interfaceAssembly;
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public static T Get<T>() where T : IFactoryInterface
		{
			using (Tracer.TraceMethod("Get<T>", typeof (T)))
			{
                if (interfaceAssembly == null) Init();

                var type = typeof(T);

                if (type == null) throw new TypeLoadException("typeof(T) = null");

				var assembly = type.Assembly;
				// T must be declared in this assembly, otherwise TypeLoadException is thrown
				// before any search.
				if (assembly == null || assembly != interfaceAssembly) throw new TypeLoadException();

				// The required set is T itself plus every interface T inherits, IFactoryInterface
				// included.
				var interfacesOfRequestedTypeByFullName = 
				    type.GetInterfaces()
				        .Concat(new[] {type})
				        .OrderBy(i => i.FullName);

				// A class qualifies when it can be created without arguments and none of the required
				// interfaces is missing from its own interfaces, so requesting IA : IFactoryInterface
				// matches any class implementing both.
				var typesOfInterfaceAssemblyImplementingThisInterface = 
				    interfaceAssembly.GetTypes()
				                     .Where(type1 =>
				                            type1.IsClass &&
				                            type1.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null &&
				                            !interfacesOfRequestedTypeByFullName
				                                    .Except(type1.GetInterfaces())
				                                    .Any());

				var count = typesOfInterfaceAssemblyImplementingThisInterface.Count();

				if (count == 0) throw new TypeLoadException("No suitable implementation was found for the given interface " + type.Name);

				// When several classes qualify, the one implementing the fewest interfaces (the closest
				// match, not a subclass made for another interface) is used; true permits a non-public
				// parameterless constructor.
				var instance = Activator.CreateInstance(typesOfInterfaceAssemblyImplementingThisInterface.OrderBy(type1 => type1.GetInterfaces().Length).First(), true);
				if (instance == null) throw new TypeLoadException();

				var result = (T) instance;
				if (result == null) throw new TypeLoadException();

				return result;
			}
		}

		public static IUnlockedDocument GetUnlockedDocument(string filename)
		{
			using (Tracer.TraceMethod("GetUnlockedDocument(string filename)", filename))
			{
				return new UnlockedDocument(filename);
			}
		}

        [ExcludeFromCodeCoverage]
		public static IUnlockedDocument GetUnlockedDocument(Stream stream)
		{
			// stream.Length is read for tracing first, so a null or non-seekable stream fails here
			// before the document is built.
			using (Tracer.TraceMethod("GetUnlockedDocument(Stream stream)", stream.Length))
			{
				return new UnlockedDocument(stream);
			}
		}

        [ExcludeFromCodeCoverage]
        public static IPDFJoinParameter GetJoinParameter(string filename, string password)
        {
            using (Tracer.TraceMethod("GetJoinParameter(string filename, string password)", filename))
            {
                // The plain password is turned into a SecureString and passed on; the password is
                // not among the traced values.
                return GetJoinParameter(filename, password.ConvertToSecureString());
            }
        }

        [ExcludeFromCodeCoverage]
        public static IPDFJoinParameter GetJoinParameter(Stream stream, string password)
        {
            using (Tracer.TraceMethod("GetJoinParameter(Stream stream, string password)"))
            {
                return GetJoinParameter(stream, password.ConvertToSecureString());
            }
        }

		public static IPDFJoinParameter GetJoinParameter(string filename, SecureString password = null)
		{
			using (Tracer.TraceMethod("GetJoinParameter(string filename, SecureString password = null)"))
			{
				return new JoinParameter(filename, password);
			}
		}

		public static IPDFJoinParameter GetJoinParameter(Stream stream, SecureString password = null)
		{
			using (Tracer.TraceMethod("GetJoinParameter(Stream stream, SecureString password = null)"))
			{
				return new JoinParameter(stream, password);
			}
		}

		public static IPDFJoinParameter GetJoinParameter(IUnlockedDocument unlockedDocument)
		{
			using (Tracer.TraceMethod("GetJoinParameter(IUnlockedDocument unlockedDocument)"))
			{
				return new JoinParameter(unlockedDocument);
			}
		}

        [ExcludeFromCodeCoverage]
		internal static IPDFPrintJobParameter GetPrintJobParameter(string filename)
		{
            return new PrintJobParameter(filename);
		}
        
		public static IDevMode GetDevMode(string printerName = "")
		{
			using (Tracer.TraceMethod("GetDevMode(string printerName)", printerName))
			{
				// Both null and the empty default fall back to the system default printer; if that
				// name is also empty, the original value goes to DevMode unchanged.
				if (string.IsNullOrEmpty(printerName))
				{
					var defaultPrinter = DefaultPrinter.Name;
					if (!string.IsNullOrEmpty(defaultPrinter))
					{
						printerName = defaultPrinter;
					}
				}

				return new DevMode(printerName);
			}
		}

        private static void Init()
        {
            if (interfaceAssembly == null)
            {
                interfaceAssembly = Assembly.GetExecutingAssembly();
                if (interfaceAssembly == null) throw new TypeLoadException("Assembly.GetExecutingAssembly() = null");
            }

            // Reached only from the first Get<T>, since Init sets interfaceAssembly before
            // returning.
            TraceTempPath();
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Debug Tool")]
		private static void TraceTempPath()
		{
			// Outside the try, so a failure resolving the temp root path propagates to the Get<T>
			// caller.
			var tempRootPath = TempPathAndFile.GetTempRootPath().ToString();

			Tracer.WriteLine("=====================================");
			Tracer.WriteLine("Access for GetTempRootPath: " + tempRootPath);
			try
			{
				var directoryInfo = new DirectoryInfo(tempRootPath);
				// Includes explicit and inherited rules, with identities given as NTAccount names.
				var rules = directoryInfo.GetAccessControl().GetAccessRules(true, true, typeof(NTAccount));
				var id = new WindowsPrincipal(WindowsIdentity.GetCurrent());

				foreach (AuthorizationRule rule in rules)
				{
					var entry = rule as FileSystemAccessRule;
					// Only rules whose rights include CreateFiles are reported; for each, the log
					// says whether the current Windows user belongs to that account or group.
					if (entry != null && (entry.FileSystemRights & FileSystemRights.CreateFiles) > 0)
					{
						var account = rule.IdentityReference as NTAccount;
						if (account == null) continue;

						if (id.IsInRole(account.Value))
						{
                            Tracer.WriteLine("Current user is in role of {0}, has write access", account.Value);
						}
                        else
                        {
                            Tracer.WriteLine("Current user is NOT in role of {0}, does not have write access", account.Value);
                        }
					}
				}
			}
			catch
			{
                // Any exception while reading the rules only logs this line, so a failure inside
                // the try never reaches the caller of Init.
                Tracer.WriteLine("Does NOT have write access!");
			}

			Tracer.WriteLine("=====================================");
			Tracer.Flush();
		}
	}
}
