/*
 * Fills a tabbed, read-only project properties dialog from several databases reached through
 * ADODB. Init is the entry point. It first settles the global login defaults, then loads the
 * project row into the shared gProjekEigen record through updateproj and copies the passed project
 * object into the labels. After that it fills the classification label, the rating-table grid and
 * the user list. gSchadenstabelle picks the classification text by chaining PruefeUmsetzung with
 * either PruefeNeu or PruefeArt. The master connection gdbTiff is a shared global that updateproj
 * and GetUser each open, use, close and clear in turn, so they run one after the other. Each
 * method except the constructor catches its own exceptions and reports them through ErrorF.Show
 * instead of throwing.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    partial class frmProjProp : Form
    {
        /// <summary>
        /// Project passed to Init. GetUser keys its query on its ID, the Erweitert button hands it
        /// to frmLeeren, and the Reservefelder button passes its name, so all three need Init to
        /// have run first.
        /// </summary>
        private DrataTec.Components.CTFProjekt mProjekt;

        /// <summary>
        /// Names handed to ErrorF.Show and GetCalledMethod so that every reported error names this
        /// class and the method it came from.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmProjProp";

        /// <summary>
        /// Lists the users linked to one project through TIFF_PB, leaving out the MASTER login,
        /// sorted by short name and then by access level. GetUser replaces the %1 placeholder with
        /// the project number before running it.
        /// </summary>
        private const string cSQLProjektUser = "SELECT DISTINCTROW TIFF_BENUTZER.B_KURZ, TIFF_BENUTZER.B_NAME, TIFF_PB.zugang, TIFF_BENUTZER.BNR as BenutzerID FROM TIFF_BENUTZER LEFT JOIN TIFF_PB ON TIFF_BENUTZER.BNR = TIFF_PB.BNR WHERE TIFF_PB.PNR=%1 and TIFF_BENUTZER.B_KURZ <> 'MASTER' ORDER BY TIFF_BENUTZER.B_KURZ, TIFF_PB.zugang";

        /// <summary>
        /// Access level of the logged-in user for this project, taken from the matching row in
        /// GetUser. It is an index into cRights, so 1 and 2 are the two administrator levels that
        /// CmdReserve_Click checks.
        /// </summary>
        private short mintZugang;
        /// <summary>
        /// Flow-direction letter for "in flow direction". updateproj uses it as the default when
        /// FlieRi is null, and Init tests the project's direction against the same letter.
        /// </summary>
        private const string cFlagInFlieRi = "I";
        /// <summary>
        /// Subitem positions in lvwUser where GetUser puts the full name (1) and the rights text
        /// (2). The short name sits in position 0 as the item text.
        /// </summary>
        private const short cSIFullName = 1;
        private const short cSIRights = 2;
        /// <summary>
        /// Rights names separated by semicolons and indexed by the ZUGANG value, from 0 "kein
        /// Zugang" up to 4 "nur lesen". For example, ZUGANG 2 splits out to "Projektverwalter".
        /// </summary>
        private const string cRights = "kein Zugang;Systemverwalter;Projektverwalter;Benutzer;nur lesen";

        // -------------------------------------------------------------------
        // Aufrufparameter
        // -------------------------------------------------------------------
        private DrataTec.Components.CTFDat mParent;
        private Function.TFProjekte dbProj;

        // -------------------------------------------------------------------
        // Methoden
        // -------------------------------------------------------------------
        /// <summary>
        /// Standardinstanz erzeugen
        /// </summary>
        public frmProjProp()
        {
            // The closing handler is attached here in code rather than by the designer; it only
            // clears mParent.
            FormClosing += frmProjProp_FormClosing;

            mParent = null;
            dbProj = new Function.TFProjekte();

            // Creates all controls. Assigning cmdERweitert, cmdReserve and cmdAbbrechen through
            // their property setters also attaches their click handlers, so no button works before
            // this call.
            InitializeComponent();
        }

        /// <summary>
        /// Table einer Datenbank abfragen
        /// </summary>
        /// <param name="intProjID">Key des Projekts</param>
        private void GetUser(int intProjID)
        {
            // Adds one lvwUser row per user of the current project and stores the logged-in user's
            // level in mintZugang. The query is keyed on mProjekt.ID, so mProjekt must be set
            // before the call. If the master database cannot be opened, the list stays empty. An
            // exception is shown in a message box, and the rows already added remain.
            try
            {
                ADODB.Recordset rsTable = null;
                string strSQL = string.Empty;
                // The master file holds the project, user and project-user tables that this query
                // joins.
                string strMasterFile = DrataTec.Function.MAllgemein.dwRP.tfTIFFDatei;

                // EvratixDatabase
                if (DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref DrataTec.Function.MAllgemein.gdbTiff, strMasterFile,
                    DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, ""))
                {
                    // Plain text substitution. A project ID of 17 gives "WHERE TIFF_PB.PNR=17 and
                    // ...".
                    strSQL = cSQLProjektUser.Replace("%1", Conversions.ToString(mProjekt.ID));     // WHERE
                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsTable, ref DrataTec.Function.MAllgemein.gdbTiff, strSQL,
                        ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        ADODB.Recordset xRs= rsTable;
                        while (!xRs.EOF)
                        {
                            string strID = xRs.Fields["BenutzerID"].Value.ToString();
                            string strKurz = xRs.Fields["B_KURZ"].Value.ToString();
                            // The comparison ignores case, so "meier" and "MEIER" both match the
                            // session user. Rows come ordered by zugang, so if the user appears
                            // more than once, the highest level read last is kept.
                            if (Strings.UCase(strKurz) == Strings.UCase(DrataTec.Function.MAllgemein.Session.User))
                                mintZugang = Conversions.ToShort(xRs.Fields["ZUGANG"].Value);
                            // The item key is the user number and the visible text is the short
                            // name, which fills the Benutzer column.
                            ListViewItem lviXX = lvwUser.Items.Add(strID, strKurz, "");
                            // A null B_NAME becomes an empty string, so every row still gets a
                            // full-name subitem and the rights text stays in column three.
                            lviXX.SubItems.Add(new ListViewItem.ListViewSubItem(null, Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["B_NAME"].Value)), "", xRs.Fields["B_NAME"].Value.ToString()))));
                            // A null ZUGANG is read as 0, which shows as "kein Zugang".
                            short intWork = Conversions.ToShort(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["ZUGANG"].Value)), 0, RuntimeHelpers.GetObjectValue(xRs.Fields["ZUGANG"].Value)));
                            string[] Rights = Strings.Split(cRights, ";");
                            // The level picks its name from cRights. For example, ZUGANG 3 shows
                            // "Benutzer" in the Rechte column.
                            lviXX.SubItems.Add(new ListViewItem.ListViewSubItem(null, Rights[intWork]));
                            xRs.MoveNext();
                        }
                       
                        // aufräumen
                        xRs.Close();
                        xRs = null;
                        rsTable= null;
                    }
                    // Verbindung schließen
                    DrataTec.Function.MAllgemein.gdbTiff.Close();
                    // The shared connection is closed and cleared before leaving, so updateproj
                    // and GetUser never find it still open from each other.
                    DrataTec.Function.MAllgemein.gdbTiff = null;
                }
            }
            catch (Exception exc)
            {
                // Errors in loading users are shown in a message box that names this class and the
                // calling method.
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Bewertungstabellen in dlg füllen
        /// </summary>
        /// <param name="strDB"></param>
        private void FuelleBewertungstabelle(string strDB)
        {
            // Appends one grid row per record of the KBS1 table in the given project database.
            // BEZ, BEWTYP and BEMERK go into the Bezeichnung, Art and Bemerkung columns. It uses
            // its own local connection, not gdbTiff. Rows already in the grid are kept, so each
            // call adds the records again. Errors go to the debug console only, so a failing table
            // just leaves the grid empty or partly filled.
            try
            {
                ADODB.Connection cnDB = null;
                ADODB.Recordset rsDB = null;
                string strSQL;
                if (DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref cnDB, strDB, DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, ""))
                {
                    // No filter and no ORDER BY, so the rows appear in whatever order the database
                    // returns them.
                    strSQL = "SELECT BEZ, BEWTYP, BEMERK FROM KBS1";
                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        while (!rsDB.EOF)
                        {
                            // AllowUserToAddRows is off in the designer, so the grid has no empty
                            // new-row line and Rows.Count - 1 is always the row just added.
                            dgvSchaden.Rows.Add();
                            dgvSchaden.Rows[checked(dgvSchaden.Rows.Count - 1)].Cells[0].Value = rsDB.Fields["BEZ"].Value;
                            dgvSchaden.Rows[checked(dgvSchaden.Rows.Count - 1)].Cells[1].Value = rsDB.Fields["BEWTYP"].Value;
                            dgvSchaden.Rows[checked(dgvSchaden.Rows.Count - 1)].Cells[2].Value = rsDB.Fields["BEMERK"].Value;
                            rsDB.MoveNext();
                        }

                        rsDB.Close();
                        rsDB = null;
                    }
                    cnDB.Close();
                    cnDB = null;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                // Unlike most methods here, this one reports to the debug console, so the dialog
                // still opens without a message box.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Projekteigenschaften laden
        /// </summary>
        /// <param name="intPnr"></param>
        /// <returns></returns>
        public bool updateproj(int intPnr)
        {
            // Loads the row for project number intPnr, joined with its TIFF_PB rows, into the
            // global gProjekEigen record. It returns true when at least one row came back. Each
            // row overwrites every field, so when several users are linked to the project, the
            // values of the last row remain. It returns false when the master database cannot be
            // opened, when the query fails or matches nothing, or after an exception, which is
            // also shown in a message box.
            bool result;
            try
            {
                bool blnSuccess = false;
                string strMasterFile = "";
                ADODB.Recordset rs = null;
                int n = 1;
                string strSQL = "";
                // The project number is appended as text at the end of the WHERE clause. For
                // example, 42 gives "... WHERE TIFF_PB.PNR =42".
                strSQL = string.Concat("SELECT TIFF_PROJEKT.*, TIFF_PB.OpBool10 as FAVORIT, TIFF_PB.PNR, TIFF_PB.benutzer, TIFF_PB.BNR, TIFF_PB.zugang, TIFF_PB.system, TIFF_PB.manager, TIFF_PB.rechte, TIFF_PB.walis, TIFF_PB.klug, TIFF_PB.OpBool01, TIFF_PB.OpBool02, TIFF_PB.OpBool03, TIFF_PB.OpBool04, TIFF_PB.OpBool05, TIFF_PB.OpBool06, TIFF_PB.OpBool07, TIFF_PB.OpBool08, TIFF_PB.OpBool09, TIFF_PB.OpBool10, TIFF_PB.OP01, TIFF_PB.OP02, TIFF_PB.OP03, TIFF_PB.OP04, TIFF_PB.OP05, TIFF_PB.OP06, TIFF_PB.OP07, TIFF_PB.OP08, TIFF_PB.OP09, TIFF_PB.OP10 FROM TIFF_PROJEKT LEFT JOIN TIFF_PB ON TIFF_PROJEKT.PNR = TIFF_PB.PNR WHERE TIFF_PB.PNR =", intPnr.ToString());
                strMasterFile = DrataTec.Function.MAllgemein.dwRP.tfTIFFDatei;
                blnSuccess = false;
                if (DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref DrataTec.Function.MAllgemein.gdbTiff, strMasterFile,
                    DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, ""))
                {
                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rs, ref DrataTec.Function.MAllgemein.gdbTiff, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        // Both flags are tested, so an empty result leaves blnSuccess false and
                        // skips the loop.
                        if (!rs.BOF & !rs.EOF)
                        {
                            blnSuccess = true;
                            while (!rs.EOF)
                            {
                                ADODB.Recordset xRs = rs;
                                // The qualified name TIFF_PROJEKT.PNR is needed because the join
                                // returns a PNR column from both tables.
                                DrataTec.Function.MAllgemein.gProjekEigen.mlngID = Conversions.ToInteger(xRs.Fields["TIFF_PROJEKT.PNR"].Value);
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["P_NAME"].Value)), "", xRs.Fields["P_NAME"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrFullName = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["P_LANG"].Value)), "", xRs.Fields["P_LANG"].Value.ToString()));
                                // A null flow direction falls back to cFlagInFlieRi instead of an
                                // empty string.
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrFlieri = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["FlieRi"].Value)), cFlagInFlieRi, xRs.Fields["FlieRi"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrBildPath = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["VBilder"].Value)), "", xRs.Fields["VBilder"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrTopoPath = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["VTOPO"].Value)), "", xRs.Fields["VTOPO"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrAnlageVon = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["B_ERST"].Value)), "", xRs.Fields["B_ERST"].Value.ToString()));
                                // Creation date and time are stored as display strings: D_ERST in
                                // the pattern dd.MM.yyyy and Z_ERST in HH:mm:ss. A null in either
                                // gives an empty string rather than a default date.
                                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["D_ERST"].Value)))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatAnlageAm = "";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatAnlageAm = Conversions.ToDate(xRs.Fields["D_ERST"].Value).ToString("dd.MM.yyyy");
                                }

                                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["Z_ERST"].Value)))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatAnlageUm = "";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatAnlageUm = Conversions.ToDate(xRs.Fields["Z_ERST"].Value).ToString("HH:mm:ss");
                                }

                                // The reorganisation user, date and time follow the same rule as
                                // the creation fields: null gives an empty string, otherwise the
                                // value is formatted as text.
                                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["B_KOMP"].Value)))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mstrReorgVon = "";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mstrReorgVon = xRs.Fields["B_KOMP"].Value.ToString();
                                }

                                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["D_KOMP"].Value)))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatReorgAm = "";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatReorgAm = Conversions.ToDate(xRs.Fields["D_KOMP"].Value).ToString("dd.MM.yyyy");
                                }

                                if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["Z_KOMP"].Value)))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatReorgUm = "";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatReorgUm = Conversions.ToDate(xRs.Fields["Z_KOMP"].Value).ToString("HH:mm:ss");
                                }

                                DrataTec.Function.MAllgemein.gProjekEigen.mstrBeschreibung = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["BESCHREIB"].Value)), "", xRs.Fields["BESCHREIB"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrPW = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["P_PASS"].Value)), "", xRs.Fields["P_PASS"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrPath = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["P_VERZ"].Value)), "", xRs.Fields["P_VERZ"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrProjektLW = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["P_LAUF"].Value)), "", xRs.Fields["P_LAUF"].Value.ToString()));
                                // --------> Ergänzungen ---------------------------------
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrVHilfe = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["VHilfe"].Value)), "", xRs.Fields["VHilfe"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrVStab = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["VStab"].Value)), "", xRs.Fields["VStab"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrVSTRASE = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["VStrase"].Value)), "", xRs.Fields["VStrase"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrPHILFE = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["PHilfe"].Value)), "", xRs.Fields["PHilfe"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrPSTAB = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["PStab"].Value)), "", xRs.Fields["PStab"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrPSTRASE = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["PStrase"].Value)), "", xRs.Fields["PStrase"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrUHILFE = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["UHilfe"].Value)), "", xRs.Fields["UHilfe"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrLBILDER = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["LBilder"].Value)), "", xRs.Fields["LBilder"].Value.ToString()));
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrLTOPO = Conversions.ToString(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(xRs.Fields["LTopo"].Value)), "", xRs.Fields["LTopo"].Value.ToString()));
                                // Favorit is TIFF_PB.OpBool10 under an alias. True is stored as
                                // "J" and false as "N" in mstrUSTAB.
                                if (Conversions.ToBoolean(xRs.Fields["Favorit"].Value))
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mstrUSTAB = "J";
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mstrUSTAB = "N";
                                }

                                // Directory and name are joined with no separator, so P_VERZ must
                                // already end with one. For example, a directory ending in a
                                // backslash plus the name "Netz" gives a path ending in
                                // "\Netz.mdb".
                                DrataTec.Function.MAllgemein.gProjekEigen.mstrFullPath = DrataTec.Function.MAllgemein.gProjekEigen.mstrPath + DrataTec.Function.MAllgemein.gProjekEigen.mstrName + ".mdb";
                                xRs = null;
                                // ------------------------------------------------
                                // bekomme Größe und letzten Zugriff der Projektdatei
                                // ------------------------------------------------
                                if (File.Exists(DrataTec.Function.MAllgemein.gProjekEigen.mstrFullPath))
                                {
                                    var fil = new FileInfo(DrataTec.Function.MAllgemein.gProjekEigen.mstrFullPath);
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdblGroesse = fil.Length;
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatLstChng = fil.LastAccessTime.ToString();
                                }
                                else
                                {
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdblGroesse = 0.0d;
                                    DrataTec.Function.MAllgemein.gProjekEigen.mdatLstChng = "";
                                }

                                n = checked(n + 1);
                                rs.MoveNext();
                            }
                        }

                        rs.Close();
                        rs = null;
                    }
                    // Reached only when the master database opened. The shared connection is
                    // closed and cleared before the success flag is returned.
                    DrataTec.Function.MAllgemein.gdbTiff.Close();
                    DrataTec.Function.MAllgemein.gdbTiff = null;
                    result = blnSuccess;
                    return result;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            // Reached after an exception or when the master database could not be opened.
            result = false;
            return result;
        }

        /// <summary>
        /// Initialisieren
        /// </summary>
        /// <returns></returns>
        public bool Init(DrataTec.Components.CTFProjekt Projekt)
        {
            // Prepares the dialog for one project. It returns true once every tab is filled, and
            // false when no user name can be found or an exception occurs.
            bool Init;
            try
            {
                // ---------------------------
                // ggf. Default belegen
                // ---------------------------
                if (Operators.CompareString(DrataTec.Function.MAllgemein.giUser, "", false) == 0)
                {
                    // An empty giUser is filled from the session together with the password.
                    // PruefeArt and PruefeNeu later log in with these values, so this must happen
                    // before gSchadenstabelle is called.
                    DrataTec.Function.MAllgemein.giUser = DrataTec.Function.MAllgemein.Session.User;
                    DrataTec.Function.MAllgemein.giPassword = DrataTec.Function.MAllgemein.Session.Password;
                }

                // Fallback chain for the workgroup file: giMDA first takes the session's file and,
                // if that is also empty, the system database file.
                if (Operators.CompareString(DrataTec.Function.MAllgemein.giMDA, "", false) == 0)
                    DrataTec.Function.MAllgemein.giMDA = DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei;

                if (Operators.CompareString(DrataTec.Function.MAllgemein.giMDA, "", false) == 0)
                    DrataTec.Function.MAllgemein.giMDA = DrataTec.Function.MAllgemein.dwRP.tfSystemDBDatei;

                // With no user name at all, none of the later database calls could log in, so the
                // dialog is left unfilled.
                if (Operators.CompareString(DrataTec.Function.MAllgemein.giUser, "", false) == 0)
                {
                    Init = false;
                    return Init;
                }

                // mProjekt is needed by GetUser and both buttons, so it is stored before any of
                // them can run.
                mProjekt = Projekt;
                // The labels below read from the passed project object. The updateproj call only
                // refreshes the global gProjekEigen record from the database.
                DrataTec.Components.CTFProjekt xProj = Projekt;
                // --------------------------------------
                updateproj(Projekt.ID);
                this.Text = "Eigenschaften von Projekt '" + xProj.Name + "'";

                // ..................................................
                txtBeschreibung.Text = xProj.Beschreibung;
                // FileSize is divided by 1024 and formatted with digit grouping and no decimals.
                // For example, 2,560,000 bytes give 2500, shown as "2,500 KB" or "2.500 KB"
                // depending on the culture.
                lblGroesse.Text = Strings.Format(xProj.FileSize / 1024d, "0,0") + " KB";
                lblAend.Text = xProj.LastChange.ToString("dd.MM.yyyy HH:mm:ss");
                lblProjektName.Text = xProj.Name;
                lblProjektFullName.Text = xProj.NameLang;
                lblProjektPfad.Text = xProj.FullPath;
                lblBilder.Text = xProj.BildPfad;
                lblTopographie.Text = xProj.TopoPfad;
                // AnlageAm and AnlageUm are formatted separately, so only the date part of one and
                // the time part of the other appear.
                lblAngelegt.Text = "von " + xProj.AnlageVon + ", am " + xProj.AnlageAm.ToString("dd.MM.yyyy") + ", um " + xProj.AnlageUm.ToString("HH:mm:ss");
                // The reorganisation line is set only when both a user name and a real date are
                // present. Otherwise lblReorg keeps its empty designer text.
                if (Operators.CompareString(xProj.ReorgVon, "", false) != 0)
                    if (DateTime.Compare(xProj.ReorgAm, DateTime.MinValue) != 0)
                        lblReorg.Text = "von " + xProj.ReorgVon + ", am " + xProj.ReorgAm.ToString("dd.MM.yyyy") + ", um " + xProj.ReorgUm.ToString("HH:mm:ss");
                // The comparison is case-sensitive, so only an uppercase "I" reads as "in
                // Fließrichtung". Any other value, including "i" or an empty string, shows "gegen
                // Fließrichtung".
                lblFlieRi.Text = Conversions.ToString(Interaction.IIf(Operators.CompareString(xProj.Fliessrichtung, "I", false) == 0, "in Fließrichtung", "gegen Fließrichtung"));
                // ------------------
                // Schadenstabelle
                // ------------------
                lblSchadenAnz.Text = gSchadenstabelle(xProj.FullPath);

                // ------------------
                // Bewertungstab.
                // ------------------
                FuelleBewertungstabelle(xProj.FullPath);

                // ---------------------------------------------
                GetUser(xProj.ID);

                xProj = null;
                // ---------------------------------------------
                regProp.SelectedIndex = 0;
                // Success is reported once all tabs are filled. Just before, SelectedIndex 0
                // replaces the designer's start on the user tab, so the Allgemein tab opens first.
                Init = true;
                return Init;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            Init = false;
            return Init;
        }

        /// <summary>
        /// Returns 0 when the HSTE table of the project database has the pair SCHART 3 with
        /// SCHADENZ "C", and 1 when it does not. It returns -1 when the connection or the query
        /// could not be made, or after an exception. gSchadenstabelle treats 0 as the newer code
        /// table and 1 as the older one. This check logs in with the session credentials, not the
        /// gi values.
        /// </summary>
        public int PruefeUmsetzung(string strProjekt)
        {
            ADODB.Connection cnDB = null;
            ADODB.Recordset rsDB = null;
            string strSQL = "";
            int intErg = -1;
            int result;
            try
            {
                DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref cnDB, strProjekt, DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, "");
                // Success of the open is judged by whether a connection object came back, so a
                // failed open leaves intErg at -1.
                if (cnDB is object)
                {
                    strSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE SCHART=3 AND SCHADENZ='C'";
                    DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown);
                    // A failed query likewise leaves intErg at -1, which gSchadenstabelle shows as
                    // having no connection.
                    if (rsDB is object)
                    {
                        // EOF on the first read means no matching row, which marks the older
                        // table.
                        if (rsDB.EOF)
                        {
                            intErg = 1;
                        }
                        else
                        {
                            intErg = 0;
                        }

                        rsDB.Close();
                        rsDB = null;
                    }

                    cnDB.Close();
                    cnDB = null;
                }

                result = intErg;
                return result;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            result = -1;
            return result;
        }

        /// <summary>
        /// Klassifikation der Schäden wird ermittelt
        /// </summary>
        /// <param name="strProjekt"></param>
        /// <returns>-1=Fehler; 1=beide Vorgaben; 2=DIN-EN 13508-2:2003; 3=DWA-M 149-2:2006; 4=keine Vorgabe</returns>
        public int PruefeArt(string strProjekt)
        {
            // Decides which length convention the older code table follows by checking two groups
            // of four HSTE code pairs. A group counts only when exactly four rows match. Three
            // rows, or five because of a duplicate, leave its flag false. Both groups give 1, the
            // first only gives 2, the second only gives 3, and neither gives 4. A database that
            // cannot be opened leaves both flags false and so also returns 4; only an exception
            // gives -1.
            ADODB.Connection cnDB = null;
            ADODB.Recordset rsDB = null;
            string strSQL = "";
            bool blnDIN = false;
            bool blnM149 = false;
            int result;
            try
            {
                // Logs in with giUser, giPassword and giMDA, which Init fills with defaults before
                // this runs.
                if (DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref cnDB, strProjekt, DrataTec.Function.MAllgemein.giUser, DrataTec.Function.MAllgemein.giPassword, DrataTec.Function.MAllgemein.giMDA, ""))
                {

                    // -----------------------------------
                    // 0) Version DIN EN 13508-2:2003
                    // -----------------------------------
                    // ---------------------------
                    // - AK-Länge
                    // ---------------------------
                    strSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE (SCHART=1 AND SCHADENZ='BAKZ') OR (SCHART=1 AND SCHADENZ='BALZ') OR (SCHART=6 AND SCHADENZ='DAKZ') OR (SCHART=6 AND SCHADENZ='DALZ')";
                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        // RecordCount is read only for a non-empty result. The keyset cursor gives
                        // an exact count.
                        if (!rsDB.EOF)
                            // Abzweigabstand Anf/End in Kanalachse
                            if (rsDB.RecordCount == 4)
                                blnDIN = true;
                        rsDB.Close();
                        rsDB = null;
                    }

                    // ----------------------------
                    // - AK-Position
                    // ----------------------------
                    strSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE (SCHART=1 AND SCHADENZ='BAKZZ') OR (SCHART=1 AND SCHADENZ='BALZZ') OR (SCHART=6 AND SCHADENZ='DAKZZ') OR (SCHART=6 AND SCHADENZ='DALZZ')";
                    // The second group uses the same four SCHART/prefix pairs with the double-Z
                    // codes.
                    if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
                    {
                        if (!rsDB.EOF)
                            // Abzweigabstand Anf/End normal zur Kanalachse
                            if (rsDB.RecordCount == 4)
                                blnM149 = true;
                        rsDB.Close();
                        rsDB = null;
                    }

                    cnDB.Close();
                    cnDB = null;
                }

                // ------------------------------
                // - Ergebnisse bewerten
                // ------------------------------
                if (blnDIN & blnM149)
                {
                    result = 1; // da beide Vorgaben in einer Datenbank vorhanden sind
                    return result;
                }

                // The first group alone wins here, because the case with both groups has already
                // returned 1.
                if (blnDIN)
                {
                    result = 2;
                    return result;
                }

                // ------------------------------
                // - Vorgabe Längenangabe
                // ------------------------------
                if (blnM149)
                {
                    result = 3;
                    return result;
                }

                result = 4; // keine Vorgabe
                return result;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            result = -1; // Fehler
            return result;
        }

        /// <summary>
        /// Ausgabe Schadenstabellendarstellung
        /// </summary>
        /// <param name="strProj"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string gSchadenstabelle(string strProj)
        {
            // Returns the text shown under "Vorgabe/Art Stand". PruefeUmsetzung decides the
            // branch: 0 leads to PruefeNeu, 1 leads to PruefeArt with its codes mapped to fixed
            // texts, and -1 gives a no-connection message. Each check opens and closes its own
            // connection to the same project file. For example, a database without the SCHART 3
            // row but with only the first four-pair group gives PruefeArt 2 and the first standard
            // text.
            string result;
            try
            {
                int intResult = PruefeUmsetzung(strProj); // -1=Fehlercode; 0=neue Tabelle; 1=alte Tabelle
                if (intResult == 0)
                {
                    result = PruefeNeu(strProj);
                    return result;
                }
                else if (intResult == 1)
                {
                    switch (PruefeArt(strProj))
                    {
                        case 1:
                            {
                                result = "Keine eindeutige Vorgabe";
                                break;
                            }

                        case 2:
                            {
                                result = "DIN-EN 13508-2:2003 / Nationale Festlegung Arbeitshilfen Abwasser";
                                break;
                            }

                        case 3:
                            {
                                result = "DWA-M 149-2:2006";
                                break;
                            }

                        case 4:
                            {
                                result = "Keine Vorgabe";
                                break;
                            }

                        // A -1 from PruefeArt, meaning an exception that was already shown, lands
                        // here and reads the same as code 4.
                        default:
                            {
                                result = "Keine Vorgabe";
                                break;
                            }
                    }

                    return result;
                }
                else
                {
                    result = "Keine Verbindung zur Datenbank.";
                    return result;
                }
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            // Returned only after an exception in this method, which has already been shown in a
            // message box.
            result = "FEHLER";
            return result;
        }

        /// <summary>
        /// Kalssifikation der Schäden wird ermittelt
        /// </summary>
        /// <param name="projekt"></param>
        /// <returns></returns>
        public string PruefeNeu(string projekt)
        {
            // For the newer code table, returns one of two labels depending on the HSTE pair
            // SCHART 1 with SCHADENZ "BCBZA". If the pair is absent, the first label is returned;
            // if present, the second. If the database or query cannot be opened, or an exception
            // occurs, the starting text "Fehler" is returned.
            ADODB.Connection cnDB = null;
            ADODB.Recordset rsDB = null;
            string strSQL = "";
            string tmpText = "Fehler";
            string result;
            try
            {
                // Logs in with the gi credentials like PruefeArt. Success is judged by whether a
                // connection object came back.
                DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref cnDB, projekt, DrataTec.Function.MAllgemein.giUser, DrataTec.Function.MAllgemein.giPassword, DrataTec.Function.MAllgemein.giMDA, "");
                if (cnDB is object)
                {
                    strSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE SCHART=1 AND SCHADENZ='BCBZA'";
                    DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown);
                    if (rsDB is object)
                    {
                        if (rsDB.EOF)
                        {
                            tmpText = "DIN-EN 13508-2:2011 / Nationale Festlegung Arbeitshilfen Abwasser";
                        }
                        else
                        {
                            tmpText = "DWA-M 149-2:2013";
                        }

                        rsDB.Close();
                        rsDB = null;
                    }

                    cnDB.Close();
                    cnDB = null;
                }

                result = tmpText;
                return result;
            }
            catch (Exception exc)
            {
                ProjectData.SetProjectError(exc);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            result = tmpText;
            return result;
        }

        // -------------------------------------------------------------------
        // Eventhandler
        // -------------------------------------------------------------------
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void cmdERweitert_Click(object sender, EventArgs e)
        {
            // Warns that gathering more information may take time. The question defaults to No, so
            // pressing Enter cancels. On Yes, frmLeeren is initialised with the same project and
            // shown modally over this dialog, so this dialog waits until it closes.
            try
            {
                if (Interaction.MsgBox("Die Ermittlung weiterer Informationen über das Projekt kann unter Umständen etwas Zeit beanspruchen!" + "\r\n\r\n" + "Möchten Sie trotzdem fortfahren?", MsgBoxStyle.Question | MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, "MELNOLIO-EVRATIX Systemexplorer") == MsgBoxResult.Yes)
                {
                    frmLeeren frm = new frmLeeren();
                    frm.Init(mProjekt);
                    frm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        // --------------------------------------------------------------
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void cmdAbbrechen_Click(object sender, EventArgs e)
        {
            // The designer makes this tiny button both AcceptButton and CancelButton, so Enter and
            // Escape both close the dialog through this handler.
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        // --------------------------------------------------------------
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void CmdReserve_Click(object sender, EventArgs e)
        {
            // Opens the system object directory for this project with the session's sources and
            // credentials. It asks only for the fields that contain reserve fields and shows that
            // list. It needs mProjekt from Init, because the project name is passed to Create. Any
            // error goes to the debug console, so nothing appears when the directory cannot be
            // opened.
            try
            {
                // -------------------------------------
                // - Reservefelder bearbeiten
                // - Systemobjektverzeichnis öffnen
                // -------------------------------------
                DrataTec.Function.CTFSysObj SysObj = null;
                DrataTec.Components.CTFFlds fldUnion = null;
                SysObj = new DrataTec.Function.CTFSysObj();
                SysObj.Create(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, mProjekt.Name, DrataTec.Function.MAllgemein.Session.QuelleManager,
                    DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, DrataTec.Function.MAllgemein.Session.ABSErsetzen);

                // ------------------------------------------------------------------------
                // - nur die Liste aller Felder beziehen in der Reservefelder enthalten sind
                // ------------------------------------------------------------------------
                fldUnion = SysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.KeinBzg, 0, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);

                // ---------------------
                // - anzeigen
                // ---------------------
                var blnWrite = ((mintZugang == 1) | (mintZugang == 2)) ? true : false;
                fldUnion.ShowRsvFldLst(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        // --------------------------------------------------------------
        [EditorBrowsable(EditorBrowsableState.Never)]
        private void frmProjProp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Drops the reference to the caller when the dialog closes. This handler is registered
            // in the constructor.
            try
            {
                mParent = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
