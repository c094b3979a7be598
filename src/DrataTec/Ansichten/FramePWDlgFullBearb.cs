/*
 * Builds and checks the entry lists behind the six menu items, then turns a chosen item into
 * either a detail screen or an open request for the owning frmPWDlgFull. InterneListeFuellen fills
 * fixed pipe-separated entries, and PruefeBearbeitersysteme asks the parent which of them are
 * present and enables menu items to match. ABSFuellen then adds entries read from the project
 * database. ShowDetailForm either hands a list to the parent's detail frame, or sets
 * Bearbeitersystem and BearbeiterMacro and raises BearbOpened. The lists are instance state shared
 * by these methods and are rebuilt each time the frame becomes visible.
 */
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace DrataTec.Ansichten
{
    // 06.03.2023 2023_1_15_105_9344 Neue Verknüpfung 'TF-M150'

    internal partial class FramePWDlgFullBearb
    {
        /// <summary>
        /// Entries are pipe-separated as display text, file, code and macro, with two codes joined
        /// by § in the fixed ABS entry. ShowDetailForm reads fields 1 and 3 by zero-based index.
        /// </summary>
        private List<string> listAbwasser;
        private List<string> listWasser;
        private List<string> listABS;
        private List<string> listVerwaltung;
        private List<string> listSchnittstellenImport;
        private List<string> listSchnittstellenExport;
        private List<string> listExtras;
        /// <summary>
        /// Set immediately before BearbOpened is raised so that subscribers read the new value
        /// through the property.
        /// </summary>
        private string _Bearbeitersystem;
        private string _BearbeiterMacro;

        public FramePWDlgFullBearb(Formulare.frmPWDlgFull Parent) : base()
        {
            // Handlers and lists are created before InitializeComponent, because setting Size
            // there raises SizeChanged and CheckSizeAndLocation runs at once. frmParent is still
            // null at that point, which is why that method checks it.
            VisibleChanged += FramePWDlgFullBearb_VisibleChanged;
            Load += FramePWDlgFullBearb_Load;
            this.SizeChanged += FramePWDlgFullBearb_SizeChanged;

            listAbwasser = new List<string>();
            listWasser = new List<string>();
            listABS = new List<string>();
            listVerwaltung = new List<string>();
            listSchnittstellenImport = new List<string>();
            listSchnittstellenExport = new List<string>();
            listExtras = new List<string>();
            InitializeComponent();
            frmParent = Parent;
        }

        public string Bearbeitersystem
        {
            get
            {
                return _Bearbeitersystem;
            }

            set
            {
                _Bearbeitersystem = value;
            }
        }

        public string BearbeiterMacro
        {
            get
            {
                return _BearbeiterMacro;
            }

            set
            {
                _BearbeiterMacro = value;
            }
        }

        /// <summary>
        /// Browsable(true) lists these events in the designer's property grid.
        /// </summary>
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BearbCanceled;
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BearbOpened;
        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler BearbReturned;

        internal void OnBearbCanceled(EventArgs e)
        {
            try
            {
                // The delegate is copied to a local before the null check, so a subscriber removed
                // between check and call cannot cause a null call. Exceptions thrown by
                // subscribers are caught here and only go to the console.
                var Handler = BearbCanceled;
                if (Handler != null)
                    Handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        internal void OnBearbOpened(EventArgs e)
        {
            try
            {
                var Handler = BearbOpened;
                if (Handler != null)
                    Handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        internal void OnBearbReturned(EventArgs e)
        {
            try
            {
                var Handler = BearbReturned;
                if (Handler != null)
                    Handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void InterneListeFuellen()
        {
            try
            {
                // Every list is cleared first because this runs on each show; without that,
                // entries would pile up.
                listAbwasser.Clear();
                listAbwasser.Add("Zustand/Dichtheitsprüfung|KANU32.MDB|00001|OBRODEXBeiWechsel");
                listAbwasser.Add("Bewertung|KBEW32.MDB|00080|OBRODEXBeiWechsel");
                listAbwasser.Add("Touren|KATO32.MDB|00082|OBRODEXBeiWechsel");
                listAbwasser.Add("Betrieb/Wartung|KABE32.MDB|00220|OBRODEXBeiWechsel");
                listAbwasser.Add("Vermessung|KVEM32.MDB|00087|OBRODEXBeiWechsel");
                listAbwasser.Add("Hydraulik|KANI32.MDB|00038|OBRODEXBeiWechsel");
                listAbwasser.Add("Maßnahmen|BAMA32.MDB|00307|OBRODEXBeiWechsel");
                listAbwasser.Add("Sanierung|KASA32.MDB|00081|OBRODEXBeiWechsel");
                listAbwasser.Add("Vermögen|KAVE32.MDB|00231|OBRODEXBeiWechsel");
                listAbwasser.Add("Kleinkläranlagen|KLUG32.MDB|00250|OBRODEXBeiWechsel");
                listAbwasser.Add("Indirekteinleiter|KADI32.MDB|00240|OBRODEXBeiWechsel");
                listWasser.Clear();
                listWasser.Add("Wasserleitung|WALIS32.MDB|00400|OBRODEXBeiWechsel");
                listABS.Clear();
                // This fixed entry stays first and ABSFuellen appends database entries behind it.
                // Once any row is added the list holds more than one entry, so ShowDetailForm
                // opens the detail screen for it.
                listABS.Add("Allgemeines Bearbeitersystem|ABS32.MDB|00509§00926|OBRODEXBeiWechsel");
                listVerwaltung.Clear();
                listVerwaltung.Add("Verwaltung|VERW32.MDB|00037|OBRODEXBeiWechsel");
                listSchnittstellenImport.Clear();
                listSchnittstellenImport.Add("TS-ASCII|ASCIMP32.MDB|00048|OBRODEXBeiWechsel");
                listSchnittstellenImport.Add("TS-ISYBAU-XML|TRANSIMP.MDB|00061|OBRODEXBeiWechsel");
                listSchnittstellenImport.Add("TF-M150|TRANSIMP.MDB|00069|OBRODEXBeiWechsel");
                listSchnittstellenImport.Add("Import weitere...|TRANSIMP.MDB|00000|OBRODEXBeiWechsel");
                listSchnittstellenExport.Clear();
                listSchnittstellenExport.Add("TS-ASCII|ASCEXP32.MDB|00048|OBRODEXBeiWechsel");
                listSchnittstellenExport.Add("TS-ISYBAU|ISYPRG32.MDB|00061|ExportBeiWechsel");
                // This entry names an .exe and leaves the macro field empty.
                listSchnittstellenExport.Add("TS-ISYBAU-XML 2017  <#f:255,100,0>NEU!|ExportISYBAU2017.exe|00061|");
                listSchnittstellenExport.Add("Export weitere...|TRANSEXP.MDB|00000|OBRODEXBeiWechsel");
                listExtras.Clear();
                // Unlike the other lists, Extras entries are checked by file existence in
                // PruefeBearbeitersysteme rather than through CheckBearbSys.
                listExtras.Add("Projektviewer|GBSVIEW.exe|00000|OBRODEXBeiWechsel");
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void ABSFuellen()
        {
            try
            {
                ADODB.Connection cnn = null;
                ADODB.Recordset rst = null;
                ADODB.Recordset rstBSys = null;
                bool bIntern = false;
                string strGrpList = "";
                string sHandle = "00509";
                // Only bit 0 of the returned value is tested for each code, and the ABS item is
                // enabled if either code has it set.
                bool bHandle = (MAllgemein.SKTF0001_GetHandle(ref sHandle, 0) & 1) != 0;
                sHandle = "00926";
                // The non-short-circuit | means the second code is always queried, even when the
                // first already qualified.
                if (bHandle | (MAllgemein.SKTF0001_GetHandle(ref sHandle, 0) & 1) != 0)
                {
                    SetMenuEnabled("AMIABS", true);
                    // The database is the project-named .mdb in the project path. If opening it
                    // fails, no entries are added but the item stays enabled.
                    if (MAllgemein.dwDB.OpenDBShared(ref cnn, frmParent.ProjektPfad + frmParent.ProjektName + ".mdb", frmParent.Username, frmParent.Password, frmParent.MDWFile))
                    {
                        string sSQLRst = "SELECT Gruppe, BearbSystem FROM ABSystemVerbindungen";
                        if (MAllgemein.dwDB.OeffneRecordset(ref rst, ref cnn, sSQLRst, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic))
                        {
                            // boolMoveOn is false when the connection table is empty; every system
                            // then gets its own entry and the group pass is skipped.
                            bool boolMoveOn = rst.EOF == false;
                            // Only non-internal systems are read, sorted by DisplayName, so the
                            // group entries below fall at the alphabetical position of G.
                            sSQLRst = "SELECT DisplayName, Name, ABSPW FROM ABSYSTEM where Intern=false order by DisplayName";
                            if (MAllgemein.dwDB.OeffneRecordset(ref rstBSys, ref cnn, sSQLRst, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic))
                            {
                                while (!rstBSys.EOF)
                                {
                                    if (boolMoveOn)
                                    {
                                        rst.MoveFirst();
                                        // Find searches forward from the first row; when no
                                        // connection names this system, the cursor ends at EOF.
                                        rst.Find("BearbSystem='" + rstBSys.Fields["Name"].Value + "'", 0, ADODB.SearchDirectionEnum.adSearchForward);
                                    }
                                    // A system with no group connection gets its own entry of the
                                    // form Display:=…;ABS:=…;PW:=….
                                    if (!boolMoveOn | (rst.EOF | rst.BOF))
                                        // existiert noch nicht, aufnehmen
                                        listABS.Add("Display:=" + rstBSys.Fields["DisplayName"].Value + ";ABS:=" + rstBSys.Fields["Name"].Value + ";PW:=" + rstBSys.Fields["ABSPW"].Value);
                                    if (boolMoveOn)
                                    {
                                        // prüfen, ob ein Bearbeitersystem in den gruppierten Untermenüs vorkommt, dann einmalig hinzufügen
                                        if (!bIntern)
                                        {
                                            // nur einmalig
                                            if (!(Strings.Asc(Strings.UCase(Strings.Left(Conversions.ToString(rstBSys.Fields["DisplayName"].Value), 1))) < 71))
                                            {
                                                // ab der Gruppe G
                                                object oMerker = rstBSys.Bookmark;
                                                // This block runs at the first system whose display
                                                // name starts with character code 71 ('G') or later.
                                                // One pass over all connection rows adds an entry
                                                // per group, placed right after that system's own
                                                // entry. The bookmark lets the outer loop resume
                                                // where it was, and bIntern limits the pass to a
                                                // single run.
                                                rst.MoveFirst();
                                                while (!rst.EOF)
                                                {
                                                    // strGrpList holds handled groups as |name| tokens.
                                                    // For example, Nord then Sued gives |Nord| |Sued|,
                                                    // so a later row with group Sued is skipped.
                                                    if (!strGrpList.Contains("|" + rst.Fields["Gruppe"].Value + "|"))
                                                    {
                                                        // wenn diese Gruppe noch nicht abgehandelt ist
                                                        rstBSys.MoveFirst();
                                                        rstBSys.Find("Name='" + rst.Fields["BearbSystem"].Value + "'", 0, ADODB.SearchDirectionEnum.adSearchForward);
                                                        // A group whose system is not among the non-internal
                                                        // ABSYSTEM rows is not found here; it gets no entry
                                                        // and is not marked as handled.
                                                        if (!(rstBSys.EOF | rstBSys.BOF))
                                                        {
                                                            // Bearbeiter gefunden, prüfen, ob schon abghandelt worden
                                                            if (string.Compare(strGrpList, "", false) == 0)
                                                                strGrpList = "|" + rst.Fields["Gruppe"].Value + "|";
                                                            else
                                                                strGrpList = strGrpList + " |" + rst.Fields["Gruppe"].Value + "|";
                                                            // The first connection row met for a group decides
                                                            // which system its entry points to.
                                                            listABS.Add("Display:=Gruppe: " + rst.Fields["Gruppe"].Value + ";ABS:=" + rstBSys.Fields["Name"].Value + ";ABSPW:=" + rstBSys.Fields["ABSPW"].Value);
                                                        }
                                                    }
                                                    rst.MoveNext();
                                                }
                                                rstBSys.Bookmark = oMerker;
                                                // nur einmalig
                                                bIntern = true;
                                            }
                                        }
                                    }
                                    rstBSys.MoveNext();
                                }
                                rstBSys.Close();
                                rstBSys = null;
                            }
                            rst.Close();
                            rst = null;
                        }
                        cnn.Close();
                        cnn = null;
                    }
                }
                else
                {
                    // With neither code qualifying, the ABS item is disabled, overriding the state
                    // PruefeBearbeitersysteme set just before.
                    SetMenuEnabled("AMIABS", false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        /// <summary>
        /// Returns Bereich from the first ABOptionen row with OPTION 5 for the upper-cased user
        /// name, with single quotes doubled for the SQL literal. It returns an empty string when
        /// cnn is null, no row matches, the value is DBNull or an exception occurs.
        /// </summary>
        private string ABSZuletztGeladen(ADODB.Connection cnn)
        {
            try
            {
                string ABS;
                string sSQL;
                ADODB.Recordset rst;
                rst = null;
                ABS = "";
                if (cnn != null)
                {
                    sSQL = "SELECT * FROM ABOptionen WHERE OPTION=5 AND Benutzer='" + (Strings.UCase(frmParent.Username) ?? "").Replace("'", "''") + "'";
                    if (MAllgemein.dwDB.OeffneRecordset(ref rst, ref cnn, sSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic))
                    {
                        if (!rst.EOF)
                        {
                            if (!Information.IsDBNull(rst.Fields["Bereich"].Value))
                                ABS = rst.Fields["Bereich"].Value.ToString();
                        }
                        rst.Close();
                        rst = null;
                    }
                }
                return ABS;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
                return "";
            }
        }

        private void PruefeBearbeitersysteme()
        {
            try
            {
                bool bAbwasser = false;
                bool bWasser = false;
                bool bABS = false;
                bool bVerwaltung = false;
                bool bSchnittstellenImport = false;
                bool bSchnittstellenExport = false;
                bool bExtras = false;
                string sExtraPfad = "";
                List<string> tempList = new List<string>();
                // TF0001 is loaded before any CheckBearbSys call below.
                MAllgemein.dwDB.LadeDLL("TF0001");
                // Individuelle Module prüfen: Bearbeitersystem eingebaut?
                for (int i = 0, loopTo = listAbwasser.Count - 1; i <= loopTo; i++)
                {
                    // Every entry is copied to the new list whatever the check returns; only the
                    // category flag depends on CheckBearbSys.
                    tempList.Add(listAbwasser[i]);
                    if (frmParent.CheckBearbSys(listAbwasser[i]))
                        bAbwasser = true;
                }

                listAbwasser = tempList;
                tempList = new List<string>();
                for (int i = 0, loopTo1 = listWasser.Count - 1; i <= loopTo1; i++)
                {
                    tempList.Add(listWasser[i]);
                    if (frmParent.CheckBearbSys(listWasser[i]))
                        bWasser = true;
                }

                listWasser = tempList;
                tempList = new List<string>();
                for (int i = 0, loopTo2 = listABS.Count - 1; i <= loopTo2; i++)
                {
                    tempList.Add(listABS[i]);
                    if (frmParent.CheckBearbSys(listABS[i]))
                        bABS = true;
                }

                listABS = tempList;
                tempList = new List<string>();
                for (int i = 0, loopTo3 = listVerwaltung.Count - 1; i <= loopTo3; i++)
                {
                    tempList.Add(listVerwaltung[i]);
                    if (frmParent.CheckBearbSys(listVerwaltung[i]))
                        bVerwaltung = true;
                }

                listVerwaltung = tempList;
                tempList = new List<string>();
                for (int i = 0, loopTo4 = listSchnittstellenExport.Count - 1; i <= loopTo4; i++)
                {
                    tempList.Add(listSchnittstellenExport[i]);
                    if (frmParent.CheckBearbSys(listSchnittstellenExport[i]))
                        bSchnittstellenExport = true;
                }

                listSchnittstellenExport = tempList;
                tempList = new List<string>();
                for (int i = 0, loopTo5 = listSchnittstellenImport.Count - 1; i <= loopTo5; i++)
                {
                    tempList.Add(listSchnittstellenImport[i]);
                    if (frmParent.CheckBearbSys(listSchnittstellenImport[i]))
                        bSchnittstellenImport = true;
                }

                listSchnittstellenImport = tempList;
                tempList = new List<string>();
                // The entry's second field, such as GBSVIEW.exe, is appended to the program path
                // in sExtraPfad and tested with File.Exists.
                sExtraPfad = MAllgemein.dwRP.tfProgPfad;
                for (int i = 0, loopTo6 = listExtras.Count - 1; i <= loopTo6; i++)
                {
                    sExtraPfad = sExtraPfad + MAllgemein.dwString.glExtractString(listExtras[i], 1, "|");
                    if (System.IO.File.Exists(sExtraPfad))
                    {
                        tempList.Add(listExtras[i]);
                        bExtras = true;
                    }
                }

                SetMenuEnabled("AMIAbwasser", bAbwasser);
                SetMenuEnabled("AMIWasser", bWasser);
                SetMenuEnabled("AMIABS", bABS);
                SetMenuEnabled("AMIVerwaltung", bVerwaltung);
                // Schnittstellen covers both lists, so it stays enabled if any import or export
                // entry passes.
                if (!bSchnittstellenExport & !bSchnittstellenImport)
                    SetMenuEnabled("AMISchnittstellen", false);
                else
                    SetMenuEnabled("AMISchnittstellen", true);
                SetMenuEnabled("AMIExtras", bExtras);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                // The back button gets a fixed position first, because the title is placed
                // relative to it.
                btnBack.Location = new Point(47, 62);
                if (frmParent != null)
                {
                    // With ChangeBearbSys set, the back button is hidden, so the title takes its
                    // spot.
                    if (frmParent.ChangeBearbSys)
                        lblTitel.Location = btnBack.Location;
                    else
                    {
                        // With the 30-wide back button at X 47, the title lands at 93, 60.
                        lblTitel.Location = new Point(btnBack.Location.X + btnBack.Size.Width + 16, 60);
                    }
                }
                else
                {
                    lblTitel.Location = new Point(btnBack.Location.X + btnBack.Size.Width + 16, 60);
                }
                AdvancedMenu.Location = new Point(52, 130);
                // The menu keeps a 52-pixel margin on both sides and leaves room below for the
                // exit button. For a 557 by 450 client area and a 23-high button, it becomes 453
                // wide and 450-130-25-23 = 272 high.
                AdvancedMenu.Size = new Size(this.ClientSize.Width - 2 * AdvancedMenu.Location.X, this.ClientSize.Height - AdvancedMenu.Location.Y - 25 - btnBeenden.Size.Height);
                // The exit button is anchored to the bottom right; for 557 by 450 and a 105 by 23
                // button it lands at 437, 402.
                btnBeenden.Location = new Point(this.ClientSize.Width - btnBeenden.Size.Width - 15, this.ClientSize.Height - btnBeenden.Size.Height - 25);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void SetMenuEnabled(string strName, bool bEnabled)
        {
            try
            {
                for (int i = 0, loopTo = AdvancedMenu.Items.Count - 1; i <= loopTo; i++)
                {
                    // Names compare case-insensitively through LCase. Enabled is written only when
                    // it differs, and the loop ends after that first change.
                    if (string.Compare(Strings.LCase(AdvancedMenu.Items[i].Name), Strings.LCase(strName), false) == 0)
                    {
                        if (AdvancedMenu.Items[i].Enabled != bEnabled)
                        {
                            AdvancedMenu.Items[i].Enabled = bEnabled;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void ShowDetailForm(string strName, System.Drawing.Image imgIcon)
        {
            try
            {
                List<string> artList = new List<string>();
                List<string> impList = new List<string>();
                string strTitel = "";
                // Item names are lower-cased to match the cases; an unknown name leaves artList
                // empty, so neither branch below runs.
                switch (Strings.LCase(strName))
                {
                    case "amiabwasser":
                        {
                            strTitel = "Abwasser";
                            artList = listAbwasser;
                            break;
                        }

                    case "amiwasser":
                        {
                            strTitel = "Wasserleitung";
                            artList = listWasser;
                            break;
                        }

                    case "amiabs":
                        {
                            strTitel = "Allgemeines Bearbeitersystem";
                            artList = listABS;
                            break;
                        }

                    case "amiverwaltung":
                        {
                            strTitel = "Verwaltung";
                            artList = listVerwaltung;
                            break;
                        }

                    case "amischnittstellen":
                        {
                            strTitel = "Schnittstellen";
                            // Schnittstellen uses the export entries as the main list and passes
                            // the import entries separately; every other item passes an empty
                            // import list.
                            artList = listSchnittstellenExport;
                            impList = listSchnittstellenImport;
                            break;
                        }

                    case "amiextras":
                        {
                            strTitel = "Extras";
                            artList = listExtras;
                            break;
                        }
                }

                if (artList != null)
                {
                    // wenn Extra oder mehr als 1 Element vorhanden, im Detailbildschirm anzeigen
                    if (artList.Count > 1 | string.Compare(strTitel, "Extras", false) == 0)
                    {
                        // More than one entry, or the Extras item even with a single entry, goes
                        // to the detail frame: the parent fills it, then switches to
                        // BearbSysDetails.
                        frmParent.InitializeBearbDetailFrame(artList, strTitel, imgIcon, impList);
                        frmParent.SetFrame(Formulare.frmPWDlgFull.Frames.BearbSysDetails, false);
                    }
                    // Wenn nur 1 Eintrag und keine Extras, ÖFFNEN
                    else if (artList.Count == 1)
                    {
                        // A single entry opens directly. Fields 1 and 3 give file and macro, so
                        // Wasserleitung|WALIS32.MDB|00400|OBRODEXBeiWechsel yields WALIS32.MDB and
                        // OBRODEXBeiWechsel.
                        string strBSys = MAllgemein.dwString.glExtractString(artList[0], 1, "|");
                        string strMacro = MAllgemein.dwString.glExtractString(artList[0], 3, "|");
                        // The file name is upper-cased first and the user name is then inserted
                        // before .MDB unchanged, so user abc gives WALIS32_abc.MDB.
                        strBSys = strBSys.ToUpper().Replace(".MDB", "_" + frmParent.Username + ".MDB");
                        // Both properties are set before BearbOpened is raised so subscribers read
                        // the new values.
                        Bearbeitersystem = strBSys;
                        BearbeiterMacro = strMacro;
                        OnBearbOpened(null);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }
    }
}
