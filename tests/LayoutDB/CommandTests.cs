/*
 * The tests start the admin tool with a command line through LayoutDbFolder.Run. They seed the
 * layout database with Rows and compare it before and after through Dump, or look at the report
 * files under the program folder.
 */
using System.IO;
using Xunit;

namespace Torderel.Tests.LayoutDB
{
    /// <summary>The admin tool's commands "se" and "rp", run as the README starts the program.</summary>
    public class CommandTests
    {
        /// <summary>
        /// Two applications on servers "old" and "older", and three printers; "older" begins with
        /// "old", so a rename has to match whole server names.
        /// </summary>
        private const string Rows =
            "INSERT INTO u_ps_Application (DataPathId, DataPath, KomponentId, ServerName, IndexKonfig) VALUES " +
            "('" + LayoutDbFolder.DpId + "', '\\\\old\\print\\data', 'B0000014', 'old', 1), ('11111111-2222-3333-4444-555555555555', '\\\\older\\print', 'B0000014', 'older', 2);" +
            "INSERT INTO u_ps_Printer (Printer, AppId) VALUES ('\\\\old\\Laser1', 1), ('\\\\older\\Laser2', 2), ('Standarddrucker', 1);";

        private const string Dump = "SELECT DataPath, ServerName FROM u_ps_Application; SELECT Printer FROM u_ps_Printer;";

        [Fact]
        public void SeWritesOneReportWithItsIdAndBothIds()
        {
            using (var folder = new LayoutDbFolder())
            {
                folder.Run("se 12 3");

                // Assert.Single fails unless exactly one report file was written.
                var report = File.ReadAllText(Assert.Single(Directory.GetFiles(Path.Combine(folder.Program, "reports"))));
                Assert.Contains("Id: #PS00551", report);
                // Removing \r makes the check independent of the report's line endings.
                Assert.Contains("Doc-Typ: 12\nLayout-Variante: 3", report.Replace("\r", ""));
                Assert.Contains("Application: Druckservice", report);
            }
        }

        [Fact]
        public void RpRenamesTheServerInTheLayoutDatabaseAndLeavesOtherServersAlone()
        {
            using (var folder = new LayoutDbFolder())
            {
                folder.Sqlite(Rows);

                folder.Run("RP old new");

                // Only the "old" server changes, in its DataPath and in its printer's UNC path;
                // the "older" rows and the printer without a server stay as they were.
                Assert.Equal("\\\\new\\print\\data|new\n\\\\older\\print|older\n\\\\new\\Laser1\n\\\\older\\Laser2\nStandarddrucker", folder.Sqlite(Dump));
            }
        }

        [Fact]
        public void RpOnTheNonSqlVariantStartsTheHelperWithTheNamesQuoted()
        {
            using (var folder = new LayoutDbFolder("<Entry Name=\"DB_IsNoSQL\" Value=\"1\"/>"))
            {
                folder.Sqlite(Rows);

                // The output lists the keyword and the two names one per line, and the quoted "old
                // srv" stays one argument.
                Assert.Equal("rp\nold srv\nnew", folder.Run("rp \"old srv\" new"));

                Assert.Equal(new[] { "rp", "old srv", "new" }, File.ReadAllLines(Path.Combine(folder.Dir, "ATPrinterCL.args")));
                // With DB_IsNoSQL set, the printer rows in the database are left as they were.
                Assert.Contains("\\\\old\\Laser1", folder.Sqlite(Dump));
            }
        }

        [Fact]
        public void TwoArgumentsOrAnUnknownKeywordChangeNothing()
        {
            using (var folder = new LayoutDbFolder())
            {
                folder.Sqlite(Rows);
                var before = folder.Sqlite(Dump);

                // Two arguments to rp or se, and the unknown keyword xx, each leave the tables and
                // the reports folder untouched.
                folder.Run("rp old");
                folder.Run("se 12");
                folder.Run("xx old new");

                Assert.Equal(before, folder.Sqlite(Dump));
                Assert.False(Directory.Exists(Path.Combine(folder.Program, "reports")));
            }
        }
    }
}
