namespace IxlaVia.Ansichten
{
    public partial class FrameInstallAdmin : System.Windows.Forms.UserControl
    {
        // UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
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

        // Wird vom Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Sie kann mit dem Windows Form-Designer modifiziert werden.  
        // Verwenden Sie nicht den Code-Editor zum Ändern.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblText = new DrataTec.Controls.AdvancedRichTextBox();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lblText
            // 
            lblText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            lblText.DisableFocus = true;
            lblText.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblText.Location = new System.Drawing.Point(177, 39);
            lblText.Name = "lblText";
            lblText.Size = new System.Drawing.Size(431, 377);
            lblText.TabIndex = 8;
            lblText.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources._1476457224_Close_Icon_Circle;
            PictureBox1.Location = new System.Drawing.Point(23, 21);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(98, 128);
            PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 7;
            PictureBox1.TabStop = false;
            // 
            // FrameInstallAdmin
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(lblText);
            Controls.Add(PictureBox1);
            Name = "FrameInstallAdmin";
            Size = new System.Drawing.Size(650, 436);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual DrataTec.Controls.AdvancedRichTextBox lblText { get; set; }
        internal virtual System.Windows.Forms.PictureBox PictureBox1 { get; set; }
    }
}
