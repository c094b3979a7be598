/*
 * Tests the project dialogs against real SQLite files. The constructor builds the system, manager
 * and project databases from schema scripts in the Data folder next to the test assembly. It
 * registers the project in the manager database, writes the paths into the local machine hive, and
 * resets the static session. Writing those registry values needs rights to the local machine hive.
 * Tests drive the forms by invoking their event handlers, some private ones through reflection.
 * Modal dialogs are handled by Windows Forms timers, which fire on the same thread inside the
 * dialog's message loop. Results are checked by querying the files afterwards.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Formulare;
using DrataTec.Function;
using Xunit;
using File = System.IO.File;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    // The project dialogs on the databases made from the shipped schema: the system
    // database SYS.MDB, the manager database TIFF.MDB and the project NORD, found through the
    // registry paths that GRetrieveParams reads.
    public class DialogsTests : IDisposable
    {
        private readonly string mDir;

        public DialogsTests()
        {
            // The path ends with a separator because file names are appended by plain
            // concatenation, as in mDir + "SYS.MDB". The viewer test also expects this exact
            // string back as ProjektPfad.
            mDir = Path.Combine(Path.GetTempPath(), "dialogs-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(mDir);
            Erstelle(mDir + "SYS.MDB", "SYS.sql");
            Erstelle(mDir + "TIFF.MDB", "TIFF.sql");
            Erstelle(mDir + "NORD.mdb", "MUSTER.sql");
            // An empty file, so the path handed to the registry and the session exists.
            File.WriteAllText(mDir + "SYSTEM.MDW", "");
            // Registers project NORD in the manager database with mDir as its folder.
            Sql(mDir + "TIFF.MDB", "INSERT INTO TIFF_PROJEKT (P_NAME, P_VERZ) VALUES ('NORD', '" + mDir + "')");
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
            {
                key.SetValue("SysPfad", mDir);
                key.SetValue("TiffPfad", mDir);
                key.SetValue("SystemDB", mDir + "SYSTEM.MDW");
            }
            // The session is static and shared, so each test's constructor sets every field again
            // before the test runs.
            MAllgemein.Session.User = "MASTER";
            MAllgemein.Session.Password = "";
            MAllgemein.Session.Arbeitsgruppendatei = mDir + "SYSTEM.MDW";
            MAllgemein.Session.AktProjekt = "NORD";
            MAllgemein.Session.SelProjekt = "";
            MAllgemein.Session.QuelleManager = mDir + "TIFF.MDB";
            MAllgemein.Session.QuelleSystemdaten = mDir + "SYS.MDB";
            MAllgemein.Session.ABSErsetzen = false;
        }

        public void Dispose()
        {
            // Only IOException is swallowed, for example when a database file is still open.
            try { Directory.Delete(mDir, true); } catch (IOException) { }
        }

        private static void Erstelle(string strFile, string strSchema)
        {
            // Reads the schema script for the given name from the Data folder under the assembly's
            // base directory and runs it against the file.
            Sql(strFile, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strSchema)));
        }

        private static void Sql(string strFile, string strSql)
        {
            // SQLite creates the file on Open if it is missing, and a CommandText holding several
            // statements runs all of them.
            using (var conn = new SQLiteConnection("Data Source=" + strFile))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = strSql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query yields no row.
        /// </summary>
        private static object Wert(string strFile, string strSql)
        {
            using (var conn = new SQLiteConnection("Data Source=" + strFile))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = strSql;
                return cmd.ExecuteScalar();
            }
        }

        private static void Klick(object frm, string strHandler)
        {
            // Calls the named instance handler, public or private, with the form as sender and
            // EventArgs.Empty. An unknown name makes GetMethod return null, so Invoke then fails.
            frm.GetType().GetMethod(strHandler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(frm, new object[] { frm, EventArgs.Empty });
        }

        // A reserve field's name, changed in the reserve-field list of CTFFlds, is written to
        // RESERVEFelder of the project and handed to the field (CTFFld.DispName); a field without
        // a RESERVEFelder row is not written, so its field keeps its name.
        [Fact]
        public void ReservefeldBezeichnungWirdImProjektGespeichert()
        {
            // Table 1 gets two reserve fields, 7 and 8, but only field 7 has a row in the
            // project's RESERVEFelder.
            Sql(mDir + "SYS.MDB", "INSERT INTO SYSTEMTabellen (SYSTABID, Tabellenname, TabDisplayName, Sichtbar) VALUES (1, 'HSTE', 'Haltungen', 1);" +
                "INSERT INTO SYSTEMFelder (SYSFELDID, RELZUTAB, Feldname, Langtext, Kurztext, Feldtyp, Feldgröße, NACH, RsvFld, Sichtbar) VALUES (7, 1, 'RES1', 'Reservefeld 1', 'R1', 'Text', 50, 0, 1, 1), (8, 1, 'RES2', 'Reservefeld 2', 'R2', 'Text', 50, 0, 1, 1)");
            Sql(mDir + "NORD.mdb", "INSERT INTO RESERVEFelder (SYSFELDID, KURZTEXT, LANGTEXT) VALUES (7, 'R1', 'Reservefeld 1')");

            CTFFlds flds = new CTFSysObj().GetFldLst(CTFSysObj.Bezuege.BzgTab, 1);
            using (var frm = new frmRsvFldLst())
            {
                Assert.True(frm.Init(flds, true));
                Assert.Equal(2, frm.lvwFelder.Items.Count);
                frm.Show();
                // Both fields are given the same new name through the list's edit command before a
                // single save.
                foreach (string strID in new[] { "7", "8" })
                {
                    frm.lvwFelder.Items[strID].Selected = true;
                    frm.txtBezeichnung.Text = "Schachttiefe";
                    Klick(frm, "cmdEditOK_Click");
                }
                // The list item shows the new name before saving, and saving then writes it to the
                // project.
                Assert.Equal("Schachttiefe", frm.lvwFelder.Items["7"].Text);
                Klick(frm, "cmdSave_Click");
            }

            Assert.Equal("Schachttiefe", Wert(mDir + "NORD.mdb", "SELECT LANGTEXT FROM RESERVEFelder WHERE SYSFELDID = 7"));
            Assert.Equal("Schachttiefe", flds.Find(f => f.ID == 7).DispName);
            Assert.Equal("Reservefeld 2", flds.Find(f => f.ID == 8).DispName);
            // The system database keeps its original long text, so the change lives only in the
            // project.
            Assert.Equal("Reservefeld 1", Wert(mDir + "SYS.MDB", "SELECT Langtext FROM SYSTEMFelder WHERE SYSFELDID = 7"));
        }

        // Beenden in the editor-module frame, which the frame signals as the module "BEENDEN",
        // ends the full-screen login with Cancel and no module.
        [Fact]
        public void BeendenImBearbeiterrahmenBrichtDieAnmeldungAb()
        {
            using (var frm = new frmPWDlgFull())
            using (var timer = new Timer { Interval = 200 })
            {
                // The timer fires inside ShowDialog's loop and stops itself first, so the click
                // happens once. It reaches the private frame field and clicks that frame's Beenden
                // handler.
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    Klick(typeof(frmPWDlgFull).GetField("frmBearb", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm), "btnBeenden_Click");
                };
                timer.Start();
                Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
                Assert.Equal("", frm.Bearbeitersystem);
            }
        }

        // Without a manager database the project frame of the full-screen login is the viewer's:
        // it lists the recently used projects (PZuletzt), and a double click opens one.
        [Fact]
        public void ViewerOeffnetZuletztVerwendetesProjekt()
        {
            // An empty folder given as TiffPfad means no manager database is found there.
            // GBSVIEWN.mdb is placed in the folder that becomes ProgPfad.
            string strLeer = mDir + "LEER" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(strLeer);
            File.WriteAllText(mDir + "GBSVIEWN.mdb", "");
            object objProg;
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
            {
                // The previous ProgPfad is kept so the finally block can restore it, or remove it
                // if it did not exist.
                objProg = key.GetValue("ProgPfad");
                key.SetValue("TiffPfad", strLeer);
                key.SetValue("ProgPfad", mDir);
            }
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\PZuletzt"))
                key.SetValue("Projekt1", mDir + "NORD.mdb");
            try
            {
                using (var frm = new frmPWDlgFull { Style = frmPWDlgFull.PWDlgStyle.ProjectSelection })
                {
                    frm.Show();
                    object frame = typeof(frmPWDlgFull).GetField("frmProject", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
                    var item = ((DrataTec.Ansichten.FramePWDlgFullProject)frame).ProjectList.Items[0];
                    // Invokes the frame's double-click handler directly for the first listed item,
                    // passing the item as sender, its ID and Tag as event data, and null as the
                    // third argument.
                    frame.GetType().GetMethod("ProjectList_MouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(frame, new object[] { item, new DrataTec.Controls.ProjectList.ProjectListItemEventArgs(item.ID, item.Tag), null });
                    Assert.Equal("NORD", frm.ProjektName);
                    Assert.Equal(mDir, frm.ProjektPfad);
                }
            }
            finally
            {
                using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
                {
                    key.SetValue("TiffPfad", mDir);
                    // Restores the registry to the state the constructor left, so later tests see
                    // the original paths.
                    if (objProg != null)
                        key.SetValue("ProgPfad", objProg);
                    else
                        key.DeleteValue("ProgPfad", false);
                }
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKey(@"Software\EvreRel\EVRATIX\5.0\PZuletzt", false);
            }
        }

        // A help text added in frmHlp (opened by CTFHlp.ShowHlp) and saved with its own save is
        // in HilfeTexte of the project and is listed again when the help list is opened anew.
        [Fact]
        public void HilfetextWirdGespeichertUndWiederGelesen()
        {
            // Adds help area MAT with length 10 to the system database, so the help list has an
            // area to edit.
            Sql(mDir + "SYS.MDB", "INSERT INTO HilfeTexteBereich (HTBNAME, HTBKENNER, HTLÄNGE, HTBSYS) VALUES ('Material', 'MAT', 10, 'KAN')");
            var hlp = new CTFHlp();
            Assert.True(hlp.Create("MASTER", "", "NORD", mDir + "TIFF.MDB", mDir + "SYS.MDB", "", mDir + "SYSTEM.MDW"));

            int gelistet = -1;
            // The first showing adds entry "B" with the text "Beton" and saves. The second showing
            // sets gelistet to 1 only if the reopened list holds exactly that one entry, and -1
            // remains if that callback never ran.
            ZeigeHlp(hlp, frm =>
            {
                frm.mnuEditNew_Click(frm, EventArgs.Empty);
                frm.txtKuerzel.Text = "B";
                frm.txtLangtext.Text = "Beton";
                frm.mnuEditSave_Click(frm, EventArgs.Empty);
            });
            ZeigeHlp(hlp, frm => gelistet = frm.lvListView.Items.Count == 1 && frm.lvListView.Items[0].SubItems[1].Text == "Beton" ? 1 : 0);

            Assert.Equal("Beton", Wert(mDir + "NORD.mdb", "SELECT HTLANGTEXT FROM HilfeTexte WHERE HTKENNER = 'MAT' AND HTEINTRAG = 'B'"));
            Assert.Equal(1, gelistet);
            // ListChanged reports that the help list was modified during the calls above.
            Assert.True(hlp.ListChanged);
        }

        // A help area without a set length (HTLÄNGE empty) opens for editing like the others:
        // its texts and the save command are enabled.
        [Fact]
        public void HilfebereichOhneLaengeIstBearbeitbar()
        {
            // The area's length is NULL, the case whose editing is checked here.
            Sql(mDir + "SYS.MDB", "INSERT INTO HilfeTexteBereich (HTBNAME, HTBKENNER, HTLÄNGE, HTBSYS) VALUES ('Material', 'MAT', NULL, 'KAN')");
            var hlp = new CTFHlp();
            Assert.True(hlp.Create("MASTER", "", "NORD", mDir + "TIFF.MDB", mDir + "SYS.MDB", "", mDir + "SYSTEM.MDW"));

            bool bearbeitbar = false;
            ZeigeHlp(hlp, frm => bearbeitbar = frm.txtLangtext.Enabled && frm.mnuEditSave.Enabled);

            Assert.True(bearbeitbar);
        }

        // ShowHlp shows frmHlp modally; a timer on the same thread acts on it and closes it.
        private static void ZeigeHlp(CTFHlp hlp, Action<frmHlp> aktion)
        {
            // Checks the open forms every 200 ms. On finding the help form it stops, runs the
            // action, and always closes the form, even if the action throws, so the modal ShowHlp
            // call can return.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f is frmHlp frm)
                        {
                            timer.Stop();
                            try { aktion(frm); } finally { frm.Close(); }
                            return;
                        }
                    }
                };
                timer.Start();
                // The flag value 2 | 4 | 8 is passed as it is. ShowHlp blocks until the timer
                // closes the form.
                hlp.ShowHlp(CTFHlp.HlpBereich.BereichTexte, "KAN", "MAT", 2 | 4 | 8, false, false);
            }
        }
    }
}
