using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;

namespace DrataTec.Formulare
{
    [DesignerGenerated()]
    internal partial class frmFldLst : Form
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.ToolTip ToolTip1;
        private Button _cmdProjAuswahl;
        private Button _cmdPropProj;
        private Button _cmdUebernahme;
        private PictureBox _picFld;
        private Panel _Picture1;
        private Button _cmdTab;
        private Button _cmdProp;
        private Button _cmdForms;
        private Button _cmdDats;
        private ColumnHeader __lvwFelder_ColumnHeader_1;
        private ColumnHeader __lvwFelder_ColumnHeader_2;
        private ColumnHeader __lvwFelder_ColumnHeader_3;
        private ColumnHeader __lvwFelder_ColumnHeader_4;
        private ListView _lvwFelder;
        private Label _lblAktProjekt;
        private Label _lblProjekt;

        #region "Windows Form Designer generated code "

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Erforderlich für den Windows Form-Designer
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmdUebernahme = new System.Windows.Forms.Button();
            this.cmdTab = new System.Windows.Forms.Button();
            this.cmdProp = new System.Windows.Forms.Button();
            this.cmdForms = new System.Windows.Forms.Button();
            this.cmdDats = new System.Windows.Forms.Button();
            this.cmdProjAuswahl = new System.Windows.Forms.Button();
            this.cmdPropProj = new System.Windows.Forms.Button();
            this.Picture1 = new System.Windows.Forms.Panel();
            this.picFld = new System.Windows.Forms.PictureBox();
            this.lvwFelder = new System.Windows.Forms.ListView();
            this._lvwFelder_ColumnHeader_1 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_2 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_3 = new System.Windows.Forms.ColumnHeader();
            this._lvwFelder_ColumnHeader_4 = new System.Windows.Forms.ColumnHeader();
            this.lblAktProjekt = new System.Windows.Forms.Label();
            this.lblProjekt = new System.Windows.Forms.Label();
            this.Picture1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFld)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdUebernahme
            // 
            this.cmdUebernahme.BackColor = System.Drawing.SystemColors.Control;
            this.cmdUebernahme.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdUebernahme.Enabled = false;
            this.cmdUebernahme.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdUebernahme.Location = new System.Drawing.Point(368, 360);
            this.cmdUebernahme.Name = "cmdUebernahme";
            this.cmdUebernahme.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdUebernahme.Size = new System.Drawing.Size(89, 24);
            this.cmdUebernahme.TabIndex = 5;
            this.cmdUebernahme.Text = "Ü&bernahme";
            this.ToolTip1.SetToolTip(this.cmdUebernahme, "Übernahme des ausgewählten Feldes");
            this.cmdUebernahme.UseVisualStyleBackColor = true;
            this.cmdUebernahme.Visible = false;
            // 
            // cmdTab
            // 
            this.cmdTab.BackColor = System.Drawing.SystemColors.Control;
            this.cmdTab.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdTab.Enabled = false;
            this.cmdTab.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdTab.Location = new System.Drawing.Point(368, 112);
            this.cmdTab.Name = "cmdTab";
            this.cmdTab.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdTab.Size = new System.Drawing.Size(89, 24);
            this.cmdTab.TabIndex = 2;
            this.cmdTab.Text = "&Tabelle";
            this.ToolTip1.SetToolTip(this.cmdTab, "Tabelle des Feldes");
            this.cmdTab.UseVisualStyleBackColor = true;
            // 
            // cmdProp
            // 
            this.cmdProp.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProp.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProp.Enabled = false;
            this.cmdProp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProp.Location = new System.Drawing.Point(368, 80);
            this.cmdProp.Name = "cmdProp";
            this.cmdProp.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProp.Size = new System.Drawing.Size(89, 24);
            this.cmdProp.TabIndex = 1;
            this.cmdProp.Text = "&Eigenschaften";
            this.ToolTip1.SetToolTip(this.cmdProp, "Eigenschaften des ausgewählten Feldes");
            this.cmdProp.UseVisualStyleBackColor = true;
            // 
            // cmdForms
            // 
            this.cmdForms.BackColor = System.Drawing.SystemColors.Control;
            this.cmdForms.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdForms.Enabled = false;
            this.cmdForms.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdForms.Location = new System.Drawing.Point(368, 176);
            this.cmdForms.Name = "cmdForms";
            this.cmdForms.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdForms.Size = new System.Drawing.Size(89, 24);
            this.cmdForms.TabIndex = 4;
            this.cmdForms.Text = "F&ormulare";
            this.ToolTip1.SetToolTip(this.cmdForms, "Formulare, in denen das Feld enthalten ist");
            this.cmdForms.UseVisualStyleBackColor = true;
            // 
            // cmdDats
            // 
            this.cmdDats.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDats.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdDats.Enabled = false;
            this.cmdDats.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdDats.Location = new System.Drawing.Point(368, 144);
            this.cmdDats.Name = "cmdDats";
            this.cmdDats.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdDats.Size = new System.Drawing.Size(89, 24);
            this.cmdDats.TabIndex = 3;
            this.cmdDats.Text = "&Datenbereiche";
            this.ToolTip1.SetToolTip(this.cmdDats, "Datenbereiche, in denen das Feld enthalten ist");
            this.cmdDats.UseVisualStyleBackColor = true;
            // 
            // cmdProjAuswahl
            // 
            this.cmdProjAuswahl.BackColor = System.Drawing.SystemColors.Control;
            this.cmdProjAuswahl.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdProjAuswahl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdProjAuswahl.Image = global::DrataTec.My.Resources.Resources.Open_6529;
            this.cmdProjAuswahl.Location = new System.Drawing.Point(215, 16);
            this.cmdProjAuswahl.Name = "cmdProjAuswahl";
            this.cmdProjAuswahl.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdProjAuswahl.Size = new System.Drawing.Size(25, 25);
            this.cmdProjAuswahl.TabIndex = 6;
            this.cmdProjAuswahl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdProjAuswahl, "Projektauswahl");
            this.cmdProjAuswahl.UseVisualStyleBackColor = true;
            // 
            // cmdPropProj
            // 
            this.cmdPropProj.BackColor = System.Drawing.SystemColors.Control;
            this.cmdPropProj.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmdPropProj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmdPropProj.Image = global::DrataTec.My.Resources.Resources.Eigenschaften;
            this.cmdPropProj.Location = new System.Drawing.Point(240, 16);
            this.cmdPropProj.Name = "cmdPropProj";
            this.cmdPropProj.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmdPropProj.Size = new System.Drawing.Size(25, 25);
            this.cmdPropProj.TabIndex = 7;
            this.cmdPropProj.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ToolTip1.SetToolTip(this.cmdPropProj, "Eigenschaften des aktuellen Projekts");
            this.cmdPropProj.UseVisualStyleBackColor = true;
            // 
            // Picture1
            // 
            this.Picture1.BackColor = System.Drawing.SystemColors.Control;
            this.Picture1.Controls.Add(this.picFld);
            this.Picture1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Picture1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Picture1.Location = new System.Drawing.Point(424, 16);
            this.Picture1.Name = "Picture1";
            this.Picture1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.Picture1.Size = new System.Drawing.Size(33, 33);
            this.Picture1.TabIndex = 8;
            this.Picture1.TabStop = true;
            // 
            // picFld
            // 
            this.picFld.BackColor = System.Drawing.SystemColors.Control;
            this.picFld.Cursor = System.Windows.Forms.Cursors.Default;
            this.picFld.ForeColor = System.Drawing.SystemColors.ControlText;
            this.picFld.Image = global::DrataTec.My.Resources.Resources.font;
            this.picFld.Location = new System.Drawing.Point(0, 0);
            this.picFld.Name = "picFld";
            this.picFld.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.picFld.Size = new System.Drawing.Size(32, 32);
            this.picFld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picFld.TabIndex = 11;
            this.picFld.TabStop = false;
            // 
            // lvwFelder
            // 
            this.lvwFelder.BackColor = System.Drawing.SystemColors.Window;
            this.lvwFelder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._lvwFelder_ColumnHeader_1,
            this._lvwFelder_ColumnHeader_2,
            this._lvwFelder_ColumnHeader_3,
            this._lvwFelder_ColumnHeader_4 });
            this.lvwFelder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwFelder.FullRowSelect = true;
            this.lvwFelder.HideSelection = false;
            this.lvwFelder.Location = new System.Drawing.Point(8, 56);
            this.lvwFelder.MultiSelect = false;
            this.lvwFelder.Name = "lvwFelder";
            this.lvwFelder.Size = new System.Drawing.Size(353, 329);
            this.lvwFelder.TabIndex = 0;
            this.lvwFelder.UseCompatibleStateImageBehavior = false;
            this.lvwFelder.View = System.Windows.Forms.View.Details;
            // 
            // _lvwFelder_ColumnHeader_1
            // 
            this._lvwFelder_ColumnHeader_1.Text = "Feldbezeichnung";
            this._lvwFelder_ColumnHeader_1.Width = 170;
            // 
            // _lvwFelder_ColumnHeader_2
            // 
            this._lvwFelder_ColumnHeader_2.Text = "Tab";
            this._lvwFelder_ColumnHeader_2.Width = 50;
            // 
            // _lvwFelder_ColumnHeader_3
            // 
            this._lvwFelder_ColumnHeader_3.Text = "Feldtyp";
            this._lvwFelder_ColumnHeader_3.Width = 80;
            // 
            // _lvwFelder_ColumnHeader_4
            // 
            this._lvwFelder_ColumnHeader_4.Text = "E";
            this._lvwFelder_ColumnHeader_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this._lvwFelder_ColumnHeader_4.Width = 32;
            // 
            // lblAktProjekt
            // 
            this.lblAktProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblAktProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblAktProjekt.ForeColor = System.Drawing.Color.Black;
            this.lblAktProjekt.Location = new System.Drawing.Point(52, 20);
            this.lblAktProjekt.Name = "lblAktProjekt";
            this.lblAktProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblAktProjekt.Size = new System.Drawing.Size(153, 19);
            this.lblAktProjekt.TabIndex = 10;
            this.lblAktProjekt.Text = "test";
            // 
            // lblProjekt
            // 
            this.lblProjekt.BackColor = System.Drawing.SystemColors.Control;
            this.lblProjekt.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblProjekt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProjekt.Location = new System.Drawing.Point(8, 20);
            this.lblProjekt.Name = "lblProjekt";
            this.lblProjekt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblProjekt.Size = new System.Drawing.Size(41, 17);
            this.lblProjekt.TabIndex = 9;
            this.lblProjekt.Text = "Projekt:";
            // 
            // frmFldLst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(464, 390);
            this.Controls.Add(this.cmdProjAuswahl);
            this.Controls.Add(this.cmdPropProj);
            this.Controls.Add(this.cmdUebernahme);
            this.Controls.Add(this.Picture1);
            this.Controls.Add(this.cmdTab);
            this.Controls.Add(this.cmdProp);
            this.Controls.Add(this.cmdForms);
            this.Controls.Add(this.cmdDats);
            this.Controls.Add(this.lvwFelder);
            this.Controls.Add(this.lblAktProjekt);
            this.Controls.Add(this.lblProjekt);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(3, 22);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFldLst";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Feldliste";
            this.Picture1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picFld)).EndInit();
            this.ResumeLayout(false);

        }


        public virtual Button cmdProjAuswahl
        {
            get
            {
                return _cmdProjAuswahl;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdProjAuswahl_Click;
                if (_cmdProjAuswahl != null)
                {
                    _cmdProjAuswahl.Click -= eventHandler;
                }

                _cmdProjAuswahl = value;
                if (_cmdProjAuswahl != null)
                {
                    _cmdProjAuswahl.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdPropProj
        {
            get
            {
                return _cmdPropProj;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdPropProj_Click;
                if (_cmdPropProj != null)
                {
                    _cmdPropProj.Click -= eventHandler;
                }

                _cmdPropProj = value;
                if (_cmdPropProj != null)
                {
                    _cmdPropProj.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdUebernahme
        {
            get
            {
                return _cmdUebernahme;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdUebernahme_Click;
                if (_cmdUebernahme != null)
                {
                    _cmdUebernahme.Click -= eventHandler;
                }

                _cmdUebernahme = value;
                if (_cmdUebernahme != null)
                {
                    _cmdUebernahme.Click += eventHandler;
                }
            }
        }

        public virtual PictureBox picFld
        {
            get
            {
                return _picFld;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _picFld = value;
            }
        }

        public virtual Panel Picture1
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

        public virtual Button cmdTab
        {
            get
            {
                return _cmdTab;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdTab_Click;
                if (_cmdTab != null)
                {
                    _cmdTab.Click -= eventHandler;
                }

                _cmdTab = value;
                if (_cmdTab != null)
                {
                    _cmdTab.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdProp
        {
            get
            {
                return _cmdProp;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdProp_Click;
                if (_cmdProp != null)
                {
                    _cmdProp.Click -= eventHandler;
                }

                _cmdProp = value;
                if (_cmdProp != null)
                {
                    _cmdProp.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdForms
        {
            get
            {
                return _cmdForms;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdForms_Click;
                if (_cmdForms != null)
                {
                    _cmdForms.Click -= eventHandler;
                }

                _cmdForms = value;
                if (_cmdForms != null)
                {
                    _cmdForms.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdDats
        {
            get
            {
                return _cmdDats;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdDats_Click;
                if (_cmdDats != null)
                {
                    _cmdDats.Click -= eventHandler;
                }

                _cmdDats = value;
                if (_cmdDats != null)
                {
                    _cmdDats.Click += eventHandler;
                }
            }
        }

        public virtual ColumnHeader _lvwFelder_ColumnHeader_1
        {
            get
            {
                return __lvwFelder_ColumnHeader_1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwFelder_ColumnHeader_1 = value;
            }
        }

        public virtual ColumnHeader _lvwFelder_ColumnHeader_2
        {
            get
            {
                return __lvwFelder_ColumnHeader_2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwFelder_ColumnHeader_2 = value;
            }
        }

        public virtual ColumnHeader _lvwFelder_ColumnHeader_3
        {
            get
            {
                return __lvwFelder_ColumnHeader_3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwFelder_ColumnHeader_3 = value;
            }
        }

        public virtual ColumnHeader _lvwFelder_ColumnHeader_4
        {
            get
            {
                return __lvwFelder_ColumnHeader_4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __lvwFelder_ColumnHeader_4 = value;
            }
        }

        public virtual ListView lvwFelder
        {
            get
            {
                return _lvwFelder;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                ColumnClickEventHandler eventHandler = lvwFelder_ColumnClick;
                if (_lvwFelder != null)
                {
                    _lvwFelder.ColumnClick -= eventHandler;
                }

                _lvwFelder = value;
                if (_lvwFelder != null)
                {
                    _lvwFelder.ColumnClick += eventHandler;
                }
            }
        }

        public virtual Label lblAktProjekt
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

        public virtual Label lblProjekt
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
        #endregion
    }
}
