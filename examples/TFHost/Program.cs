// The host program's part for DrataTec's project dialogs, and no more: it writes the paths that
// GRetrieveParams reads, creates the databases from src/DrataTec/Data/*.sql where they are missing,
// and calls the library's entry for the job named on the command line.
using System;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Function;

namespace TFHost
{
    /// <summary>
    /// Runs one job per process. Main prepares the folders and databases and then dispatches on the
    /// job name. The helpers pass the chosen project along through strProjektDatei and through the
    /// shared state in MAllgemein.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs and the common file and folder dialogs need a single-threaded
        /// apartment on the main thread.
        /// </summary>
        [STAThread]
        private static int Main(string[] args)
        {
            // The job name is lowercased with the invariant culture before the German culture is
            // set, so "LOGIN" matches "login". Without arguments the job is "", which reaches the
            // usage text and exit code 2.
            string strJob = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            // The second argument is the data folder. Without it the folder is TFHost under the
            // user's local application data.
            string strDir = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TFHost");
            // The library reads the dates it writes (dd.MM.yyyy) in the host's German format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // Visual styles must be enabled before the first form is created, which is why this
            // runs ahead of every job.
            Application.EnableVisualStyles();
            // Must run before the switch: the login, project and list jobs work from the paths and
            // database files that Einrichten sets up.
            Einrichten(strDir);
            // Exit codes: 0 when the job ran, 1 when a login or selection was cancelled or refused
            // or the job is unsupported here, 2 for an unknown job. Jobs that only show a dialog
            // return 0 whatever the user chose.
            switch (strJob)
            {
                case "login":
                    // Arguments are evaluated left to right, so the login dialog runs before
                    // giUser is read into the text, and the text names the user who just logged
                    // in.
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIXAlle(null), "Angemeldet: " + MAllgemein.giUser);
                case "loginsystem":
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIX(null), "Angemeldet mit Systemrechten: " + MAllgemein.giUser);
                case "loginbild":
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIXBild(null), "Angemeldet: " + MAllgemein.giUser);
                case "projects":
                    // ProjektWaehlen runs before the text is built, so the text shows the name and
                    // path of the project just chosen.
                    return Ergebnis(ProjektWaehlen(), "Projekt: " + MAllgemein.dwRP.tfProjektAuswahlLastName + " (" + MAllgemein.dwRP.tfProjektAuswahlLastNurPfad + ")");
                case "properties":
                    // This job selects a project without going through Sitzung, so
                    // Session.AktProjekt is left as it was. The project is looked up by the name
                    // of the last selection.
                    if (!ProjektWaehlen())
                        return 1;
                    new CTFSysObj().get_Projekt(MAllgemein.dwRP.tfProjektAuswahlLastName).ShowProperties();
                    return 0;
                case "full":
                    // ProjektName and Bearbeitersystem are read while the Ergebnis arguments are
                    // evaluated, which is inside the using block and so before the form is
                    // disposed.
                    using (DrataTec.Formulare.frmPWDlgFull frm = new DrataTec.Formulare.frmPWDlgFull())
                        return Ergebnis(frm.ShowDialog() == DialogResult.OK, "Projekt: " + frm.ProjektName + ", Bearbeitersystem: " + frm.Bearbeitersystem);
                case "tables":
                    // Each Sitzung job first logs in and selects a project. The action runs only
                    // if both succeed.
                    return Sitzung(() => new CTFSysObj().GetTabLst(CTFSysObj.Bezuege.KeinBzg, 0).ShowLst());
                case "fields":
                    return Sitzung(() => new CTFSysObj().GetFldLst(CTFSysObj.Bezuege.KeinBzg, 0).ShowLst(false, true));
                case "reservefields":
                    return Sitzung(() => new CTFSysObj().GetFldLst(CTFSysObj.Bezuege.KeinBzg, 0).ShowRsvFldLst(true));
                case "dataareas":
                    return Sitzung(() => new CTFSysObj().GetDatLst(CTFSysObj.Bezuege.KeinBzg, 0).ShowLst(false));
                case "forms":
                    return Sitzung(() => new CTFSysObj().GetFrmLst(CTFSysObj.Bezuege.KeinBzg, 0).ShowLst());
                case "help":
                    // The project file handed to the help dialog is strProjektDatei, which
                    // ProjektWaehlen set inside Sitzung just before this action ran.
                    return Sitzung(() => { var hlp = new DrataTec.Components.CTFHlp(); hlp.Create(MAllgemein.giUser, MAllgemein.giPassword, strProjektDatei, MAllgemein.dwRP.tfTIFFDatei, MAllgemein.dwRP.tfSYSDatei, "", MAllgemein.dwRP.tfSystemDBDatei); hlp.ShowHlp((DrataTec.Components.CTFHlp.HlpBereich)(2 | 4 | 8), "", "", 2 | 4 | 8 | 16, true, false); Console.WriteLine("Gewählt: " + hlp.SelectedItem); });
                case "helpgroups":
                    // CTFHlpGrup reads the project's path through System.Data.OleDb, which Mono lacks.
                    if (Type.GetType("Mono.Runtime") != null)
                    {
                        Console.WriteLine("helpgroups (CTFHlpGrup -> frmHlpGrup) geht nur unter Windows: System.Data.OleDb fehlt unter Mono.");
                        return 1;
                    }
                    // The third and fourth arguments are passed through as table and field,
                    // matching the usage text. A missing one becomes "".
                    return Sitzung(() => { var grp = new DrataTec.Components.CTFHlpGrup(); grp.Create(MAllgemein.giUser, MAllgemein.giPassword, MAllgemein.Session.AktProjekt, Arg(args, 2), Arg(args, 3), false); Console.WriteLine("Gewählt: " + grp.SelectedItem); });
                case "helpfilter":
                    return Sitzung(() => { var flt = new DrataTec.Components.CTFHlpGrpFilter(); flt.Create(MAllgemein.giUser, MAllgemein.giPassword, MAllgemein.Session.AktProjekt, Arg(args, 2), Arg(args, 3), false); Console.WriteLine("Gewählt: " + flt.SelectedItem); });
                case "symbol":
                    // Projekt() opens the database of Session.AktProjekt, which Sitzung has just
                    // set, so it is only meaningful inside a Sitzung action.
                    return Sitzung(() => Console.WriteLine("Symbol: " + new gSymbole().gSymbolAuswahl(Projekt(), "", 0)));
                case "delete":
                    // The table named as the third argument goes to the delete confirmation.
                    return Sitzung(() => Console.WriteLine("Löschen: " + MAllgemein.dwObjects.tfWirklichLoeschen(Projekt(), Arg(args, 2), 1, "Datensatz", "")));
                case "gbsmass":
                    // This job runs without a login or a project.
                    MAllgemein.dwObjects.tfGBSZommMass();
                    return 0;
                case "review":
                    return Sitzung(() => MAllgemein.dwObjects.tfBewertungUnters(Projekt()));
                case "searchfile":
                    // A null result becomes an empty collection, so nothing is printed and the
                    // exit code is still 0.
                    foreach (object datei in MAllgemein.dwTP.SearchFileDlg(null, true, true) ?? new Microsoft.VisualBasic.Collection())
                        Console.WriteLine(datei);
                    return 0;
                case "selectpath":
                    // The folder dialog starts in the data folder.
                    Console.WriteLine("Pfad: " + MAllgemein.dwTP.SelectPathDlg(strDir, "", ""));
                    return 0;
                case "input":
                    Console.WriteLine("Eingabe: " + MAllgemein.dwTP.TFInputBox("Bitte einen Text eingeben", "TFHost"));
                    return 0;
                case "zoom":
                    // The third argument is the text the zoom dialog starts with.
                    Console.WriteLine("Text: " + MAllgemein.dwTP.ZoomDlg(true, Arg(args, 2), "TFHost"));
                    return 0;
                case "save":
                    // SaveProjekt gets the file path of the selection that Sitzung made just
                    // before this action.
                    return Sitzung(() => Console.WriteLine("Gesichert: " + MAllgemein.dwTP.SaveProjekt(strProjektDatei)));
                case "maxlocks":
                    Console.WriteLine("Antwort: " + MAllgemein.dwTP.OpenDialogForMaxLocks(true, false));
                    return 0;
                case "damages":
                    // With && the project selection is shown only after a successful login. The
                    // text, and with it gSchadenstabelle(), is evaluated before Ergebnis looks at
                    // the result, so it runs whether or not the check passed.
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIXAlle(null) && MAllgemein.dwTP.bProjektAuswahl(null), "Schadenstabelle: " + MAllgemein.dwTP.gSchadenstabelle());
                case "info":
                    new GTFInfos().tfAnzeigenInfo();
                    return 0;
                case "helpfile":
                    Hilfe.ShowHelp(0, 0);
                    return 0;
                case "options":
                    new DrataTec.frmOption().ShowDialog();
                    return 0;
                case "maintenance":
                    new DrataTec.Formulare.frmWartungsarbeiten().ShowDialog();
                    return 0;
                case "connection":
                    new DrataTec.Formulare.frmVerbindungseinstellungen().ShowDialog();
                    return 0;
                case "access":
                    new DrataTec.Formulare.frmEVRATIXBenutzerZugriff().ShowDialog();
                    return 0;
                default:
                    // Unknown or missing job names land here and list every accepted job and the
                    // optional arguments.
                    Console.WriteLine("TFHost <login|loginsystem|loginbild|projects|properties|full|tables|fields|reservefields|dataareas|forms|help|helpgroups|helpfilter|symbol|delete|gbsmass|review|searchfile|selectpath|input|zoom|save|maxlocks|damages|info|helpfile|options|maintenance|connection|access> [Datenordner] [Tabelle] [Feld]");
                    return 2;
            }
        }

        // The chosen project's database file, as the project list gives it (in this system's separators).
        private static string strProjektDatei = "";

        /// <summary>
        /// Anmelden, dann das Projekt aus der Liste der Projekte des Benutzers wählen (ein Projekt
        /// mit Kennwort fragt es ab).
        /// </summary>
        private static bool ProjektWaehlen()
        {
            // If the login fails, strProjektDatei keeps its previous value.
            if (!MAllgemein.dwTP.bAnmeldungEVRATIXAlle(null))
                return false;
            // The path comes back with backslashes. Replacing them with this system's separator
            // lets the save and help jobs use it on systems that use '/' as the separator.
            strProjektDatei = MAllgemein.dwRP.tfProjektAuswahlFP(MAllgemein.giUser, MAllgemein.giPassword, "I", 4).Replace('\\', Path.DirectorySeparatorChar);
            // An empty path means the list was cancelled or gave no project, and that counts as
            // failure.
            return strProjektDatei != "";
        }

        /// <summary>
        /// Anmelden und ein Projekt wählen, es zum Projekt der Sitzung machen, dann den Job
        /// ausführen.
        /// </summary>
        private static int Sitzung(Action aktion)
        {
            if (!ProjektWaehlen())
                return 1;
            // The session project is set before the action, because Projekt() and the help-group
            // jobs read Session.AktProjekt.
            MAllgemein.Session.AktProjekt = MAllgemein.dwRP.tfProjektAuswahlLastName;
            aktion();
            // Returns 0 once the action returns, whatever the action printed.
            return 0;
        }

        /// <summary>
        /// Opens the database of the current session project with the logged-in user's credentials.
        /// The project must already be set by Sitzung.
        /// </summary>
        private static ADODB.Connection Projekt()
        {
            return MAllgemein.dwObjects.GetProjDB(MAllgemein.giUser, MAllgemein.giPassword, MAllgemein.Session.AktProjekt, MAllgemein.giMDA);
        }

        /// <summary>
        /// Returns "" for a position past the end, so optional arguments never throw.
        /// </summary>
        private static string Arg(string[] args, int i)
        {
            return args.Length > i ? args[i] : "";
        }

        /// <summary>
        /// Both arguments are evaluated by the caller before this runs, so strText is built even
        /// when bOk is false; it is then replaced by the cancel message and exit code 1.
        /// </summary>
        private static int Ergebnis(bool bOk, string strText)
        {
            Console.WriteLine(bOk ? strText : "Abgebrochen oder abgewiesen.");
            return bOk ? 0 : 1;
        }

        /// <summary>
        /// Manager database, workgroup file and system database in strDir, the program folder
        /// (with the template project MUSTER\MUSTER.mdb) in strDir\PROG, the project data in
        /// strDir\DATEN.
        /// </summary>
        private static void Einrichten(string strDir)
        {
            string strProg = Path.Combine(strDir, "PROG");
            string strDaten = Path.Combine(strDir, "DATEN");
            // Creating PROG\MUSTER also creates strDir and PROG. Directories that already exist
            // are left untouched, so repeated runs are harmless.
            Directory.CreateDirectory(Path.Combine(strProg, "MUSTER"));
            Directory.CreateDirectory(strDaten);
            // Every later job reads these paths, so they are set on every run, even when the
            // folders already existed.
            MAllgemein.dwRP.tfTIFFPfad = strDir;
            MAllgemein.dwRP.tfSYSPfad = strDir;
            MAllgemein.dwRP.tfProgPfad = strProg;
            MAllgemein.dwRP.tfDatPfad = strDaten;
            MAllgemein.dwRP.tfSystemDBDatei = Path.Combine(strDir, "SYSTEM.MDW");
            // Only created when missing, and then as an empty file, so an existing file is never
            // overwritten.
            if (!File.Exists(MAllgemein.dwRP.tfSystemDBDatei))
                File.WriteAllText(Path.Combine(strDir, "SYSTEM.MDW"), "");
            // Each database is built from its script only when its file is missing, so data from
            // earlier runs survives.
            Erstelle(Path.Combine(strDir, "TIFF.MDB"), "TIFF.sql");
            Erstelle(Path.Combine(strDir, "SYS.MDB"), "SYS.sql");
            Erstelle(Path.Combine(strProg, "MUSTER", "MUSTER.mdb"), "MUSTER.sql");
            // frmSave starts DWZip.exe (the stand-in in stubs/DWZip, built beside the host) from the program folder.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DWZip.exe"), Path.Combine(strProg, "DWZip.exe"), true);
        }

        /// <summary>
        /// Builds one database file from a script in the Data folder beside the host executable.
        /// </summary>
        private static void Erstelle(string strDatei, string strSchema)
        {
            // An existing file is kept unchanged, so a later change to a script only reaches
            // folders where the file is not there yet.
            if (File.Exists(strDatei))
                return;
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDatei))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                // Opening the connection creates the file if it does not exist.
                conn.Open();
                // The whole script runs as a single command text, so one script can hold several
                // CREATE statements.
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strSchema));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
