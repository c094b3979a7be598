using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmEVRATIXBenutzerZugriff : DrataTec.Controls.AdvancedForm
    {
        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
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

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var DataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVRATIXBenutzerZugriff));
            lblTimer = new System.Windows.Forms.Label();
            btnForce = new System.Windows.Forms.LinkLabel();
            btnWiederholen = new System.Windows.Forms.Button();
            btnAbbrechen = new System.Windows.Forms.Button();
            dgBenutzer = new System.Windows.Forms.DataGridView();
            colBenutzer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            lblTitel = new System.Windows.Forms.Label();
            imgLoading = new DrataTec.Controls.ImageBox();
            pbColorArea = new System.Windows.Forms.PictureBox();
            lblInfo = new System.Windows.Forms.Label();
            btnFortfahren = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)dgBenutzer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbColorArea).BeginInit();
            SuspendLayout();
            // 
            // lblTimer
            // 
            lblTimer.AutoSize = true;
            lblTimer.ForeColor = System.Drawing.Color.Gray;
            lblTimer.Location = new System.Drawing.Point(364, 407);
            lblTimer.Name = "lblTimer";
            lblTimer.Size = new System.Drawing.Size(24, 13);
            lblTimer.TabIndex = 63;
            lblTimer.Text = "30s";
            lblTimer.Visible = false;
            // 
            // btnForce
            // 
            btnForce.AutoSize = true;
            btnForce.Font = new System.Drawing.Font("Segoe UI", 9.0f);
            btnForce.LinkColor = System.Drawing.Color.FromArgb(98, 145, 220);
            btnForce.Location = new System.Drawing.Point(79, 404);
            btnForce.Name = "btnForce";
            btnForce.Size = new System.Drawing.Size(198, 15);
            btnForce.TabIndex = 62;
            btnForce.TabStop = true;
            btnForce.Text = "Abmelden aller Benutzer erzwingen?";
            btnForce.Visible = false;
            // 
            // btnWiederholen
            // 
            btnWiederholen.Font = new System.Drawing.Font("Segoe UI", 9.0f);
            btnWiederholen.Location = new System.Drawing.Point(245, 473);
            btnWiederholen.Name = "btnWiederholen";
            btnWiederholen.Size = new System.Drawing.Size(97, 23);
            btnWiederholen.TabIndex = 61;
            btnWiederholen.Text = "Wiederholen";
            btnWiederholen.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Font = new System.Drawing.Font("Segoe UI", 9.0f);
            btnAbbrechen.Location = new System.Drawing.Point(358, 473);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(97, 23);
            btnAbbrechen.TabIndex = 59;
            btnAbbrechen.Text = "Schließen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // dgBenutzer
            // 
            dgBenutzer.AllowUserToAddRows = false;
            dgBenutzer.AllowUserToDeleteRows = false;
            dgBenutzer.AllowUserToResizeColumns = false;
            dgBenutzer.AllowUserToResizeRows = false;
            dgBenutzer.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgBenutzer.BackgroundColor = System.Drawing.SystemColors.Control;
            dgBenutzer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgBenutzer.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgBenutzer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgBenutzer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { colBenutzer, colDatum });
            dgBenutzer.Location = new System.Drawing.Point(82, 196);
            dgBenutzer.MultiSelect = false;
            dgBenutzer.Name = "dgBenutzer";
            dgBenutzer.ReadOnly = true;
            dgBenutzer.RowHeadersVisible = false;
            dgBenutzer.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            DataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.Black;
            dgBenutzer.RowsDefaultCellStyle = DataGridViewCellStyle11;
            dgBenutzer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgBenutzer.Size = new System.Drawing.Size(310, 187);
            dgBenutzer.TabIndex = 58;
            // 
            // colBenutzer
            // 
            colBenutzer.HeaderText = "Benutzer";
            colBenutzer.Name = "colBenutzer";
            colBenutzer.ReadOnly = true;
            // 
            // colDatum
            // 
            colDatum.HeaderText = "angemeldet seit";
            colDatum.Name = "colDatum";
            colDatum.ReadOnly = true;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new System.Drawing.Font("Segoe UI", 15f);
            lblTitel.Location = new System.Drawing.Point(77, 41);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new System.Drawing.Size(144, 28);
            lblTitel.TabIndex = 57;
            lblTitel.Text = "Benutzerzugriff";
            // 
            // imgLoading
            // 
            imgLoading.AllowAnimate = true;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = DrataTec.My.Resources.Resources.Rolling_3_6s_200px;
            imgLoading.ImageChangeSize = true;
            imgLoading.ImageSize = new System.Drawing.Size(25, 25);
            imgLoading.Location = new System.Drawing.Point(329, 400);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new System.Drawing.Size(25, 25);
            imgLoading.Visible = false;
            // 
            // pbColorArea
            // 
            pbColorArea.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pbColorArea.Location = new System.Drawing.Point(1, 456);
            pbColorArea.Name = "pbColorArea";
            pbColorArea.Size = new System.Drawing.Size(474, 51);
            pbColorArea.TabIndex = 60;
            pbColorArea.TabStop = false;
            // 
            // lblInfo
            // 
            lblInfo.Font = new System.Drawing.Font("Segoe UI", 10f);
            lblInfo.Location = new System.Drawing.Point(78, 87);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new System.Drawing.Size(314, 106);
            lblInfo.TabIndex = 65;
            lblInfo.Text = "Für diesen Vorgang darf sich kein Benutzer im EVRATIX-Projekt befinden. \r\n\r\nFolgende Benutzer sind aktuell angemeldet:. ";
            // 
            // btnFortfahren
            // 
            btnFortfahren.Font = new System.Drawing.Font("Segoe UI", 9.0f);
            btnFortfahren.Location = new System.Drawing.Point(111, 473);
            btnFortfahren.Name = "btnFortfahren";
            btnFortfahren.Size = new System.Drawing.Size(128, 23);
            btnFortfahren.TabIndex = 66;
            btnFortfahren.Text = "Trotzdem fortfahren";
            btnFortfahren.UseVisualStyleBackColor = true;
            btnFortfahren.Visible = false;
            // 
            // frmEVRATIXBenutzerZugriff
            // 
            AllowResize = false;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new System.Drawing.Size(476, 508);
            Controls.Add(btnFortfahren);
            Controls.Add(lblInfo);
            Controls.Add(lblTimer);
            Controls.Add(imgLoading);
            Controls.Add(btnForce);
            Controls.Add(btnWiederholen);
            Controls.Add(btnAbbrechen);
            Controls.Add(pbColorArea);
            Controls.Add(dgBenutzer);
            Controls.Add(lblTitel);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = cClassName;
            Size = new System.Drawing.Size(492, 547);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Benutzerzugriff";
            Controls.SetChildIndex(lblTitel, 0);
            Controls.SetChildIndex(dgBenutzer, 0);
            Controls.SetChildIndex(pbColorArea, 0);
            Controls.SetChildIndex(btnAbbrechen, 0);
            Controls.SetChildIndex(btnWiederholen, 0);
            Controls.SetChildIndex(btnForce, 0);
            Controls.SetChildIndex(imgLoading, 0);
            Controls.SetChildIndex(lblTimer, 0);
            Controls.SetChildIndex(lblInfo, 0);
            Controls.SetChildIndex(btnFortfahren, 0);
            ((System.ComponentModel.ISupportInitialize)dgBenutzer).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbColorArea).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label _lblTimer;

        internal virtual Label lblTimer
        {
            get
            {
                return _lblTimer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTimer = value;
            }
        }

        private DrataTec.Controls.ImageBox _imgLoading;

        internal virtual DrataTec.Controls.ImageBox imgLoading
        {
            get
            {
                return _imgLoading;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _imgLoading = value;
            }
        }

        private LinkLabel _btnForce;

        internal virtual LinkLabel btnForce
        {
            get
            {
                return _btnForce;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value1 = new LinkLabelLinkClickedEventHandler(btnForce_LinkClicked);
                if (_btnForce is object)
                {
                    _btnForce.LinkClicked -= value1;
                }

                _btnForce = value;
                if (_btnForce is object)
                {
                    _btnForce.LinkClicked += value1;
                }
            }
        }

        private Button _btnWiederholen;

        internal virtual Button btnWiederholen
        {
            get
            {
                return _btnWiederholen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(btnWiederholen_Click);
                if (_btnWiederholen is object)
                {
                    _btnWiederholen.Click -= value1;
                }

                _btnWiederholen = value;
                if (_btnWiederholen is object)
                {
                    _btnWiederholen.Click += value1;
                }
            }
        }

        private Button _btnAbbrechen;

        internal virtual Button btnAbbrechen
        {
            get
            {
                return _btnAbbrechen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(btnAbbrechen_Click);
                if (_btnAbbrechen is object)
                {
                    _btnAbbrechen.Click -= value1;
                }

                _btnAbbrechen = value;
                if (_btnAbbrechen is object)
                {
                    _btnAbbrechen.Click += value1;
                }
            }
        }

        private PictureBox _pbColorArea;

        internal virtual PictureBox pbColorArea
        {
            get
            {
                return _pbColorArea;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbColorArea = value;
            }
        }

        private DataGridView _dgBenutzer;

        internal virtual DataGridView dgBenutzer
        {
            get
            {
                return _dgBenutzer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(dgBenutzer_SelectionChanged);
                if (_dgBenutzer is object)
                {
                    _dgBenutzer.SelectionChanged -= value1;
                }

                _dgBenutzer = value;
                if (_dgBenutzer is object)
                {
                    _dgBenutzer.SelectionChanged += value1;
                }
            }
        }

        private DataGridViewTextBoxColumn _colBenutzer;

        internal virtual DataGridViewTextBoxColumn colBenutzer
        {
            get
            {
                return _colBenutzer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colBenutzer = value;
            }
        }

        private DataGridViewTextBoxColumn _colDatum;

        internal virtual DataGridViewTextBoxColumn colDatum
        {
            get
            {
                return _colDatum;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _colDatum = value;
            }
        }

        private Label _lblTitel;

        internal virtual Label lblTitel
        {
            get
            {
                return _lblTitel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel = value;
            }
        }

        private Label _lblInfo;

        internal virtual Label lblInfo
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

        private Button _btnFortfahren;

        internal virtual Button btnFortfahren
        {
            get
            {
                return _btnFortfahren;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value1 = new EventHandler(btnFortfahren_Click);
                if (_btnFortfahren is object)
                {
                    _btnFortfahren.Click -= value1;
                }

                _btnFortfahren = value;
                if (_btnFortfahren is object)
                {
                    _btnFortfahren.Click += value1;
                }
            }
        }
    }
}
