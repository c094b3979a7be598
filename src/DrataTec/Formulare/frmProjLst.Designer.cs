#pragma warning disable CS0109

using System;
using System.Runtime.CompilerServices;

namespace DrataTec.Formulare
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmProjLst : System.Windows.Forms.Form
    {
        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Das folgende Verfahren ist für den Windows Form-Designer erforderlich.
        // Das Verfahren kann mit dem Windows Form-Designer modifiziert werden.
        // Es kann mit dem Code-Editor nicht bearbeitet werden.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProjLst));
            _chkFavorit = new System.Windows.Forms.CheckBox();
            _chkFavorit.CheckedChanged += new EventHandler(chkFavorit_CheckedChanged);
            _cmdSichern = new System.Windows.Forms.Button();
            _cmdSichern.Click += new EventHandler(CmdSichern_Click);
            _cmdAuswahl = new System.Windows.Forms.Button();
            _cmdAuswahl.Click += new EventHandler(cmdAuswahl_Click);
            _cmdProp = new System.Windows.Forms.Button();
            _cmdProp.Click += new EventHandler(cmdProp_Click);
            _lvwProjekte = new System.Windows.Forms.ListView();
            _lvwProjekte.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(lvwProjekte_ColumnClick);
            _lvwProjekte.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(lvwProjekte_ItemCheck);
            _lvwProjekte.KeyDown += new System.Windows.Forms.KeyEventHandler(lvwProjekte_KeyDown);
            _lvwProjekte.DoubleClick += new EventHandler(lvwProjekte_DoubleClick);
            _lvwProjekte.MouseDown += new System.Windows.Forms.MouseEventHandler(lvwProjekte_MouseDown);
            _lvwProjekte_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            _lvwProjekte_ColumnHeader_5 = new System.Windows.Forms.ColumnHeader();
            _lvwProjekte_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            _lvwProjekte_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            _lvwProjekte_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
            _Picture1 = new System.Windows.Forms.PictureBox();
            _chkVorhanden = new System.Windows.Forms.CheckBox();
            _chkVorhanden.CheckedChanged += new EventHandler(chkVorhanden_CheckedChanged);
            _cmdAbbrechen = new System.Windows.Forms.Button();
            _cmdAbbrechen.Click += new EventHandler(cmdAbbrechen_Click);
            _lblAnzahl = new System.Windows.Forms.Label();
            (( System.ComponentModel.ISupportInitialize ) _Picture1).BeginInit();
            SuspendLayout();
            // 
            // chkFavorit
            // 
            _chkFavorit.BackColor = System.Drawing.SystemColors.Control;
            _chkFavorit.Cursor = System.Windows.Forms.Cursors.Default;
            _chkFavorit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _chkFavorit.ForeColor = System.Drawing.SystemColors.ControlText;
            _chkFavorit.Location = new System.Drawing.Point(611, 193);
            _chkFavorit.Name = "chkFavorit";
            _chkFavorit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _chkFavorit.Size = new System.Drawing.Size(95, 43);
            _chkFavorit.TabIndex = 9;
            _chkFavorit.Text = "Nur Favoriten zeigen";
            _chkFavorit.UseVisualStyleBackColor = false;
            // 
            // cmdSichern
            // 
            _cmdSichern.BackColor = System.Drawing.SystemColors.Control;
            _cmdSichern.Cursor = System.Windows.Forms.Cursors.Default;
            _cmdSichern.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _cmdSichern.ForeColor = System.Drawing.SystemColors.ControlText;
            _cmdSichern.Location = new System.Drawing.Point(611, 103);
            _cmdSichern.Name = "cmdSichern";
            _cmdSichern.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _cmdSichern.Size = new System.Drawing.Size(89, 24);
            _cmdSichern.TabIndex = 8;
            _cmdSichern.Text = "&Sichern";
            _cmdSichern.UseVisualStyleBackColor = false;
            // 
            // cmdAuswahl
            // 
            _cmdAuswahl.BackColor = System.Drawing.SystemColors.Control;
            _cmdAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
            _cmdAuswahl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _cmdAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
            _cmdAuswahl.Location = new System.Drawing.Point(611, 327);
            _cmdAuswahl.Name = "cmdAuswahl";
            _cmdAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _cmdAuswahl.Size = new System.Drawing.Size(89, 24);
            _cmdAuswahl.TabIndex = 11;
            _cmdAuswahl.Text = "&Auswahl";
            _cmdAuswahl.UseVisualStyleBackColor = false;
            _cmdAuswahl.Visible = false;
            // 
            // cmdProp
            // 
            _cmdProp.BackColor = System.Drawing.SystemColors.Control;
            _cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
            _cmdProp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
            _cmdProp.Location = new System.Drawing.Point(611, 71);
            _cmdProp.Name = "cmdProp";
            _cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _cmdProp.Size = new System.Drawing.Size(89, 24);
            _cmdProp.TabIndex = 7;
            _cmdProp.Text = "&Eigenschaften";
            _cmdProp.UseVisualStyleBackColor = false;
            // 
            // lvwProjekte
            // 
            _lvwProjekte.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            _lvwProjekte.BackColor = System.Drawing.SystemColors.Window;
            _lvwProjekte.CheckBoxes = true;
            _lvwProjekte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { _lvwProjekte_ColumnHeader_1, _lvwProjekte_ColumnHeader_5, _lvwProjekte_ColumnHeader_2, _lvwProjekte_ColumnHeader_3, _lvwProjekte_ColumnHeader_4 });
            _lvwProjekte.ForeColor = System.Drawing.SystemColors.WindowText;
            _lvwProjekte.FullRowSelect = true;
            _lvwProjekte.GridLines = true;
            _lvwProjekte.HideSelection = false;
            _lvwProjekte.LabelWrap = false;
            _lvwProjekte.Location = new System.Drawing.Point(12, 38);
            _lvwProjekte.Name = "lvwProjekte";
            _lvwProjekte.ShowGroups = false;
            _lvwProjekte.Size = new System.Drawing.Size(590, 321);
            _lvwProjekte.Sorting = System.Windows.Forms.SortOrder.Ascending;
            _lvwProjekte.TabIndex = 6;
            _lvwProjekte.UseCompatibleStateImageBehavior = false;
            _lvwProjekte.View = System.Windows.Forms.View.Details;
            // 
            // _lvwProjekte_ColumnHeader_1
            // 
            _lvwProjekte_ColumnHeader_1.Text = "Projektname";
            _lvwProjekte_ColumnHeader_1.Width = 100;
            // 
            // _lvwProjekte_ColumnHeader_5
            // 
            _lvwProjekte_ColumnHeader_5.Text = "Bezeichnung";
            _lvwProjekte_ColumnHeader_5.Width = 200;
            // 
            // _lvwProjekte_ColumnHeader_2
            // 
            _lvwProjekte_ColumnHeader_2.Text = "Projektpfad";
            _lvwProjekte_ColumnHeader_2.Width = 224;
            // 
            // _lvwProjekte_ColumnHeader_3
            // 
            _lvwProjekte_ColumnHeader_3.Text = "Größe";
            _lvwProjekte_ColumnHeader_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _lvwProjekte_ColumnHeader_3.Width = 118;
            // 
            // _lvwProjekte_ColumnHeader_4
            // 
            _lvwProjekte_ColumnHeader_4.Text = "l. Änderung";
            _lvwProjekte_ColumnHeader_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            _lvwProjekte_ColumnHeader_4.Width = 123;
            // 
            // Picture1
            // 
            _Picture1.BackColor = System.Drawing.SystemColors.Control;
            _Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            _Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            _Picture1.Image = global::DrataTec.My.Resources.Resources._2021_VERW;
            _Picture1.Location = new System.Drawing.Point(659, 15);
            _Picture1.Name = "Picture1";
            _Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _Picture1.Size = new System.Drawing.Size(33, 33);
            _Picture1.TabIndex = 9;
            _Picture1.TabStop = false;
            // 
            // chkVorhanden
            // 
            _chkVorhanden.BackColor = System.Drawing.SystemColors.Control;
            _chkVorhanden.Cursor = System.Windows.Forms.Cursors.Default;
            _chkVorhanden.FlatStyle = System.Windows.Forms.FlatStyle.System;
            _chkVorhanden.ForeColor = System.Drawing.SystemColors.ControlText;
            _chkVorhanden.Location = new System.Drawing.Point(611, 242);
            _chkVorhanden.Name = "chkVorhanden";
            _chkVorhanden.RightToLeft = System.Windows.Forms.RightToLeft.No;
            _chkVorhanden.Size = new System.Drawing.Size(95, 43);
            _chkVorhanden.TabIndex = 10;
            _chkVorhanden.Text = "Nur vorhandene zeigen";
            _chkVorhanden.UseVisualStyleBackColor = false;
            // 
            // cmdAbbrechen
            // 
            _cmdAbbrechen.BackColor = System.Drawing.SystemColors.ControlLightLight;
            _cmdAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            _cmdAbbrechen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            _cmdAbbrechen.Location = new System.Drawing.Point(578, 71);
            _cmdAbbrechen.Name = "cmdAbbrechen";
            _cmdAbbrechen.Size = new System.Drawing.Size(13, 16);
            _cmdAbbrechen.TabIndex = 13;
            _cmdAbbrechen.TabStop = false;
            _cmdAbbrechen.UseMnemonic = false;
            _cmdAbbrechen.UseVisualStyleBackColor = false;
            // 
            // lblAnzahl
            // 
            _lblAnzahl.AutoSize = true;
            _lblAnzahl.Location = new System.Drawing.Point(12, 9);
            _lblAnzahl.Name = "lblAnzahl";
            _lblAnzahl.Size = new System.Drawing.Size(100, 13);
            _lblAnzahl.TabIndex = 14;
            _lblAnzahl.Text = "Projekte in der Liste";
            // 
            // frmProjLst
            // 
            AcceptButton = cmdAuswahl;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            CancelButton = _cmdAbbrechen;
            ClientSize = new System.Drawing.Size(711, 369);
            Controls.Add(lblAnzahl);
            Controls.Add(chkVorhanden);
            Controls.Add(chkFavorit);
            Controls.Add(cmdSichern);
            Controls.Add(Picture1);
            Controls.Add(cmdAuswahl);
            Controls.Add(cmdProp);
            Controls.Add(lvwProjekte);
            Controls.Add(_cmdAbbrechen);
            Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ( System.Drawing.Icon ) resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmProjLst";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Projektübersicht";
            (( System.ComponentModel.ISupportInitialize ) _Picture1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.CheckBox _chkFavorit;

        public virtual System.Windows.Forms.CheckBox chkFavorit
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkFavorit;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkFavorit != null)
                {
                    _chkFavorit.CheckedChanged -= chkFavorit_CheckedChanged;
                }

                _chkFavorit = value;
                if (_chkFavorit != null)
                {
                    _chkFavorit.CheckedChanged += chkFavorit_CheckedChanged;
                }
            }
        }

        private System.Windows.Forms.Button _cmdSichern;

        public virtual System.Windows.Forms.Button cmdSichern
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdSichern;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdSichern != null)
                {
                    _cmdSichern.Click -= CmdSichern_Click;
                }

                _cmdSichern = value;
                if (_cmdSichern != null)
                {
                    _cmdSichern.Click += CmdSichern_Click;
                }
            }
        }

        private System.Windows.Forms.PictureBox _Picture1;

        public virtual System.Windows.Forms.PictureBox Picture1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Picture1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Picture1 = value;
            }
        }

        private System.Windows.Forms.Button _cmdAuswahl;

        public virtual System.Windows.Forms.Button cmdAuswahl
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdAuswahl;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdAuswahl != null)
                {
                    _cmdAuswahl.Click -= cmdAuswahl_Click;
                }

                _cmdAuswahl = value;
                if (_cmdAuswahl != null)
                {
                    _cmdAuswahl.Click += cmdAuswahl_Click;
                }
            }
        }

        private System.Windows.Forms.Button _cmdProp;

        public virtual System.Windows.Forms.Button cmdProp
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdProp;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdProp != null)
                {
                    _cmdProp.Click -= cmdProp_Click;
                }

                _cmdProp = value;
                if (_cmdProp != null)
                {
                    _cmdProp.Click += cmdProp_Click;
                }
            }
        }

        private System.Windows.Forms.ListView _lvwProjekte;

        public virtual System.Windows.Forms.ListView lvwProjekte
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lvwProjekte;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_lvwProjekte != null)
                {
                    _lvwProjekte.ColumnClick -= lvwProjekte_ColumnClick;
                    _lvwProjekte.ItemCheck -= lvwProjekte_ItemCheck;
                    _lvwProjekte.KeyDown -= lvwProjekte_KeyDown;
                    _lvwProjekte.DoubleClick -= lvwProjekte_DoubleClick;
                    _lvwProjekte.MouseDown -= lvwProjekte_MouseDown;
                }

                _lvwProjekte = value;
                if (_lvwProjekte != null)
                {
                    _lvwProjekte.ColumnClick += lvwProjekte_ColumnClick;
                    _lvwProjekte.ItemCheck += lvwProjekte_ItemCheck;
                    _lvwProjekte.KeyDown += lvwProjekte_KeyDown;
                    _lvwProjekte.DoubleClick += lvwProjekte_DoubleClick;
                    _lvwProjekte.MouseDown += lvwProjekte_MouseDown;
                }
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwProjekte_ColumnHeader_1;

        public virtual System.Windows.Forms.ColumnHeader _lvwProjekte_ColumnHeader_1
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return __lvwProjekte_ColumnHeader_1;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwProjekte_ColumnHeader_1 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwProjekte_ColumnHeader_2;

        public virtual System.Windows.Forms.ColumnHeader _lvwProjekte_ColumnHeader_2
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return __lvwProjekte_ColumnHeader_2;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwProjekte_ColumnHeader_2 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwProjekte_ColumnHeader_3;

        public virtual System.Windows.Forms.ColumnHeader _lvwProjekte_ColumnHeader_3
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return __lvwProjekte_ColumnHeader_3;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwProjekte_ColumnHeader_3 = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwProjekte_ColumnHeader_4;

        public virtual System.Windows.Forms.ColumnHeader _lvwProjekte_ColumnHeader_4
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return __lvwProjekte_ColumnHeader_4;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwProjekte_ColumnHeader_4 = value;
            }
        }

        private System.Windows.Forms.CheckBox _chkVorhanden;

        public virtual System.Windows.Forms.CheckBox chkVorhanden
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkVorhanden;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_chkVorhanden != null)
                {
                    _chkVorhanden.CheckedChanged -= chkVorhanden_CheckedChanged;
                }

                _chkVorhanden = value;
                if (_chkVorhanden != null)
                {
                    _chkVorhanden.CheckedChanged += chkVorhanden_CheckedChanged;
                }
            }
        }

        private System.Windows.Forms.Button _cmdAbbrechen;

        internal virtual System.Windows.Forms.Button cmdAbbrechen
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _cmdAbbrechen;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_cmdAbbrechen != null)
                {
                    _cmdAbbrechen.Click -= cmdAbbrechen_Click;
                }

                _cmdAbbrechen = value;
                if (_cmdAbbrechen != null)
                {
                    _cmdAbbrechen.Click += cmdAbbrechen_Click;
                }
            }
        }

        private System.Windows.Forms.Label _lblAnzahl;

        internal virtual System.Windows.Forms.Label lblAnzahl
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblAnzahl;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAnzahl = value;
            }
        }

        private System.Windows.Forms.ColumnHeader __lvwProjekte_ColumnHeader_5;

        public virtual System.Windows.Forms.ColumnHeader _lvwProjekte_ColumnHeader_5
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return __lvwProjekte_ColumnHeader_5;
            }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwProjekte_ColumnHeader_5 = value;
            }
        }
    }
}
