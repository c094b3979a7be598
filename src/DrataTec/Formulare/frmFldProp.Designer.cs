namespace DrataTec.Formulare
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;

    internal partial class frmFldProp
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        private System.Windows.Forms.Button _cmdDats;
        private System.Windows.Forms.Button _cmdForms;
        private System.Windows.Forms.Button _cmdTab;
        private System.Windows.Forms.Label _lblHelpT;
        private System.Windows.Forms.Label _lblTabNameT;
        private System.Windows.Forms.Label _lblIntNameT;
        private System.Windows.Forms.Label _lblIntIDT;
        private System.Windows.Forms.Label _lblFeldTypT;
        private System.Windows.Forms.Label _lblFeldGroesseT;
        private System.Windows.Forms.Label _lblDuplMan;
        private System.Windows.Forms.Label _lblSubstMan;
        private System.Windows.Forms.Label _lblFeldGroesse;
        private System.Windows.Forms.Label _lblFeldTyp;
        private System.Windows.Forms.Label _lblIntID;
        private System.Windows.Forms.Label _lblIntName;
        private System.Windows.Forms.Label _lblTabName;
        private System.Windows.Forms.Label _lblHelp;
        private System.Windows.Forms.Label _lblName;
        private System.Windows.Forms.Label _lblUrNameT;
        private System.Windows.Forms.Label _Label4;
        private System.Windows.Forms.Label _lblUrName;
        private System.Windows.Forms.TextBox _txtSubst;
        private System.Windows.Forms.GroupBox _frmManager;
        private System.Windows.Forms.GroupBox _Frame3;
        private System.Windows.Forms.PictureBox _Picture1;
        private System.Windows.Forms.GroupBox _Frame1;
        private System.Windows.Forms.Button _cmdCLP;
        private System.Windows.Forms.TabPage __regProp_TabPage0;
        private System.Windows.Forms.Label _lblAktProjekt;
        private System.Windows.Forms.Label _lblProjekt;
        private System.Windows.Forms.ColumnHeader __lvwVorhanden_ColumnHeader_1;
        private System.Windows.Forms.ColumnHeader __lvwVorhanden_ColumnHeader_2;
        private System.Windows.Forms.ListView _lvwVorhanden;
        private System.Windows.Forms.Button _cmdAnzeige;
        private System.Windows.Forms.Button _cmdProjAuswahl;
        private System.Windows.Forms.Button _cmdProp;
        private System.Windows.Forms.CheckBox _chkErweitert;
        private System.Windows.Forms.Button _cmdObjekt;
        private System.Windows.Forms.TabPage __regProp_TabPage1;
        private System.Windows.Forms.TextBox _txtBesond;
        private System.Windows.Forms.TabPage __regProp_TabPage2;
        private System.Windows.Forms.TabControl _regProp;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.cmdDats = new System.Windows.Forms.Button();
            this.cmdForms = new System.Windows.Forms.Button();
            this.cmdTab = new System.Windows.Forms.Button();
            this.cmdAnzeige = new System.Windows.Forms.Button();
            this.cmdProjAuswahl = new System.Windows.Forms.Button();
            this.cmdProp = new System.Windows.Forms.Button();
            this.cmdObjekt = new System.Windows.Forms.Button();
            this.cmdCLP = new System.Windows.Forms.Button();
            this.regProp = new System.Windows.Forms.TabControl();
            this._regProp_TabPage0 = new System.Windows.Forms.TabPage();
            this.lblHelpT = new System.Windows.Forms.Label();
            this.lblTabNameT = new System.Windows.Forms.Label();
            this.lblIntNameT = new System.Windows.Forms.Label();
            this.lblIntIDT = new System.Windows.Forms.Label();
            this.lblFeldTypT = new System.Windows.Forms.Label();
            this.lblFeldGroesseT = new System.Windows.Forms.Label();
            this.lblDuplMan = new System.Windows.Forms.Label();
            this.lblSubstMan = new System.Windows.Forms.Label();
            this.lblFeldGroesse = new System.Windows.Forms.Label();
            this.lblFeldTyp = new System.Windows.Forms.Label();
            this.lblIntID = new System.Windows.Forms.Label();
            this.lblIntName = new System.Windows.Forms.Label();
            this.lblTabName = new System.Windows.Forms.Label();
            this.lblHelp = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblUrNameT = new System.Windows.Forms.Label();
            this.Label4 = new System.Windows.Forms.Label();
            this.lblUrName = new System.Windows.Forms.Label();
            this.txtSubst = new System.Windows.Forms.TextBox();
            this.frmManager = new System.Windows.Forms.GroupBox();
            this.Frame3 = new System.Windows.Forms.GroupBox();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this._regProp_TabPage1 = new System.Windows.Forms.TabPage();
            this.lblAktProjekt = new System.Windows.Forms.Label();
            this.lblProjekt = new System.Windows.Forms.Label();
            this.lvwVorhanden = new System.Windows.Forms.ListView();
            this._lvwVorhanden_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwVorhanden_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this.chkErweitert = new System.Windows.Forms.CheckBox();
            this._regProp_TabPage2 = new System.Windows.Forms.TabPage();
            this.txtBesond = new System.Windows.Forms.TextBox();
            this.regProp.SuspendLayout();
            this._regProp_TabPage0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).BeginInit();
            this._regProp_TabPage1.SuspendLayout();
            this._regProp_TabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdDats
            // 
            this.cmdDats.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDats.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDats.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDats.Location = new System.Drawing.Point(176, 352);
            this.cmdDats.Name = "cmdDats";
            this.cmdDats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDats.Size = new System.Drawing.Size(89, 24);
            this.cmdDats.TabIndex = 2;
            this.cmdDats.Text = "&Datenbereiche";
            this.ToolTip1.SetToolTip(this.cmdDats, "Datenbereiche, in denen das Feld enthalten ist");
            this.cmdDats.UseVisualStyleBackColor = true;
            // 
            // cmdForms
            // 
            this.cmdForms.BackColor = System.Drawing.SystemColors.Control;
            this.cmdForms.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdForms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdForms.Location = new System.Drawing.Point(272, 352);
            this.cmdForms.Name = "cmdForms";
            this.cmdForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdForms.Size = new System.Drawing.Size(89, 24);
            this.cmdForms.TabIndex = 3;
            this.cmdForms.Text = "F&ormulare";
            this.ToolTip1.SetToolTip(this.cmdForms, "Formulare, in denen das Feld enthalten ist");
            this.cmdForms.UseVisualStyleBackColor = true;
            // 
            // cmdTab
            // 
            this.cmdTab.BackColor = System.Drawing.SystemColors.Control;
            this.cmdTab.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTab.Location = new System.Drawing.Point(80, 352);
            this.cmdTab.Name = "cmdTab";
            this.cmdTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdTab.Size = new System.Drawing.Size(89, 24);
            this.cmdTab.TabIndex = 1;
            this.cmdTab.Text = "&Tabelle";
            this.ToolTip1.SetToolTip(this.cmdTab, "Tabelle des Feldes");
            this.cmdTab.UseVisualStyleBackColor = true;
            // 
            // cmdAnzeige
            // 
            this.cmdAnzeige.BackColor = System.Drawing.SystemColors.Control;
            this.cmdAnzeige.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdAnzeige.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdAnzeige.Location = new System.Drawing.Point(264, 282);
            this.cmdAnzeige.Name = "cmdAnzeige";
            this.cmdAnzeige.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdAnzeige.Size = new System.Drawing.Size(89, 24);
            this.cmdAnzeige.TabIndex = 7;
            this.cmdAnzeige.Text = "Anzeigen";
            this.ToolTip1.SetToolTip(this.cmdAnzeige, "Anzeige der Feldinhalte");
            this.cmdAnzeige.UseVisualStyleBackColor = true;
            // 
            // cmdProjAuswahl
            // 
            this.cmdProjAuswahl.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProjAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProjAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProjAuswahl.Image = global::DrataTec.My.Resources.Resources.Open_6529;
            this.cmdProjAuswahl.Location = new System.Drawing.Point(295, 10);
            this.cmdProjAuswahl.Name = "cmdProjAuswahl";
            this.cmdProjAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProjAuswahl.Size = new System.Drawing.Size(25, 25);
            this.cmdProjAuswahl.TabIndex = 3;
            this.cmdProjAuswahl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdProjAuswahl, "Projektauswahl");
            this.cmdProjAuswahl.UseVisualStyleBackColor = true;
            // 
            // cmdProp
            // 
            this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProp.Image = global::DrataTec.My.Resources.Resources.Eigenschaften;
            this.cmdProp.Location = new System.Drawing.Point(320, 10);
            this.cmdProp.Name = "cmdProp";
            this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProp.Size = new System.Drawing.Size(25, 25);
            this.cmdProp.TabIndex = 4;
            this.cmdProp.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften eines Projekts");
            this.cmdProp.UseVisualStyleBackColor = true;
            // 
            // cmdObjekt
            // 
            this.cmdObjekt.BackColor = System.Drawing.SystemColors.Control;
            this.cmdObjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdObjekt.Enabled = false;
            this.cmdObjekt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdObjekt.Location = new System.Drawing.Point(168, 282);
            this.cmdObjekt.Name = "cmdObjekt";
            this.cmdObjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdObjekt.Size = new System.Drawing.Size(89, 24);
            this.cmdObjekt.TabIndex = 6;
            this.cmdObjekt.Text = "Objekt";
            this.ToolTip1.SetToolTip(this.cmdObjekt, "Anzeige eines ausgewählten Objekts");
            this.cmdObjekt.UseVisualStyleBackColor = true;
            this.cmdObjekt.Visible = false;
            // 
            // cmdCLP
            // 
            this.cmdCLP.BackColor = System.Drawing.SystemColors.Control;
            this.cmdCLP.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdCLP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdCLP.Image = global::DrataTec.My.Resources.Resources.Files_7954;
            this.cmdCLP.Location = new System.Drawing.Point(320, 57);
            this.cmdCLP.Name = "cmdCLP";
            this.cmdCLP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdCLP.Size = new System.Drawing.Size(25, 25);
            this.cmdCLP.TabIndex = 36;
            this.cmdCLP.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdCLP, "Bezeichnung in Zwischenablage kopieren");
            this.cmdCLP.UseVisualStyleBackColor = true;
            // 
            // regProp
            // 
            this.regProp.Controls.Add(this._regProp_TabPage0);
            this.regProp.Controls.Add(this._regProp_TabPage1);
            this.regProp.Controls.Add(this._regProp_TabPage2);
            this.regProp.ItemSize = new System.Drawing.Size(42, 18);
            this.regProp.Location = new System.Drawing.Point(8, 8);
            this.regProp.Name = "regProp";
            this.regProp.SelectedIndex = 0;
            this.regProp.Size = new System.Drawing.Size(361, 337);
            this.regProp.TabIndex = 6;
            // 
            // _regProp_TabPage0
            // 
            this._regProp_TabPage0.Controls.Add(this.lblHelpT);
            this._regProp_TabPage0.Controls.Add(this.lblTabNameT);
            this._regProp_TabPage0.Controls.Add(this.lblIntNameT);
            this._regProp_TabPage0.Controls.Add(this.lblIntIDT);
            this._regProp_TabPage0.Controls.Add(this.lblFeldTypT);
            this._regProp_TabPage0.Controls.Add(this.lblFeldGroesseT);
            this._regProp_TabPage0.Controls.Add(this.lblDuplMan);
            this._regProp_TabPage0.Controls.Add(this.lblSubstMan);
            this._regProp_TabPage0.Controls.Add(this.lblFeldGroesse);
            this._regProp_TabPage0.Controls.Add(this.lblFeldTyp);
            this._regProp_TabPage0.Controls.Add(this.lblIntID);
            this._regProp_TabPage0.Controls.Add(this.lblIntName);
            this._regProp_TabPage0.Controls.Add(this.lblTabName);
            this._regProp_TabPage0.Controls.Add(this.lblHelp);
            this._regProp_TabPage0.Controls.Add(this.lblName);
            this._regProp_TabPage0.Controls.Add(this.lblUrNameT);
            this._regProp_TabPage0.Controls.Add(this.Label4);
            this._regProp_TabPage0.Controls.Add(this.lblUrName);
            this._regProp_TabPage0.Controls.Add(this.txtSubst);
            this._regProp_TabPage0.Controls.Add(this.frmManager);
            this._regProp_TabPage0.Controls.Add(this.Frame3);
            this._regProp_TabPage0.Controls.Add(this.Picture1);
            this._regProp_TabPage0.Controls.Add(this.Frame1);
            this._regProp_TabPage0.Controls.Add(this.cmdCLP);
            this._regProp_TabPage0.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage0.Name = "_regProp_TabPage0";
            this._regProp_TabPage0.Size = new System.Drawing.Size(353, 311);
            this._regProp_TabPage0.TabIndex = 0;
            this._regProp_TabPage0.Text = "Allgemein";
            // 
            // lblHelpT
            // 
            this.lblHelpT.BackColor = System.Drawing.SystemColors.Control;
            this.lblHelpT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHelpT.ForeColor = System.Drawing.Color.Black;
            this.lblHelpT.Location = new System.Drawing.Point(16, 203);
            this.lblHelpT.Name = "lblHelpT";
            this.lblHelpT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHelpT.Size = new System.Drawing.Size(73, 19);
            this.lblHelpT.TabIndex = 7;
            this.lblHelpT.Text = "Hilfe:";
            // 
            // lblTabNameT
            // 
            this.lblTabNameT.BackColor = System.Drawing.SystemColors.Control;
            this.lblTabNameT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTabNameT.ForeColor = System.Drawing.Color.Black;
            this.lblTabNameT.Location = new System.Drawing.Point(16, 131);
            this.lblTabNameT.Name = "lblTabNameT";
            this.lblTabNameT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTabNameT.Size = new System.Drawing.Size(73, 19);
            this.lblTabNameT.TabIndex = 8;
            this.lblTabNameT.Text = "Tabelle:";
            // 
            // lblIntNameT
            // 
            this.lblIntNameT.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntNameT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIntNameT.ForeColor = System.Drawing.Color.Black;
            this.lblIntNameT.Location = new System.Drawing.Point(16, 67);
            this.lblIntNameT.Name = "lblIntNameT";
            this.lblIntNameT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIntNameT.Size = new System.Drawing.Size(73, 19);
            this.lblIntNameT.TabIndex = 9;
            this.lblIntNameT.Text = "int. Bezeich.:";
            // 
            // lblIntIDT
            // 
            this.lblIntIDT.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntIDT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIntIDT.ForeColor = System.Drawing.Color.Black;
            this.lblIntIDT.Location = new System.Drawing.Point(16, 91);
            this.lblIntIDT.Name = "lblIntIDT";
            this.lblIntIDT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIntIDT.Size = new System.Drawing.Size(73, 19);
            this.lblIntIDT.TabIndex = 10;
            this.lblIntIDT.Text = "ID:";
            // 
            // lblFeldTypT
            // 
            this.lblFeldTypT.BackColor = System.Drawing.SystemColors.Control;
            this.lblFeldTypT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFeldTypT.ForeColor = System.Drawing.Color.Black;
            this.lblFeldTypT.Location = new System.Drawing.Point(16, 155);
            this.lblFeldTypT.Name = "lblFeldTypT";
            this.lblFeldTypT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFeldTypT.Size = new System.Drawing.Size(73, 19);
            this.lblFeldTypT.TabIndex = 11;
            this.lblFeldTypT.Text = "Feldtyp:";
            // 
            // lblFeldGroesseT
            // 
            this.lblFeldGroesseT.BackColor = System.Drawing.SystemColors.Control;
            this.lblFeldGroesseT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFeldGroesseT.ForeColor = System.Drawing.Color.Black;
            this.lblFeldGroesseT.Location = new System.Drawing.Point(16, 179);
            this.lblFeldGroesseT.Name = "lblFeldGroesseT";
            this.lblFeldGroesseT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFeldGroesseT.Size = new System.Drawing.Size(73, 19);
            this.lblFeldGroesseT.TabIndex = 12;
            this.lblFeldGroesseT.Text = "Feldgröße:";
            // 
            // lblDuplMan
            // 
            this.lblDuplMan.BackColor = System.Drawing.SystemColors.Control;
            this.lblDuplMan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblDuplMan.ForeColor = System.Drawing.Color.Black;
            this.lblDuplMan.Location = new System.Drawing.Point(104, 289);
            this.lblDuplMan.Name = "lblDuplMan";
            this.lblDuplMan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblDuplMan.Size = new System.Drawing.Size(57, 17);
            this.lblDuplMan.TabIndex = 17;
            this.lblDuplMan.Text = "Duplizieren";
            // 
            // lblSubstMan
            // 
            this.lblSubstMan.BackColor = System.Drawing.SystemColors.Control;
            this.lblSubstMan.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSubstMan.ForeColor = System.Drawing.Color.Black;
            this.lblSubstMan.Location = new System.Drawing.Point(104, 265);
            this.lblSubstMan.Name = "lblSubstMan";
            this.lblSubstMan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSubstMan.Size = new System.Drawing.Size(113, 17);
            this.lblSubstMan.TabIndex = 18;
            this.lblSubstMan.Text = "Suchen/Ersetzen";
            // 
            // lblFeldGroesse
            // 
            this.lblFeldGroesse.BackColor = System.Drawing.SystemColors.Control;
            this.lblFeldGroesse.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFeldGroesse.ForeColor = System.Drawing.Color.Black;
            this.lblFeldGroesse.Location = new System.Drawing.Point(104, 179);
            this.lblFeldGroesse.Name = "lblFeldGroesse";
            this.lblFeldGroesse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFeldGroesse.Size = new System.Drawing.Size(241, 19);
            this.lblFeldGroesse.TabIndex = 19;
            // 
            // lblFeldTyp
            // 
            this.lblFeldTyp.BackColor = System.Drawing.SystemColors.Control;
            this.lblFeldTyp.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFeldTyp.ForeColor = System.Drawing.Color.Black;
            this.lblFeldTyp.Location = new System.Drawing.Point(104, 155);
            this.lblFeldTyp.Name = "lblFeldTyp";
            this.lblFeldTyp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFeldTyp.Size = new System.Drawing.Size(241, 19);
            this.lblFeldTyp.TabIndex = 20;
            // 
            // lblIntID
            // 
            this.lblIntID.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntID.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIntID.ForeColor = System.Drawing.Color.Black;
            this.lblIntID.Location = new System.Drawing.Point(104, 91);
            this.lblIntID.Name = "lblIntID";
            this.lblIntID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIntID.Size = new System.Drawing.Size(241, 19);
            this.lblIntID.TabIndex = 21;
            // 
            // lblIntName
            // 
            this.lblIntName.BackColor = System.Drawing.SystemColors.Control;
            this.lblIntName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblIntName.ForeColor = System.Drawing.Color.Black;
            this.lblIntName.Location = new System.Drawing.Point(104, 67);
            this.lblIntName.Name = "lblIntName";
            this.lblIntName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblIntName.Size = new System.Drawing.Size(201, 19);
            this.lblIntName.TabIndex = 22;
            // 
            // lblTabName
            // 
            this.lblTabName.BackColor = System.Drawing.SystemColors.Control;
            this.lblTabName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTabName.ForeColor = System.Drawing.Color.Black;
            this.lblTabName.Location = new System.Drawing.Point(104, 131);
            this.lblTabName.Name = "lblTabName";
            this.lblTabName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTabName.Size = new System.Drawing.Size(241, 19);
            this.lblTabName.TabIndex = 23;
            // 
            // lblHelp
            // 
            this.lblHelp.BackColor = System.Drawing.SystemColors.Control;
            this.lblHelp.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHelp.ForeColor = System.Drawing.Color.Black;
            this.lblHelp.Location = new System.Drawing.Point(104, 203);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblHelp.Size = new System.Drawing.Size(241, 19);
            this.lblHelp.TabIndex = 24;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.SystemColors.Control;
            this.lblName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Location = new System.Drawing.Point(104, 10);
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblName.Size = new System.Drawing.Size(241, 36);
            this.lblName.TabIndex = 25;
            // 
            // lblUrNameT
            // 
            this.lblUrNameT.BackColor = System.Drawing.SystemColors.Control;
            this.lblUrNameT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUrNameT.ForeColor = System.Drawing.Color.Black;
            this.lblUrNameT.Location = new System.Drawing.Point(16, 227);
            this.lblUrNameT.Name = "lblUrNameT";
            this.lblUrNameT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUrNameT.Size = new System.Drawing.Size(73, 19);
            this.lblUrNameT.TabIndex = 29;
            this.lblUrNameT.Text = "urspr. Name:";
            // 
            // Label4
            // 
            this.Label4.BackColor = System.Drawing.SystemColors.Control;
            this.Label4.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label4.ForeColor = System.Drawing.Color.Black;
            this.Label4.Location = new System.Drawing.Point(16, 265);
            this.Label4.Name = "Label4";
            this.Label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label4.Size = new System.Drawing.Size(73, 19);
            this.Label4.TabIndex = 33;
            this.Label4.Text = "Manager:";
            // 
            // lblUrName
            // 
            this.lblUrName.BackColor = System.Drawing.SystemColors.Control;
            this.lblUrName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUrName.ForeColor = System.Drawing.Color.Black;
            this.lblUrName.Location = new System.Drawing.Point(104, 227);
            this.lblUrName.Name = "lblUrName";
            this.lblUrName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblUrName.Size = new System.Drawing.Size(241, 28);
            this.lblUrName.TabIndex = 35;
            // 
            // txtSubst
            // 
            this.txtSubst.AcceptsReturn = true;
            this.txtSubst.BackColor = System.Drawing.SystemColors.Control;
            this.txtSubst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSubst.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSubst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSubst.Location = new System.Drawing.Point(248, 131);
            this.txtSubst.MaxLength = 0;
            this.txtSubst.Name = "txtSubst";
            this.txtSubst.ReadOnly = true;
            this.txtSubst.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSubst.Size = new System.Drawing.Size(33, 13);
            this.txtSubst.TabIndex = 13;
            this.txtSubst.Visible = false;
            // 
            // frmManager
            // 
            this.frmManager.BackColor = System.Drawing.SystemColors.Control;
            this.frmManager.ForeColor = System.Drawing.Color.Black;
            this.frmManager.Location = new System.Drawing.Point(8, 51);
            this.frmManager.Name = "frmManager";
            this.frmManager.Padding = new System.Windows.Forms.Padding(0);
            this.frmManager.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.frmManager.Size = new System.Drawing.Size(345, 2);
            this.frmManager.TabIndex = 16;

            this.frmManager.TabStop = false;
            // 
            // Frame3
            // 
            this.Frame3.BackColor = System.Drawing.SystemColors.Control;
            this.Frame3.ForeColor = System.Drawing.Color.Black;
            this.Frame3.Location = new System.Drawing.Point(8, 115);
            this.Frame3.Name = "Frame3";
            this.Frame3.Padding = new System.Windows.Forms.Padding(0);
            this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame3.Size = new System.Drawing.Size(345, 2);
            this.Frame3.TabIndex = 26;

            this.Frame3.TabStop = false;
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Image = global::DrataTec.My.Resources.Resources.font;
            this.Picture1.Location = new System.Drawing.Point(16, 11);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(32, 32);
            this.Picture1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picture1.TabIndex = 27;
            this.Picture1.TabStop = false;
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.Control;
            this.Frame1.ForeColor = System.Drawing.Color.Black;
            this.Frame1.Location = new System.Drawing.Point(8, 257);
            this.Frame1.Name = "Frame1";
            this.Frame1.Padding = new System.Windows.Forms.Padding(0);
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(345, 2);
            this.Frame1.TabIndex = 34;

            this.Frame1.TabStop = false;
            // 
            // _regProp_TabPage1
            // 
            this._regProp_TabPage1.Controls.Add(this.lblAktProjekt);
            this._regProp_TabPage1.Controls.Add(this.lblProjekt);
            this._regProp_TabPage1.Controls.Add(this.lvwVorhanden);
            this._regProp_TabPage1.Controls.Add(this.cmdAnzeige);
            this._regProp_TabPage1.Controls.Add(this.cmdProjAuswahl);
            this._regProp_TabPage1.Controls.Add(this.cmdProp);
            this._regProp_TabPage1.Controls.Add(this.chkErweitert);
            this._regProp_TabPage1.Controls.Add(this.cmdObjekt);
            this._regProp_TabPage1.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage1.Name = "_regProp_TabPage1";
            this._regProp_TabPage1.Size = new System.Drawing.Size(353, 311);
            this._regProp_TabPage1.TabIndex = 1;
            this._regProp_TabPage1.Text = "vorhandene Einträge";
            // 
            // lblAktProjekt
            // 
            this.lblAktProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblAktProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAktProjekt.ForeColor = System.Drawing.Color.Black;
            this.lblAktProjekt.Location = new System.Drawing.Point(168, 14);
            this.lblAktProjekt.Name = "lblAktProjekt";
            this.lblAktProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAktProjekt.Size = new System.Drawing.Size(121, 19);
            this.lblAktProjekt.TabIndex = 28;
            // 
            // lblProjekt
            // 
            this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProjekt.Location = new System.Drawing.Point(128, 14);
            this.lblProjekt.Name = "lblProjekt";
            this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjekt.Size = new System.Drawing.Size(41, 17);
            this.lblProjekt.TabIndex = 30;
            this.lblProjekt.Text = "Projekt:";
            // 
            // lvwVorhanden
            // 
            this.lvwVorhanden.BackColor = System.Drawing.SystemColors.Window;
            this.lvwVorhanden.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lvwVorhanden_ColumnHeader_1,
            this._lvwVorhanden_ColumnHeader_2});
            this.lvwVorhanden.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwVorhanden.FullRowSelect = true;
            this.lvwVorhanden.HideSelection = false;
            this.lvwVorhanden.Location = new System.Drawing.Point(8, 42);
            this.lvwVorhanden.MultiSelect = false;
            this.lvwVorhanden.Name = "lvwVorhanden";
            this.lvwVorhanden.Size = new System.Drawing.Size(341, 233);
            this.lvwVorhanden.TabIndex = 14;
            this.lvwVorhanden.UseCompatibleStateImageBehavior = false;
            this.lvwVorhanden.View = System.Windows.Forms.View.Details;
            // 
            // _lvwVorhanden_ColumnHeader_1
            // 
            this._lvwVorhanden_ColumnHeader_1.Width = 0;
            // 
            // _lvwVorhanden_ColumnHeader_2
            // 
            this._lvwVorhanden_ColumnHeader_2.Text = "Einträge";
            this._lvwVorhanden_ColumnHeader_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this._lvwVorhanden_ColumnHeader_2.Width = 300;
            // 
            // chkErweitert
            // 
            this.chkErweitert.AutoSize = true;
            this.chkErweitert.BackColor = System.Drawing.SystemColors.Control;
            this.chkErweitert.Cursor = System.Windows.Forms.Cursors.Default;
            this.chkErweitert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkErweitert.Location = new System.Drawing.Point(16, 285);
            this.chkErweitert.Name = "chkErweitert";
            this.chkErweitert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkErweitert.Size = new System.Drawing.Size(131, 17);
            this.chkErweitert.TabIndex = 5;
            this.chkErweitert.Text = "mit Objekten anzeigen";
            this.chkErweitert.UseVisualStyleBackColor = false;
            // 
            // _regProp_TabPage2
            // 
            this._regProp_TabPage2.Controls.Add(this.txtBesond);
            this._regProp_TabPage2.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage2.Name = "_regProp_TabPage2";
            this._regProp_TabPage2.Size = new System.Drawing.Size(353, 311);
            this._regProp_TabPage2.TabIndex = 2;
            this._regProp_TabPage2.Text = "Besonderheiten";
            // 
            // txtBesond
            // 
            this.txtBesond.AcceptsReturn = true;
            this.txtBesond.BackColor = System.Drawing.SystemColors.Control;
            this.txtBesond.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBesond.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBesond.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBesond.Location = new System.Drawing.Point(19, 16);
            this.txtBesond.MaxLength = 0;
            this.txtBesond.Multiline = true;
            this.txtBesond.Name = "txtBesond";
            this.txtBesond.ReadOnly = true;
            this.txtBesond.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBesond.Size = new System.Drawing.Size(313, 273);
            this.txtBesond.TabIndex = 15;
            // 
            // frmFldProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(377, 378);
            this.Controls.Add(this.cmdDats);
            this.Controls.Add(this.cmdForms);
            this.Controls.Add(this.cmdTab);
            this.Controls.Add(this.regProp);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFldProp";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Eigenschaften Feld";
            this.regProp.ResumeLayout(false);
            this._regProp_TabPage0.ResumeLayout(false);
            this._regProp_TabPage0.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Picture1)).EndInit();
            this._regProp_TabPage1.ResumeLayout(false);
            this._regProp_TabPage1.PerformLayout();
            this._regProp_TabPage2.ResumeLayout(false);
            this._regProp_TabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        public virtual System.Windows.Forms.Button cmdDats
        {
            get
            {
                return _cmdDats;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdDats_Click;
                if (_cmdDats != null)
                {
                    _cmdDats.Click -= obj;
                }

                _cmdDats = value;
                if (_cmdDats != null)
                {
                    _cmdDats.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.Button cmdForms
        {
            get
            {
                return _cmdForms;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdForms_Click;
                if (_cmdForms != null)
                {
                    _cmdForms.Click -= obj;
                }

                _cmdForms = value;
                if (_cmdForms != null)
                {
                    _cmdForms.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.Button cmdTab
        {
            get
            {
                return _cmdTab;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdTab_Click;
                if (_cmdTab != null)
                {
                    _cmdTab.Click -= obj;
                }

                _cmdTab = value;
                if (_cmdTab != null)
                {
                    _cmdTab.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.Label lblHelpT
        {
            get
            {
                return _lblHelpT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHelpT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblTabNameT
        {
            get
            {
                return _lblTabNameT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTabNameT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblIntNameT
        {
            get
            {
                return _lblIntNameT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntNameT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblIntIDT
        {
            get
            {
                return _lblIntIDT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntIDT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblFeldTypT
        {
            get
            {
                return _lblFeldTypT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFeldTypT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblFeldGroesseT
        {
            get
            {
                return _lblFeldGroesseT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFeldGroesseT = value;
            }
        }

        public virtual System.Windows.Forms.Label lblDuplMan
        {
            get
            {
                return _lblDuplMan;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDuplMan = value;
            }
        }

        public virtual System.Windows.Forms.Label lblSubstMan
        {
            get
            {
                return _lblSubstMan;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSubstMan = value;
            }
        }

        public virtual System.Windows.Forms.Label lblFeldGroesse
        {
            get
            {
                return _lblFeldGroesse;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFeldGroesse = value;
            }
        }

        public virtual System.Windows.Forms.Label lblFeldTyp
        {
            get
            {
                return _lblFeldTyp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblFeldTyp = value;
            }
        }

        public virtual System.Windows.Forms.Label lblIntID
        {
            get
            {
                return _lblIntID;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntID = value;
            }
        }

        public virtual System.Windows.Forms.Label lblIntName
        {
            get
            {
                return _lblIntName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntName = value;
            }
        }

        public virtual System.Windows.Forms.Label lblTabName
        {
            get
            {
                return _lblTabName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTabName = value;
            }
        }

        public virtual System.Windows.Forms.Label lblHelp
        {
            get
            {
                return _lblHelp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblHelp = value;
            }
        }

        public virtual System.Windows.Forms.Label lblName
        {
            get
            {
                return _lblName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblName = value;
            }
        }

        public virtual System.Windows.Forms.Label lblUrNameT
        {
            get
            {
                return _lblUrNameT;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblUrNameT = value;
            }
        }

        public virtual System.Windows.Forms.Label Label4
        {
            get
            {
                return _Label4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        public virtual System.Windows.Forms.Label lblUrName
        {
            get
            {
                return _lblUrName;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblUrName = value;
            }
        }

        public virtual System.Windows.Forms.TextBox txtSubst
        {
            get
            {
                return _txtSubst;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSubst = value;
            }
        }

        public virtual System.Windows.Forms.GroupBox frmManager
        {
            get
            {
                return _frmManager;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _frmManager = value;
            }
        }

        public virtual System.Windows.Forms.GroupBox Frame3
        {
            get
            {
                return _Frame3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Frame3 = value;
            }
        }

        public virtual System.Windows.Forms.PictureBox Picture1
        {
            get
            {
                return _Picture1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Picture1 = value;
            }
        }

        public virtual System.Windows.Forms.GroupBox Frame1
        {
            get
            {
                return _Frame1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Frame1 = value;
            }
        }

        public virtual System.Windows.Forms.Button cmdCLP
        {
            get
            {
                return _cmdCLP;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdCLP_Click;
                if (_cmdCLP != null)
                {
                    _cmdCLP.Click -= obj;
                }

                _cmdCLP = value;
                if (_cmdCLP != null)
                {
                    _cmdCLP.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.TabPage _regProp_TabPage0
        {
            get
            {
                return __regProp_TabPage0;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage0 = value;
            }
        }

        public virtual System.Windows.Forms.Label lblAktProjekt
        {
            get
            {
                return _lblAktProjekt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAktProjekt = value;
            }
        }

        public virtual System.Windows.Forms.Label lblProjekt
        {
            get
            {
                return _lblProjekt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblProjekt = value;
            }
        }

        public virtual System.Windows.Forms.ColumnHeader _lvwVorhanden_ColumnHeader_1
        {
            get
            {
                return __lvwVorhanden_ColumnHeader_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwVorhanden_ColumnHeader_1 = value;
            }
        }

        public virtual System.Windows.Forms.ColumnHeader _lvwVorhanden_ColumnHeader_2
        {
            get
            {
                return __lvwVorhanden_ColumnHeader_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwVorhanden_ColumnHeader_2 = value;
            }
        }

        public virtual System.Windows.Forms.ListView lvwVorhanden
        {
            get
            {
                return _lvwVorhanden;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                System.Windows.Forms.ColumnClickEventHandler obj1 =
                    new System.Windows.Forms.ColumnClickEventHandler(this.lvwVorhanden_ColumnClick);
                EventHandler obj2 = this.lvwVorhanden_SelectedIndexChanged;
                if (_lvwVorhanden != null)
                {
                    _lvwVorhanden.ColumnClick -= obj1;
                    _lvwVorhanden.SelectedIndexChanged -= obj2;
                }

                _lvwVorhanden = value;
                if (_lvwVorhanden != null)
                {
                    _lvwVorhanden.ColumnClick += obj1;
                    _lvwVorhanden.SelectedIndexChanged += obj2;
                }
            }
        }

        public virtual System.Windows.Forms.Button cmdAnzeige
        {
            get
            {
                return _cmdAnzeige;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdAnzeige_Click;
                if (_cmdAnzeige != null)
                {
                    _cmdAnzeige.Click -= obj;
                }

                _cmdAnzeige = value;
                if (_cmdAnzeige != null)
                {
                    _cmdAnzeige.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.Button cmdProjAuswahl
        {
            get
            {
                return _cmdProjAuswahl;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdProjAuswahl_Click;
                if (_cmdProjAuswahl != null)
                {
                    _cmdProjAuswahl.Click -= obj;
                }

                _cmdProjAuswahl = value;
                if (_cmdProjAuswahl != null)
                {
                    _cmdProjAuswahl.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.Button cmdProp
        {
            get
            {
                return _cmdProp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler obj = cmdProp_Click;
                if (_cmdProp != null)
                {
                    _cmdProp.Click -= obj;
                }

                _cmdProp = value;
                if (_cmdProp != null)
                {
                    _cmdProp.Click += obj;
                }
            }
        }

        public virtual System.Windows.Forms.CheckBox chkErweitert
        {
            get
            {
                return _chkErweitert;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _chkErweitert = value;
            }
        }

        public virtual System.Windows.Forms.Button cmdObjekt
        {
            get
            {
                return _cmdObjekt;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _cmdObjekt = value;
            }
        }

        public virtual System.Windows.Forms.TabPage _regProp_TabPage1
        {
            get
            {
                return __regProp_TabPage1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage1 = value;
            }
        }

        public virtual System.Windows.Forms.TextBox txtBesond
        {
            get
            {
                return _txtBesond;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtBesond = value;
            }
        }

        public virtual System.Windows.Forms.TabPage _regProp_TabPage2
        {
            get
            {
                return __regProp_TabPage2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage2 = value;
            }
        }

        public virtual System.Windows.Forms.TabControl regProp
        {
            get
            {
                return _regProp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _regProp = value;
            }
        }
    }
}
