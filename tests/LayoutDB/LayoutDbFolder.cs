using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Torderel.Tests.LayoutDB
{
    /// <summary>
    /// A folder of one test: a copy of the built admin tool (005) with its own ConfigDB data file
    /// (component B0000014, its data path with LayoutDB.MDF made from the TORDEREL schema).
    /// </summary>
    public sealed class LayoutDbFolder : IDisposable
    {
        public const string DpId = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";

        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "layoutdb-" + Guid.NewGuid().ToString("N"));
        public string Program => Path.Combine(Dir, "prog");
        public string Data => Path.Combine(Dir, "data");
        public string ConfigDBFile => Path.Combine(Program, "ConfigDB.xml");

        /// <param name="appSection">entries of the component's app section, e.g. DB_IsNoSQL</param>
        /// <param name="more">further Directory elements of B0000014 and further ConfigDB elements</param>
        public LayoutDbFolder(string appSection = "", string directories = "", string more = "")
        {
            Directory.CreateDirectory(Data);
            Directory.CreateDirectory(Program);
            foreach (var file in Directory.GetFiles(Path.Combine(Root, "005_TORDERELDruckserviceLayoutDBAdmi/bin/Debug/net48")))
            {
                File.Copy(file, Path.Combine(Program, Path.GetFileName(file)));
            }
            File.WriteAllText(ConfigDBFile, "<ConfigDB><Component Id=\"B0000014\" ProgPath=\".\" ProductName=\"Druckservice\" ProductVersion=\"10.2\">" +
                "<Directory Id=\"" + DpId + "\" Index=\"1\" Category=\"Data\" Path=\"" + Data + "\" Active=\"true\"/>" + directories +
                "<AppSection Machine=\"Local\">" + appSection + "</AppSection></Component>" + more + "</ConfigDB>");
            Sqlite(File.ReadAllText(Path.Combine(Root, "002_TorderelDruckservice/TORDEREL.sql")));
        }

        public void Dispose()
        {
            Directory.Delete(Dir, true);
        }

        private static string FindRoot(string folder)
        {
            return File.Exists(Path.Combine(folder, "Torderel.sln")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        private string Start(string file, string arguments, string input)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Dir };
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                Assert.True(process.ExitCode == 0, output);
                return output.Replace("\r", "").Trim();
            }
        }

        /// <summary>Runs SQL on the layout database with sqlite3 and returns what it prints.</summary>
        public string Sqlite(string sql)
        {
            return Start("sqlite3", "\"" + Path.Combine(Data, "LayoutDB.MDF") + "\"", sql);
        }

        /// <summary>Starts the admin tool as the README does (mono, arguments as given on a command line).</summary>
        public string Run(string arguments)
        {
            return Start("mono", "\"" + Path.Combine(Program, "TORDEREL.Druckservice.LayoutDBAdministration.exe") + "\" " + arguments, "");
        }
    }
}
