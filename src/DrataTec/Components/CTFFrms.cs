/*
 * Loads the forms of the system database into a list of CTFFrm objects and opens a list dialog
 * over them. Create picks one of three SQL queries by relation kind (all visible forms, forms
 * linked to a query ID, forms linked to a field ID). It then appends the flag filters built by
 * MakeRestr, optionally renames system tables to AB views, and builds one CTFFrm per row.
 * DispRestriction exposes the text describing the last relation, and SelectedItem is a plain slot
 * read and written from outside. Create only adds to the list and never clears it, so a second
 * call keeps the forms from the first.
 */
using System;
using System.Collections.Generic;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using static DrataTec.Function.MAllgemein;

namespace DrataTec.Components
{
    /// <summary>
    /// Being a List&lt;CTFFrm&gt;, the collection itself holds the result of Create, so callers
    /// index and enumerate it directly.
    /// </summary>
    class CTFFrms : List<CTFFrm>
    {
        /// <summary>
        /// Beinhaltet die Formularliste aus dem System. (DATENBEREICH)
        /// </summary>
        public CTFFrms()
        {
            // Both fields start empty: SelectedItem is null and DispRestriction is empty text
            // until Create or a caller sets them.
            mSelItem = null;
            mstrResDisp = "";
        }

        private CTFFrm mSelItem;

        /// <summary>
        /// Gibt das zuletzt ausgewählte Formular des Objektes zurück.
        /// </summary>
        public CTFFrm SelectedItem
        {
            get
            {
                return mSelItem;
            }
            set
            {
                mSelItem = value;
            }
        }

        /// <summary>
        /// Set only by Create for the query and field relations; the all-forms case leaves the
        /// previous text in place.
        /// </summary>
        private string mstrResDisp;

        /// <summary>
        /// Gibt die Anzeigeinformation für die letzte Einschränkung zurück.
        /// </summary>
        internal string DispRestriction
        {
            get
            {
                return mstrResDisp;
            }
        }

        /// <summary>
        /// Fügt eine Einschränkung an die Suchequery an.
        /// </summary>
        private string MakeRestr(CTFSysObj.RestrFormList intRestr)
        {
            // Each set flag appends one " and COLUMN = value" clause in the fixed order below, so
            // FrmOnlySortMan | FrmNotViewMan gives " and SORTMAN = true and VIEWMAN1 = False". The
            // leading "and" lets Create append the text directly to a query that already has a
            // WHERE.
            var strRestr = "";
            try
            {
                // A flag counts as set when its bits overlap intRestr, so combined enum values are
                // tested flag by flag.
                if ((intRestr & CTFSysObj.RestrFormList.FrmOnlySortMan) != 0)
                    strRestr += " and SORTMAN = true";
                if ((intRestr & CTFSysObj.RestrFormList.FrmNotSortMan) != 0)
                    strRestr += " and SORTMAN = False";
                if ((intRestr & CTFSysObj.RestrFormList.FrmOnlyViewMan) != 0)
                    strRestr += " and VIEWMAN1 = true";
                if ((intRestr & CTFSysObj.RestrFormList.FrmNotViewMan) != 0)
                    strRestr += " and VIEWMAN1 = False";
                if ((intRestr & CTFSysObj.RestrFormList.FrmOnlyDuplMan) != 0)
                    strRestr += " and DUPLMAN = true";
                if ((intRestr & CTFSysObj.RestrFormList.FrmNotDuplMan) != 0)
                    strRestr += " and DUPLMAN = False";
                if ((intRestr & CTFSysObj.RestrFormList.FrmOnlyColMan) != 0)
                    strRestr += " and VIEWMAN2 = true";
                if ((intRestr & CTFSysObj.RestrFormList.FrmNotColMan) != 0)
                    strRestr += " and VIEWMAN2 = False";
                if ((intRestr & CTFSysObj.RestrFormList.FrmOnlySuperMan) != 0)
                    strRestr += " and SUPERMAN = true";
                if ((intRestr & CTFSysObj.RestrFormList.FrmNotSuperMan) != 0)
                    strRestr += " and SUPERMAN = False";
                return strRestr;
            }
            catch (Exception ex)
            {
                // On failure the error goes to the debug console and empty text is returned; with
                // the shown base queries, which all contain WHERE, Create then adds only a space
                // to the query.
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return "";
        }

        /// <summary>
        /// In diese Prozeudr soll die Relization glegt werden, welche Informationen aus der Verbindungseinheit geholt und wie sie zusammengesetzt werden
        /// </summary>
        public void Create(CTFSysObj.Bezuege intBzg, int lngKeyID, CTFSysObj.RestrFormList intRestr)
        {
            // Builds the query text first, then fills the list; any exception is caught at the end
            // and shown in a message box, and forms added before the failure stay in the list.
            try
            {
                Connection cntSys = null;
                Recordset rstAll = null;
                Recordset rstCur = null;
                CTFSysObj SFld = null;
                CTFFrm NewFrm = null;
                string strFill = "";
                string strRestr = "";

                // SFld is only used to look up display names for DispRestriction, so it must be
                // created with the session's login and source settings before the switch.
                SFld = new CTFSysObj();
                SFld.Create(Session.User, Session.Password, Session.AktProjekt, Session.QuelleManager, Session.QuelleSystemdaten, Session.Arbeitsgruppendatei, Session.ABSErsetzen);
                // Erstelle die Abfrage nach Bezügen filtern
                switch (intBzg)
                {
                    // No relation: all rows whose SICHTBAR flag is true; lngKeyID is ignored and
                    // DispRestriction is not touched.
                    case CTFSysObj.Bezuege.KeinBzg:
                        {
                            // Keine Bezüge: alle Datenbereiche
                            strFill = cSQLFuerAlle;
                            break;
                        }

                    // Query relation: lngKeyID is filled into the %1 placeholder of cSQLFuerDat,
                    // e.g. 7 gives "... WHERE SYSTEMAbfragen.SYSABFID=7", returning the forms
                    // linked to that query.
                    case CTFSysObj.Bezuege.bzgdat:
                        {
                            // Datenbereichsbezug
                            strFill = dwString.glErsetzeArgs(cSQLFuerDat, lngKeyID);
                            mstrResDisp = "Datenbereich: '" + SFld.get_Datenbereich(lngKeyID).DispName + "'";
                            break;
                        }

                    // Field relation: lngKeyID selects SYSFELDID, and the SFld indexer supplies
                    // the field's display name for DispRestriction.
                    case CTFSysObj.Bezuege.BzgFld:
                        {
                            // Feldbezug sollte immer in der Masterdatei stehen
                            strFill = dwString.glErsetzeArgs(cSQLFuerFld, lngKeyID);
                            mstrResDisp = "Feld: '" + SFld[lngKeyID].DispName + "'";
                            break;
                        }
                }
                // Einschränkungen in die Suchquery einbauen
                if (intRestr != 0)
                {
                    strRestr = MakeRestr(intRestr);
                    // Trim removes the leading space of the first clause; the space added below
                    // keeps it apart from the query, e.g. "... SICHTBAR = true and SORTMAN = true".
                    strRestr = Strings.Trim(strRestr);
                    // wenn in strFill noch kein Wurzel-WHERE drin ist, jetzt eins einbauen
                    if (Strings.InStr(strFill, " where ", CompareMethod.Text) == 0)
                        strRestr = "where " + Strings.Mid(strRestr, 4);
                    // If no " where " was found (case-insensitive), the branch above swaps the
                    // leading "and" for "where". For example, Mid from position 4 of "and SORTMAN
                    // = true" is " SORTMAN = true", giving "where  SORTMAN = true". The three
                    // shown base queries all contain WHERE, so for them the clauses are simply
                    // appended with "and".
                    strFill += " " + strRestr;
                }

                // Die Sektion holt erst das Recordset (gefitltert)
                cntSys = dwObjects.GetSysDB(Session.User, Session.Password, Session.QuelleSystemdaten, Session.Arbeitsgruppendatei);
                // If no system database connection is returned, nothing is loaded and the list
                // stays as it was.
                if (cntSys != null)
                {
                    // Quelle Systemdaten gefunden
                    if (Session.ABSErsetzen)
                    {
                        // anstatt die ZuXX Tabellen werden die AB Views verwendet
                        if (intBzg == CTFSysObj.Bezuege.bzgdat)
                        {
                            // Renaming is plain text replacement on the finished query, so the
                            // appended restriction clauses are part of the rewritten text.
                            strFill = dwString.glErsetzen(strFill, "SystemAbfragen", "ABAbfragen");
                            strFill = dwString.glErsetzen(strFill, "SystemFormularZuAbfrage", "ABFormularZuAbfrage");
                        }
                        else if (intBzg == CTFSysObj.Bezuege.BzgFld)
                        {
                            strFill = dwString.glErsetzen(strFill, "SystemFormularZuFelder", "ABFormularZuFelder");
                            strFill = dwString.glErsetzen(strFill, "SystemFelder", "ABFelder");
                        }
                        // Runs for every relation kind, after the relation-specific tables were
                        // renamed.
                        strFill = dwString.glErsetzen(strFill, "SystemFormulare", "ABFormulare");
                    }

                    // Recordset holen.
                    if (dwDB.OeffneRecordset(ref rstAll, ref cntSys, strFill, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                    {
                        // Form durchlaufen
                        while (!rstAll.EOF)
                        {
                            // A clone gives each form its own recordset over the same rows.
                            // Filtering the clone to the current SYSFORMID leaves rstAll's
                            // position untouched, so MoveNext keeps stepping through all rows.
                            rstCur = ((_Recordset)rstAll).Clone(ADODB.LockTypeEnum.adLockUnspecified);
                            if (rstCur != null)
                            {
                                // KeyID-Filter
                                rstCur.Filter = "SYSFORMID=" + rstAll.Fields["SYSFORMID"].Value.ToString();
                                // The clone is closed right after Add, so whatever CTFFrm keeps
                                // from it must be read during Init.
                                NewFrm = new CTFFrm();
                                NewFrm.Init(rstCur);
                                Add(NewFrm);
                                rstCur.Close();
                                rstCur = null;
                            }
                            // nächster Datensatz
                            rstAll.MoveNext();
                        }
                        rstAll.Close();
                        rstAll = null;
                    }
                    // The connection is closed whether or not the recordset could be opened.
                    cntSys.Close();
                    cntSys = null;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// In dieser Prozedur soll die Realisation liegen in welcher Form die Information angezeigt wird
        /// </summary>
        /// <param name="FuerAuswahl"></param>
        public void ShowLst(bool FuerAuswahl = false)
        {
            try
            {
                Formulare.frmFrmLst frmFrmLst = new Formulare.frmFrmLst();
                // The dialog is shown modally only when its Init accepts this list; FuerAuswahl is
                // passed on unchanged.
                if (frmFrmLst.Init(this, FuerAuswahl))
                    frmFrmLst.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Project and class names passed to ErrorF.Show with every reported error.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";

        private const string cClassName = "CTFFrms";

        // Enthält Konstanten für die Suchequerys
        private const string cSQLSelect = "Select SYSTEMFORMULARE.*";
        /// <summary>
        /// Base query for the no-relation case; it already contains " where ", so Create joins any
        /// restrictions with "and".
        /// </summary>
        private const string cSQLFuerAlle = "Select SYSTEMFORMULARE.* From SYSTEMFORMULARE where SYSTEMFORMULARE.SICHTBAR = true ";

        /// <summary>
        /// [¯ CrLf {%1}]
        /// </summary>
        /// <remarks>SicherheitsID der aktuellen Datenübergabe</remarks>
        private const string cSQLFuerDat = "Select SYSTEMFORMULARE.* FROM SYSTEMAbfragen INNER JOIN (SYSTEMFormulare INNER JOIN SYSTEMFormularZuAbfrage ON SYSTEMFormulare.SYSFORMID = SYSTEMFormularZuAbfrage.ZUFormular) ON SYSTEMAbfragen.SYSABFID = SYSTEMFormularZuAbfrage.ZUAbfrage WHERE SYSTEMAbfragen.SYSABFID=%1";
        /// <summary>
        /// [¯ CrLf {%1}]
        /// </summary>
        /// <remarks>SicherheitsID des aktuellen Feldes</remarks>
        private const string cSQLFuerFld = "Select SYSTEMFORMULARE.* FROM SYSTEMFormulare INNER JOIN (SYSTEMFelder INNER JOIN SYSTEMFormularZuFelder ON SYSTEMFelder.SYSFELDID = SYSTEMFormularZuFelder.RELZUFELD) ON SYSTEMFormulare.SYSFORMID = SYSTEMFormularZuFelder.RELZUFORM WHERE SYSTEMFelder.SYSFELDID=%1";
    }
}
