using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace IxlaVia.Formulare
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmMainInstalledDetails : DrataTec.Controls.AdvancedForm
    {

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
                if (Owner is object)
                {
                    Owner.Disposed -= OnOwnerDisposed;
                    Owner.SizeChanged -= OnOwnerSizeChanged;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainInstalledDetails));
            _lblName = new System.Windows.Forms.Label();
            _lblVersion = new System.Windows.Forms.Label();
            _lblProgrammpfad = new System.Windows.Forms.Label();
            _lblDatenpfad = new System.Windows.Forms.Label();
            lblAnmerkung = new System.Windows.Forms.LinkLabel();
            _lblAccesspfad = new System.Windows.Forms.Label();
            _lblAccessVersion = new System.Windows.Forms.Label();
            _lblADOVersion = new System.Windows.Forms.Label();
            _lblVLCVersion = new System.Windows.Forms.Label();
            _txtVersion = new System.Windows.Forms.Label();
            _txtProgrammpfad = new System.Windows.Forms.Label();
            _txtDatenpfad = new System.Windows.Forms.Label();
            _Label4 = new System.Windows.Forms.Label();
            _txtAccesspfad = new System.Windows.Forms.Label();
            _txtAccessversion = new System.Windows.Forms.Label();
            _txtADOVersion = new System.Windows.Forms.Label();
            _txtVLCVersion = new System.Windows.Forms.Label();
            _txtStatus = new System.Windows.Forms.Label();
            _lblVCRedist = new System.Windows.Forms.Label();
            _txtVCRedist = new System.Windows.Forms.Label();
            _pbVisualRedist = new System.Windows.Forms.PictureBox();
            _pbVLCVersion = new System.Windows.Forms.PictureBox();
            _pbAdoVersion = new System.Windows.Forms.PictureBox();
            _pbAccessVersion = new System.Windows.Forms.PictureBox();
            _pbAccesspfad = new System.Windows.Forms.PictureBox();
            _pbDatenpfad = new System.Windows.Forms.PictureBox();
            _pbProgrammpfad = new System.Windows.Forms.PictureBox();
            _pbVersion = new System.Windows.Forms.PictureBox();
            _pbIcon = new System.Windows.Forms.PictureBox();
            _pbSystemkomp = new System.Windows.Forms.PictureBox();
            _txtSystemkomp = new System.Windows.Forms.Label();
            _lblSystemkomp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)_pbVisualRedist).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbVLCVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbAdoVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbAccessVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbAccesspfad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbDatenpfad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbProgrammpfad).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbVersion).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbIcon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_pbSystemkomp).BeginInit();
            SuspendLayout();
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Font = new System.Drawing.Font("Segoe UI", 13F);
            lblName.Location = new System.Drawing.Point(95, 50);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(59, 25);
            lblName.TabIndex = 3;
            lblName.Text = "Name";
            // 
            // lblVersion
            // 
            lblVersion.AutoSize = true;
            lblVersion.Location = new System.Drawing.Point(45, 114);
            lblVersion.Name = "lblVersion";
            lblVersion.Size = new System.Drawing.Size(48, 15);
            lblVersion.TabIndex = 5;
            lblVersion.Text = "Version:";
            // 
            // lblProgrammpfad
            // 
            lblProgrammpfad.AutoSize = true;
            lblProgrammpfad.Location = new System.Drawing.Point(45, 147);
            lblProgrammpfad.Name = "lblProgrammpfad";
            lblProgrammpfad.Size = new System.Drawing.Size(91, 15);
            lblProgrammpfad.TabIndex = 6;
            lblProgrammpfad.Text = "Programmpfad:";
            // 
            // lblDatenpfad
            // 
            lblDatenpfad.AutoSize = true;
            lblDatenpfad.Location = new System.Drawing.Point(45, 182);
            lblDatenpfad.Name = "lblDatenpfad";
            lblDatenpfad.Size = new System.Drawing.Size(65, 15);
            lblDatenpfad.TabIndex = 7;
            lblDatenpfad.Text = "Datenpfad:";
            // 
            // lblAnmerkung
            // 
            lblAnmerkung.AutoSize = true;
            lblAnmerkung.LinkColor = System.Drawing.Color.FromArgb(98, 145, 220);
            lblAnmerkung.Location = new System.Drawing.Point(45, 455);
            lblAnmerkung.Name = "lblAnmerkung";
            lblAnmerkung.Size = new System.Drawing.Size(173, 15);
            lblAnmerkung.TabIndex = 8;
            lblAnmerkung.TabStop = true;
            lblAnmerkung.Text = "Anmerkungen zu dieser Version";
            // 
            // lblAccesspfad
            // 
            lblAccesspfad.AutoSize = true;
            lblAccesspfad.Location = new System.Drawing.Point(45, 215);
            lblAccesspfad.Name = "lblAccesspfad";
            lblAccesspfad.Size = new System.Drawing.Size(70, 15);
            lblAccesspfad.TabIndex = 9;
            lblAccesspfad.Text = "Accesspfad:";
            // 
            // lblAccessVersion
            // 
            lblAccessVersion.AutoSize = true;
            lblAccessVersion.Location = new System.Drawing.Point(45, 250);
            lblAccessVersion.Name = "lblAccessVersion";
            lblAccessVersion.Size = new System.Drawing.Size(89, 15);
            lblAccessVersion.TabIndex = 10;
            lblAccessVersion.Text = "Access-Version:";
            // 
            // lblADOVersion
            // 
            lblADOVersion.AutoSize = true;
            lblADOVersion.Location = new System.Drawing.Point(45, 285);
            lblADOVersion.Name = "lblADOVersion";
            lblADOVersion.Size = new System.Drawing.Size(78, 15);
            lblADOVersion.TabIndex = 11;
            lblADOVersion.Text = "ADO-Version:";
            // 
            // lblVLCVersion
            // 
            lblVLCVersion.AutoSize = true;
            lblVLCVersion.Location = new System.Drawing.Point(45, 320);
            lblVLCVersion.Name = "lblVLCVersion";
            lblVLCVersion.Size = new System.Drawing.Size(74, 15);
            lblVLCVersion.TabIndex = 12;
            lblVLCVersion.Text = "VLC-Version:";
            // 
            // txtVersion
            // 
            _txtVersion.Location = new System.Drawing.Point(201, 114);
            _txtVersion.Name = "txtVersion";
            _txtVersion.Size = new System.Drawing.Size(500, 20);
            _txtVersion.TabIndex = 13;
            _txtVersion.Text = "Version:";
            // 
            // txtProgrammpfad
            // 
            _txtProgrammpfad.Location = new System.Drawing.Point(201, 148);
            _txtProgrammpfad.Name = "txtProgrammpfad";
            _txtProgrammpfad.Size = new System.Drawing.Size(500, 20);
            _txtProgrammpfad.TabIndex = 14;
            _txtProgrammpfad.Text = "Version:";
            // 
            // txtDatenpfad
            // 
            _txtDatenpfad.Location = new System.Drawing.Point(201, 182);
            _txtDatenpfad.Name = "txtDatenpfad";
            _txtDatenpfad.Size = new System.Drawing.Size(500, 20);
            _txtDatenpfad.TabIndex = 15;
            _txtDatenpfad.Text = "Version:";
            // 
            // Label4
            // 
            _Label4.AutoSize = true;
            _Label4.Location = new System.Drawing.Point(45, 424);
            _Label4.Name = "Label4";
            _Label4.Size = new System.Drawing.Size(42, 15);
            _Label4.TabIndex = 16;
            _Label4.Text = "Status:";
            // 
            // txtAccesspfad
            // 
            _txtAccesspfad.Location = new System.Drawing.Point(201, 215);
            _txtAccesspfad.Name = "txtAccesspfad";
            _txtAccesspfad.Size = new System.Drawing.Size(500, 20);
            _txtAccesspfad.TabIndex = 17;
            _txtAccesspfad.Text = "Version:";
            // 
            // txtAccessversion
            // 
            _txtAccessversion.Location = new System.Drawing.Point(201, 250);
            _txtAccessversion.Name = "txtAccessversion";
            _txtAccessversion.Size = new System.Drawing.Size(500, 20);
            _txtAccessversion.TabIndex = 18;
            _txtAccessversion.Text = "Version:";
            // 
            // txtADOVersion
            // 
            _txtADOVersion.Location = new System.Drawing.Point(201, 285);
            _txtADOVersion.Name = "txtADOVersion";
            _txtADOVersion.Size = new System.Drawing.Size(500, 20);
            _txtADOVersion.TabIndex = 19;
            _txtADOVersion.Text = "Version:";
            // 
            // txtVLCVersion
            // 
            _txtVLCVersion.Location = new System.Drawing.Point(201, 320);
            _txtVLCVersion.Name = "txtVLCVersion";
            _txtVLCVersion.Size = new System.Drawing.Size(500, 20);
            _txtVLCVersion.TabIndex = 20;
            _txtVLCVersion.Text = "Version:";
            // 
            // txtStatus
            // 
            _txtStatus.Location = new System.Drawing.Point(201, 424);
            _txtStatus.Name = "txtStatus";
            _txtStatus.Size = new System.Drawing.Size(500, 20);
            _txtStatus.TabIndex = 21;
            _txtStatus.Text = "Version:";
            // 
            // lblVCRedist
            // 
            lblVCRedist.AutoSize = true;
            lblVCRedist.Location = new System.Drawing.Point(45, 355);
            lblVCRedist.Name = "lblVCRedist";
            lblVCRedist.Size = new System.Drawing.Size(103, 15);
            lblVCRedist.TabIndex = 22;
            lblVCRedist.Text = "Visual C++ Redist:";
            // 
            // txtVCRedist
            // 
            _txtVCRedist.Location = new System.Drawing.Point(201, 355);
            _txtVCRedist.Name = "txtVCRedist";
            _txtVCRedist.Size = new System.Drawing.Size(500, 20);
            _txtVCRedist.TabIndex = 23;
            _txtVCRedist.Text = "Version:";
            // 
            // pbVisualRedist
            // 
            _pbVisualRedist.Image = My.Resources.Resources.StatusOK_16x;
            _pbVisualRedist.Location = new System.Drawing.Point(727, 361);
            _pbVisualRedist.Name = "pbVisualRedist";
            _pbVisualRedist.Size = new System.Drawing.Size(16, 16);
            _pbVisualRedist.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbVisualRedist.TabIndex = 31;
            _pbVisualRedist.TabStop = false;
            _pbVisualRedist.Tag = "1";
            // 
            // pbVLCVersion
            // 
            _pbVLCVersion.Image = My.Resources.Resources.StatusOK_16x;
            _pbVLCVersion.Location = new System.Drawing.Point(727, 326);
            _pbVLCVersion.Name = "pbVLCVersion";
            _pbVLCVersion.Size = new System.Drawing.Size(16, 16);
            _pbVLCVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbVLCVersion.TabIndex = 30;
            _pbVLCVersion.TabStop = false;
            _pbVLCVersion.Tag = "1";
            // 
            // pbAdoVersion
            // 
            _pbAdoVersion.Image = My.Resources.Resources.StatusOK_16x;
            _pbAdoVersion.Location = new System.Drawing.Point(727, 291);
            _pbAdoVersion.Name = "pbAdoVersion";
            _pbAdoVersion.Size = new System.Drawing.Size(16, 16);
            _pbAdoVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbAdoVersion.TabIndex = 29;
            _pbAdoVersion.TabStop = false;
            _pbAdoVersion.Tag = "1";
            // 
            // pbAccessVersion
            // 
            _pbAccessVersion.Image = My.Resources.Resources.StatusOK_16x;
            _pbAccessVersion.Location = new System.Drawing.Point(727, 256);
            _pbAccessVersion.Name = "pbAccessVersion";
            _pbAccessVersion.Size = new System.Drawing.Size(16, 16);
            _pbAccessVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbAccessVersion.TabIndex = 28;
            _pbAccessVersion.TabStop = false;
            _pbAccessVersion.Tag = "1";
            // 
            // pbAccesspfad
            // 
            _pbAccesspfad.Image = My.Resources.Resources.StatusOK_16x;
            _pbAccesspfad.Location = new System.Drawing.Point(727, 221);
            _pbAccesspfad.Name = "pbAccesspfad";
            _pbAccesspfad.Size = new System.Drawing.Size(16, 16);
            _pbAccesspfad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbAccesspfad.TabIndex = 27;
            _pbAccesspfad.TabStop = false;
            _pbAccesspfad.Tag = "1";
            // 
            // pbDatenpfad
            // 
            _pbDatenpfad.Image = My.Resources.Resources.StatusOK_16x;
            _pbDatenpfad.Location = new System.Drawing.Point(727, 183);
            _pbDatenpfad.Name = "pbDatenpfad";
            _pbDatenpfad.Size = new System.Drawing.Size(16, 16);
            _pbDatenpfad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbDatenpfad.TabIndex = 26;
            _pbDatenpfad.TabStop = false;
            _pbDatenpfad.Tag = "1";
            // 
            // pbProgrammpfad
            // 
            _pbProgrammpfad.Image = My.Resources.Resources.StatusOK_16x;
            _pbProgrammpfad.Location = new System.Drawing.Point(727, 148);
            _pbProgrammpfad.Name = "pbProgrammpfad";
            _pbProgrammpfad.Size = new System.Drawing.Size(16, 16);
            _pbProgrammpfad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbProgrammpfad.TabIndex = 25;
            _pbProgrammpfad.TabStop = false;
            _pbProgrammpfad.Tag = "1";
            // 
            // pbVersion
            // 
            _pbVersion.Image = My.Resources.Resources.StatusOK_16x;
            _pbVersion.Location = new System.Drawing.Point(727, 116);
            _pbVersion.Name = "pbVersion";
            _pbVersion.Size = new System.Drawing.Size(16, 16);
            _pbVersion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbVersion.TabIndex = 24;
            _pbVersion.TabStop = false;
            _pbVersion.Tag = "1";
            // 
            // pbIcon
            // 
            _pbIcon.Location = new System.Drawing.Point(39, 45);
            _pbIcon.Name = "pbIcon";
            _pbIcon.Size = new System.Drawing.Size(50, 40);
            _pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbIcon.TabIndex = 4;
            _pbIcon.TabStop = false;
            // 
            // pbSystemkomp
            // 
            _pbSystemkomp.Image = My.Resources.Resources.StatusOK_16x;
            _pbSystemkomp.Location = new System.Drawing.Point(727, 394);
            _pbSystemkomp.Name = "pbSystemkomp";
            _pbSystemkomp.Size = new System.Drawing.Size(16, 16);
            _pbSystemkomp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            _pbSystemkomp.TabIndex = 34;
            _pbSystemkomp.TabStop = false;
            _pbSystemkomp.Tag = "1";
            // 
            // txtSystemkomp
            // 
            _txtSystemkomp.Location = new System.Drawing.Point(201, 388);
            _txtSystemkomp.Name = "txtSystemkomp";
            _txtSystemkomp.Size = new System.Drawing.Size(500, 20);
            _txtSystemkomp.TabIndex = 33;
            _txtSystemkomp.Text = "Version:";
            // 
            // lblSystemkomp
            // 
            lblSystemkomp.AutoSize = true;
            lblSystemkomp.Location = new System.Drawing.Point(45, 388);
            lblSystemkomp.Name = "lblSystemkomp";
            lblSystemkomp.Size = new System.Drawing.Size(123, 15);
            lblSystemkomp.TabIndex = 32;
            lblSystemkomp.Text = "Systemkomponenten:";
            // 
            // frmMainInstalledDetails
            // 
            AllowMove = false;
            AllowResize = false;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new System.Drawing.Size(800, 501);
            Controls.Add(_pbSystemkomp);
            Controls.Add(_txtSystemkomp);
            Controls.Add(_lblSystemkomp);
            Controls.Add(_pbVisualRedist);
            Controls.Add(_pbVLCVersion);
            Controls.Add(_pbAdoVersion);
            Controls.Add(_pbAccessVersion);
            Controls.Add(_pbAccesspfad);
            Controls.Add(_pbDatenpfad);
            Controls.Add(_pbProgrammpfad);
            Controls.Add(_pbVersion);
            Controls.Add(_txtVCRedist);
            Controls.Add(_lblVCRedist);
            Controls.Add(_txtStatus);
            Controls.Add(_txtVLCVersion);
            Controls.Add(_txtADOVersion);
            Controls.Add(_txtAccessversion);
            Controls.Add(_txtAccesspfad);
            Controls.Add(_Label4);
            Controls.Add(_txtDatenpfad);
            Controls.Add(_txtProgrammpfad);
            Controls.Add(_txtVersion);
            Controls.Add(_lblVLCVersion);
            Controls.Add(_lblADOVersion);
            Controls.Add(_lblAccessVersion);
            Controls.Add(_lblAccesspfad);
            Controls.Add(_lblAnmerkung);
            Controls.Add(_lblDatenpfad);
            Controls.Add(_lblProgrammpfad);
            Controls.Add(_lblVersion);
            Controls.Add(_pbIcon);
            Controls.Add(_lblName);
            Font = new System.Drawing.Font("Segoe UI", 9F);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(1920, 1030);
            MinimizeBox = false;
            Name = cClassName;
            ShowIcon = false;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(816, 540);
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            Text = cClassName;
            Controls.SetChildIndex(_lblName, 0);
            Controls.SetChildIndex(_pbIcon, 0);
            Controls.SetChildIndex(_lblVersion, 0);
            Controls.SetChildIndex(_lblProgrammpfad, 0);
            Controls.SetChildIndex(_lblDatenpfad, 0);
            Controls.SetChildIndex(_lblAnmerkung, 0);
            Controls.SetChildIndex(_lblAccesspfad, 0);
            Controls.SetChildIndex(_lblAccessVersion, 0);
            Controls.SetChildIndex(_lblADOVersion, 0);
            Controls.SetChildIndex(_lblVLCVersion, 0);
            Controls.SetChildIndex(_txtVersion, 0);
            Controls.SetChildIndex(_txtProgrammpfad, 0);
            Controls.SetChildIndex(_txtDatenpfad, 0);
            Controls.SetChildIndex(_Label4, 0);
            Controls.SetChildIndex(_txtAccesspfad, 0);
            Controls.SetChildIndex(_txtAccessversion, 0);
            Controls.SetChildIndex(_txtADOVersion, 0);
            Controls.SetChildIndex(_txtVLCVersion, 0);
            Controls.SetChildIndex(_txtStatus, 0);
            Controls.SetChildIndex(_lblVCRedist, 0);
            Controls.SetChildIndex(_txtVCRedist, 0);
            Controls.SetChildIndex(_pbVersion, 0);
            Controls.SetChildIndex(_pbProgrammpfad, 0);
            Controls.SetChildIndex(_pbDatenpfad, 0);
            Controls.SetChildIndex(_pbAccesspfad, 0);
            Controls.SetChildIndex(_pbAccessVersion, 0);
            Controls.SetChildIndex(_pbAdoVersion, 0);
            Controls.SetChildIndex(_pbVLCVersion, 0);
            Controls.SetChildIndex(_pbVisualRedist, 0);
            Controls.SetChildIndex(_lblSystemkomp, 0);
            Controls.SetChildIndex(_txtSystemkomp, 0);
            Controls.SetChildIndex(_pbSystemkomp, 0);
            ((System.ComponentModel.ISupportInitialize)_pbVisualRedist).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbVLCVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbAdoVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbAccessVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbAccesspfad).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbDatenpfad).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbProgrammpfad).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbVersion).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbIcon).EndInit();
            ((System.ComponentModel.ISupportInitialize)_pbSystemkomp).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private System.Windows.Forms.Label _lblName;

        internal virtual System.Windows.Forms.Label lblName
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

        private System.Windows.Forms.PictureBox _pbIcon;

        internal virtual System.Windows.Forms.PictureBox pbIcon
        {
            get
            {
                return _pbIcon;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbIcon = value;
            }
        }

        private System.Windows.Forms.Label _lblVersion;

        internal virtual System.Windows.Forms.Label lblVersion
        {
            get
            {
                return _lblVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVersion = value;
            }
        }

        private System.Windows.Forms.Label _lblProgrammpfad;

        internal virtual System.Windows.Forms.Label lblProgrammpfad
        {
            get
            {
                return _lblProgrammpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblProgrammpfad = value;
            }
        }

        private System.Windows.Forms.Label _lblDatenpfad;

        internal virtual System.Windows.Forms.Label lblDatenpfad
        {
            get
            {
                return _lblDatenpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDatenpfad = value;
            }
        }

        private System.Windows.Forms.LinkLabel _lblAnmerkung;

        internal virtual System.Windows.Forms.LinkLabel lblAnmerkung
        {
            get
            {
                return _lblAnmerkung;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                var handler = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblAnmerkung_LinkClicked);
                if (_lblAnmerkung != null)
                {
                    _lblAnmerkung.LinkClicked -= handler;
                }

                _lblAnmerkung = value;
                if (_lblAnmerkung != null)
                {
                    _lblAnmerkung.LinkClicked += handler;
                }
            }
        }

        private System.Windows.Forms.Label _lblAccesspfad;

        internal virtual System.Windows.Forms.Label lblAccesspfad
        {
            get
            {
                return _lblAccesspfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAccesspfad = value;
            }
        }

        private System.Windows.Forms.Label _lblAccessVersion;

        internal virtual System.Windows.Forms.Label lblAccessVersion
        {
            get
            {
                return _lblAccessVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblAccessVersion = value;
            }
        }

        private System.Windows.Forms.Label _lblADOVersion;

        internal virtual System.Windows.Forms.Label lblADOVersion
        {
            get
            {
                return _lblADOVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblADOVersion = value;
            }
        }

        private System.Windows.Forms.Label _lblVLCVersion;

        internal virtual System.Windows.Forms.Label lblVLCVersion
        {
            get
            {
                return _lblVLCVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVLCVersion = value;
            }
        }

        private System.Windows.Forms.Label _txtVersion;

        internal virtual System.Windows.Forms.Label txtVersion
        {
            get
            {
                return _txtVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtVersion = value;
            }
        }

        private System.Windows.Forms.Label _txtProgrammpfad;

        internal virtual System.Windows.Forms.Label txtProgrammpfad
        {
            get
            {
                return _txtProgrammpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtProgrammpfad = value;
            }
        }

        private System.Windows.Forms.Label _txtDatenpfad;

        internal virtual System.Windows.Forms.Label txtDatenpfad
        {
            get
            {
                return _txtDatenpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtDatenpfad = value;
            }
        }

        private System.Windows.Forms.Label _Label4;

        internal virtual System.Windows.Forms.Label Label4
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

        private System.Windows.Forms.Label _txtAccesspfad;

        internal virtual System.Windows.Forms.Label txtAccesspfad
        {
            get
            {
                return _txtAccesspfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtAccesspfad = value;
            }
        }

        private System.Windows.Forms.Label _txtAccessversion;

        internal virtual System.Windows.Forms.Label txtAccessversion
        {
            get
            {
                return _txtAccessversion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtAccessversion = value;
            }
        }

        private System.Windows.Forms.Label _txtADOVersion;

        internal virtual System.Windows.Forms.Label txtADOVersion
        {
            get
            {
                return _txtADOVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtADOVersion = value;
            }
        }

        private System.Windows.Forms.Label _txtVLCVersion;

        internal virtual System.Windows.Forms.Label txtVLCVersion
        {
            get
            {
                return _txtVLCVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtVLCVersion = value;
            }
        }

        private System.Windows.Forms.Label _txtStatus;

        internal virtual System.Windows.Forms.Label txtStatus
        {
            get
            {
                return _txtStatus;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtStatus = value;
            }
        }

        private System.Windows.Forms.Label _lblVCRedist;

        internal virtual System.Windows.Forms.Label lblVCRedist
        {
            get
            {
                return _lblVCRedist;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblVCRedist = value;
            }
        }

        private System.Windows.Forms.Label _txtVCRedist;

        internal virtual System.Windows.Forms.Label txtVCRedist
        {
            get
            {
                return _txtVCRedist;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtVCRedist = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbVersion;

        internal virtual System.Windows.Forms.PictureBox pbVersion
        {
            get
            {
                return _pbVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbVersion = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbProgrammpfad;

        internal virtual System.Windows.Forms.PictureBox pbProgrammpfad
        {
            get
            {
                return _pbProgrammpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbProgrammpfad = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbDatenpfad;

        internal virtual System.Windows.Forms.PictureBox pbDatenpfad
        {
            get
            {
                return _pbDatenpfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbDatenpfad = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbAccesspfad;

        internal virtual System.Windows.Forms.PictureBox pbAccesspfad
        {
            get
            {
                return _pbAccesspfad;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbAccesspfad = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbAccessVersion;

        internal virtual System.Windows.Forms.PictureBox pbAccessVersion
        {
            get
            {
                return _pbAccessVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbAccessVersion = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbAdoVersion;

        internal virtual System.Windows.Forms.PictureBox pbAdoVersion
        {
            get
            {
                return _pbAdoVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbAdoVersion = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbVLCVersion;

        internal virtual System.Windows.Forms.PictureBox pbVLCVersion
        {
            get
            {
                return _pbVLCVersion;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbVLCVersion = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbVisualRedist;

        internal virtual System.Windows.Forms.PictureBox pbVisualRedist
        {
            get
            {
                return _pbVisualRedist;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbVisualRedist = value;
            }
        }

        private System.Windows.Forms.PictureBox _pbSystemkomp;

        internal virtual System.Windows.Forms.PictureBox pbSystemkomp
        {
            get
            {
                return _pbSystemkomp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbSystemkomp = value;
            }
        }

        private System.Windows.Forms.Label _txtSystemkomp;

        internal virtual System.Windows.Forms.Label txtSystemkomp
        {
            get
            {
                return _txtSystemkomp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtSystemkomp = value;
            }
        }

        private System.Windows.Forms.Label _lblSystemkomp;

        internal virtual System.Windows.Forms.Label lblSystemkomp
        {
            get
            {
                return _lblSystemkomp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSystemkomp = value;
            }
        }
    }
}
