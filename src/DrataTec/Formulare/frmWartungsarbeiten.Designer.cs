namespace DrataTec.Formulare
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Microsoft.VisualBasic.CompilerServices;

    [DesignerGenerated()]
    internal partial class frmWartungsarbeiten : DrataTec.Controls.AdvancedForm
    {

        // Das Formular überschreibt den Dispose-Löschvorgang.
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
        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("pbImage")]
        private PictureBox _pbImage;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblInfo")]
        private Label _lblInfo;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("lblInfo2")]
        private Label _lblInfo2;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("Timer")]
        private Timer _Timer;

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWartungsarbeiten));
            pbImage = new PictureBox();
            lblInfo = new Label();
            lblInfo2 = new Label();
            Timer = new Timer(components);
            (pbImage as ISupportInitialize).BeginInit();
            SuspendLayout();
            pbImage.Image = My.Resources.Resources.exclam_300;
            pbImage.Location = new Point(41, 49);
            pbImage.Name = "pbImage";
            pbImage.Size = new Size(202, 209);
            pbImage.SizeMode = PictureBoxSizeMode.StretchImage;
            pbImage.TabIndex = 3;
            pbImage.TabStop = false;
            lblInfo.AutoSize = true;
            lblInfo.Font = new Font("Segoe UI", 20.0f);
            lblInfo.Location = new Point(290, 49);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(332, 37);
            lblInfo.TabIndex = 4;
            lblInfo.Text = "Wartungsarbeiten EVRATIX";
            lblInfo2.Font = new Font("Segoe UI", 12.0f);
            lblInfo2.Location = new Point(292, 113);
            lblInfo2.Name = "lblInfo2";
            lblInfo2.Size = new Size(412, 145);
            lblInfo2.TabIndex = 5;
            lblInfo2.Text = "Sie werden aufgrund von Wartungsarbeiten in Kürze automatisch abgemeldet. " + "\r\n" + "\r\nBitte melden Sie sich zu einem späteren Zeitpunkt erneut an.";
            Timer.Enabled = true;
            Timer.Interval = 1000;
            AllowMove = false;
            AllowResize = false;
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new Size(752, 261);
            Controls.Add(lblInfo2);
            Controls.Add(lblInfo);
            Controls.Add(pbImage);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = cClassName;
            Size = new Size(768, 300);
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Wartungsarbeiten";
            TopMost = true;
            Controls.SetChildIndex(pbImage, 0);
            Controls.SetChildIndex(lblInfo, 0);
            Controls.SetChildIndex(lblInfo2, 0);
            (pbImage as ISupportInitialize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual PictureBox pbImage
        {
            get
            {
                return _pbImage;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pbImage = value;
            }
        }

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

        internal virtual Label lblInfo2
        {
            get
            {
                return _lblInfo2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo2 = value;
            }
        }

        internal virtual Timer Timer
        {
            get
            {
                return _Timer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = Timer_Tick;
                var tmpTimer = _Timer;
                if (tmpTimer is object)
                {
                    tmpTimer.Tick -= eventHandler;
                }

                _Timer = value;
                tmpTimer = _Timer;
                if (tmpTimer is object)
                {
                    tmpTimer.Tick += eventHandler;
                }
            }
        }
    }
}
