/*
 * Shows a read-only property dialog for one CTFFld. Init copies the field's name, table, ID, type,
 * size, help reference and notes into labels, then picks a project from the session. On demand,
 * the "vorhandene Einträge" tab queries that project's database and lists the field's distinct
 * values. With chkErweitert checked it lists the rows of the table's lookup query instead, and
 * stores an ID in each item's Tag. Other buttons open the field's table, the data areas and forms
 * that refer to its ID, a project chooser and project properties. Every handler reads mParent,
 * which only Init sets, so Init must run before the form is shown; FormClosed clears it again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using DrataTec.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
    [DesignerGenerated()]
    internal partial class frmFldProp : Form
    {
        /// <summary>
        /// Project, class and error-source names that each catch block passes to ErrorF.Show, so
        /// reported errors name this form.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmFldProp";
        private const string cFehlerQuelle = "XYZ-EVRATIX";

        /// <summary>
        /// The field being shown. It is null until Init runs and again after the form closes, so a
        /// handler that fires outside that window throws and lands in its own catch block.
        /// </summary>
        private CTFFld mParent = null;
        /// <summary>
        /// Keeps the sort column and order across clicks on the list's column headers;
        /// frmFldProp_Load attaches it to lvwVorhanden as its sorter.
        /// </summary>
        private readonly ListViewItemComparer ListItemSorter;

        public frmFldProp()
        {
            // The Load, FormClosed and KeyDown handlers are hooked here. The control events are
            // hooked by the designer properties when InitializeComponent assigns each control.
            Load += new EventHandler(frmFldProp_Load);
            FormClosed += new FormClosedEventHandler(frmFldProp_FormClosed);
            KeyDown += new KeyEventHandler(frmFldProp_KeyDown);
            mParent = null;
            // Created before InitializeComponent and kept for the form's lifetime, since the field
            // is readonly and Load only attaches it.
            ListItemSorter = new ListViewItemComparer();

            InitializeComponent();
        }
        // Das Formular überschreibt den Löschvorgang der Basisklasse, um Komponenten zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only a real Dispose call releases the designer's component container (the
                // tooltip). A finalizer pass skips it and only calls the base class.
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Looks up a display name for a help reference and writes it to lblHelp. The first two
        /// characters pick the table and the rest is the key. For example, "HT12" queries
        /// HILFETEXTEBEREICH with HTBKENNER = '12' and shows "&lt;name&gt; (12)". Any prefix other
        /// than HT or MM leaves lblHelp unchanged.
        /// </summary>
        private void HilfeAnzeigen(string strHelp)
        {
            ADODB.Connection conn = null;
            ADODB.Recordset rst = null;
            string strSql = "";
            string strBez, strNo;
            string strMes;

            try
            {
                // Zeitbereich
                strBez = Strings.Left(strHelp, 2);
                strNo = Strings.Mid(strHelp, 3);
                // Single quotes in the key are doubled because it is placed inside a quoted SQL
                // literal; a null remainder becomes an empty key.
                string strNoSql = (strNo ?? "").Replace("'", "''");

                if (Operators.CompareString(strBez, "HT", false) == 0)
                {
                    strSql = "Select HTBNAME as DISPNAME from HILFETEXTEBEREICH where HTBKENNER = '" + strNoSql + "'";
                }
                else if (Operators.CompareString(strBez, "MM", false) == 0)
                {
                    strSql = "Select HMMBEREICH as DISPNAME from HILFEMINMAX  where HMMKENNER = '" + strNoSql + "'";
                }
                else
                {
                    // An unknown prefix returns before a connection is opened, so there is nothing
                    // to close.
                    return;
                }

                // Opens the system database with the session's credentials. A null result skips
                // the lookup, and lblHelp then keeps its designer text.
                conn = MAllgemein.dwObjects.GetSysDB(MAllgemein.Session.User,
                                                     MAllgemein.Session.Password,
                                                     MAllgemein.Session.QuelleSystemdaten,
                                                     MAllgemein.Session.Arbeitsgruppendatei);
                if (conn != null)
                {
                    if (MAllgemein.dwDB.OeffneRecordset(ref rst, ref conn, strSql,
                                                                   ADODB.CursorTypeEnum.adOpenKeyset,
                                                                   ADODB.LockTypeEnum.adLockOptimistic,
                                                                   ADODB.CommandTypeEnum.adCmdText))
                    {
                        // If no row matches, lblHelp stays as it was and the recordset is still
                        // closed.
                        if (!rst.EOF)
                            lblHelp.Text = rst.Fields["DispName"].Value.ToString() + " (" + strNo + ")";
                        rst.Close();
                        rst = null;
                    }

                    conn.Close();
                    conn = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// cmdAnzeige and cmdProp need a project name to work with, so both are enabled only while
        /// lblAktProjekt shows a non-empty name. Callers run this after each change to that label.
        /// </summary>
        private void SetCmdProj()
        {
            try
            {
                cmdAnzeige.Enabled = Operators.CompareString(lblAktProjekt.Text, "", false) != 0;
                cmdProp.Enabled = Operators.CompareString(lblAktProjekt.Text, "", false) != 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Rebuilds the list's columns before rows are added. Column 0 has width 0 and holds the
        /// items' empty text, so the visible data starts at column 1, matching the subitems
        /// cmdAnzeige adds. strFlds is a semicolon list, one column per entry.
        /// </summary>
        private void SetLvw(string strFlds)
        {
            try
            {
                ColumnHeader objCH;
                string strWrk;
                int lngBreite;
                short intAnzFlds, intI;

                lvwVorhanden.Columns.Clear();
                objCH = lvwVorhanden.Columns.Add("", "", 0);

                if (chkErweitert.Checked)
                {
                    // The number of fields is the number of separators plus one; "A.X;B.Y" gives
                    // 2.
                    intAnzFlds = (short)(MAllgemein.dwString.glCountIn(strFlds, ";", false) + 1);
                    // The list width minus 23 pixels is split evenly across the columns. With the
                    // designer width of 341 and two fields, each column gets (341 - 23) / 2 = 159.
                    lngBreite = (lvwVorhanden.Size.Width - 23) / intAnzFlds;

                    for (intI = 0; intI <= (short)(intAnzFlds - 1); intI++)
                    {
                        strWrk = MAllgemein.dwString.glExtractString(strFlds, intI, ";");
                        objCH = lvwVorhanden.Columns.Add("", "Objekt", lngBreite);
                    }
                }
                else
                {
                    lngBreite = lvwVorhanden.Size.Width - 23;
                    objCH = lvwVorhanden.Columns.Add("", "", lngBreite);
                }

                // objCH now refers to the last column added. Only that column, which holds the
                // field's own value, gets the "Einträge" heading, and it is right-aligned unless
                // the field type is "TEXT".
                objCH.Text = "Einträge";
                if (Operators.CompareString(mParent.Typ, "TEXT", false) != 0)
                    objCH.TextAlign = HorizontalAlignment.Right;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the dialog from Parent and returns true. It must be called before the form is
        /// shown, because the handlers rely on mParent. If anything throws, the error is shown, the
        /// form is closed and false is returned.
        /// </summary>
        public bool Init(CTFFld Parent)
        {
            string strMes;
            string strHelp;
            string strWrk;
            CTFFld objRst;

            try
            {
                strHelp = "";
                strWrk = "";
                mParent = Parent;
                // The extended view with objects needs the table's lookup query, so the checkbox
                // is usable only when TabLookUp is non-empty.
                chkErweitert.Enabled = Operators.CompareString(mParent.Tabelle.TabLookUp, "", false) != 0;

                objRst = mParent;
                Text = "Eigenschaften von Feld '" + objRst.DispName + "'";

                // Besonderheiten
                if (Operators.CompareString(objRst.Besonderheiten, "", false) == 0)
                    regProp.TabPages.RemoveAt(2);
                // When there are no notes, the third tab ("Besonderheiten") is removed before the
                // text box is filled, so the empty text is never visible.
                txtBesond.Text = objRst.Besonderheiten;

                lblName.Text = objRst.DispName;
                lblTabName.Text = objRst.Tabelle.DispName;
                lblIntID.Text = objRst.ID.ToString();
                lblFeldTyp.Text = objRst.Typ;
                lblIntName.Text = objRst.IntName;

                // The size reads as digits plus decimals. For example, Stellen 10 and Nachkomma 2
                // give "10,2 Stellen", while Nachkomma 0 gives "10 Stellen".
                strWrk = objRst.Stellen.ToString();
                if (objRst.Nachkomma > 0)
                    strWrk = strWrk + "," + objRst.Nachkomma.ToString();
                lblFeldGroesse.Text = strWrk + " Stellen";

                lblUrName.Text = objRst.DefaultDispName;

                // These labels are visible only for fields flagged for duplicating or for search
                // and replace.
                lblDuplMan.Visible = Conversions.ToBoolean
                                     (Interaction.IIf
                                      (objRst.FuerDuplizieren, true, false));
                lblSubstMan.Visible = Conversions.ToBoolean
                                      (Interaction.IIf
                                       (objRst.FuerSuchenErsetzen, true, false));

                // A non-empty input-help reference is resolved through the system database; an
                // empty one shows the fixed "(keine Hilfe)" text.
                strHelp = objRst.Eingabeunterstuetzung;
                if (Operators.CompareString(strHelp, "", false) != 0)
                    HilfeAnzeigen(strHelp);
                else
                {
                    lblHelp.Text = "(keine Hilfe)";
                }

                objRst = null;

                // Objekte
                if (Operators.CompareString(MAllgemein.Session.SelProjekt, "", false) != 0)
                    lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
                else if (Operators.CompareString(MAllgemein.Session.AktProjekt, "", false) != 0)
                    lblAktProjekt.Text = MAllgemein.Session.AktProjekt;
                // The project chosen in the session (SelProjekt) wins over the current one
                // (AktProjekt). If both are empty, the label stays empty and SetCmdProj disables
                // the project buttons.
                SetCmdProj();

                // Opens on the first tab, whichever pages remain.
                regProp.SelectedIndex = 0;

                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                Close();
                ProjectData.ClearProjectError();
            }

            return false;
        }

        private void cmdCLP_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Puts the field's internal name from lblIntName on the clipboard after clearing
                // it.
                My.MyProject.Computer.Clipboard.Clear();
                My.MyProject.Computer.Clipboard.SetText(lblIntName.Text);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void frmFldProp_Load(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // The comparer is attached only here; lvwVorhanden_ColumnClick later changes its
                // column and order and calls Sort.
                lvwVorhanden.ListViewItemSorter = ListItemSorter;
                // When MAllgemein.bBerlin is set, every navigation and query button is hidden,
                // leaving only the information tabs.
                if (MAllgemein.bBerlin)
                {
                    cmdTab.Visible = false;
                    cmdAnzeige.Visible = false;
                    cmdCLP.Visible = false;
                    cmdDats.Visible = false;
                    cmdForms.Visible = false;
                    cmdObjekt.Visible = false;
                    cmdProjAuswahl.Visible = false;
                    cmdProp.Visible = false;
                    cmdTab.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void frmFldProp_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
        {
            try
            {
                // Dropping the field reference means nothing on this form keeps the CTFFld alive
                // once the dialog is closed.
                mParent = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Lets the user pick a project from a list. The choice is stored in the session, so a
        /// later Init of this form shows it first.
        /// </summary>
        private void cmdProjAuswahl_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                CTFSysObj objObj = null;
                CTFProjekte objPrjLst;

                objObj = new CTFSysObj();
                objPrjLst = objObj.GetProjLst("I", "", 0);
                objPrjLst.ShowLst(true, false, false, false, "", true);
                if (objPrjLst.SelectedItem != null)
                {
                    MAllgemein.Session.SelProjekt = objPrjLst.SelectedItem.Name;
                    lblAktProjekt.Text = MAllgemein.Session.SelProjekt;

                    // Ausgabe löschen
                    lvwVorhanden.Items.Clear();
                    // Rows from the old project are cleared and the extended view and object
                    // button are reset, because their Tags and IDs belonged to the old project.
                    chkErweitert.Checked = false;
                    cmdObjekt.Enabled = false;
                }

                // Runs even when the user picked nothing, so the button states always match the
                // label.
                SetCmdProj();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Loads the existing entries of the field from the project shown in lblAktProjekt. The
        /// list is cleared first, so a failed connection leaves it empty rather than showing the
        /// old project's rows.
        /// </summary>
        private void cmdAnzeige_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                ADODB.Connection conn = null;
                ADODB.Recordset rst = null;
                ListViewItem objItemX = null;
                string strSql, strPrj, strTabFld, strFlds, strFormat;
                var intAnzFlds = (short)0;
                short intI = 0;

                // wenn Kein Projekt gewählt ist, nichts tun
                if (Operators.CompareString(lblAktProjekt.Text, "", false) == 0)
                    return;

                // alte Einträge löschen
                lvwVorhanden.Items.Clear();

                strPrj = lblAktProjekt.Text;
                conn = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User,
                                                      MAllgemein.Session.Password, strPrj,
                                                      "");
                if (conn != null)
                {
                    // The field's qualified name, table.field, is used both as the selected column
                    // and as the sort key of the plain query.
                    strTabFld = mParent.Tabelle.IntName + "." + mParent.IntName;

                    if (chkErweitert.Checked)
                    {
                        // In extended mode, the lookup fields come first and the field itself
                        // comes last. glErsetzeArgs inserts strTabFld into the table's TabLookUp
                        // template to build the query.
                        strFlds = mParent.Tabelle.TabLookUpFld + ";" + strTabFld;
                        intAnzFlds = (short)(MAllgemein.dwString.glCountIn(strFlds, ";", false) + 1);
                        strSql = MAllgemein.dwString.glErsetzeArgs(mParent.Tabelle.TabLookUp, strTabFld);
                    }
                    else
                    {
                        strFlds = strTabFld;
                        // The plain query returns one column, the distinct values of the field
                        // ordered by that same column.
                        intAnzFlds = 1;
                        strSql = "Select distinct " + strTabFld + " from " +
                                 mParent.Tabelle.IntName + " Order by " + strTabFld;
                    }

                    strFormat = "";
                    // Fields with decimals are shown with a fixed number of decimal places.
                    // Nachkomma 2 gives "#.00", so 3.5 shows as "3.50" and 0.5 as ".50".
                    if (mParent.Nachkomma > 0)
                        strFormat = "#." + new string('0', mParent.Nachkomma);

                    if (MAllgemein.dwDB.OeffneRecordset(ref rst, ref conn, strSql,
                                                                   ADODB.CursorTypeEnum.adOpenKeyset,
                                                                   ADODB.LockTypeEnum.adLockOptimistic,
                                                                   ADODB.CommandTypeEnum.adCmdText))
                    {
                        // Columns are rebuilt only after the query has opened, and before any row
                        // is added, so their count matches intAnzFlds.
                        SetLvw(strFlds);
                        if (rst.EOF)
                        {
                            // An empty result still gets one row, whose visible column says there
                            // is no data. It has no Tag, so it never enables cmdObjekt.
                            objItemX = lvwVorhanden.Items.Add("");
                            objItemX.SubItems.Add(new ListViewItem.ListViewSubItem(null, "(keine Daten eingetragen)"));
                        }
                        else
                        {
                            lvwVorhanden.Font = new Font(lvwVorhanden.Font, FontStyle.Regular);
                            while (!rst.EOF)
                            {
                                objItemX = lvwVorhanden.Items.Add("");
                                for (intI = 1; intI <= intAnzFlds; intI++)
                                {
                                    // Recordset fields are zero-based while intI runs from 1,
                                    // hence intI - 1. A database null shows "(kein Eintrag)"
                                    // instead of a value.
                                    if (Information.IsDBNull(rst.Fields[intI - 1].Value))
                                        objItemX.SubItems.Add
                                            (new ListViewItem.ListViewSubItem(null, "(kein Eintrag)"));
                                    else
                                    {
                                        // The decimal format applies only to the last column, the
                                        // field's own value. The lookup columns are shown as plain
                                        // text.
                                        if (intI == intAnzFlds && Operators.CompareString(strFormat, "", false) != 0)
                                            objItemX.SubItems.Add(new ListViewItem.ListViewSubItem
                                            (null, Conversions.ToDouble(rst.Fields[intI - 1].Value)
                                            .ToString(strFormat)));
                                        else
                                        {
                                            objItemX.SubItems.Add(new ListViewItem.ListViewSubItem(
                                            null, rst.Fields[intI - 1].Value.ToString()));
                                        }
                                    }
                                }

                                // In extended mode, each row keeps the value of the table's
                                // TabLookUpID column in its Tag. cmdObjekt and the selection
                                // handler read that Tag.
                                if (chkErweitert.Checked)
                                    objItemX.Tag = rst.Fields[mParent.Tabelle.TabLookUpID].Value.ToString();
                                rst.MoveNext();
                            }
                        }

                        rst.Close();
                        rst = null;
                    }


                    if (lvwVorhanden.Items.Count > 0)
                    {
                        // The first row is selected. cmdObjekt is then enabled only if that row
                        // carries a non-empty Tag and the extended view is on.
                        lvwVorhanden.Items[0].Selected = true;
                        if (lvwVorhanden.SelectedItems.Count > 0)
                            if (lvwVorhanden.SelectedItems[0].Tag != null)
                                if (Operators.CompareString
                                    (lvwVorhanden.SelectedItems[0].Tag.ToString(), "", false) != 0 &&
                                    chkErweitert.Checked)
                                    cmdObjekt.Enabled = true;
                    }

                    conn.Close();
                    conn = null;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void cmdDats_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                int lngID;
                CTFSysObj objObj = null;
                CTFDats objDatLst;

                // The field's ID is used to list the data areas that refer to this field
                // (Bezuege.BzgFld).
                lngID = mParent.ID;
                objObj = new CTFSysObj();
                objDatLst = objObj.GetDatLst(CTFSysObj.Bezuege.BzgFld, lngID, 0);
                objDatLst.ShowLst(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void cmdForms_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                int lngID;
                CTFSysObj objObj = null;
                CTFFrms objFrmLst;

                // Same lookup as cmdDats_Click, but it lists the forms that contain the field.
                lngID = mParent.ID;
                objObj = new CTFSysObj();
                objFrmLst = objObj.GetFrmLst(CTFSysObj.Bezuege.BzgFld, lngID, 0);
                objFrmLst.ShowLst(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void cmdTab_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                mParent.Tabelle.ShowProperties();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void cmdProp_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                CTFProjekt objPrj = null;
                string strPrj = "";

                // Without a project name there is nothing to open, so the click does nothing.
                if (Operators.CompareString(lblAktProjekt.Text, "", false) == 0)
                    return;
                objPrj = new CTFProjekt();
                strPrj = lblAktProjekt.Text;

                objPrj.Create(strPrj);
                objPrj.ShowProperties();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void lvwVorhanden_ColumnClick(object eventSender, ColumnClickEventArgs eventArgs)
        {
            try
            {
                ColumnHeader objX = lvwVorhanden.Columns[eventArgs.Column];

                // Clicking the current sort column flips between ascending and descending;
                // clicking a different column starts ascending.
                if (ListItemSorter.SortColumn == objX.Index)
                    if (ListItemSorter.Order == SortOrder.Ascending)
                        ListItemSorter.Order = SortOrder.Descending;
                    else
                    {
                        ListItemSorter.Order = SortOrder.Ascending;
                    }
                else
                {
                    ListItemSorter.Order = SortOrder.Ascending;
                }

                ListItemSorter.SortColumn = objX.Index;
                lvwVorhanden.Sort();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void lvwVorhanden_SelectedIndexChanged(object sender, EventArgs e)
        {
            var bOK = false;
            try
            {
                // cmdObjekt follows the selected row. It is enabled only when the row has a
                // non-empty Tag and the extended view is checked. Since bOK stays false, a row
                // without a Tag disables the button, and clearing the selection leaves it
                // unchanged.
                if (lvwVorhanden.SelectedItems.Count > 0)
                    if (lvwVorhanden.SelectedItems[0].Tag != null)
                        cmdObjekt.Enabled = Operators.CompareString(lvwVorhanden.SelectedItems[0].Tag.ToString(),
                                                                    "", false) != 0 && chkErweitert.Checked;
                    else
                    {
                        cmdObjekt.Enabled = bOK && chkErweitert.Checked;
                    }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }

        private void frmFldProp_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                // Because the designer sets KeyPreview, the form sees Escape before the focused
                // control, so Escape closes the dialog from any tab.
                if (eventArgs.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);

                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1),
                            ex, cFehlerQuelle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
