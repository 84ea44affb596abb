/*
 * Each test runs the ConvSQL executable under mono against SQLite files built anew in its own temp
 * folder. The constructor feeds tests/ConvSQL/Access.sql into the source file and the layout
 * schema script into the target, both through the sqlite3 command-line tool. Start is the one
 * process runner, and Sqlite, Run and Query build on it. A test checks the exit code (0 when the
 * copy succeeds, 255 when it is refused), then reads the layout tables back as sqlite3's
 * pipe-separated rows.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Torderel.Tests.ConvSQL
{
    /// <summary>Runs ConvSQL (002) as the README starts it, on databases made with sqlite3.</summary>
    public class ConvSQLTests : IDisposable
    {
        /// <summary>
        /// Passed as the DataPathId argument: two different values let the one source be copied
        /// twice as separate applications, and reusing Guid2 brings the refusal.
        /// </summary>
        private const string Guid1 = "3f2504e0-4f89-11d3-9a0c-0305e82c3301";
        private const string Guid2 = "11111111-2222-3333-4444-555555555555";

        /// <summary>
        /// Walks up from the test binary folder to the one holding Torderel.sln; the scripts, the
        /// executable and its log are all found relative to it.
        /// </summary>
        private static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so each test instance works in a
        /// folder of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "convsql-" + Guid.NewGuid().ToString("N"));
        private string Access => Path.Combine(dir, "Access.mdb");
        private string Layout => Path.Combine(dir, "LayoutDB.MDF");

        public ConvSQLTests()
        {
            Directory.CreateDirectory(dir);
            Sqlite(Access, File.ReadAllText(Path.Combine(Root, "tests/ConvSQL/Access.sql")));
            Sqlite(Layout, File.ReadAllText(Path.Combine(Root, "002_TorderelDruckservice/TORDEREL.sql")));
        }

        public void Dispose()
        {
            // xUnit makes a new instance per test, so this removes only the current test's folder
            // with both database files.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// BaseDirectory ends with a slash, and GetDirectoryName of "a/b/" is "a/b" again, so the
        /// trim is what makes each step go up one level; past the file system root the folder
        /// becomes null and Path.Combine throws.
        /// </summary>
        private static string FindRoot(string folder)
        {
            return File.Exists(Path.Combine(folder, "Torderel.sln")) ? folder : FindRoot(Path.GetDirectoryName(folder.TrimEnd('/')));
        }

        /// <summary>
        /// Closing stdin after writing tells sqlite3 the script is complete. The result is the exit
        /// code, a newline, then trimmed stdout directly followed by trimmed stderr, e.g. exit 0
        /// with output "a|b" gives "0\na|b".
        /// </summary>
        private static string Start(string file, string arguments, string input)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root };
            using (var process = Process.Start(info))
            {
                process.StandardInput.Write(input);
                process.StandardInput.Close();
                var output = process.StandardOutput.ReadToEnd();
                var error = process.StandardError.ReadToEnd();
                Assert.True(process.WaitForExit(60000));
                return process.ExitCode + "\n" + output.Trim() + error.Trim();
            }
        }

        private static string Sqlite(string db, string sql)
        {
            // The quotes keep a path with spaces as one argument; the StartsWith check also
            // ensures a one-digit code, so Substring(2) cuts exactly "0\n".
            var result = Start("sqlite3", "\"" + db + "\"", sql);
            Assert.StartsWith("0\n", result);
            return result.Substring(2);
        }

        private int Run(params string[] args)
        {
            // Each argument is wrapped in quotes, ("a", "b") becoming "a" "b"; the relative exe
            // path resolves because Start runs in Root. Only the exit code before the first
            // newline is returned.
            var result = Start("mono", "002_TorderelDruckservice/bin/Debug/net48/Torderel.Druckservice.ConvSQL.exe \"" + string.Join("\" \"", args) + "\"", "");
            return int.Parse(result.Substring(0, result.IndexOf('\n')));
        }

        private string Query(string sql)
        {
            return Sqlite(Layout, sql).Replace("\r", "");
        }

        [Fact]
        public void CopiesAccessDatabaseWithRemappedKeysAndRefusesItsAppIdTwice()
        {
            // The first copy becomes AppId 1; the assertions below read only AppId 2.
            Assert.Equal(0, Run("B0000014", Guid1, Access, Layout, "SRV01", "1"));
            // The second copy gets new ids throughout, so its keys must have been remapped.
            Assert.Equal(0, Run("B0000014", Guid2, Access, Layout, "SRV02", "2"));

            // DataPath comes out as the temp folder holding the source file; the other columns
            // echo the arguments of the second run.
            Assert.Equal("2|" + Guid2 + "|" + dir + "|B0000014|SRV02|2", Query("SELECT AppId, DataPathId, DataPath, KomponentId, ServerName, IndexKonfig FROM u_ps_Application WHERE AppId = 2"));
            Assert.Equal("10.2|10.2.1\n1", Query("SELECT VersionDB, VersionApp FROM u_ps_DBGeneral WHERE AppId = 2; SELECT count(*) FROM u_ps_Integrity WHERE AppId = 2"));
            Assert.Equal("Meier\nSchulz", Query("SELECT Name FROM u_ps_User WHERE AppId = 2 ORDER BY Name"));
            // Variant, its doc type, owner, Parent and DuplicateParent: all rows of the second copy.
            Assert.Equal("Kanzlei|Brief|Schulz|Standard|\nRechnung|Rechnung|Admin|Standard|Kanzlei\nStandard|Brief|Meier||",
                Query("SELECT lv.Name, d.DocType, u.Name, p.Name, dp.Name FROM u_ps_LayoutVariant lv JOIN u_ps_DocType d ON d.DocTypeID = lv.DocTypeID AND d.AppId = 2 " +
                      "JOIN u_ps_User u ON u.UserID = lv.Owner AND (u.AppId = 2 OR u.UserID = 1) LEFT JOIN u_ps_LayoutVariant p ON p.LayoutVariantID = lv.Parent AND p.AppId = 2 " +
                      "LEFT JOIN u_ps_LayoutVariant dp ON dp.LayoutVariantID = lv.DuplicateParent AND dp.AppId = 2 WHERE lv.AppId = 2 ORDER BY lv.Name"));
            // KanzleiLayoutID must point at the second copy's own Kanzlei variant, not at an id of
            // the first copy.
            Assert.Equal("Brief|Kanzlei", Query("SELECT d.DocType, lv.Name FROM u_ps_DocType d JOIN u_ps_LayoutVariant lv ON lv.LayoutVariantID = d.KanzleiLayoutID AND lv.AppId = 2 WHERE d.AppId = 2"));
            // The Kanzlei variant's Date is set to the day of the run.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Query("SELECT date(Date) FROM u_ps_LayoutVariant WHERE AppId = 2 AND Name = 'Kanzlei'"));
            Assert.Equal("Kanzlei|Farbe\nRechnung|Duplikat\nRechnung|Archiv",
                Query("SELECT lv.Name, e.AttributeName FROM u_ps_ExtendedAttributes e JOIN u_ps_LayoutVariant lv USING (LayoutVariantID, AppId) WHERE AppId = 2; " +
                      "SELECT lv.Name, t.DuplicateText FROM u_ps_DuplicateLayoutAssign a JOIN u_ps_LayoutVariant lv USING (LayoutVariantID, AppId) JOIN u_ps_DuplicateText t USING (DuplicateTextID, AppId) WHERE AppId = 2; " +
                      "SELECT d.DocType, e.AttributeName FROM u_ps_ExtendedAttributesDocType e JOIN u_ps_DocType d USING (DocTypeID, AppId) WHERE AppId = 2"));
            Assert.Equal("Admin|Rechnung|Rechnung|\\\\PRINTSRV\\Laser1\nMeier|Brief|Standard|\\\\PRINTSRV\\Laser2",
                Query("SELECT u.Name, d.DocType, lv.Name, p.Printer FROM u_ps_DfltLayoutAssign a JOIN u_ps_User u ON u.UserID = a.UserID JOIN u_ps_DocType d ON d.DocTypeID = a.DocTypeID AND d.AppId = 2 " +
                      "JOIN u_ps_LayoutVariant lv ON lv.LayoutVariantID = a.LayoutVariantID AND lv.AppId = 2 JOIN u_ps_Printer p ON p.PrinterID = a.PrinterID AND p.AppId = 2 WHERE a.AppId = 2 ORDER BY u.Name"));

            // The same DataPathID again: its older AppId already holds rows, so everything is rolled back.
            Assert.Equal(255, Run("B0000014", Guid2, Access, Layout, "SRV03", "3"));
            // Read after the refused run: only the two earlier applications exist, with 5 users
            // and 6 variants in all.
            Assert.Equal("2|5|6", Query("SELECT (SELECT count(*) FROM u_ps_Application), (SELECT count(*) FROM u_ps_User), (SELECT count(*) FROM u_ps_LayoutVariant)"));
        }

        [Fact]
        public void WrongArgumentsOrAMissingSourceTableWriteNothing()
        {
            // A DataPathId that is not a GUID is refused with 255.
            Assert.Equal(255, Run("B0000014", "no-guid", Access, Layout, "SRV01", "1"));
            Sqlite(Access, "DROP TABLE DfltLayoutAssign;");
            Assert.Equal(255, Run("B0000014", Guid1, Access, Layout, "SRV01", "1"));
            // No run got through, so the one user row is the one the layout schema script itself
            // inserts.
            Assert.Equal("0|1|0", Query("SELECT (SELECT count(*) FROM u_ps_Application), (SELECT count(*) FROM u_ps_User), (SELECT count(*) FROM u_ps_LayoutVariant)"));
        }

        [Fact]
        public void AnOwnerWithoutUserRowFailsOnItsForeignKeyAndWritesNothing()
        {
            // Points variant 2 at user id 99, so its insert breaks the target's foreign key on the
            // owner.
            Sqlite(Access, "UPDATE LayoutVariant SET Owner = 99 WHERE LayoutVariantID = 2;");
            var log = Path.Combine(Root, "002_TorderelDruckservice/bin/Debug/net48/log/Torderel.Druckservice.ConvSQL.log");
            // The log grows across runs; remembering its length lets the check below search only
            // what this run appended.
            var before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            Assert.Equal(255, Run("B0000014", Guid1, Access, Layout, "SRV01", "1"));
            Assert.Equal("0|0", Query("SELECT (SELECT count(*) FROM u_ps_Application), (SELECT count(*) FROM u_ps_LayoutVariant)"));
            Assert.Contains("[Error] Torderel.Druckservice.ConvSQL: System.Data.SqlClient.SqlException (0x80004005): The INSERT statement conflicted with the FOREIGN KEY constraint " +
                "\"FK_u_ps_LayoutVariant_3\". The conflict occurred in table \"TORDEREL.u_ps_User\", column 'UserID'.", File.ReadAllText(log).Substring(before));
        }

        [Fact]
        public void ZeroGuidFindsItsRowByPathAndServerAndAMissingIntegrityTableIsCreated()
        {
            Assert.Equal(0, Run("B0000014", Guid1, Access, Layout, "SRV01", "1"));
            Sqlite(Access, "DROP TABLE Integrity;");
            // Guid.Empty as the DataPathId with a new server name, after the Integrity table was
            // dropped from the source.
            Assert.Equal(0, Run("B0000014", Guid.Empty.ToString(), Access, Layout, "SRV02", "1"));
            // The second application still gets an integrity flag of 1 and all three variants.
            Assert.Equal("1\n3", Query("SELECT IntegrityFlag FROM u_ps_Integrity WHERE AppId = 2; SELECT count(*) FROM u_ps_LayoutVariant WHERE AppId = 2"));
        }
    }
}
