using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameStartError : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        // Das Formular überschreibt den Befehl "Dispose", um die Komponentenliste zu bereinigen.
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

        // Für den Windows Form-Designer ist die folgende Prozedur erforderlich
        // Sie kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            PictureBox1 = new System.Windows.Forms.PictureBox();
            lblText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources._1476457224_Close_Icon_Circle;
            PictureBox1.Location = new System.Drawing.Point(0, 2);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(98, 128);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 1;
            PictureBox1.TabStop = false;
            // 
            // lblText
            // 
            lblText.Font = new System.Drawing.Font("Segoe UI", 10.0f);
            lblText.Location = new System.Drawing.Point(114, 16);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(427, 207);
            lblText.TabIndex = 2;
            // 
            // FrameStartError
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(lblText);
            Controls.Add(PictureBox1);
            Font = new System.Drawing.Font("Segoe UI", 9.0f);
            Name = cClassName;
            Size = new System.Drawing.Size(541, 223);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PictureBox _PictureBox1;

        internal virtual PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Label _lblText;

        internal virtual Label lblText
        {
            get
            {
                return _lblText;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblText = value;
            }
        }
    }
}
