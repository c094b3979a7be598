/*
 * Shows the properties of one table object passed in as a CTFTab and lets the user pick a project
 * and query it. Callers construct the form and must call Init before showing it: Init stores the
 * table in mParent and fills the labels. The click handlers read mParent's ID or IntName, so they
 * depend on Init having run. The chosen project name lives in lblAktProjekt and is also written to
 * MAllgemein.Session.SelProjekt. This is the same session value Init reads, so a choice made here
 * carries over to later forms. FormClosed drops the table reference again.
 */
using System;
using System.Windows.Forms;

using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Formulare
{
    partial class frmTabProp : System.Windows.Forms.Form
    {

        /// <summary>
        /// Table whose properties are shown; null until Init runs and again after the form closes,
        /// so handlers fail into their catch blocks if used outside that window.
        /// </summary>
        CTFTab mParent = null;

        /// <summary>
        /// Both constants are passed to ErrorF.Show so error reports name this form.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmTabProp";


        /// <summary>
        /// Wires Load, FormClosed and KeyDown. Escape handling works from any control because the
        /// designer sets KeyPreview, so the form sees keys first.
        /// </summary>
        public frmTabProp()
        {
            Load += new System.EventHandler(frmTabProp_Load);
            FormClosed += new FormClosedEventHandler(frmTabProp_FormClosed);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmTabProp_KeyDown);
            mParent = null;
            //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();
        }

        /// <summary>
        /// Returns true once all labels are filled. If anything throws, for example a null Parent,
        /// it shows a message box, closes the form and returns false, so callers should only show
        /// the form on true.
        /// </summary>
        public bool Init(CTFTab Parent)
        {
            bool Init_Ok = default;

            try {
                mParent = Parent;

                var withBlock = mParent;
                Text = "Eigenschaften von Tabelle '" + withBlock.DispName + "'";

                // Index 1 is the "Besonderheiten" page holding txtBesond, so an empty or null text
                // leaves only the "Allgemein" tab.
                if (string.IsNullOrEmpty(withBlock.Besonderheiten))
                    this.regProp.TabPages.RemoveAt(1);
                this.txtBesond.Text = withBlock.Besonderheiten;
                this.lblName.Text = withBlock.DispName;
                this.lblIntID.Text = withBlock.ID.ToString();
                this.lblIntName.Text = withBlock.IntName;

                var withBlock1 = this;

                // A project chosen earlier in the session (SelProjekt) wins over AktProjekt. If
                // both are empty the label keeps its designer default of empty text.
                if (!string.IsNullOrEmpty(MAllgemein.Session.SelProjekt)) {
                    withBlock1.lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
                }
                else if (!string.IsNullOrEmpty(MAllgemein.Session.AktProjekt)) {
                    withBlock1.lblAktProjekt.Text = MAllgemein.Session.AktProjekt;
                }

                // Counting records and showing project properties both need a project name, so an
                // empty label disables both buttons until cmdProjAuswahl supplies one.
                withBlock1.cmdAnzahl.Enabled = (!string.Equals(withBlock1.lblAktProjekt.Text, ""));
                withBlock1.cmdProp.Enabled = (!string.Equals(withBlock1.lblAktProjekt.Text, ""));
                withBlock1.regProp.SelectedIndex = 0;
                Init_Ok = true;
            }
            catch (Exception excep) {
                // Closing here keeps a half-filled form from being shown after a failed Init.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
                Close();
                Init_Ok = false;
            }

            return Init_Ok;
        }

        /// <summary>
        /// Lists only the reserve fields of this table, looked up by the table's ID; errors go to
        /// the debug console only.
        /// </summary>
        private void cmdRsvFld_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {

                int fldId = 0;
                CTFSysObj objSys = null;
                CTFFlds newFld = null;

                fldId = mParent.ID;
                objSys = new CTFSysObj();

                newFld = objSys.GetFldLst(CTFSysObj.Bezuege.BzgTab, fldId, CTFSysObj.RestrFieldList.FldOnlyRsvFld);

                newFld.ShowRsvFldLst(false);
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// When MAllgemein.bBerlin is set, all six buttons are hidden, leaving a read-only property
        /// view.
        /// </summary>
        private void frmTabProp_Load(object eventSender, System.EventArgs eventArgs)
        {
            try {
                if (MAllgemein.bBerlin) {
                    cmdAnzahl.Visible = false;
                    cmdProjAuswahl.Visible = false;
                    cmdProp.Visible = false;
                    cmdRsvFld.Visible = false;
                    cmdFelder.Visible = false;
                    cmdDat.Visible = false;
                }
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Releases the table reference so the closed form no longer holds it.
        /// </summary>
        private void frmTabProp_FormClosed(object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
        {
            try {
                mParent = null;
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Lets the user choose a project via TFProjekte and stores the name both in the label and
        /// in the session.
        /// </summary>
        private void cmdProjAuswahl_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {
                var projekt = new TFProjekte();
                projekt.bProjektAuswahl(this);

                // An empty name from the selection leaves the label, the session and the button
                // states unchanged.
                if (string.IsNullOrEmpty(projekt.gProjektName))
                    return;

                lblAktProjekt.Text = projekt.gProjektName;
                MAllgemein.Session.SelProjekt = projekt.gProjektName;

                var withBlock = this;
                withBlock.cmdAnzahl.Enabled = (!string.Equals(withBlock.lblAktProjekt.Text, ""));
                withBlock.cmdProp.Enabled = (!string.Equals(withBlock.lblAktProjekt.Text, ""));
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Counts the rows of the table (mParent.IntName) in the database of the project named in
        /// lblAktProjekt, opened with the session's user and password, and writes the result into
        /// lblAnzahl.
        /// </summary>
        private void cmdAnzahl_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {
                ADODB.Connection db = null;
                ADODB.Recordset rs = null;
                string strSql = "";

                string dName = "";
                string pName = "";
                string projName = "";
                string pPath = "";
                int iCount = 0;

                if (lblAktProjekt.Text == "")
                    return;

                projName = lblAktProjekt.Text;
                db = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User, MAllgemein.Session.Password, projName);
                strSql = "Select * from " + mParent.IntName;
                // OeffneRecordset returns false when the recordset cannot be opened, which leads
                // to the "nicht ermittelbar" text instead of an exception.
                if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref db, strSql, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText)) {
                    if (!rs.EOF) {
                        // Moves to the last row before reading RecordCount so the keyset cursor
                        // has visited every row and the count covers the whole table.
                        rs.MoveLast();
                        iCount = rs.RecordCount;
                        // Singular only for exactly one row: 1 gives "1 Datensatz", 7 gives "7
                        // Datensätze".
                        if (iCount == 1)
                            dName = " Datensatz";
                        else
                        {
                            dName = " Datensätze";
                        }
                        this.lblAnzahl.Text = iCount + dName;
                    }
                    else
                    {
                        this.lblAnzahl.Text = "(keine Datensätze gespeichert)";
                    }
                    rs.Close();
                    rs = null;
                }
                else
                {
                    this.lblAnzahl.Text = "(Anzahl Datensätze nicht ermittelbar)";
                }

            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Opens the full field list of this table, looked up by its ID through CTFSysObj.
        /// </summary>
        private void cmdFelder_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {

                int fldId = 0;
                CTFSysObj objSys;
                CTFFlds newFld;

                fldId = mParent.ID;
                objSys = new CTFSysObj();
                newFld = objSys.GetFldLst(CTFSysObj.Bezuege.BzgTab, fldId);

                newFld.ShowLst(false, true);

            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Lists the data areas that contain this table, again keyed by mParent.ID.
        /// </summary>
        private void cmdDat_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {
                int datId = 0;
                CTFSysObj objSys;
                CTFDats newDat;

                datId = mParent.ID;
                objSys = new CTFSysObj();
                newDat = objSys.GetDatLst(CTFSysObj.Bezuege.BzgTab, datId);

                newDat.ShowLst(false);

            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Builds a CTFProjekt for the name in lblAktProjekt and shows its properties; it returns
        /// early when no project is set.
        /// </summary>
        private void cmdProp_Click(object eventSender, System.EventArgs eventArgs)
        {
            try {
                CTFProjekt projekt;
                string projName = "";

                if (string.Equals(lblAktProjekt.Text, ""))
                    return;

                projName = lblAktProjekt.Text;

                projekt = new CTFProjekt();
                projekt.Create(projName);
                projekt.ShowProperties();
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }

        /// <summary>
        /// Escape closes the form like a cancel button.
        /// </summary>
        private void frmTabProp_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try {
                if (eventArgs.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception excep) {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), excep, MAllgemein.cProjectNameCaption);
            }
        }
    }
}
