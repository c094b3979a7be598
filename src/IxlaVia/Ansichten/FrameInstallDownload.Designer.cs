using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;

namespace IxlaVia.Ansichten
{
    [DesignerGenerated()]
    public partial class FrameInstallDownload : UserControl
    {

        // UserControl hat Dispose, um die Komponentenvorlage zu bereinigen. 

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components;

        // Für den Windows Form-Designer ist die folgende Prozedur erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pbInstall = new DrataTec.Controls.AdvancedProgressBar();
            this.pbDownload = new DrataTec.Controls.AdvancedProgressBar();
            this.lblTitelInstall = new System.Windows.Forms.Label();
            this.lblDownloadSpeed = new System.Windows.Forms.Label();
            this.lblDownloadGroesse = new System.Windows.Forms.Label();
            this.lblTitelDownload = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.pbDOK = new System.Windows.Forms.PictureBox();
            this.pbIOK = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIOK)).BeginInit();
            this.SuspendLayout();
            // 
            // pbInstall
            // 
            this.pbInstall.AnimationProgressWidth = 35;
            this.pbInstall.Location = new System.Drawing.Point(29, 241);
            this.pbInstall.Name = "pbInstall";
            this.pbInstall.Parent = this;
            this.pbInstall.ProgressColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.pbInstall.Size = new System.Drawing.Size(603, 10);
            // 
            // pbDownload
            // 
            this.pbDownload.AnimationProgressWidth = 35;
            this.pbDownload.Location = new System.Drawing.Point(29, 198);
            this.pbDownload.Name = "pbDownload";
            this.pbDownload.Parent = this;
            this.pbDownload.ProgressColor = System.Drawing.Color.FromArgb(0, 102, 204);
            this.pbDownload.Size = new System.Drawing.Size(603, 10);
            // 
            // lblTitelInstall
            // 
            this.lblTitelInstall.AutoSize = true;
            this.lblTitelInstall.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTitelInstall.Location = new System.Drawing.Point(29, 220);
            this.lblTitelInstall.Name = "lblTitelInstall";
            this.lblTitelInstall.Size = new System.Drawing.Size(83, 15);
            this.lblTitelInstall.TabIndex = 11;
            this.lblTitelInstall.Text = "Wird installiert";
            // 
            // lblDownloadSpeed
            // 
            this.lblDownloadSpeed.AutoSize = true;
            this.lblDownloadSpeed.Location = new System.Drawing.Point(567, 174);
            this.lblDownloadSpeed.Name = "lblDownloadSpeed";
            this.lblDownloadSpeed.Size = new System.Drawing.Size(65, 15);
            this.lblDownloadSpeed.TabIndex = 10;
            this.lblDownloadSpeed.Text = "10,34 MB/s";
            // 
            // lblDownloadGroesse
            // 
            this.lblDownloadGroesse.AutoSize = true;
            this.lblDownloadGroesse.Location = new System.Drawing.Point(160, 174);
            this.lblDownloadGroesse.Name = "lblDownloadGroesse";
            this.lblDownloadGroesse.Size = new System.Drawing.Size(123, 15);
            this.lblDownloadGroesse.TabIndex = 9;
            this.lblDownloadGroesse.Text = "27,17 MB von 75,3 MB";
            // 
            // lblTitelDownload
            // 
            this.lblTitelDownload.AutoSize = true;
            this.lblTitelDownload.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lblTitelDownload.Location = new System.Drawing.Point(26, 174);
            this.lblTitelDownload.Name = "lblTitelDownload";
            this.lblTitelDownload.Size = new System.Drawing.Size(125, 15);
            this.lblTitelDownload.TabIndex = 8;
            this.lblTitelDownload.Text = "Wird heruntergeladen:";
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblInfo.Location = new System.Drawing.Point(12, 124);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(620, 50);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "Einen Moment bitte... Ihre Dateien werden abgerufen.";
            // 
            // pbDOK
            // 
            this.pbDOK.Image = global::IxlaVia.My.Resources.Resources.StatusOK_16x;
            this.pbDOK.Location = new System.Drawing.Point(3, 195);
            this.pbDOK.Name = "pbDOK";
            this.pbDOK.Size = new System.Drawing.Size(16, 16);
            this.pbDOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbDOK.TabIndex = 13;
            this.pbDOK.TabStop = false;
            this.pbDOK.Visible = false;
            // 
            // pbIOK
            // 
            this.pbIOK.Image = global::IxlaVia.My.Resources.Resources.StatusOK_16x;
            this.pbIOK.Location = new System.Drawing.Point(3, 238);
            this.pbIOK.Name = "pbIOK";
            this.pbIOK.Size = new System.Drawing.Size(16, 16);
            this.pbIOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbIOK.TabIndex = 12;
            this.pbIOK.TabStop = false;
            this.pbIOK.Visible = false;
            // 
            // FrameInstallDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbDOK);
            this.Controls.Add(this.pbIOK);
            this.Controls.Add(this.pbInstall);
            this.Controls.Add(this.pbDownload);
            this.Controls.Add(this.lblTitelInstall);
            this.Controls.Add(this.lblDownloadSpeed);
            this.Controls.Add(this.lblDownloadGroesse);
            this.Controls.Add(this.lblTitelDownload);
            this.Controls.Add(this.lblInfo);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "FrameInstallDownload";
            this.Size = new System.Drawing.Size(650, 436);
            ((System.ComponentModel.ISupportInitialize)(this.pbDOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        internal virtual DrataTec.Controls.AdvancedProgressBar pbInstall { get { return _pbInstall; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pbInstall = value; } }
        [AccessedThroughProperty("pbInstall")]
        private DrataTec.Controls.AdvancedProgressBar _pbInstall;
        private DrataTec.Controls.AdvancedProgressBar pbDownload { get { return _pbDownload; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pbDownload = value; } }
        [AccessedThroughProperty("pbDownload")]
        private DrataTec.Controls.AdvancedProgressBar _pbDownload;
        internal virtual System.Windows.Forms.Label lblTitelInstall { get { return _lblTitelInstall; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblTitelInstall = value; } }
        [AccessedThroughProperty("lblTitelInstall")]
        private System.Windows.Forms.Label _lblTitelInstall;
        internal virtual System.Windows.Forms.Label lblDownloadSpeed { get { return _lblDownloadSpeed; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblDownloadSpeed = value; } }
        [AccessedThroughProperty("lblDownloadSpeed")]
        private System.Windows.Forms.Label _lblDownloadSpeed;
        internal virtual System.Windows.Forms.Label lblDownloadGroesse { get { return _lblDownloadGroesse; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblDownloadGroesse = value; } }
        [AccessedThroughProperty("lblDownloadGroesse")]
        private System.Windows.Forms.Label _lblDownloadGroesse;
        internal virtual System.Windows.Forms.Label lblTitelDownload { get { return _lblTitelDownload; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblTitelDownload = value; } }
        [AccessedThroughProperty("lblTitelDownload")]
        private System.Windows.Forms.Label _lblTitelDownload;
        internal virtual System.Windows.Forms.Label lblInfo { get { return _lblInfo; } [MethodImpl(MethodImplOptions.Synchronized)] set { _lblInfo = value; } }
        [AccessedThroughProperty("lblInfo")]
        private System.Windows.Forms.Label _lblInfo;
        internal virtual System.Windows.Forms.PictureBox pbDOK { get { return _pbDOK; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pbDOK = value; } }
        [AccessedThroughProperty("pbDOK")]
        private System.Windows.Forms.PictureBox _pbDOK;
        internal virtual System.Windows.Forms.PictureBox pbIOK { get { return _pbIOK; } [MethodImpl(MethodImplOptions.Synchronized)] set { _pbIOK = value; } }
        [AccessedThroughProperty("pbIOK")]
        private System.Windows.Forms.PictureBox _pbIOK;
    }
}
