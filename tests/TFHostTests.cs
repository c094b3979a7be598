/*
 * Drives the project classes and dialogs against SQLite databases built in a temporary folder from
 * the TIFF.sql and MUSTER.sql scripts beside the test assembly. Before each test the constructor
 * builds the manager database TIFF.MDB, an empty SYSTEM.MDW and three project databases. It also
 * writes the paths into the static MAllgemein.dwRP and signs in MASTER; Dispose deletes the
 * folder. Modal dialogs are answered by a WinForms Timer, which ticks inside the dialog's own
 * message loop, to pick a project or close message boxes. Tests that change static settings or the
 * thread culture restore them in finally.
 */
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Formulare;
using DrataTec.Function;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace Tests
{
    // The project dialogs as the host drives them, on databases made from the shipped schema:
    // the paths in the registry (as TFHost writes them), the user MASTER of TIFF.sql.
    public class TFHostTests : IDisposable
    {
        /// <summary>
        /// Ends with a directory separator, so file names are appended directly.
        /// </summary>
        private readonly string mDir;

        public TFHostTests()
        {
            mDir = Path.Combine(Path.GetTempPath(), "tfhost-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(mDir);
            // The whole schema script runs as one command; SQLite executes its ';'-separated
            // statements in turn.
            Ausfuehren(mDir + "TIFF.MDB", File.ReadAllText(Schema("TIFF.sql")));
            // SYSTEM.MDW only has to exist.
            File.WriteAllText(mDir + "SYSTEM.MDW", "");
            // dwRP is static and shared, so each test's constructor points it at that test's own
            // folder.
            MAllgemein.dwRP.tfTIFFPfad = mDir;
            MAllgemein.dwRP.tfSystemDBDatei = mDir + "SYSTEM.MDW";
            // NORD and SUED are MASTER's, WEST is nobody's.
            Projekt(1, "NORD", true);
            Projekt(2, "SUED", true);
            Projekt(3, "WEST", false);
            // MASTER with an empty password must be able to sign in before CTFSysObj is created
            // for that user.
            Assert.True(new frmPWDlg().Anmelden("MASTER", ""));
            new CTFSysObj().Create("MASTER", "");
        }

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        private static string Schema(string strDatei)
        {
            // The schema scripts lie in Data under the test assembly's folder.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strDatei);
        }

        private static void Ausfuehren(string strDatei, string strSQL)
        {
            using (var conn = new SQLiteConnection("Data Source=" + strDatei))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = strSQL;
                cmd.ExecuteNonQuery();
            }
        }

        private static long Anzahl(string strDatei, string strTabelle)
        {
            using (var conn = new SQLiteConnection("Data Source=" + strDatei))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                // strTabelle may carry a WHERE clause, as in "HSTR WHERE PLZ IS NULL ...", so the
                // same helper counts filtered rows.
                cmd.CommandText = "SELECT COUNT(*) FROM " + strTabelle;
                // SQLite returns COUNT(*) as a long.
                return (long)cmd.ExecuteScalar();
            }
        }

        private void Projekt(int iPNR, string strName, bool bFuerMaster)
        {
            // Each project gets its own database from MUSTER.sql, named after the project.
            Ausfuehren(mDir + strName + ".mdb", File.ReadAllText(Schema("MUSTER.sql")));
            using (var conn = new SQLiteConnection("Data Source=" + mDir + "TIFF.MDB"))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                // P_VERZ is mDir, so a project's FullPath becomes mDir plus the name plus ".mdb".
                // FlieRi 'I' matches the "I" the tests pass to GetProjLst.
                cmd.CommandText = "INSERT INTO TIFF_PROJEKT (PNR, P_NAME, P_VERZ, P_LAUF, FlieRi) VALUES (@pnr, @name, @verz, 'C', 'I')";
                cmd.Parameters.AddWithValue("@pnr", iPNR);
                cmd.Parameters.AddWithValue("@name", strName);
                cmd.Parameters.AddWithValue("@verz", mDir);
                cmd.ExecuteNonQuery();
                if (bFuerMaster)
                {
                    // Reuses the @pnr parameter. This row gives MASTER (BNR 1) access to the
                    // project.
                    cmd.CommandText = "INSERT INTO TIFF_PB (PNR, BNR, benutzer, zugang, OpBool10) VALUES (@pnr, 1, 'MASTER', 1, 1)";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // Chooses the project in the modal project list (frmProjLst) as the user does, answering
        // a question with Yes.
        private static Timer Waehle(string strName)
        {
            // A WinForms Timer ticks on the UI thread, and a modal dialog keeps that thread's
            // message loop running, so the ticks reach the open dialog.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Copied to an array first, because answering a form can close it and change
                // OpenForms.
                Form[] forms = Application.OpenForms.Cast<Form>().ToArray();
                Form msg = forms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                if (msg != null)
                    msg.DialogResult = DialogResult.Yes;
                else if (forms.OfType<frmProjLst>().FirstOrDefault() is frmProjLst frm)
                {
                    // Selects the row whose text equals the name before the selection is
                    // confirmed.
                    frm.lvwProjekte.Items.Cast<ListViewItem>().First(i => i.Text == strName).Selected = true;
                    // Posted, so that the timer ticks again while the click shows its question.
                    frm.BeginInvoke(new Action(frm.cmdAuswahl.PerformClick));
                }
            };
            // Returned so the caller can dispose it with using, which stops the ticks once the
            // modal call has returned.
            timer.Start();
            return timer;
        }

        [Fact]
        public void AnmeldungNurFuerBenutzerDerManagerdatenbank()
        {
            // giUser was set by the constructor's sign-in.
            Assert.Equal("MASTER", MAllgemein.giUser);
            Assert.False(new frmPWDlg().Anmelden("", ""));
            Assert.False(new frmPWDlg().Anmelden("NIEMAND", ""));
        }

        [Fact]
        public void ProjektlisteHaeltDieProjekteDesBenutzersAusTIFF_PROJEKT()
        {
            // WEST has no TIFF_PB row for MASTER, so only NORD and SUED are listed. They are
            // sorted because the test does not depend on list order.
            CTFProjekte lst = new CTFSysObj().GetProjLst("I", "MASTER");
            Assert.Equal(new[] { "NORD", "SUED" }, Enumerable.Range(0, lst.Count).Select(i => lst[i].Name).OrderBy(s => s).ToArray());
            Assert.Equal(mDir + "NORD.mdb", Enumerable.Range(0, lst.Count).Select(i => lst[i]).First(p => p.Name == "NORD").FullPath);
        }

        // The project collection holds every project, also WEST, which has no TIFF_PB row.
        [Fact]
        public void ProjektCollectionHaeltAuchProjekteOhneBenutzerzeile()
        {
            // Projekte is static, so it is cleared before and after; the count of 3 then comes
            // only from this fill.
            MAllgemein.Projekte.Clear();
            try
            {
                // No project is named "", so the timer only answers questions with Yes.
                using (Waehle(""))
                    Assert.True(MAllgemein.dwTP.FuellenCollection());
                Assert.Equal(3, MAllgemein.Projekte.Count);
            }
            finally
            {
                MAllgemein.Projekte.Clear();
            }
        }

        // Without a project in use (P_LAUF), the list makes the demo project from the template
        // MUSTER; its row holds the image folder and the topo folder.
        [Fact]
        public void DemoprojektHaeltBildUndTopoOrdner()
        {
            // The template MUSTER is placed in PROG/MUSTER and an empty DATEN data folder is
            // created; clearing P_LAUF then leaves no project in use.
            Directory.CreateDirectory(mDir + "PROG/MUSTER");
            Ausfuehren(mDir + "PROG/MUSTER/MUSTER.mdb", File.ReadAllText(Schema("MUSTER.sql")));
            Directory.CreateDirectory(mDir + "DATEN");
            MAllgemein.dwRP.tfProgPfad = mDir + "PROG";
            MAllgemein.dwRP.tfDatPfad = mDir + "DATEN";
            Ausfuehren(mDir + "TIFF.MDB", "UPDATE TIFF_PROJEKT SET P_LAUF = NULL");
            // The list reads the dates it writes (dd.MM.yyyy) in the host's German format.
            CultureInfo kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // The culture is thread-wide, so it is restored in finally even if GetProjLst throws.
            try { new CTFSysObj().GetProjLst("I", "MASTER"); }
            finally { Thread.CurrentThread.CurrentCulture = kultur; }
            // Expects one DEMO row whose image and topo folders lie under DATEN\DEMO with
            // backslash separators and a trailing backslash.
            Assert.Equal(1, Anzahl(mDir + "TIFF.MDB", "TIFF_PROJEKT WHERE P_NAME = 'DEMO' AND VBilder = '" + mDir + "DATEN\\DEMO\\BILDARCH\\' AND VTOPO = '" + mDir + "DATEN\\DEMO\\TOPO\\'"));
        }

        [Fact]
        public void SchemaVersionDesProjekts()
        {
            string strFehler = "";
            // NORD's schema version passes against the first version and date, and the later pair
            // reports that an adjustment is needed; strFehler receives any error text.
            Assert.Equal(DrataTec.Constants.VersionState.OK, DrataTec.Function.Version.GetVersion(mDir + "NORD.mdb", "V2024R01012024", "20240101", "MASTER", "", mDir + "SYSTEM.MDW", ref strFehler));
            Assert.Equal(DrataTec.Constants.VersionState.AnpassungNotwendig, DrataTec.Function.Version.GetVersion(mDir + "NORD.mdb", "V2025R01012025", "20250101", "MASTER", "", mDir + "SYSTEM.MDW", ref strFehler));
        }

        // A project older than this version, lacking a table and a column of the template project
        // (MUSTER in the program folder), is adjusted from the project list (its question answered
        // Yes) and then opens, its rows kept.
        [Fact]
        public void VersionsanpassungErgaenztTabelleUndSpalteDesMusters()
        {
            Directory.CreateDirectory(mDir + "PROG/MUSTER");
            // The template gains a table NEU and a column HSTR.PLZ, which the older project lacks.
            Ausfuehren(mDir + "PROG/MUSTER/MUSTER.mdb", File.ReadAllText(Schema("MUSTER.sql")) + "CREATE TABLE NEU (NEU_NR INTEGER, NEU_TEXT VARCHAR(20)); ALTER TABLE HSTR ADD COLUMN PLZ VARCHAR(5);");
            MAllgemein.dwRP.tfProgPfad = mDir + "PROG";
            // Dating NORD back to 20200101 makes it older, and its one HSTR row shows whether rows
            // survive the adjustment.
            Ausfuehren(mDir + "NORD.mdb", "UPDATE VERSION SET DATUM = '20200101'; INSERT INTO HSTR (STRINTN, STNAME) VALUES (1, 'Hauptstraße');");
            CTFProjekte lst = new CTFSysObj().GetProjLst("I", "MASTER");
            // ShowLst is modal; the timer picks NORD and answers the adjustment question Yes.
            using (Waehle("NORD"))
                lst.ShowLst();
            Assert.Equal("NORD", lst.SelectedItem.Name);
            // Counting NEU only works if the table was created; it is empty.
            Assert.Equal(0, Anzahl(mDir + "NORD.mdb", "NEU"));
            // The old row is kept, with the new PLZ column NULL.
            Assert.Equal(1, Anzahl(mDir + "NORD.mdb", "HSTR WHERE PLZ IS NULL AND STNAME = 'Hauptstraße'"));
        }

        // The damage table is read from the database of the project chosen in the project list.
        [Fact]
        public void SchadenstabelleDesGewaehltenProjekts()
        {
            // Puts a damage row into NORD only, so the result depends on which project was chosen.
            Ausfuehren(mDir + "NORD.mdb", "INSERT INTO HSTE (SCHART, SCHADENZ) VALUES (1, 'BCBZA');");
            using (Waehle("NORD"))
                Assert.True(MAllgemein.dwTP.bProjektAuswahl(null));
            Assert.Equal("DIN-EN 13508-2:2011 / Nationale Festlegung Arbeitshilfen Abwasser", MAllgemein.dwTP.gSchadenstabelle());
        }

        [Fact]
        public void ProjektkennwortMitUndOhneGrossKlein()
        {
            frmPWDlgPass dlg = new frmPWDlgPass();
            // With false, "geheim" matches "Geheim"; with true the comparison is case-sensitive
            // and fails.
            dlg.Init("Geheim", false);
            Assert.True(dlg.Pruefen("geheim"));
            dlg.Init("Geheim", true);
            Assert.False(dlg.Pruefen("geheim"));
            // PWKorrekt stays false after the failed check.
            Assert.False(dlg.PWKorrekt);
        }

        // frmSave archives when it is first activated. Without DWZip.exe in the program folder it
        // says so once, though the form is activated again when the message closes, and the
        // project does not count as saved.
        [Fact]
        public void SichernOhneDWZipMeldetEinmalUndIstNichtGesichert()
        {
            Directory.CreateDirectory(mDir + "PROG");
            MAllgemein.dwRP.tfProgPfad = mDir + "PROG";
            // OnActivated is protected, so it is reached through reflection to raise the
            // activation directly.
            var aktivieren = typeof(Form).GetMethod("OnActivated", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            int meldungen = 0;
            using (frmSave frm = new frmSave())
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    Form msg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (msg == null)
                        return;
                    // Only the first message box posts a second activation, as happens when a
                    // closing message box reactivates the form; the later check shows that the
                    // second activation brings no second message.
                    if (++meldungen == 1)
                        frm.BeginInvoke(new Action(() => aktivieren.Invoke(frm, new object[] { EventArgs.Empty })));
                    msg.DialogResult = DialogResult.OK;
                };
                timer.Start();
                frm.Init(mDir + "NORD.mdb");
                frm.Show();
                // This first activation starts the archiving; meldungen counts the message boxes
                // of both activations.
                aktivieren.Invoke(frm, new object[] { EventArgs.Empty });
                Assert.Equal(1, meldungen);
                Assert.False(frm.Gesichert);
            }
        }

        // The options' page "Benutzer Abmelden" is offered to the signed-in user (tfUser) only when
        // TIFF_BENUTZER gives him system rights (B_GRUPPE).
        [Fact]
        public void OptionenBenutzerAbmeldenNurMitSystemrechten()
        {
            // GAST has B_GRUPPE 0, so it has no system rights, while MASTER comes from TIFF.sql.
            Ausfuehren(mDir + "TIFF.MDB", "INSERT INTO TIFF_BENUTZER (BNR, B_KURZ, B_GRUPPE) VALUES (2, 'GAST', 0)");
            MAllgemein.dwRP.tfSYSPfad = mDir;
            // tfUser is static, so it is saved here and restored in finally.
            string strUser = MAllgemein.dwRP.tfUser;
            try
            {
                foreach (string strBenutzer in new[] { "MASTER", "GAST" })
                {
                    MAllgemein.dwRP.tfUser = strBenutzer;
                    using (var frm = new DrataTec.frmOption())
                    {
                        frm.Show();
                        // Item 4 is visible for MASTER and hidden for GAST.
                        Assert.Equal(strBenutzer == "MASTER", frm.AdvancedMenu1.Items[4].Visible);
                    }
                }
            }
            finally
            {
                MAllgemein.dwRP.tfUser = strUser;
            }
        }

        [Fact]
        public void LeerenLeertNurDieAngehaktenTabellen()
        {
            // NORD's SS10 gets 2 rows and its HS10 1 row. SUED's SS10 gets 1 row, so emptying must
            // touch only the chosen project and only the checked table.
            Ausfuehren(mDir + "NORD.mdb", "INSERT INTO SS10 (SS10_NR) VALUES (1); INSERT INTO SS10 (SS10_NR) VALUES (2); INSERT INTO HS10 (HS10_NR) VALUES (7);");
            Ausfuehren(mDir + "SUED.mdb", "INSERT INTO SS10 (SS10_NR) VALUES (1);");
            CTFProjekt projekt = new CTFSysObj().get_Projekt("NORD");
            using (frmLeeren frm = new frmLeeren())
            {
                Assert.True(frm.Init(projekt));
                frm.Show();
                ListView lvw = frm.lvwListe;
                // The second column shows the table's row count.
                Assert.Equal("2", lvw.Items.Cast<ListViewItem>().First(i => i.Text == "SS10").SubItems[1].Text);
                lvw.Items.Cast<ListViewItem>().First(i => i.Text == "SS10").Checked = true;
                Assert.Equal("&Starten", frm.cmdStarten.Text);
                // Calls Leeren directly instead of clicking Starten.
                frm.Leeren();
                Assert.Equal("0", lvw.Items.Cast<ListViewItem>().First(i => i.Text == "SS10").SubItems[1].Text);
            }
            // Only NORD's checked SS10 is emptied, while its HS10 and SUED's SS10 keep their rows.
            Assert.Equal(0, Anzahl(mDir + "NORD.mdb", "SS10"));
            Assert.Equal(1, Anzahl(mDir + "NORD.mdb", "HS10"));
            Assert.Equal(1, Anzahl(mDir + "SUED.mdb", "SS10"));
        }
    }
}
