/*
 * Drives the users view and the printers view of the admin tool against a fresh SQLite layout
 * database for each test, then checks both what the lists show and which rows sqlite3 finds
 * afterwards. Each test creates a folder with Folder inside a using block, so the copied tool and
 * its database are deleted when the test ends. It opens a viewer through AdminTool.Run and waits
 * for the seeded rows before acting. Actions are key presses handed to the user list's KeyDown
 * handler or toolbar clicks, and dialogs are answered through AdminTool.Answer. xUnit runs the
 * tests of the "AdminTool" collection one after another, not in parallel.
 */
using System.Linq;
using System.Windows.Forms;
using TORDEREL.Druckservice.LayoutDBAdministration;
using TORDEREL.Druckservice.LayoutDBAdministration.UI;
using Xunit;

namespace Torderel.Tests.LayoutDB
{
    /// <summary>The users view ("Benutzernamen verwalten") and the printers view ("Druckernamen verwalten").</summary>
    [Collection("AdminTool")]
    public class UsersAndPrintersTests
    {
        // Admin (1) is the protected user; Meier owns a variant with its attribute, duplicate and default assignment.
        private static LayoutDbFolder Folder()
        {
            // The folder's constructor copies the tool, writes ConfigDB.xml and builds
            // LayoutDB.MDF from the schema script before any of the rows below exist; the Admin
            // row with UserID 1 is not inserted here.
            var folder = new LayoutDbFolder();
            // The application row repeats DpId, component B0000014 and index 1 from the Directory
            // element in ConfigDB.xml. Every other row carries AppId 1. Variant 11 'Eigen' is
            // owned by Meier (10), has 'Standard' (10) as parent, is the doc type's
            // KanzleiLayoutID and has an attribute and a duplicate assignment, so deleting or
            // copying Meier has to deal with each of these tables.
            folder.Sqlite(
                "INSERT INTO u_ps_Application (DataPathId, DataPath, KomponentId, ServerName, IndexKonfig) VALUES ('" + LayoutDbFolder.DpId + "', '/tmp', 'B0000014', 'pc', 1);" +
                "INSERT INTO u_ps_User (UserID, Name, AppId) VALUES (10, 'Meier', 1), (11, 'Schulz', 1);" +
                "INSERT INTO u_ps_Printer (PrinterID, Printer, AppId) VALUES (10, '\\\\srv\\Laser', 1), (11, 'Standarddrucker', 1);" +
                "INSERT INTO u_ps_DuplicateText VALUES (10, 'Kopie', 1); INSERT INTO u_ps_DocType VALUES (10, 'Brief', NULL, 1);" +
                "INSERT INTO u_ps_LayoutVariant (LayoutVariantID, DocTypeID, Name, Owner, AppId) VALUES (10, 10, 'Standard', 1, 1), (11, 10, 'Eigen', 10, 1);" +
                "UPDATE u_ps_DocType SET KanzleiLayoutID = 11; UPDATE u_ps_LayoutVariant SET Parent = 10 WHERE LayoutVariantID = 11; INSERT INTO u_ps_ExtendedAttributes VALUES (11, 'Farbe', 'rot', 1);" +
                "INSERT INTO u_ps_DuplicateLayoutAssign VALUES (11, 10, 1); INSERT INTO u_ps_DfltLayoutAssign VALUES (10, 10, 11, 10, 1), (11, 10, 10, 10, 1);");
            return folder;
        }

        /// <summary>
        /// The list is looked up by its control name on every call instead of being kept in a
        /// field.
        /// </summary>
        private static NativeListView Users(UserViewer viewer)
        {
            return AdminTool.Get<NativeListView>(viewer, "lvUser");
        }

        /// <summary>
        /// Joins the item texts with single spaces in list order, so assertions compare both the
        /// names and their order as one string.
        /// </summary>
        private static string Texts(ListView list)
        {
            return string.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        /// <summary>
        /// Index 1 selects the users view. The wait for three items (Admin plus Meier and Schulz)
        /// keeps the test from reading the list before it is filled.
        /// </summary>
        private static UserViewer OpenUsers(MainWindow window)
        {
            var viewer = AdminTool.Show<UserViewer>(window, 1);
            AdminTool.WaitFor(() => Users(viewer).Items.Count == 3);
            return viewer;
        }

        /// <summary>
        /// Clearing first leaves exactly one selected item. Single throws when no item, or more
        /// than one item, has the text, which fails the test on a missing or duplicated name.
        /// </summary>
        private static void Select(ListView list, string text)
        {
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().Single(i => i.Text == text).Selected = true;
        }

        /// <summary>Presses a key in the user list and answers the rename/copy dialog with the given name (null: Abbrechen).</summary>
        private static void RenameDialog(UserViewer viewer, System.Action open, string name)
        {
            // The lambda works on the dialog that the open action brings up: it sets NewUserName
            // only for a non-null name and then clicks btnOk, or btnCancel when the name is null,
            // so the rename is left undone.
            AdminTool.Answer(DialogResult.Cancel, open, dialog =>
            {
                var control = AdminTool.Get<RenameControl>(dialog, "renameUserCtrl");
                if (name != null)
                {
                    control.NewUserName = name;
                }
                AdminTool.Get<Button>(control, name != null ? "btnOk" : "btnCancel").PerformClick();
            });
        }

        /// <summary>
        /// A KeyEventArgs for the key goes to the viewer's lvUser_KeyDown handler through
        /// AdminTool.Call, which acts on the items selected at that moment.
        /// </summary>
        private static void Key(UserViewer viewer, Keys key)
        {
            AdminTool.Call(viewer, "lvUser_KeyDown", new KeyEventArgs(key));
        }

        /// <summary>
        /// F2 on Meier renames it to Mueller. The cancelled F2 on Schulz changes nothing. A second
        /// F2 on Schulz, which is still selected, gives it the name Mueller too: both rows keep
        /// their ids 10 and 11, but after F5 the list shows one Mueller entry.
        /// </summary>
        [Fact]
        public void UsersViewListsTheUsersAndRenamesOneOrNothingOnCancel()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = OpenUsers(window);
                    Assert.Equal("Admin Meier Schulz", Texts(Users(viewer)));
                    // SubItems[3] is the fourth column of Admin's row.
                    Assert.Equal("Kanzlei Benutzer", Users(viewer).Items[0].SubItems[3].Text);

                    Select(Users(viewer), "Meier");
                    RenameDialog(viewer, () => Key(viewer, Keys.F2), "Mueller");
                    Select(Users(viewer), "Schulz");
                    RenameDialog(viewer, () => Key(viewer, Keys.F2), null);
                    Assert.Equal("Admin Mueller Schulz", Texts(Users(viewer)));
                    Assert.Equal("1|Admin\n10|Mueller\n11|Schulz", folder.Sqlite("SELECT UserID, Name FROM u_ps_User"));

                    // A name that exists already joins the two users under it.
                    RenameDialog(viewer, () => Key(viewer, Keys.F2), "Mueller");
                    // The merged list is checked only after F5.
                    Key(viewer, Keys.F5);
                    Assert.Equal("Admin Mueller", Texts(Users(viewer)));
                    Assert.Equal("1|Admin\n10|Mueller\n11|Mueller", folder.Sqlite("SELECT UserID, Name FROM u_ps_User"));
                });
            }
        }

        /// <summary>
        /// The copy is appended at the end of the list. UserID &gt; 11 picks only users created
        /// after the seed. The single expected row shows the copied variant 'Eigen' with its doc
        /// type, its parent 'Standard', its attribute, its duplicate text and a default assignment
        /// on the printer whose C# literal "\\\\srv\\Laser" is the text \\srv\Laser.
        /// </summary>
        [Fact]
        public void CopyCreatesTheUserUnderTheNewNameWithCopiesOfItsLayouts()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = OpenUsers(window);
                    Select(Users(viewer), "Meier");
                    RenameDialog(viewer, () => AdminTool.Get<ToolStripButton>(viewer, "tsbCopy").PerformClick(), "Meier - Kopie");

                    Assert.Equal("Admin Meier Schulz Meier - Kopie", Texts(Users(viewer)));
                    Assert.Equal("Meier - Kopie|Eigen|Brief|Standard|Farbe|Kopie|\\\\srv\\Laser",
                        folder.Sqlite("SELECT u.Name, v.Name, d.DocType, (SELECT Name FROM u_ps_LayoutVariant WHERE LayoutVariantID = v.Parent), e.AttributeName, t.DuplicateText, p.Printer " +
                            "FROM u_ps_User u JOIN u_ps_LayoutVariant v ON v.Owner = u.UserID JOIN u_ps_DocType d USING (DocTypeID) JOIN u_ps_ExtendedAttributes e USING (LayoutVariantID) " +
                            "JOIN u_ps_DuplicateLayoutAssign a USING (LayoutVariantID) JOIN u_ps_DuplicateText t USING (DuplicateTextID) " +
                            "JOIN u_ps_DfltLayoutAssign l ON l.UserID = u.UserID AND l.LayoutVariantID = v.LayoutVariantID JOIN u_ps_Printer p USING (PrinterID) WHERE u.UserID > 11"));
                });
            }
        }

        /// <summary>
        /// Delete on Admin is pressed with no dialog answer, and Admin is still listed afterwards.
        /// Meier's deletion is confirmed with Yes. The expected row means that only 'Standard' is
        /// left as a variant, no attributes or duplicate assignments remain, one default assignment
        /// is left, and KanzleiLayoutID, which pointed at Meier's variant, prints empty, as sqlite3
        /// prints NULL.
        /// </summary>
        [Fact]
        public void DeleteRemovesTheUserWithItsLayoutsButNeverTheProtectedUser()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = OpenUsers(window);
                    Select(Users(viewer), "Admin");
                    Key(viewer, Keys.Delete);
                    Select(Users(viewer), "Meier");
                    AdminTool.Answer(DialogResult.Yes, () => Key(viewer, Keys.Delete));

                    Assert.Equal("Admin Schulz", Texts(Users(viewer)));
                    Assert.Equal("Admin,Schulz|Standard|0|0|1|", folder.Sqlite("SELECT (SELECT group_concat(Name) FROM u_ps_User), (SELECT group_concat(Name) FROM u_ps_LayoutVariant), " +
                        "(SELECT count(*) FROM u_ps_ExtendedAttributes), (SELECT count(*) FROM u_ps_DuplicateLayoutAssign), (SELECT count(*) FROM u_ps_DfltLayoutAssign), KanzleiLayoutID FROM u_ps_DocType"));
                });
            }
        }

        private static NativeListView Printers(PrinterViewer viewer)
        {
            return AdminTool.Get<NativeListView>(viewer, "lvPrinter");
        }

        private static PrinterViewer OpenPrinters(MainWindow window)
        {
            // Index 2 selects the printers view, and the wait is for the two seeded printers.
            var viewer = AdminTool.Show<PrinterViewer>(window, 2);
            AdminTool.WaitFor(() => Printers(viewer).Items.Count == 2);
            return viewer;
        }

        /// <summary>
        /// Both passes select item 1 without clearing the selection first. The first pass types
        /// \\srv\Farbe and confirms with tsbOk, which renames Standarddrucker, so item 1 is then
        /// \\srv\Farbe. The second pass types "nicht" and presses tsbCancel, so that name must not
        /// appear in the list or in the table.
        /// </summary>
        [Fact]
        public void PrintersViewListsThePrintersAndRenamesOneOrNothingOnCancel()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = OpenPrinters(window);
                    Assert.Equal("\\\\srv\\Laser Standarddrucker", Texts(Printers(viewer)));

                    foreach (var button in new[] { "tsbOk", "tsbCancel" })
                    {
                        Printers(viewer).Items[1].Selected = true;
                        AdminTool.Answer(DialogResult.Cancel, () => AdminTool.Get<ToolStripButton>(viewer, "tsbRename").PerformClick(), dialog =>
                        {
                            // Contains checks a substring of the joined item texts of the dialog's
                            // printer list.
                            Assert.Contains("Standarddrucker", Texts(AdminTool.Get<NativeListView>(dialog, "lvPrinterList")));
                            AdminTool.Get<ToolStripTextBox>(dialog, "tstbNewName").Text = button == "tsbOk" ? "\\\\srv\\Farbe" : "nicht";
                            AdminTool.Get<ToolStripButton>(dialog, button).PerformClick();
                        });
                    }

                    Assert.Equal("\\\\srv\\Laser \\\\srv\\Farbe", Texts(Printers(viewer)));
                    Assert.Equal("\\\\srv\\Laser\n\\\\srv\\Farbe", folder.Sqlite("SELECT Printer FROM u_ps_Printer ORDER BY PrinterID"));
                });
            }
        }

        /// <summary>
        /// Both seeded default assignments point at \\srv\Laser. After the deletion count(*) still
        /// finds 2 rows while count(PrinterID), which skips NULLs, finds 0, so the assignments stay
        /// and their printer is cleared.
        /// </summary>
        [Fact]
        public void DeleteRemovesThePrinterAndItsDefaultAssignmentsKeepNoPrinter()
        {
            using (var folder = Folder())
            {
                AdminTool.Run(folder, window =>
                {
                    var viewer = OpenPrinters(window);
                    Select(Printers(viewer), "\\\\srv\\Laser");
                    AdminTool.Answer(DialogResult.Yes, () => AdminTool.Get<ToolStripButton>(viewer, "tsbDelete").PerformClick());

                    Assert.Equal("Standarddrucker", Texts(Printers(viewer)));
                    Assert.Equal("Standarddrucker|2|0", folder.Sqlite("SELECT group_concat(Printer), (SELECT count(*) FROM u_ps_DfltLayoutAssign), (SELECT count(PrinterID) FROM u_ps_DfltLayoutAssign) FROM u_ps_Printer"));
                });
            }
        }
    }
}
