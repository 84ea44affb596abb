// Stand-in for the maker's library Torderel.PDFToolsSDK.PDFException: identity and folders of the installed
// SDK, taken from this assembly's own location, and the trace state of System.Diagnostics.Trace.
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Torderel.PDFToolsSDK.PDFException
{
    public static class ComponentInfo
    {
        private static Assembly Assembly => typeof(ComponentInfo).Assembly;

        public static string Name => Assembly.GetName().Name;

        public static string FullName => Assembly.FullName;

        public static string Version => Assembly.GetName().Version.ToString();

        public static bool WasLoadedFromGAC => Assembly.GlobalAssemblyCache;

        public static string ToolsSDKIIIVersion => Assembly.GetName().Version.Major.ToString();

        /// <summary>The folder the SDK's assemblies are installed in.</summary>
        public static string ToolsSDKProgramDirectory => Path.GetDirectoryName(Assembly.Location);

        /// <summary>The folder of the SDK's control and its files (language DLLs): installed with the assemblies.</summary>
        public static string ToolsSDKIIIProgramDirectory => ToolsSDKProgramDirectory;

        /// <summary>True when a trace file is configured (a TextWriterTraceListener on System.Diagnostics.Trace).</summary>
        public static bool TraceEnabled => TraceFile != null;

        public static string TraceFile =>
            Trace.Listeners.OfType<TextWriterTraceListener>().Select(l => l.Writer).OfType<StreamWriter>()
                .Select(w => w.BaseStream).OfType<FileStream>().Select(s => s.Name).FirstOrDefault();
    }
}
