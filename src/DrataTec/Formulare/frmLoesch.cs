/*
 * Shows a confirmation dialog for deleting one record and lists the data that would go with it.
 * Init reads MSYSRELATIONSHIPS on the given connection to find tables that reference strTabelle,
 * counts the matching rows in each, and adds them to lvwDAten under display names that
 * HoleLangtext looks up. Further checks for specific tables add counts of linked objects and
 * documents. Some of them can block the delete: they disable cdmOK and show the reason in red in
 * lblInfo. The user's answer goes back through the shared flag MAllgemein.gLoesch, which Init
 * resets to false and only cdmOK_Click sets to true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Designer-style form; the labels and list keep their design-time contents until Init fills
    /// them for a specific record.
    /// </summary>
    [DesignerGenerated]
    class frmLoesch : Form
    {

        /// <summary>
        /// KeyDown is attached before InitializeComponent, and KeyPreview is set there. Together
        /// they let frmLoesch_KeyDown see Escape even while the list or a button has focus. bABS
        /// starts false so HoleLangtext uses Systemtabellen until Init decides otherwise.
        /// </summary>
        public frmLoesch()
        {
            KeyDown += new KeyEventHandler(this.frmLoesch_KeyDown);
            bABS = false;
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    components?.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
        private IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        private Button _cmdAbbruch;

        /// <summary>
        /// The setter removes cmdAbbruch_Click from the old button and adds it to the new one. The
        /// assignment in InitializeComponent is what wires the click, and replacing the button
        /// later moves the handler instead of duplicating it.
        /// </summary>
        public virtual Button cmdAbbruch
        {
            get
            {
                return _cmdAbbruch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdAbbruch_Click;
                if (_cmdAbbruch != null)
                {
                    _cmdAbbruch.Click -= eventHandler;
                }

                _cmdAbbruch = value;
                if (_cmdAbbruch != null)
                {
                    _cmdAbbruch.Click += eventHandler;
                }
            }
        }

        private Button _cdmOK;

        /// <summary>
        /// Same wiring pattern as cmdAbbruch, for cdmOK_Click. Init may disable this button, which
        /// leaves only the cancel paths open.
        /// </summary>
        public virtual Button cdmOK
        {
            get
            {
                return _cdmOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cdmOK_Click;
                if (_cdmOK != null)
                {
                    _cdmOK.Click -= eventHandler;
                }

                _cdmOK = value;
                if (_cdmOK != null)
                {
                    _cdmOK.Click += eventHandler;
                }
            }
        }

        private ColumnHeader __lvwDAten_ColumnHeader_1;

        public virtual ColumnHeader _lvwDAten_ColumnHeader_1
        {
            get
            {
                return __lvwDAten_ColumnHeader_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwDAten_ColumnHeader_1 = value;
            }
        }

        private ColumnHeader __lvwDAten_ColumnHeader_2;

        public virtual ColumnHeader _lvwDAten_ColumnHeader_2
        {
            get
            {
                return __lvwDAten_ColumnHeader_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwDAten_ColumnHeader_2 = value;
            }
        }

        /// <summary>
        /// Detail-view list with two columns, a table display name and a row count, filled only by
        /// Init.
        /// </summary>
        private ListView _lvwDAten;

        public virtual ListView lvwDAten
        {
            get
            {
                return _lvwDAten;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lvwDAten = value;
            }
        }

        private Label _lblFrage;

        public virtual Label lblFrage
        {
            get
            {
                return _lblFrage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFrage = value;
            }
        }

        private Label _lblInfo;

        public virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }
        /// <summary>
        /// cdmOK has TabIndex 0, so it takes the initial focus. AcceptButton and CancelButton are
        /// not set, so Escape is handled only by frmLoesch_KeyDown.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new System.Windows.Forms.ToolTip(components);
            cmdAbbruch = new System.Windows.Forms.Button();
            cdmOK = new System.Windows.Forms.Button();
            lvwDAten = new System.Windows.Forms.ListView();
            _lvwDAten_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            _lvwDAten_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            lblFrage = new System.Windows.Forms.Label();
            lblInfo = new System.Windows.Forms.Label();
            SuspendLayout();
            // cmdAbbruch
            cmdAbbruch.BackColor = System.Drawing.SystemColors.Control;
            cmdAbbruch.Cursor = System.Windows.Forms.Cursors.Default;
            cmdAbbruch.ForeColor = System.Drawing.SystemColors.ControlText;
            cmdAbbruch.Location = new System.Drawing.Point(288, 264);
            cmdAbbruch.Name = "cmdAbbruch";
            cmdAbbruch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cmdAbbruch.Size = new System.Drawing.Size(96, 24);
            cmdAbbruch.TabIndex = 1;
            cmdAbbruch.Text = "&Nein";
            cmdAbbruch.UseVisualStyleBackColor = true;
            // cdmOK
            cdmOK.BackColor = System.Drawing.SystemColors.Control;
            cdmOK.Cursor = System.Windows.Forms.Cursors.Default;
            cdmOK.ForeColor = System.Drawing.SystemColors.ControlText;
            cdmOK.Location = new System.Drawing.Point(128, 264);
            cdmOK.Name = "cdmOK";
            cdmOK.RightToLeft = System.Windows.Forms.RightToLeft.No;
            cdmOK.Size = new System.Drawing.Size(96, 24);
            cdmOK.TabIndex = 0;
            cdmOK.Text = "&Ja";
            cdmOK.UseVisualStyleBackColor = true;
            // lvwDAten
            lvwDAten.BackColor = System.Drawing.SystemColors.Window;
            lvwDAten.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { _lvwDAten_ColumnHeader_1, _lvwDAten_ColumnHeader_2 });
            lvwDAten.ForeColor = System.Drawing.SystemColors.WindowText;
            lvwDAten.FullRowSelect = true;
            lvwDAten.HideSelection = false;
            lvwDAten.Location = new System.Drawing.Point(8, 96);
            lvwDAten.Name = "lvwDAten";
            lvwDAten.Size = new System.Drawing.Size(489, 153);
            lvwDAten.TabIndex = 4;
            lvwDAten.UseCompatibleStateImageBehavior = false;
            lvwDAten.View = System.Windows.Forms.View.Details;
            // _lvwDAten_ColumnHeader_1
            _lvwDAten_ColumnHeader_1.Text = "Tabelle";
            _lvwDAten_ColumnHeader_1.Width = 338;
            // _lvwDAten_ColumnHeader_2
            _lvwDAten_ColumnHeader_2.Text = "Anzahl";
            _lvwDAten_ColumnHeader_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _lvwDAten_ColumnHeader_2.Width = 118;
            // lblFrage
            lblFrage.BackColor = System.Drawing.SystemColors.Control;
            lblFrage.Cursor = System.Windows.Forms.Cursors.Default;
            lblFrage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25f);
            lblFrage.ForeColor = System.Drawing.SystemColors.ControlText;
            lblFrage.Location = new System.Drawing.Point(16, 8);
            lblFrage.Name = "lblFrage";
            lblFrage.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblFrage.Size = new System.Drawing.Size(473, 49);
            lblFrage.TabIndex = 3;
            lblFrage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // lblInfo
            lblInfo.BackColor = System.Drawing.SystemColors.Control;
            lblInfo.Cursor = System.Windows.Forms.Cursors.Default;
            lblInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            lblInfo.Location = new System.Drawing.Point(16, 64);
            lblInfo.Name = "lblInfo";
            lblInfo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            lblInfo.Size = new System.Drawing.Size(473, 25);
            lblInfo.TabIndex = 2;
            lblInfo.Text = "In folgenden Tabellen befinden sich noch zugehörige Daten, die ebenfalls gelöscht " + "werden:";
            // frmLoesch
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(506, 302);
            Controls.Add(cmdAbbruch);
            Controls.Add(cdmOK);
            Controls.Add(lvwDAten);
            Controls.Add(lblFrage);
            Controls.Add(lblInfo);
            Cursor = System.Windows.Forms.Cursors.Default;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Location = new System.Drawing.Point(3, 21);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmLoesch";
            RightToLeft = System.Windows.Forms.RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Wollen Sie löschen?";
            ResumeLayout(false);
        }

        /// <summary>
        /// Set by Init to true when a non-empty strThema is passed. It chooses ABTabellen over
        /// Systemtabellen in HoleLangtext, decides whether Init opens and later closes its own
        /// system connection, and enables the point/line check for tables ending in P.
        /// </summary>
        private bool bABS;
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmLoesch";

        /// <summary>
        /// Looks up the TABDISPLAYNAME of strTabelle in the metadata table that bABS selects.
        /// Callers must set bABS first. Single quotes are doubled so the name stays inside the SQL
        /// literal.
        /// </summary>
        private string HoleLangtext(string strTabelle, ADODB.Connection mSYScon)
        {
            try
            {
                ADODB.Recordset rs = null;
                string strSQL = "", strReturn = "";

                if (bABS == false)
                    strSQL = "Select * from Systemtabellen where Tabellenname = '" + Strings.Replace(strTabelle, "'", "''") + "'";
                else
                    strSQL = "Select * from ABTabellen where Tabellenname = '" + Strings.Replace(strTabelle, "'", "''") + "'";
                // OeffneRecordset fills rs through the ref parameter and reports success. If it
                // fails, strReturn stays empty and the caller gets "".
                if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref mSYScon, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                {
                    // When no metadata row exists, the raw table name is used as the display name,
                    // so callers always get something readable for known and unknown tables.
                    if (!rs.EOF)
                        strReturn = rs.Fields["TABDISPLAYNAME"].Value.ToString();
                    else
                        strReturn = strTabelle;
                    rs.Close();
                    rs = null;
                }
                return strReturn;
            }
            catch (Exception ex)
            {
                // Errors are only written to the debug console, and the method then returns ""
                // below. The dialog keeps working, just with a blank name.
                Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, Function.MAllgemein.gstrDB);
            }
            return "";
        }

        /// <summary>
        /// mConn is the data connection, strTabelle the table of the record, and lngID its numeric
        /// ID. A non-empty strThema selects ABS mode. strInfoTxt is a parameter string from which
        /// PWD and TEXT are read with ":=" and ";" delimiters.
        /// </summary>
        public void Init(ADODB.Connection mConn, string strTabelle, int lngID, string strThema, string strInfoTxt)
        {
            try
            {
                ADODB.Recordset rs = null, rsSekundaer = null;
                string strSQL = "", strKey2 = "", strTabelle2 = "", strWhere = "", strKeyWert = "", strKeyReMa = "";
                string strTabelle2lang = "", strAnzahl = "", strUser, strPassword;
                ADODB.Connection mSYScon = null;
                ListViewItem liStel;
                // Reset first so that a value left over from an earlier dialog cannot count as
                // consent. Closing the window any way other than cdmOK leaves it false.
                MAllgemein.gLoesch = false;

                // Lists each table (Nach) and column (SSCHL) that references strTabelle. The
                // icolumn = 0 filter together with DISTINCT keeps one row per referencing
                // relationship.
                strSQL = "SELECT DISTINCT szReferencedObject as Von, szObject as Nach, szColumn as SSCHL FROM MSYSRELATIONSHIPS where szReferencedObject = '" + Strings.Replace(strTabelle, "'", "''") + "' and icolumn = 0";
                // The whole dependent-table scan, including the setup of mSYScon and the question
                // text, runs only if this query opens.
                if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref mConn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                {
                    if (Operators.CompareString(strThema, "", false) != 0)
                    {
                        bABS = true;
                        // In ABS mode the metadata tables are read from the data connection
                        // itself.
                        mSYScon = mConn;
                    }
                    else
                    {
                        bABS = false;
                        // The user name comes from the data connection string and the password
                        // from strInfoTxt. These two values open a separate system database
                        // connection.
                        strUser = MAllgemein.dwString.glGetParameter(mConn.ConnectionString, "User ID", "=", ";");
                        strPassword = MAllgemein.dwString.glGetParameter(strInfoTxt, "PWD", ":=", ";");
                        // A PWD value written as two double quotes means an empty password.
                        if (Operators.CompareString(strPassword, "\"\"", false) == 0)
                            strPassword = "";

                        // This connection belongs to Init and is closed at the end when bABS is
                        // false.
                        mSYScon = MAllgemein.dwObjects.GetSysDB(strUser, strPassword, "", "");
                    }
                    // strInfoTxt is reused to hold only its TEXT value, which names the record in
                    // the question. When it is empty, generic wording is used.
                    strInfoTxt = MAllgemein.dwString.glGetParameter(strInfoTxt, "TEXT", ":=", ";");
                    if (Operators.CompareString(strInfoTxt, "", false) == 0)
                        lblFrage.Text = "Möchten Sie den aktuellen Datensatz aus der Tabelle \r\n" + HoleLangtext(strTabelle, mSYScon) + " wirklich löschen?";
                    else
                    {
                        lblFrage.Text = "Möchten Sie " + strInfoTxt + " aus der Tabelle \r\n" + HoleLangtext(strTabelle, mSYScon) + " wirklich löschen?";
                    }

                    strWhere = "";
                    strKeyReMa = "";
                    strKeyWert = "";
                    strSQL = "";

                    // For six tables, this looks up the record's business key. strKeyReMa names
                    // the key column, or for K_Staette and K_Einheit a concatenation expression
                    // over several columns. Dependent rows in those tables are then matched by
                    // that key rather than by lngID.
                    var switchExpr = strTabelle;
                    switch (switchExpr)
                    {
                        case "K_Betrieb":
                            {
                                strSQL = "Select * from K_BETRIEB where BetriebID = " + lngID;
                                strKeyReMa = "BETRIEB";
                                break;
                            }

                        case "K_Staette":
                            {
                                strSQL = "Select * from K_Staette where StaetteID = " + lngID;
                                strKeyReMa = "BETRIEB & B_STAETTE";
                                break;
                            }

                        case "K_Einheit":
                            {
                                strSQL = "Select * from K_Einheit where EInheitID = " + lngID;
                                strKeyReMa = "BETRIEB & B_STAETTE & B_EINHEIT";
                                break;
                            }

                        case "KNO":
                            {
                                strSQL = "Select * from KNO where KNOID = " + lngID;
                                strKeyReMa = "KNONR";
                                break;
                            }

                        case "STR":
                            {
                                strSQL = "Select * from STR where STRID = " + lngID;
                                strKeyReMa = "STRNR";
                                break;
                            }

                        case "KLUGANLAGEN":
                            {
                                strSQL = "Select * from KLUGANLAGEN where ANLID = " + lngID;
                                strKeyReMa = "ANLNR";
                                break;
                            }
                    }
                    // For tables not listed in the switch, strSQL stays empty, strKeyReMa stays
                    // empty, and dependents are later matched numerically against lngID.
                    if (Operators.CompareString(strSQL, "", false) != 0)
                    {
                        if (MAllgemein.dwDB.OeffneRecordset(ref rsSekundaer, ref mConn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                        {
                            // If the record is not found, strKeyWert stays empty and the key-based
                            // counts below compare against an empty string.
                            if (rsSekundaer.EOF == false)
                            {
                                // Composite keys are concatenated as text. Example: BETRIEB "01"
                                // and B_STAETTE "2" give "012", which matches the SQL expression
                                // BETRIEB & B_STAETTE in the child query.
                                if (Operators.CompareString(strTabelle, "K_Staette", false) == 0)
                                    strKeyWert = rsSekundaer.Fields["BETRIEB"].Value.ToString() + rsSekundaer.Fields["B_STAETTE"].Value.ToString();
                                else if (Operators.CompareString(strTabelle, "K_Einheit", false) == 0)
                                    strKeyWert = rsSekundaer.Fields["BETRIEB"].Value.ToString() + rsSekundaer.Fields["B_STAETTE"].Value.ToString() + rsSekundaer.Fields["B_EINHEIT"].Value.ToString();
                                else
                                {
                                    strKeyWert = rsSekundaer.Fields[strKeyReMa].Value.ToString();
                                }
                            }
                            rsSekundaer.Close();
                            rsSekundaer = null;
                        }
                    }
                    // The list is cleared here, so calling Init again does not stack results.
                    lvwDAten.Items.Clear();
                    while (rs.EOF == false)
                    {
                        // Tabelle in der Abhängigkeit
                        strTabelle2 = Convert.ToString(rs.Fields["NACH"].Value);
                        // The display name is both the list label and the value tested against
                        // strWhere below.
                        strTabelle2lang = HoleLangtext(strTabelle2, mSYScon);
                        if (Strings.InStr(strWhere, strTabelle2lang, CompareMethod.Binary) == 0)
                        {
                            // Anlagenfeld in dieser Tabelle
                            strKey2 = Convert.ToString(rs.Fields["SSCHL"].Value);

                            // SQL für Check über die Existenz von Sekundärdatensätzen
                            if (Operators.CompareString(strKeyReMa, "", false) != 0)
                            {
                                // For the composite-key tables, the relationship's own column is
                                // replaced by the concatenation expression. The referencing table
                                // must therefore contain the same BETRIEB, B_STAETTE and B_EINHEIT
                                // columns.
                                if (Operators.CompareString(strTabelle, "K_Staette", false) == 0)
                                    strKey2 = strKeyReMa;
                                else if (Operators.CompareString(strTabelle, "K_Einheit", false) == 0)
                                    strKey2 = strKeyReMa;
                                // Text comparison against the parent's key value. Example:
                                // deleting KNO whose KNONR is K17 gives HAVING <child column> =
                                // 'K17', with quotes in the value doubled.
                                strSQL = "SELECT " + strKey2 + ", Count(" + strKey2 + ") AS mAnzahl FROM [" + strTabelle2 + "] GROUP BY " + strKey2 + " HAVING " + strKey2 + " = '" + Strings.Replace(strKeyWert, "'", "''") + "'";
                            }
                            else
                            {
                                // Numeric comparison against lngID without quotes, for tables that
                                // have no business key in the switch above.
                                strSQL = "SELECT " + strKey2 + ", Count(" + strKey2 + ") AS mAnzahl FROM [" + strTabelle2 + "] GROUP BY " + strKey2 + " HAVING " + strKey2 + " = " + lngID;
                            }
                            if (MAllgemein.dwDB.OeffneRecordset(ref rsSekundaer, ref mConn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                            {
                                // GROUP BY with HAVING returns no row when nothing matches, so
                                // only tables that actually hold dependent rows appear in the
                                // list.
                                if (rsSekundaer.EOF == false)
                                {
                                    strAnzahl = Convert.ToString(rsSekundaer.Fields["manzahl"].Value);
                                    liStel = lvwDAten.Items.Add(strTabelle2lang);
                                    liStel.SubItems.Add(new ListViewItem.ListViewSubItem(null, strAnzahl));
                                }
                                rsSekundaer.Close();
                                rsSekundaer = null;
                            }
                        }
                        // Advances to the next referencing relationship. The loop ends at EOF,
                        // after which rs is closed.
                        rs.MoveNext();
                    }
                    rs.Close();
                    rs = null;
                }
                // The second stage runs whether or not the relationship query opened. It counts
                // objects connected through joins for HS10, STR and KNO, and strThema is
                // overwritten to serve as the list label.
                strSQL = "";
                var switchExpr1 = strTabelle;
                switch (switchExpr1)
                {
                    case "HS10":
                        {
                            strSQL = "SELECT HS10.HS10_NR, Count(SS10.SS10_NR) AS mAnzahl FROM HS10 INNER JOIN SS10 ON HS10.HS10_NR = SS10.HAUS_S Where (((HS10.HS10_NR) = " + lngID + ")) GROUP BY HS10.HS10_NR";
                            strThema = "zu trennende Nebennetzverbindungen";
                            break;
                        }

                    case "STR":
                        {
                            strSQL = "SELECT STR.STRID, Count(KNO.KNOID) AS mAnzahl FROM STR INNER JOIN KNO ON STR.STRID = KNO.VerbStrang Where (((STR.STRID) = " + lngID + ")) GROUP BY STR.STRID";
                            strThema = "zu trennende Nebennetzverbindungen";
                            break;
                        }

                    case "KNO":
                        {
                            strSQL = "SELECT KNO.KNOID, count(KNO.KNONR) AS mAnzahl FROM KNO INNER JOIN KNOBTEILE ON KNO.KNONR = KNOBTEILE.RELZUKNO WHERE KNO.KNOID = " + lngID + " GROUP BY KNO.KNOID";
                            strThema = "zu trennende Bauteilverbindungen";
                            break;
                        }
                }
                if (Operators.CompareString(strSQL, "", false) != 0)
                {
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsSekundaer, ref mConn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                    {
                        // The inner join yields no group when nothing is connected, so no entry is
                        // added in that case.
                        if (rsSekundaer.EOF == false)
                        {
                            strAnzahl = Convert.ToString(rsSekundaer.Fields["manzahl"].Value);
                            liStel = lvwDAten.Items.Add(strThema);
                            liStel.SubItems.Add(new ListViewItem.ListViewSubItem(null, strAnzahl));
                        }
                        rsSekundaer.Close();
                        rsSekundaer = null;
                    }
                }
                // In the third stage, strKey2 becomes the object type stored in DOKU.Objekt.
                // strSQL and strThema prepare an optional blocking check, whose $ANZ$ placeholder
                // later takes the row count.
                strKey2 = "";
                strSQL = "";
                strThema = "";
                var switchExpr2 = strTabelle;
                switch (switchExpr2)
                {
                    case "SS10":
                        {
                            strKey2 = "Schacht";
                            strSQL = "SELECT HS10.SS10_ANF, HS10.SS10_END From HS10 WHERE HS10.SS10_ANF= " + lngID + " OR HS10.SS10_END= " + lngID;
                            strThema = "Dieser Schacht ist Anfangs- oder Endschacht bei $ANZ$ Haltungen";
                            break;
                        }

                    // For HS10 and the other cases without SQL, only the document count below
                    // applies, with no blocking check.
                    case "HS10":
                        {
                            strKey2 = "Haltung";
                            break;
                        }

                    case "BS10":
                        {
                            strKey2 = "Bauwerk";
                            strSQL = "SELECT BS10.SONDNR FROM BS10 INNER JOIN SS10 ON BS10.SONDNR = SS10.SONDBW WHERE BS10.BS10_NR = " + lngID;
                            strThema = "Dieses Bauwerk ist bei $ANZ$ Schächten eingetragen";
                            break;
                        }

                    case "BS20":
                        {
                            strKey2 = "Anlagen";
                            break;
                        }

                    case "K_Betrieb":
                        {
                            strKey2 = "BETRIEB";
                            break;
                        }

                    case "K_Staette":
                        {
                            strKey2 = "Stätte";
                            break;
                        }

                    case "K_Einheit":
                        {
                            strKey2 = "Einheit";
                            break;
                        }

                    case "KNO":
                        {
                            strKey2 = "Knoten";
                            strSQL = "SELECT KNO.KNOID, KNO_1.KNOID FROM (KNO INNER JOIN STR ON KNO.KNONR = STR.AKNOT) INNER JOIN KNO AS KNO_1 ON STR.EKNOT = KNO_1.KNONR WHERE KNO.KNOID=" + lngID + " OR KNO_1.KNOID=" + lngID;
                            strThema = "Dieser Knoten ist Anfangs- oder Endknoten bei $ANZ$ Strängen";
                            break;
                        }

                    case "KNBTEILE":
                        {
                            strKey2 = "K.-Bauteil";
                            break;
                        }

                    case "STR":
                        {
                            strKey2 = "Strang";
                            break;
                        }

                    case "STRBTEILE":
                        {
                            strKey2 = "S.-Bauteil";
                            break;
                        }

                    case "KLUGANLAGEN":
                        {
                            strKey2 = "KLUG";
                            break;
                        }

                    case "XMASS":
                        {
                            strKey2 = "BAUMASS";
                            break;
                        }

                    case "XANLAGEN":
                        {
                            strKey2 = "BAUANL";
                            break;
                        }

                    // Any other table uses its own name as the DOKU object type.
                    default:
                        {
                            strKey2 = strTabelle;
                            break;
                        }
                }
                if (bABS)
                {
                    // ABS tables ending in P are checked against the table with the same stem
                    // ending in L. Example: "XYP" is checked against "XYL" for lines whose start
                    // or end point is lngID. This replaces any check set by the switch.
                    if (Operators.CompareString(Strings.Right(strTabelle, 1), "P", false) == 0)
                    {
                        strSQL = "SELECT PktAnfID, PktEndID From " + Strings.Mid(strTabelle, 1, Strings.Len(strTabelle) - 1) + "L WHERE PktAnfID= " + lngID + " OR PktEndID=" + lngID;
                        strThema = "Dieser Punkt ist Anfangs- oder Endpunkt bei $ANZ$ Linien";
                    }
                }
                if (Operators.CompareString(strSQL, "", false) != 0)
                {
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsSekundaer, ref mConn, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        if (rsSekundaer.EOF == false)
                        {
                            // RecordCount gives the number of linked rows. For example, 3 turns
                            // the message into "... bei 3 Haltungen".
                            strAnzahl = Conversions.ToString(rsSekundaer.RecordCount);
                            strThema = MAllgemein.dwString.glErsetzen(strThema, "$ANZ$", strAnzahl, 1, -1, false);
                            // A blocking result replaces the lblInfo text and disables cdmOK. The
                            // user can then only leave with Nein, Escape or the close box, all of
                            // which keep gLoesch false.
                            strWhere = strThema + " und kann daher nicht gelöscht werden!";
                            lblInfo.ForeColor = Color.Red;
                            cdmOK.Enabled = false;
                        }
                        rsSekundaer.Close();
                        rsSekundaer = null;
                    }
                }
                if (Operators.CompareString(strKey2, "", false) != 0)
                {
                    // Counts documents attached to this object by ID and object type. As with the
                    // other counts, a row is listed only when at least one document exists.
                    strSQL = "SELECT DOKU.Objektschl, Count(DOKU.ID_doku) AS mAnzahl From DOKU Where DOKU.Objektschl = " + lngID + " And DOKU.Objekt = '" + Strings.Replace(strKey2, "'", "''") + "' GROUP BY DOKU.Objektschl";
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsSekundaer, ref mConn, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        if (rsSekundaer.EOF == false)
                        {
                            strAnzahl = Conversions.ToString(rsSekundaer.Fields["manzahl"].Value);
                            liStel = lvwDAten.Items.Add("Dokumente");
                            liStel.SubItems.Add(new ListViewItem.ListViewSubItem(null, strAnzahl));
                        }
                        rsSekundaer.Close();
                        rsSekundaer = null;
                    }
                }
                // If nothing was listed and no block occurred, this message replaces the designer
                // text. Otherwise lblInfo keeps the designer text that introduces the list.
                if (lvwDAten.Items.Count == 0 & Operators.CompareString(strWhere, "", false) == 0)
                    strWhere = "Keine zugehörigen Daten gefunden!";
                if (Operators.CompareString(strWhere, "", false) != 0)
                    lblInfo.Text = strWhere;
                rs = null;
                // Only the connection opened by Init is closed. In ABS mode, mSYScon is the
                // caller's mConn and stays open.
                if (bABS == false)
                {
                    mSYScon.Close();
                    mSYScon = null;
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, errors here go to a message box. The list and labels
                // may be partly filled when this happens.
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, MAllgemein.gstrDB);
            }
        }

        /// <summary>
        /// The only place gLoesch becomes true; the caller reads it after the form closes.
        /// </summary>
        private void cdmOK_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                MAllgemein.gLoesch = true;
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, MAllgemein.gstrDB);
            }
        }

        /// <summary>
        /// Explicit refusal; it sets the same false value Init already set, so the result does not
        /// depend on earlier clicks.
        /// </summary>
        private void cmdAbbruch_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                MAllgemein.gLoesch = false;
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, MAllgemein.gstrDB);
            }
        }

        /// <summary>
        /// Escape counts as refusal. It reaches the form through KeyPreview from any focused
        /// control, and it still works when cdmOK has been disabled.
        /// </summary>
        private void frmLoesch_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                if (eventArgs.KeyCode == Keys.Escape)
                {
                    MAllgemein.gLoesch = false;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, MAllgemein.gstrDB);
            }
        }
    }
}
