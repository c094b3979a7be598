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
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            string strJob = args.Length > 0 ? args[0].ToLowerInvariant() : "";
            string strDir = args.Length > 1 ? args[1] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TFHost");
            // The library reads the dates it writes (dd.MM.yyyy) in the host's German format.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Application.EnableVisualStyles();
            Einrichten(strDir);
            switch (strJob)
            {
                case "login":
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIXAlle(null), "Angemeldet: " + MAllgemein.giUser);
                case "loginsystem":
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIX(null), "Angemeldet mit Systemrechten: " + MAllgemein.giUser);
                case "loginbild":
                    return Ergebnis(MAllgemein.dwTP.bAnmeldungEVRATIXBild(null), "Angemeldet: " + MAllgemein.giUser);
                case "projects":
                    return Ergebnis(ProjektWaehlen(), "Projekt: " + MAllgemein.dwRP.tfProjektAuswahlLastName + " (" + MAllgemein.dwRP.tfProjektAuswahlLastNurPfad + ")");
                case "properties":
                    if (!ProjektWaehlen())
                        return 1;
                    new CTFSysObj().get_Projekt(MAllgemein.dwRP.tfProjektAuswahlLastName).ShowProperties();
                    return 0;
                case "full":
                    using (DrataTec.Formulare.frmPWDlgFull frm = new DrataTec.Formulare.frmPWDlgFull())
                        return Ergebnis(frm.ShowDialog() == DialogResult.OK, "Projekt: " + frm.ProjektName + ", Bearbeitersystem: " + frm.Bearbeitersystem);
                default:
                    Console.WriteLine("TFHost <login|loginsystem|loginbild|projects|properties|full> [Datenordner]");
                    return 2;
            }
        }

        /// <summary>
        /// Anmelden, dann das Projekt aus der Liste der Projekte des Benutzers wählen (ein Projekt
        /// mit Kennwort fragt es ab).
        /// </summary>
        private static bool ProjektWaehlen()
        {
            if (!MAllgemein.dwTP.bAnmeldungEVRATIXAlle(null))
                return false;
            return MAllgemein.dwRP.tfProjektAuswahlFP(MAllgemein.giUser, MAllgemein.giPassword, "I", 4) != "";
        }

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
            Directory.CreateDirectory(Path.Combine(strProg, "MUSTER"));
            Directory.CreateDirectory(strDaten);
            MAllgemein.dwRP.tfTIFFPfad = strDir;
            MAllgemein.dwRP.tfSYSPfad = strDir;
            MAllgemein.dwRP.tfProgPfad = strProg;
            MAllgemein.dwRP.tfDatPfad = strDaten;
            MAllgemein.dwRP.tfSystemDBDatei = Path.Combine(strDir, "SYSTEM.MDW");
            if (!File.Exists(MAllgemein.dwRP.tfSystemDBDatei))
                File.WriteAllText(Path.Combine(strDir, "SYSTEM.MDW"), "");
            Erstelle(Path.Combine(strDir, "TIFF.MDB"), "TIFF.sql");
            Erstelle(Path.Combine(strDir, "SYS.MDB"), "SYS.sql");
            Erstelle(Path.Combine(strProg, "MUSTER", "MUSTER.mdb"), "MUSTER.sql");
        }

        private static void Erstelle(string strDatei, string strSchema)
        {
            if (File.Exists(strDatei))
                return;
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + strDatei))
            using (SQLiteCommand cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strSchema));
                cmd.ExecuteNonQuery();
            }
        }
    }
}
