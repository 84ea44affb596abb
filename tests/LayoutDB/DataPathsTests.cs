/*
 * Each test builds a folder with Folder, starts the admin tool on it with AdminTool.Run and drives
 * the data paths view inside the running main window. Open shows the view and waits for the path
 * check, Select and Click work the list and toolbar, and States reads each row's name and state.
 * Some tests also seed layout tables with Layouts and query the database directly while the window
 * is open. The rows keep their insert order, so indexes 0 to 4 stand for dp1, dp2old, dp3, the
 * farsrv path and dp5.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORDEREL.Druckservice.LayoutDBAdministration.UI;
using Xunit;

namespace Torderel.Tests.LayoutDB
{
    /// <summary>The data paths view ("Datenpfade verwalten") of the admin tool's main window.</summary>
    [Collection("AdminTool")]
    public class DataPathsTests
    {
        /// <summary>
        /// Swapped in for OWN in the rows so they count as paths of the machine the tests run on.
        /// </summary>
        private static readonly string Own = Environment.MachineName;

        // Data paths of component B0000014 in the ConfigDB ("Druckkomponenten"): 1 as stored, 2 with another
        // folder and index than stored, 5 with a folder that is not there yet.
        private static LayoutDbFolder Folder()
        {
            // The ConfigDB names its folders with a DIR placeholder, which is replaced by the real
            // test folder once the file is written.
            var folder = new LayoutDbFolder(directories:
                "<Directory Id=\"00000000-0000-0000-0000-000000000001\" Index=\"1\" Category=\"Druckkomponenten\" Path=\"DIR/dp1\"/>" +
                "<Directory Id=\"00000000-0000-0000-0000-000000000002\" Index=\"2\" Category=\"Druckkomponenten\" Path=\"DIR/dp2\"/>" +
                "<Directory Id=\"00000000-0000-0000-0000-000000000005\" Index=\"5\" Category=\"Druckkomponenten\" Path=\"DIR/dp5\"/>",
                more: "<Server Name=\"farsrv\" Visible=\"false\"/>");
            File.WriteAllText(folder.ConfigDBFile, File.ReadAllText(folder.ConfigDBFile).Replace("DIR", folder.Dir));
            // Only dp1 exists on disk; dp2 and dp5 are created by the repair test.
            Directory.CreateDirectory(Path.Combine(folder.Dir, "dp1"));
            // Application rows get AppIds 1 to 5 in this order: 2 has an old folder and index 1, 3
            // has a DataPathId the ConfigDB lacks, 4 is on farsrv, and 5 has dp5's folder and
            // index under another DataPathId.
            folder.Sqlite((
                "INSERT INTO u_ps_Application (DataPathId, DataPath, KomponentId, ServerName, IndexKonfig) VALUES " +
                "('00000000-0000-0000-0000-000000000001', 'DIR/dp1', 'B0000014', 'OWN', 1), " +
                "('00000000-0000-0000-0000-000000000002', 'DIR/dp2old', 'B0000014', 'OWN', 1), " +
                "('00000000-0000-0000-0000-000000000003', 'DIR/dp3', 'B0000014', 'OWN', 3), " +
                "('00000000-0000-0000-0000-000000000004', '\\\\farsrv\\print', 'B0000014', 'farsrv', 4), " +
                "('00000000-0000-0000-0000-000000000009', 'DIR/dp5', 'B0000014', 'OWN', 5);").Replace("DIR", folder.Dir).Replace("OWN", Own));
            return folder;
        }

        private static NativeListView Rows(DatabaseViewer viewer)
        {
            return AdminTool.Get<NativeListView>(viewer, "listView");
        }

        /// <summary>Shows the view and waits until every path has been checked.</summary>
        private static DatabaseViewer Open(TORDEREL.Druckservice.LayoutDBAdministration.MainWindow window, int rows)
        {
            // Index 0 of the main window's list is the data paths view.
            var viewer = AdminTool.Show<DatabaseViewer>(window, 0);
            // A row whose image is still "refresh" has not been checked yet; waiting for five rows
            // with no such image avoids reading half-checked states.
            AdminTool.WaitFor(() => Rows(viewer).Items.Count == rows && Rows(viewer).Items.Cast<ListViewItem>().All(i => i.ImageKey != "refresh"));
            return viewer;
        }

        private static string States(DatabaseViewer viewer)
        {
            // On Unix a backslash is no separator, so Path.GetFileName leaves "\\farsrv\print"
            // whole, while ".../dp1" gives "dp1".
            return string.Join(" ", Rows(viewer).Items.Cast<ListViewItem>().Select(i => Path.GetFileName(i.Text) + ":" + i.GetDatapathItem().Analyser.State));
        }

        [Fact]
        public void StartOpensTheMainWindowWhoseDataPathsViewShowsEachPathWithItsState()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    Assert.Equal("AdminTool Druckkomponenten", window.Text);
                    var viewer = Open(window, 5);

                    // dp2old, whose folder and index differ from the ConfigDB, and dp5, stored
                    // under another DataPathId, are both Invalid; dp3, absent from the ConfigDB,
                    // is Error.
                    Assert.Equal("dp1:Registered dp2old:Invalid dp3:Error \\\\farsrv\\print:Unreachable dp5:Invalid", States(viewer));
                    Assert.Equal("folder folderGray folderError folderWhite folderGray", string.Join(" ", Rows(viewer).Items.Cast<ListViewItem>().Select(i => i.ImageKey)));

                    Rows(viewer).Items[1].Selected = true;
                    // Selecting dp2old puts its repairable status into the main window's status
                    // bar.
                    Assert.Equal("Inkonsistenter Datenpfad, kann jedoch repariert werden", AdminTool.Get<ToolStripStatusLabel>(window, "tsslInfoLabel").Text);
                    // The details show the stored path against the ConfigDB path.
                    Assert.Contains("Datenpfad: " + folder.Dir + "/dp2old ≠ " + folder.Dir + "/dp2", AdminTool.Get<RichTextBox>(viewer, "rtbStatusInfos").Text);
                });
            }
        }
    
        private static void Click(DatabaseViewer viewer, string button)
        {
            AdminTool.Get<ToolStripButton>(viewer, button).PerformClick();
        }

        private static void Select(DatabaseViewer viewer, int row)
        {
            // Clearing first keeps the list from adding the row to an earlier selection.
            Rows(viewer).SelectedItems.Clear();
            Rows(viewer).Items[row].Selected = true;
        }

        [Fact]
        public void FiltersShowOnlyTheCheckedStatesOrOnlyThePathsOfThisMachine()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);

                    Click(viewer, "tsbRegistered");
                    Click(viewer, "tsbInvalid");
                    // Clicking Registered and Invalid hides those two states, leaving dp3 and the
                    // farsrv path.
                    Assert.Equal("dp3:Error \\\\farsrv\\print:Unreachable", States(viewer));

                    Click(viewer, "tsbOwnMachine");
                    // With the own-machine filter, all four local rows show again whatever their
                    // state, and only the farsrv row is hidden.
                    Assert.Equal("dp1:Registered dp2old:Invalid dp3:Error dp5:Invalid", States(viewer));
                });
            }
        }

        // Layout tables of application 1 (dp1): a user, printer, duplicate text, doc type with its Kanzlei layout,
        // two variants (one the child of the other, one owned by Admin), and the rows pointing at them.
        private const string Layouts =
            "INSERT INTO u_ps_DBGeneral VALUES ('10.2', '10.2.1', 1); INSERT INTO u_ps_Integrity VALUES (1, 1);" +
            "INSERT INTO u_ps_User (UserID, Name, AppId) VALUES (10, 'Meier', 1), (30, 'Alt', 5), (31, 'Schulz', 3);" +
            "INSERT INTO u_ps_Printer (PrinterID, Printer, AppId) VALUES (10, '\\\\srv\\Laser', 1);" +
            "INSERT INTO u_ps_DuplicateText (DuplicateTextID, DuplicateText, AppId) VALUES (10, 'Kopie', 1);" +
            "INSERT INTO u_ps_DocType (DocTypeID, DocType, AppId) VALUES (10, 'Brief', 1);" +
            "INSERT INTO u_ps_LayoutVariant (LayoutVariantID, DocTypeID, Name, Owner, AppId) VALUES (10, 10, 'Standard', 1, 1), (11, 10, 'Eigen', 10, 1), (30, 10, 'Schulz', 31, 3);" +
            "UPDATE u_ps_LayoutVariant SET Parent = 10, DuplicateParent = 10 WHERE LayoutVariantID = 11; UPDATE u_ps_DocType SET KanzleiLayoutID = 10;" +
            "INSERT INTO u_ps_ExtendedAttributes VALUES (11, 'Farbe', 'rot', 1); INSERT INTO u_ps_ExtendedAttributesDocType VALUES (10, 'Art', 'A4', 1);" +
            "INSERT INTO u_ps_DuplicateLayoutAssign VALUES (11, 10, 1); INSERT INTO u_ps_DfltLayoutAssign VALUES (10, 10, 11, 10, 1);";

        /// <summary>
        /// Reads application 5 back: its user names with DBGeneral and Integrity counts; each
        /// variant with its owner, parent (only one without DuplicateParent), doc type and Kanzlei
        /// layout; then the default assignment joined to all its related rows.
        /// </summary>
        private const string CopyOf5 =
            "SELECT (SELECT group_concat(Name) FROM u_ps_User WHERE AppId = 5), (SELECT count(*) FROM u_ps_DBGeneral WHERE AppId = 5), (SELECT count(*) FROM u_ps_Integrity WHERE AppId = 5);" +
            "SELECT v.Name, u.Name, p.Name, d.DocType, k.Name FROM u_ps_LayoutVariant v JOIN u_ps_User u ON u.UserID = v.Owner JOIN u_ps_DocType d ON d.DocTypeID = v.DocTypeID AND d.AppId = 5 " +
            "JOIN u_ps_LayoutVariant k ON k.LayoutVariantID = d.KanzleiLayoutID AND k.AppId = 5 LEFT JOIN u_ps_LayoutVariant p ON p.LayoutVariantID = v.Parent AND p.DuplicateParent IS NULL AND p.AppId = 5 WHERE v.AppId = 5 ORDER BY v.Name;" +
            "SELECT u.Name, v.Name, p.Printer, e.AttributeName, t.DuplicateText, x.AttributeName FROM u_ps_DfltLayoutAssign a JOIN u_ps_User u ON u.UserID = a.UserID AND u.AppId = 5 " +
            "JOIN u_ps_LayoutVariant v ON v.LayoutVariantID = a.LayoutVariantID AND v.AppId = 5 JOIN u_ps_Printer p ON p.PrinterID = a.PrinterID AND p.AppId = 5 " +
            "JOIN u_ps_ExtendedAttributes e ON e.LayoutVariantID = v.LayoutVariantID AND e.AppId = 5 JOIN u_ps_DuplicateLayoutAssign l ON l.LayoutVariantID = v.LayoutVariantID AND l.AppId = 5 " +
            "JOIN u_ps_DuplicateText t ON t.DuplicateTextID = l.DuplicateTextID AND t.AppId = 5 JOIN u_ps_ExtendedAttributesDocType x ON x.DocTypeID = a.DocTypeID AND x.AppId = 5 WHERE a.AppId = 5;";

        [Fact]
        public void PasteReplacesTheLayoutTablesOfTheTargetWithACopyOfTheSourceOrChangesNothing()
        {
            using (var folder = Folder())
            {
                folder.Sqlite(Layouts);
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);
                    // Row 0 is dp1, holding the Layouts rows, and row 4 is dp5, application 5,
                    // which holds only the user Alt.
                    Select(viewer, 0);
                    Click(viewer, "tsbCopy");
                    Select(viewer, 4);
                    Click(viewer, "tsbPaste");

                    var copy = "Meier|1|1\nEigen|Meier|Standard|Brief|Standard\nStandard|Admin||Brief|Standard\nMeier|Eigen|\\\\srv\\Laser|Farbe|Kopie|Art";
                    // Alt is gone and Meier is the only user of 5; Standard keeps owner Admin, and
                    // Eigen keeps Standard as its parent in the copy.
                    Assert.Equal(copy, folder.Sqlite(CopyOf5));

                    // A failing insert rolls back the whole paste: the target keeps its tables.
                    folder.Sqlite("CREATE TRIGGER fail BEFORE INSERT ON u_ps_DfltLayoutAssign BEGIN SELECT RAISE(ABORT, 'CHECK constraint failed'); END;");
                    Select(viewer, 0);
                    Click(viewer, "tsbCopy");
                    Select(viewer, 4);
                    // The failure surfaces from the paste handler as a KeyNotFoundException, and
                    // application 5 still reads exactly as after the first paste.
                    Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => Click(viewer, "tsbPaste"));
                    Assert.Equal(copy, folder.Sqlite(CopyOf5));
                });
            }
        }

        [Fact]
        public void DeleteRemovesThePathWithItsTablesAfterAskingOrChangesNothing()
        {
            using (var folder = Folder())
            {
                folder.Sqlite(Layouts);
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);
                    // Row 2 is dp3, application 3; Answer confirms the delete question with Yes.
                    Select(viewer, 2);
                    AdminTool.Answer(DialogResult.Yes, () => Click(viewer, "tsbDelete"));

                    // Application 3 is gone together with its user Schulz and its variant 30.
                    Assert.Equal("1,2,4,5|0|0", folder.Sqlite("SELECT group_concat(AppId), (SELECT count(*) FROM u_ps_User WHERE AppId = 3), (SELECT count(*) FROM u_ps_LayoutVariant WHERE AppId = 3) FROM u_ps_Application"));
                    Assert.DoesNotContain("dp3:", States(viewer));

                    // A failing delete of the application row rolls back its tables too.
                    folder.Sqlite("CREATE TRIGGER fail BEFORE DELETE ON u_ps_Application BEGIN SELECT RAISE(ABORT, 'CHECK constraint failed'); END;");
                    Select(viewer, 0);
                    // As with paste, the error arrives as a KeyNotFoundException; application 1
                    // keeps its row, its user and both variants.
                    Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => AdminTool.Answer(DialogResult.Yes, () => Click(viewer, "tsbDelete")));
                    Assert.Equal("1,2,4,5|1|2", folder.Sqlite("SELECT group_concat(AppId), (SELECT count(*) FROM u_ps_User WHERE AppId = 1), (SELECT count(*) FROM u_ps_LayoutVariant WHERE AppId = 1) FROM u_ps_Application"));
                });
            }
        }

        [Fact]
        public void RepairAlignsInvalidPathsWithTheConfigDBAndCreatesTheirFolders()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);

                    // "Auswahl reparieren" repairs the selected row only: the stored DpId becomes the ConfigDB's.
                    Select(viewer, 4);
                    // The menu item acts on MouseUp, so its handler is called directly with a left
                    // click.
                    AdminTool.Call(viewer, "tsmiRepair_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // "Reparieren" asks, then repairs every invalid row: folder and index of dp2old.
                    AdminTool.Answer(DialogResult.Yes, () => Click(viewer, "tsmbRepair"));

                    // dp2old now has the ConfigDB folder and index 2, and dp5's row carries the
                    // ConfigDB's DataPathId.
                    Assert.Equal("00000000-0000-0000-0000-000000000002|DIR/dp2|2\n00000000-0000-0000-0000-000000000005|DIR/dp5|5".Replace("DIR", folder.Dir),
                        folder.Sqlite("SELECT DataPathId, DataPath, IndexKonfig FROM u_ps_Application WHERE AppId IN (2, 5)"));
                    // The saved rows keep their missing InsertDate and get a LastUsed date.
                    Assert.Equal("0|2", folder.Sqlite("SELECT COUNT(InsertDate), COUNT(LastUsed) FROM u_ps_Application WHERE AppId IN (2, 5)"));
                    Assert.Equal("dp1:Registered dp2:Registered dp3:Error \\\\farsrv\\print:Unreachable dp5:Registered", States(viewer));
                    foreach (var dp in new[] { "dp2", "dp5" })
                    {
                        // Each newly created folder gets a cdbinfo.ini with CRLF line ends and the
                        // component's id.
                        Assert.Equal("[DP_INFO]\r\nCAT=DRUCKKOMPONENTEN\r\nCOMP_ID=B0000014\r\nDESC=Datenpfad für Druckdaten\r\nTYPE=8", File.ReadAllText(Path.Combine(folder.Dir, dp, "cdbinfo.ini")));
                    }
                });
            }
        }

        [Fact]
        public void MoveGivesTheSelectedPathsTheNewMachineAndCloseChangesNothing()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);
                    Select(viewer, 3);
                    // With button1, the farsrv row (row 3) takes the new server in both its
                    // DataPath and its ServerName.
                    AdminTool.Answer(DialogResult.OK, () => Click(viewer, "tsmbUmzug"), dialog =>
                    {
                        AdminTool.Get<ComboBox>(dialog, "cbNewName").Text = "newsrv";
                        AdminTool.Get<Button>(dialog, "button1").PerformClick();
                    });
                    Select(viewer, 0);
                    // With button2, the dp1 row keeps its folder and its server.
                    AdminTool.Answer(DialogResult.OK, () => Click(viewer, "tsmbUmzug"), dialog =>
                    {
                        AdminTool.Get<ComboBox>(dialog, "cbNewName").Text = "newsrv";
                        AdminTool.Get<Button>(dialog, "button2").PerformClick();
                    });

                    // ORDER BY AppId DESC puts application 4 first.
                    Assert.Equal("\\\\newsrv\\print|newsrv\nDIR/dp1|OWN".Replace("DIR", folder.Dir).Replace("OWN", Own),
                        folder.Sqlite("SELECT DataPath, ServerName FROM u_ps_Application WHERE AppId IN (4, 1) ORDER BY AppId DESC"));
                });
            }
        }

        [Fact]
        public void PropertiesShowTheValuesOfTheSelectedPath()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = Open(window, 5);
                    Select(viewer, 0);
                    string shown = null;
                    // The inspect callback reads the dialog's two-column list before Answer closes
                    // it with OK.
                    AdminTool.Answer(DialogResult.OK, () => AdminTool.Call(viewer, "tsmiProperties_Click", EventArgs.Empty), dialog =>
                        shown = string.Join("\n", AdminTool.Get<NativeListView>(dialog, "lvProperties").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text)));

                    Assert.Equal(("Datenpfad=DIR/dp1\nKomponente=B0000014\nAnwendung=Druckservice 10.2\nOrt=OWN\nDatenpfad-ID=00000000-0000-0000-0000-000000000001\nIndex=Dir1\n" +
                        "Status=Gültiger konsistenter Datenpfad, alles in Ordnung").Replace("DIR", folder.Dir).Replace("OWN", Own), shown);
                });
            }
        }
    }
}
