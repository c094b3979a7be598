namespace DrataTec.Formulare
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmProjProp : System.Windows.Forms.Form
    {

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // ACHTUNG: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjProp));
            this.Frame3 = new System.Windows.Forms.GroupBox();
            this.Frame2 = new System.Windows.Forms.GroupBox();
            this.Frame1 = new System.Windows.Forms.GroupBox();
            this.cmdERweitert = new System.Windows.Forms.Button();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.Picture1 = new System.Windows.Forms.PictureBox();
            this.lblGroesse = new System.Windows.Forms.Label();
            this._regProp_TabPage2 = new System.Windows.Forms.TabPage();
            this.lvwUser = new System.Windows.Forms.ListView();
            this._lvwUser_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwUser_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lvwUser_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this.lblProjektFullName = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.lblAend = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblProjektName = new System.Windows.Forms.Label();
            this.lblReorg = new System.Windows.Forms.Label();
            this._regProp_TabPage1 = new System.Windows.Forms.TabPage();
            this.cmdReserve = new System.Windows.Forms.Button();
            this.lblProjektPfad = new System.Windows.Forms.Label();
            this.lblBilder = new System.Windows.Forms.Label();
            this._regProp_TabPage0 = new System.Windows.Forms.TabPage();
            this.lblTopographie = new System.Windows.Forms.Label();
            this.lblAngelegt = new System.Windows.Forms.Label();
            this.lblFlieRi = new System.Windows.Forms.Label();
            this.lblReorgT = new System.Windows.Forms.Label();
            this.lblFlieRiT = new System.Windows.Forms.Label();
            this.lblAngelegtT = new System.Windows.Forms.Label();
            this.lblTopographieT = new System.Windows.Forms.Label();
            this.lblBilderT = new System.Windows.Forms.Label();
            this.lblProjektPfadT = new System.Windows.Forms.Label();
            this.cmdAbbrechen = new System.Windows.Forms.Button();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.regProp = new System.Windows.Forms.TabControl();
            this.lvwBewertung = new System.Windows.Forms.TabPage();
            this.Label3 = new System.Windows.Forms.Label();
            this.dgvSchaden = new System.Windows.Forms.DataGridView();
            this.clmnBez = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmnBEMERKUNG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSchaden = new System.Windows.Forms.Label();
            this.lblSchadenAnz = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.Picture1).BeginInit();
            this._regProp_TabPage2.SuspendLayout();
            this._regProp_TabPage1.SuspendLayout();
            this._regProp_TabPage0.SuspendLayout();
            this.regProp.SuspendLayout();
            this.lvwBewertung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvSchaden).BeginInit();
            this.SuspendLayout();
            // 
            // Frame3
            // 
            this.Frame3.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Frame3.ForeColor = System.Drawing.Color.Black;
            this.Frame3.Location = new System.Drawing.Point(8, 256);
            this.Frame3.Name = "Frame3";
            this.Frame3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame3.Size = new System.Drawing.Size(385, 2);
            this.Frame3.TabIndex = 24;
            this.Frame3.TabStop = false;
            // 
            // Frame2
            // 
            this.Frame2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Frame2.ForeColor = System.Drawing.Color.Black;
            this.Frame2.Location = new System.Drawing.Point(8, 160);
            this.Frame2.Name = "Frame2";
            this.Frame2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame2.Size = new System.Drawing.Size(385, 2);
            this.Frame2.TabIndex = 11;
            this.Frame2.TabStop = false;
            // 
            // Frame1
            // 
            this.Frame1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Frame1.ForeColor = System.Drawing.Color.Black;
            this.Frame1.Location = new System.Drawing.Point(8, 64);
            this.Frame1.Name = "Frame1";
            this.Frame1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Frame1.Size = new System.Drawing.Size(385, 2);
            this.Frame1.TabIndex = 10;
            this.Frame1.TabStop = false;
            // 
            // cmdERweitert
            // 
            this.cmdERweitert.BackColor = System.Drawing.SystemColors.Control;
            this.cmdERweitert.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdERweitert.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdERweitert.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdERweitert.Location = new System.Drawing.Point(332, 379);
            this.cmdERweitert.Name = "cmdERweitert";
            this.cmdERweitert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdERweitert.Size = new System.Drawing.Size(89, 24);
            this.cmdERweitert.TabIndex = 4;
            this.cmdERweitert.Text = "&Erweitert";
            this.ToolTip1.SetToolTip(this.cmdERweitert, "erweiterte Eigenschaften des Projekts");
            this.cmdERweitert.UseVisualStyleBackColor = false;
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.AcceptsReturn = true;
            this.txtBeschreibung.BackColor = System.Drawing.SystemColors.Window;
            this.txtBeschreibung.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtBeschreibung.Enabled = false;
            this.txtBeschreibung.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBeschreibung.Location = new System.Drawing.Point(11, 14);
            this.txtBeschreibung.MaxLength = 0;
            this.txtBeschreibung.Multiline = true;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.ReadOnly = true;
            this.txtBeschreibung.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtBeschreibung.Size = new System.Drawing.Size(377, 305);
            this.txtBeschreibung.TabIndex = 8;
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Image = (System.Drawing.Image)resources.GetObject("Picture1.Image");
            this.Picture1.Location = new System.Drawing.Point(16, 24);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(33, 33);
            this.Picture1.TabIndex = 9;
            this.Picture1.TabStop = false;
            // 
            // lblGroesse
            // 
            this.lblGroesse.BackColor = System.Drawing.SystemColors.Control;
            this.lblGroesse.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblGroesse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblGroesse.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblGroesse.Location = new System.Drawing.Point(120, 272);
            this.lblGroesse.Name = "lblGroesse";
            this.lblGroesse.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblGroesse.Size = new System.Drawing.Size(265, 19);
            this.lblGroesse.TabIndex = 23;
            // 
            // _regProp_TabPage2
            // 
            this._regProp_TabPage2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._regProp_TabPage2.Controls.Add(this.lvwUser);
            this._regProp_TabPage2.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage2.Name = "_regProp_TabPage2";
            this._regProp_TabPage2.Size = new System.Drawing.Size(401, 335);
            this._regProp_TabPage2.TabIndex = 2;
            this._regProp_TabPage2.Text = "Benutzer";
            // 
            // lvwUser
            // 
            this.lvwUser.BackColor = System.Drawing.SystemColors.Window;
            this.lvwUser.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this._lvwUser_ColumnHeader_1, this._lvwUser_ColumnHeader_2, this._lvwUser_ColumnHeader_3 });
            this.lvwUser.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwUser.FullRowSelect = true;
            this.lvwUser.HideSelection = false;
            this.lvwUser.Location = new System.Drawing.Point(12, 11);
            this.lvwUser.Name = "lvwUser";
            this.lvwUser.Size = new System.Drawing.Size(377, 306);
            this.lvwUser.TabIndex = 25;
            this.lvwUser.UseCompatibleStateImageBehavior = false;
            this.lvwUser.View = System.Windows.Forms.View.Details;
            // 
            // _lvwUser_ColumnHeader_1
            // 
            this._lvwUser_ColumnHeader_1.Text = "Benutzer";
            this._lvwUser_ColumnHeader_1.Width = 124;
            // 
            // _lvwUser_ColumnHeader_2
            // 
            this._lvwUser_ColumnHeader_2.Text = "vollst. Name";
            this._lvwUser_ColumnHeader_2.Width = 124;
            // 
            // _lvwUser_ColumnHeader_3
            // 
            this._lvwUser_ColumnHeader_3.Text = "Rechte";
            this._lvwUser_ColumnHeader_3.Width = 100;
            // 
            // lblProjektFullName
            // 
            this.lblProjektFullName.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjektFullName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjektFullName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblProjektFullName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblProjektFullName.Location = new System.Drawing.Point(120, 40);
            this.lblProjektFullName.Name = "lblProjektFullName";
            this.lblProjektFullName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjektFullName.Size = new System.Drawing.Size(265, 19);
            this.lblProjektFullName.TabIndex = 26;
            // 
            // Label2
            // 
            this.Label2.BackColor = System.Drawing.SystemColors.Control;
            this.Label2.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label2.ForeColor = System.Drawing.Color.Black;
            this.Label2.Location = new System.Drawing.Point(16, 272);
            this.Label2.Name = "Label2";
            this.Label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label2.Size = new System.Drawing.Size(73, 19);
            this.Label2.TabIndex = 22;
            this.Label2.Text = "Größe:";
            // 
            // lblAend
            // 
            this.lblAend.BackColor = System.Drawing.SystemColors.Control;
            this.lblAend.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAend.Location = new System.Drawing.Point(120, 200);
            this.lblAend.Name = "lblAend";
            this.lblAend.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAend.Size = new System.Drawing.Size(265, 19);
            this.lblAend.TabIndex = 21;
            // 
            // Label1
            // 
            this.Label1.BackColor = System.Drawing.SystemColors.Control;
            this.Label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Label1.ForeColor = System.Drawing.Color.Black;
            this.Label1.Location = new System.Drawing.Point(16, 200);
            this.Label1.Name = "Label1";
            this.Label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Label1.Size = new System.Drawing.Size(73, 19);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "l. Änderung:";
            // 
            // lblProjektName
            // 
            this.lblProjektName.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjektName.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjektName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblProjektName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblProjektName.Location = new System.Drawing.Point(120, 16);
            this.lblProjektName.Name = "lblProjektName";
            this.lblProjektName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjektName.Size = new System.Drawing.Size(265, 19);
            this.lblProjektName.TabIndex = 19;
            // 
            // lblReorg
            // 
            this.lblReorg.BackColor = System.Drawing.SystemColors.Control;
            this.lblReorg.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblReorg.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblReorg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblReorg.Location = new System.Drawing.Point(120, 224);
            this.lblReorg.Name = "lblReorg";
            this.lblReorg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblReorg.Size = new System.Drawing.Size(265, 19);
            this.lblReorg.TabIndex = 18;
            // 
            // _regProp_TabPage1
            // 
            this._regProp_TabPage1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._regProp_TabPage1.Controls.Add(this.txtBeschreibung);
            this._regProp_TabPage1.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage1.Name = "_regProp_TabPage1";
            this._regProp_TabPage1.Size = new System.Drawing.Size(401, 335);
            this._regProp_TabPage1.TabIndex = 1;
            this._regProp_TabPage1.Text = "Beschreibung";
            // 
            // cmdReserve
            // 
            this.cmdReserve.BackColor = System.Drawing.SystemColors.Control;
            this.cmdReserve.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdReserve.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdReserve.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdReserve.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdReserve.Location = new System.Drawing.Point(236, 379);
            this.cmdReserve.Name = "cmdReserve";
            this.cmdReserve.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdReserve.Size = new System.Drawing.Size(89, 24);
            this.cmdReserve.TabIndex = 3;
            this.cmdReserve.Text = "&Reservefelder";
            this.ToolTip1.SetToolTip(this.cmdReserve, "Reservefelder in dem Projekt");
            this.cmdReserve.UseVisualStyleBackColor = false;
            // 
            // lblProjektPfad
            // 
            this.lblProjektPfad.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjektPfad.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjektPfad.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblProjektPfad.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblProjektPfad.Location = new System.Drawing.Point(120, 80);
            this.lblProjektPfad.Name = "lblProjektPfad";
            this.lblProjektPfad.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjektPfad.Size = new System.Drawing.Size(265, 19);
            this.lblProjektPfad.TabIndex = 17;
            // 
            // lblBilder
            // 
            this.lblBilder.BackColor = System.Drawing.SystemColors.Control;
            this.lblBilder.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBilder.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBilder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblBilder.Location = new System.Drawing.Point(120, 104);
            this.lblBilder.Name = "lblBilder";
            this.lblBilder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBilder.Size = new System.Drawing.Size(265, 19);
            this.lblBilder.TabIndex = 16;
            // 
            // _regProp_TabPage0
            // 
            this._regProp_TabPage0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this._regProp_TabPage0.Controls.Add(this.Frame3);
            this._regProp_TabPage0.Controls.Add(this.Frame2);
            this._regProp_TabPage0.Controls.Add(this.Frame1);
            this._regProp_TabPage0.Controls.Add(this.Picture1);
            this._regProp_TabPage0.Controls.Add(this.lblProjektFullName);
            this._regProp_TabPage0.Controls.Add(this.lblGroesse);
            this._regProp_TabPage0.Controls.Add(this.Label2);
            this._regProp_TabPage0.Controls.Add(this.lblAend);
            this._regProp_TabPage0.Controls.Add(this.Label1);
            this._regProp_TabPage0.Controls.Add(this.lblProjektName);
            this._regProp_TabPage0.Controls.Add(this.lblReorg);
            this._regProp_TabPage0.Controls.Add(this.lblProjektPfad);
            this._regProp_TabPage0.Controls.Add(this.lblBilder);
            this._regProp_TabPage0.Controls.Add(this.lblTopographie);
            this._regProp_TabPage0.Controls.Add(this.lblAngelegt);
            this._regProp_TabPage0.Controls.Add(this.lblFlieRi);
            this._regProp_TabPage0.Controls.Add(this.lblReorgT);
            this._regProp_TabPage0.Controls.Add(this.lblFlieRiT);
            this._regProp_TabPage0.Controls.Add(this.lblAngelegtT);
            this._regProp_TabPage0.Controls.Add(this.lblTopographieT);
            this._regProp_TabPage0.Controls.Add(this.lblBilderT);
            this._regProp_TabPage0.Controls.Add(this.lblProjektPfadT);
            this._regProp_TabPage0.Controls.Add(this.cmdAbbrechen);
            this._regProp_TabPage0.Location = new System.Drawing.Point(4, 22);
            this._regProp_TabPage0.Name = "_regProp_TabPage0";
            this._regProp_TabPage0.Size = new System.Drawing.Size(401, 335);
            this._regProp_TabPage0.TabIndex = 0;
            this._regProp_TabPage0.Text = "Allgemein";
            // 
            // lblTopographie
            // 
            this.lblTopographie.BackColor = System.Drawing.SystemColors.Control;
            this.lblTopographie.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTopographie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTopographie.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblTopographie.Location = new System.Drawing.Point(120, 128);
            this.lblTopographie.Name = "lblTopographie";
            this.lblTopographie.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTopographie.Size = new System.Drawing.Size(265, 19);
            this.lblTopographie.TabIndex = 15;
            // 
            // lblAngelegt
            // 
            this.lblAngelegt.BackColor = System.Drawing.SystemColors.Control;
            this.lblAngelegt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAngelegt.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAngelegt.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblAngelegt.Location = new System.Drawing.Point(120, 176);
            this.lblAngelegt.Name = "lblAngelegt";
            this.lblAngelegt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAngelegt.Size = new System.Drawing.Size(265, 19);
            this.lblAngelegt.TabIndex = 14;
            // 
            // lblFlieRi
            // 
            this.lblFlieRi.BackColor = System.Drawing.SystemColors.Control;
            this.lblFlieRi.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFlieRi.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFlieRi.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblFlieRi.Location = new System.Drawing.Point(120, 296);
            this.lblFlieRi.Name = "lblFlieRi";
            this.lblFlieRi.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFlieRi.Size = new System.Drawing.Size(265, 19);
            this.lblFlieRi.TabIndex = 13;
            // 
            // lblReorgT
            // 
            this.lblReorgT.BackColor = System.Drawing.SystemColors.Control;
            this.lblReorgT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblReorgT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblReorgT.ForeColor = System.Drawing.Color.Black;
            this.lblReorgT.Location = new System.Drawing.Point(16, 224);
            this.lblReorgT.Name = "lblReorgT";
            this.lblReorgT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblReorgT.Size = new System.Drawing.Size(73, 19);
            this.lblReorgT.TabIndex = 12;
            this.lblReorgT.Text = "reorganisiert:";
            // 
            // lblFlieRiT
            // 
            this.lblFlieRiT.BackColor = System.Drawing.SystemColors.Control;
            this.lblFlieRiT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFlieRiT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFlieRiT.ForeColor = System.Drawing.Color.Black;
            this.lblFlieRiT.Location = new System.Drawing.Point(16, 296);
            this.lblFlieRiT.Name = "lblFlieRiT";
            this.lblFlieRiT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblFlieRiT.Size = new System.Drawing.Size(73, 19);
            this.lblFlieRiT.TabIndex = 7;
            this.lblFlieRiT.Text = "Fließrichtung:";
            // 
            // lblAngelegtT
            // 
            this.lblAngelegtT.BackColor = System.Drawing.SystemColors.Control;
            this.lblAngelegtT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAngelegtT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblAngelegtT.ForeColor = System.Drawing.Color.Black;
            this.lblAngelegtT.Location = new System.Drawing.Point(16, 176);
            this.lblAngelegtT.Name = "lblAngelegtT";
            this.lblAngelegtT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAngelegtT.Size = new System.Drawing.Size(73, 19);
            this.lblAngelegtT.TabIndex = 6;
            this.lblAngelegtT.Text = "angelegt:";
            // 
            // lblTopographieT
            // 
            this.lblTopographieT.BackColor = System.Drawing.SystemColors.Control;
            this.lblTopographieT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTopographieT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblTopographieT.ForeColor = System.Drawing.Color.Black;
            this.lblTopographieT.Location = new System.Drawing.Point(16, 128);
            this.lblTopographieT.Name = "lblTopographieT";
            this.lblTopographieT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTopographieT.Size = new System.Drawing.Size(73, 19);
            this.lblTopographieT.TabIndex = 5;
            this.lblTopographieT.Text = "Topographie:";
            // 
            // lblBilderT
            // 
            this.lblBilderT.BackColor = System.Drawing.SystemColors.Control;
            this.lblBilderT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblBilderT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblBilderT.ForeColor = System.Drawing.Color.Black;
            this.lblBilderT.Location = new System.Drawing.Point(16, 104);
            this.lblBilderT.Name = "lblBilderT";
            this.lblBilderT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblBilderT.Size = new System.Drawing.Size(73, 19);
            this.lblBilderT.TabIndex = 4;
            this.lblBilderT.Text = "Bilder:";
            // 
            // lblProjektPfadT
            // 
            this.lblProjektPfadT.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjektPfadT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjektPfadT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblProjektPfadT.ForeColor = System.Drawing.Color.Black;
            this.lblProjektPfadT.Location = new System.Drawing.Point(16, 80);
            this.lblProjektPfadT.Name = "lblProjektPfadT";
            this.lblProjektPfadT.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjektPfadT.Size = new System.Drawing.Size(73, 19);
            this.lblProjektPfadT.TabIndex = 3;
            this.lblProjektPfadT.Text = "Projektpfad:";
            // 
            // cmdAbbrechen
            // 
            this.cmdAbbrechen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdAbbrechen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAbbrechen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.cmdAbbrechen.Location = new System.Drawing.Point(340, 298);
            this.cmdAbbrechen.Name = "cmdAbbrechen";
            this.cmdAbbrechen.Size = new System.Drawing.Size(8, 8);
            this.cmdAbbrechen.TabIndex = 6;
            this.cmdAbbrechen.TabStop = false;
            this.cmdAbbrechen.UseVisualStyleBackColor = false;
            // 
            // regProp
            // 
            this.regProp.Controls.Add(this._regProp_TabPage0);
            this.regProp.Controls.Add(this._regProp_TabPage1);
            this.regProp.Controls.Add(this._regProp_TabPage2);
            this.regProp.Controls.Add(this.lvwBewertung);
            this.regProp.ItemSize = new System.Drawing.Size(42, 18);
            this.regProp.Location = new System.Drawing.Point(12, 12);
            this.regProp.Name = "regProp";
            this.regProp.SelectedIndex = 2;
            this.regProp.Size = new System.Drawing.Size(409, 361);
            this.regProp.TabIndex = 1;
            // 
            // lvwBewertung
            // 
            this.lvwBewertung.BackColor = System.Drawing.SystemColors.Control;
            this.lvwBewertung.Controls.Add(this.Label3);
            this.lvwBewertung.Controls.Add(this.dgvSchaden);
            this.lvwBewertung.Controls.Add(this.lblSchaden);
            this.lvwBewertung.Controls.Add(this.lblSchadenAnz);
            this.lvwBewertung.Location = new System.Drawing.Point(4, 22);
            this.lvwBewertung.Name = "lvwBewertung";
            this.lvwBewertung.Size = new System.Drawing.Size(401, 335);
            this.lvwBewertung.TabIndex = 3;
            this.lvwBewertung.Text = "Bewertung";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.Label3.Location = new System.Drawing.Point(14, 60);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(114, 15);
            this.Label3.TabIndex = 9;
            this.Label3.Text = "Bewertungstabellen:";
            // 
            // dgvSchaden
            // 
            this.dgvSchaden.AllowUserToAddRows = false;
            this.dgvSchaden.AllowUserToDeleteRows = false;
            this.dgvSchaden.AllowUserToResizeRows = false;
            this.dgvSchaden.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dgvSchaden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSchaden.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.clmnBez, this.clmnArt, this.clmnBEMERKUNG });
            this.dgvSchaden.Location = new System.Drawing.Point(17, 90);
            this.dgvSchaden.MultiSelect = false;
            this.dgvSchaden.Name = "dgvSchaden";
            this.dgvSchaden.ReadOnly = true;
            this.dgvSchaden.RowHeadersVisible = false;
            this.dgvSchaden.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSchaden.Size = new System.Drawing.Size(368, 227);
            this.dgvSchaden.TabIndex = 8;
            // 
            // clmnBez
            // 
            this.clmnBez.HeaderText = "Bezeichnung";
            this.clmnBez.Name = "clmnBez";
            this.clmnBez.ReadOnly = true;
            // 
            // clmnArt
            // 
            this.clmnArt.HeaderText = "Art";
            this.clmnArt.Name = "clmnArt";
            this.clmnArt.ReadOnly = true;
            this.clmnArt.Width = 25;
            // 
            // clmnBEMERKUNG
            // 
            this.clmnBEMERKUNG.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.clmnBEMERKUNG.FillWeight = 200f;
            this.clmnBEMERKUNG.HeaderText = "Bemerkung";
            this.clmnBEMERKUNG.MinimumWidth = 220;
            this.clmnBEMERKUNG.Name = "clmnBEMERKUNG";
            this.clmnBEMERKUNG.ReadOnly = true;
            this.clmnBEMERKUNG.Width = 220;
            // 
            // lblSchaden
            // 
            this.lblSchaden.AutoSize = true;
            this.lblSchaden.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold);
            this.lblSchaden.Location = new System.Drawing.Point(15, 15);
            this.lblSchaden.Name = "lblSchaden";
            this.lblSchaden.Size = new System.Drawing.Size(109, 15);
            this.lblSchaden.TabIndex = 7;
            this.lblSchaden.Text = "Vorgabe/Art Stand:";
            // 
            // lblSchadenAnz
            // 
            this.lblSchadenAnz.AutoSize = true;
            this.lblSchadenAnz.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblSchadenAnz.Location = new System.Drawing.Point(16, 34);
            this.lblSchadenAnz.Name = "lblSchadenAnz";
            this.lblSchadenAnz.Size = new System.Drawing.Size(26, 13);
            this.lblSchadenAnz.TabIndex = 6;
            this.lblSchadenAnz.Text = "text";
            // 
            // frmProjProp
            // 
            this.AcceptButton = this.cmdAbbrechen;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.cmdAbbrechen;
            this.ClientSize = new System.Drawing.Size(436, 408);
            this.Controls.Add(this.cmdERweitert);
            this.Controls.Add(this.cmdReserve);
            this.Controls.Add(this.regProp);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjProp";
            this.ShowInTaskbar = false;
            this.Text = "Eigenschaften Projekt";
            ((System.ComponentModel.ISupportInitialize)this.Picture1).EndInit();
            this._regProp_TabPage2.ResumeLayout(false);
            this._regProp_TabPage1.ResumeLayout(false);
            this._regProp_TabPage1.PerformLayout();
            this._regProp_TabPage0.ResumeLayout(false);
            this.regProp.ResumeLayout(false);
            this.lvwBewertung.ResumeLayout(false);
            this.lvwBewertung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvSchaden).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox _Frame3;

        public virtual System.Windows.Forms.GroupBox Frame3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Frame3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Frame3 = value;
            }
        }

        private System.Windows.Forms.GroupBox _Frame2;

        public virtual System.Windows.Forms.GroupBox Frame2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Frame2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Frame2 = value;
            }
        }

        private System.Windows.Forms.GroupBox _Frame1;

        public virtual System.Windows.Forms.GroupBox Frame1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Frame1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Frame1 = value;
            }
        }

        private System.Windows.Forms.Button _cmdERweitert;

        public virtual System.Windows.Forms.Button cmdERweitert
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _cmdERweitert;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new System.EventHandler(cmdERweitert_Click);
                if (_cmdERweitert != null)
                {
                    _cmdERweitert.Click -= eventHandler;
                }

                _cmdERweitert = value;
                if (_cmdERweitert != null)
                {
                    _cmdERweitert.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.ToolTip _ToolTip1;

        public virtual System.Windows.Forms.ToolTip ToolTip1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _ToolTip1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ToolTip1 = value;
            }
        }

        private System.Windows.Forms.TextBox _txtBeschreibung;

        public virtual System.Windows.Forms.TextBox txtBeschreibung
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _txtBeschreibung;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtBeschreibung = value;
            }
        }

        private System.Windows.Forms.PictureBox _Picture1;

        public virtual System.Windows.Forms.PictureBox Picture1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Picture1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Picture1 = value;
            }
        }

        private System.Windows.Forms.Label _lblGroesse;

        public virtual System.Windows.Forms.Label lblGroesse
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblGroesse;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblGroesse = value;
            }
        }

        private System.Windows.Forms.TabPage __regProp_TabPage2;

        public virtual System.Windows.Forms.TabPage _regProp_TabPage2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __regProp_TabPage2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage2 = value;
            }
        }

        private System.Windows.Forms.ListView _lvwUser;

        public virtual System.Windows.Forms.ListView lvwUser
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lvwUser;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lvwUser = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwUser_ColumnHeader_1;

        public virtual System.Windows.Forms.ColumnHeader _lvwUser_ColumnHeader_1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __lvwUser_ColumnHeader_1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __lvwUser_ColumnHeader_1 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwUser_ColumnHeader_2;

        public virtual System.Windows.Forms.ColumnHeader _lvwUser_ColumnHeader_2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __lvwUser_ColumnHeader_2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __lvwUser_ColumnHeader_2 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwUser_ColumnHeader_3;

        public virtual System.Windows.Forms.ColumnHeader _lvwUser_ColumnHeader_3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __lvwUser_ColumnHeader_3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __lvwUser_ColumnHeader_3 = value;
            }
        }

        private System.Windows.Forms.Label _lblProjektFullName;

        public virtual System.Windows.Forms.Label lblProjektFullName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblProjektFullName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblProjektFullName = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        public virtual System.Windows.Forms.Label Label2
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Label2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Label _lblAend;

        public virtual System.Windows.Forms.Label lblAend
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblAend;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAend = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        public virtual System.Windows.Forms.Label Label1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Label1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _lblProjektName;

        public virtual System.Windows.Forms.Label lblProjektName
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblProjektName;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblProjektName = value;
            }
        }

        private System.Windows.Forms.Label _lblReorg;

        public virtual System.Windows.Forms.Label lblReorg
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblReorg;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblReorg = value;
            }
        }

        private System.Windows.Forms.TabPage __regProp_TabPage1;

        public virtual System.Windows.Forms.TabPage _regProp_TabPage1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __regProp_TabPage1;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage1 = value;
            }
        }

        private System.Windows.Forms.Button _cmdReserve;

        public virtual System.Windows.Forms.Button cmdReserve
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _cmdReserve;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new System.EventHandler(CmdReserve_Click);
                if (_cmdReserve != null)
                {
                    _cmdReserve.Click -= eventHandler;
                }

                _cmdReserve = value;
                if (_cmdReserve != null)
                {
                    _cmdReserve.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.Label _lblProjektPfad;

        public virtual System.Windows.Forms.Label lblProjektPfad
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblProjektPfad;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblProjektPfad = value;
            }
        }

        private System.Windows.Forms.Label _lblBilder;

        public virtual System.Windows.Forms.Label lblBilder
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblBilder;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblBilder = value;
            }
        }

        private System.Windows.Forms.TabPage __regProp_TabPage0;

        public virtual System.Windows.Forms.TabPage _regProp_TabPage0
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return __regProp_TabPage0;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage0 = value;
            }
        }

        private System.Windows.Forms.Label _lblTopographie;

        public virtual System.Windows.Forms.Label lblTopographie
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblTopographie;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTopographie = value;
            }
        }

        private System.Windows.Forms.Label _lblAngelegt;

        public virtual System.Windows.Forms.Label lblAngelegt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblAngelegt;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAngelegt = value;
            }
        }

        private System.Windows.Forms.Label _lblFlieRi;

        public virtual System.Windows.Forms.Label lblFlieRi
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblFlieRi;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblFlieRi = value;
            }
        }

        private System.Windows.Forms.Label _lblReorgT;

        public virtual System.Windows.Forms.Label lblReorgT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblReorgT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblReorgT = value;
            }
        }

        private System.Windows.Forms.Label _lblFlieRiT;

        public virtual System.Windows.Forms.Label lblFlieRiT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblFlieRiT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblFlieRiT = value;
            }
        }

        private System.Windows.Forms.Label _lblAngelegtT;

        public virtual System.Windows.Forms.Label lblAngelegtT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblAngelegtT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblAngelegtT = value;
            }
        }

        private System.Windows.Forms.Label _lblTopographieT;

        public virtual System.Windows.Forms.Label lblTopographieT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblTopographieT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTopographieT = value;
            }
        }

        private System.Windows.Forms.Label _lblBilderT;

        public virtual System.Windows.Forms.Label lblBilderT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblBilderT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblBilderT = value;
            }
        }

        private System.Windows.Forms.Label _lblProjektPfadT;

        public virtual System.Windows.Forms.Label lblProjektPfadT
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblProjektPfadT;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblProjektPfadT = value;
            }
        }

        private System.Windows.Forms.TabControl _regProp;

        public virtual System.Windows.Forms.TabControl regProp
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _regProp;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _regProp = value;
            }
        }

        private System.Windows.Forms.Button _cmdAbbrechen;

        internal virtual System.Windows.Forms.Button cmdAbbrechen
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _cmdAbbrechen;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new System.EventHandler(cmdAbbrechen_Click);
                if (_cmdAbbrechen != null)
                {
                    _cmdAbbrechen.Click -= eventHandler;
                }

                _cmdAbbrechen = value;
                if (_cmdAbbrechen != null)
                {
                    _cmdAbbrechen.Click += eventHandler;
                }
            }
        }

        private System.Windows.Forms.TabPage _lvwBewertung;

        internal virtual System.Windows.Forms.TabPage lvwBewertung
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lvwBewertung;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lvwBewertung = value;
            }
        }

        private System.Windows.Forms.Label _lblSchaden;

        internal virtual System.Windows.Forms.Label lblSchaden
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblSchaden;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSchaden = value;
            }
        }

        private System.Windows.Forms.Label _lblSchadenAnz;

        internal virtual System.Windows.Forms.Label lblSchadenAnz
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _lblSchadenAnz;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSchadenAnz = value;
            }
        }

        private System.Windows.Forms.DataGridView _dgvSchaden;

        internal virtual System.Windows.Forms.DataGridView dgvSchaden
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _dgvSchaden;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _dgvSchaden = value;
            }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Label Label3
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _Label3;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _clmnBez;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn clmnBez
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _clmnBez;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _clmnBez = value;
            }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _clmnArt;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn clmnArt
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _clmnArt;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _clmnArt = value;
            }
        }

        private System.Windows.Forms.DataGridViewTextBoxColumn _clmnBEMERKUNG;

        internal virtual System.Windows.Forms.DataGridViewTextBoxColumn clmnBEMERKUNG
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get
            {
                return _clmnBEMERKUNG;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _clmnBEMERKUNG = value;
            }
        }
    }
}
