namespace DrataTec.Formulare {
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmTabLst : global::System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        public global::System.Windows.Forms.ToolTip ToolTip1;
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components is object) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdUebernahme")]
        private global::System.Windows.Forms.Button _cmdUebernahme;

        public virtual global::System.Windows.Forms.Button cmdUebernahme {
            get {
                return _cmdUebernahme;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler obj = this.cmdUebernahme_Click;
                if (_cmdUebernahme is object) {
                    _cmdUebernahme.Click -= obj;
                }

                _cmdUebernahme = value;
                if (_cmdUebernahme is object) {
                    _cmdUebernahme.Click += obj;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("Picture1")]
        private global::System.Windows.Forms.PictureBox _Picture1;

        public virtual global::System.Windows.Forms.PictureBox Picture1 {
            get {
                return _Picture1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _Picture1 = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdDat")]
        private global::System.Windows.Forms.Button _cmdDat;

        public virtual global::System.Windows.Forms.Button cmdDat {
            get {
                return _cmdDat;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler obj = this.cmdDat_Click;
                if (_cmdDat is object) {
                    _cmdDat.Click -= obj;
                }

                _cmdDat = value;
                if (_cmdDat is object) {
                    _cmdDat.Click += obj;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdProp")]
        private global::System.Windows.Forms.Button _cmdProp;

        public virtual global::System.Windows.Forms.Button cmdProp {
            get {
                return _cmdProp;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler obj = this.cmdProp_Click;
                if (_cmdProp is object) {
                    _cmdProp.Click -= obj;
                }

                _cmdProp = value;
                if (_cmdProp is object) {
                    _cmdProp.Click += obj;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdRsvFld")]
        private global::System.Windows.Forms.Button _cmdRsvFld;

        public virtual global::System.Windows.Forms.Button cmdRsvFld {
            get {
                return _cmdRsvFld;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler obj = this.cmdRsvFld_Click;
                if (_cmdRsvFld is object) {
                    _cmdRsvFld.Click -= obj;
                }

                _cmdRsvFld = value;
                if (_cmdRsvFld is object) {
                    _cmdRsvFld.Click += obj;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("cmdFelder")]
        private global::System.Windows.Forms.Button _cmdFelder;

        public virtual global::System.Windows.Forms.Button cmdFelder {
            get {
                return _cmdFelder;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                global::System.EventHandler obj = this.cmdFelder_Click;
                if (_cmdFelder is object) {
                    _cmdFelder.Click -= obj;
                }

                _cmdFelder = value;
                if (_cmdFelder is object) {
                    _cmdFelder.Click += obj;
                }
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("_lvwTabellen_ColumnHeader_1")]
        private global::System.Windows.Forms.ColumnHeader __lvwTabellen_ColumnHeader_1;

        public virtual global::System.Windows.Forms.ColumnHeader _lvwTabellen_ColumnHeader_1 {
            get {
                return __lvwTabellen_ColumnHeader_1;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                __lvwTabellen_ColumnHeader_1 = value;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lvwTabellen")]
        private global::System.Windows.Forms.ListView _lvwTabellen;

        public virtual global::System.Windows.Forms.ListView lvwTabellen {
            get {
                return _lvwTabellen;
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set {
                _lvwTabellen = value;
            }
        }
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            this.components = new global::System.ComponentModel.Container();
            this.ToolTip1 = new global::System.Windows.Forms.ToolTip(this.components);
            this.cmdUebernahme = new global::System.Windows.Forms.Button();
            this.cmdDat = new global::System.Windows.Forms.Button();
            this.cmdProp = new global::System.Windows.Forms.Button();
            this.cmdRsvFld = new global::System.Windows.Forms.Button();
            this.cmdFelder = new global::System.Windows.Forms.Button();
            this.lvwTabellen = new global::System.Windows.Forms.ListView();
            this._lvwTabellen_ColumnHeader_1 = new global::System.Windows.Forms.ColumnHeader();
            this.Picture1 = new global::System.Windows.Forms.PictureBox();
            ((global::System.ComponentModel.ISupportInitialize)this.Picture1).BeginInit();
            this.SuspendLayout();
            // 
            // cmdUebernahme
            // 
            this.cmdUebernahme.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdUebernahme.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdUebernahme.Enabled = false;
            this.cmdUebernahme.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdUebernahme.Location = new global::System.Drawing.Point(279, 313);
            this.cmdUebernahme.Name = "cmdUebernahme";
            this.cmdUebernahme.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdUebernahme.Size = new global::System.Drawing.Size(89, 24);
            this.cmdUebernahme.TabIndex = 5;
            this.cmdUebernahme.Text = "Ü&bernahme";
            this.ToolTip1.SetToolTip(this.cmdUebernahme, "Übernahme der ausgewählten Tabelle");
            this.cmdUebernahme.UseVisualStyleBackColor = true;
            this.cmdUebernahme.Visible = false;
            // 
            // cmdDat
            // 
            this.cmdDat.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdDat.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdDat.Enabled = false;
            this.cmdDat.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdDat.Location = new global::System.Drawing.Point(280, 96);
            this.cmdDat.Name = "cmdDat";
            this.cmdDat.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdDat.Size = new global::System.Drawing.Size(89, 24);
            this.cmdDat.TabIndex = 2;
            this.cmdDat.Text = "&Datenbereiche";
            this.ToolTip1.SetToolTip(this.cmdDat, "Datenbereiche, in denen die Tabelle enthalten ist");
            this.cmdDat.UseVisualStyleBackColor = true;
            // 
            // cmdProp
            // 
            this.cmdProp.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdProp.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdProp.Enabled = false;
            this.cmdProp.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdProp.Location = new global::System.Drawing.Point(280, 64);
            this.cmdProp.Name = "cmdProp";
            this.cmdProp.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdProp.Size = new global::System.Drawing.Size(89, 24);
            this.cmdProp.TabIndex = 1;
            this.cmdProp.Text = "&Eigenschaften";
            this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften der ausgewählten Tabelle");
            this.cmdProp.UseVisualStyleBackColor = true;
            // 
            // cmdRsvFld
            // 
            this.cmdRsvFld.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdRsvFld.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdRsvFld.Enabled = false;
            this.cmdRsvFld.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdRsvFld.Location = new global::System.Drawing.Point(280, 160);
            this.cmdRsvFld.Name = "cmdRsvFld";
            this.cmdRsvFld.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdRsvFld.Size = new global::System.Drawing.Size(89, 24);
            this.cmdRsvFld.TabIndex = 4;
            this.cmdRsvFld.Text = "&Reservefelder";
            this.ToolTip1.SetToolTip(this.cmdRsvFld, "Reservefelder, die in der Tabelle enthalten sind");
            this.cmdRsvFld.UseVisualStyleBackColor = true;
            // 
            // cmdFelder
            // 
            this.cmdFelder.BackColor = global::System.Drawing.SystemColors.Control;
            this.cmdFelder.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.cmdFelder.Enabled = false;
            this.cmdFelder.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.cmdFelder.Location = new global::System.Drawing.Point(280, 128);
            this.cmdFelder.Name = "cmdFelder";
            this.cmdFelder.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.cmdFelder.Size = new global::System.Drawing.Size(89, 24);
            this.cmdFelder.TabIndex = 3;
            this.cmdFelder.Text = "&Felder";
            this.ToolTip1.SetToolTip(this.cmdFelder, "Felder, die in der Tabelle enthalten sind");
            this.cmdFelder.UseVisualStyleBackColor = true;
            // 
            // lvwTabellen
            // 
            this.lvwTabellen.BackColor = global::System.Drawing.SystemColors.Window;
            this.lvwTabellen.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[] { this._lvwTabellen_ColumnHeader_1 });
            this.lvwTabellen.ForeColor = global::System.Drawing.SystemColors.WindowText;
            this.lvwTabellen.FullRowSelect = true;
            this.lvwTabellen.HideSelection = false;
            this.lvwTabellen.Location = new global::System.Drawing.Point(8, 8);
            this.lvwTabellen.MultiSelect = false;
            this.lvwTabellen.Name = "lvwTabellen";
            this.lvwTabellen.Size = new global::System.Drawing.Size(257, 329);
            this.lvwTabellen.TabIndex = 0;
            this.lvwTabellen.UseCompatibleStateImageBehavior = false;
            this.lvwTabellen.View = global::System.Windows.Forms.View.Details;
            // 
            // _lvwTabellen_ColumnHeader_1
            // 
            this._lvwTabellen_ColumnHeader_1.Text = "Tabellenname";
            this._lvwTabellen_ColumnHeader_1.Width = 220;
            // 
            // Picture1
            // 
            this.Picture1.BackColor = global::System.Drawing.SystemColors.Control;
            this.Picture1.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            this.Picture1.Image = global::DrataTec.My.Resources.Resources.data_spreadsheet;
            this.Picture1.Location = new global::System.Drawing.Point(344, 8);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new global::System.Drawing.Size(24, 24);
            this.Picture1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.Picture1.TabIndex = 6;
            this.Picture1.TabStop = false;
            // 
            // frmTabLst
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = global::System.Drawing.SystemColors.Control;
            this.ClientSize = new global::System.Drawing.Size(380, 346);
            this.Controls.Add(this.cmdUebernahme);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.cmdDat);
            this.Controls.Add(this.cmdProp);
            this.Controls.Add(this.cmdRsvFld);
            this.Controls.Add(this.cmdFelder);
            this.Controls.Add(this.lvwTabellen);
            this.Cursor = global::System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new global::System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTabLst";
            this.RightToLeft = global::System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tabellenliste";
            ((global::System.ComponentModel.ISupportInitialize)this.Picture1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
