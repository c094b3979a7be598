/*
 * Builds the fixed-size, screen-centred dialog with an info label whose text comes from the form's
 * resources, an icon, an OK button and a link label that starts hidden. It also wires the button
 * and link to their click handlers.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IxlaVia.Formulare
{
    [DesignerGenerated()]
    public partial class frmNotSupported : Form
    {

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so it can be null. It is disposed
                // only when present and when disposing is true, and base.Dispose runs in finally
                // so the form is released even if this throws.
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

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.  
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNotSupported));
            lblInfo = new Label();
            btnOK = new Button();
            btnOK.Click += new EventHandler(btnOK_Click);
            pbIcon = new PictureBox();
            liInformation = new LinkLabel();
            liInformation.LinkClicked += new LinkLabelLinkClickedEventHandler(liInformation_LinkClicked);
            ((ISupportInitialize)pbIcon).BeginInit();
            SuspendLayout();
            lblInfo.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            lblInfo.Location = new Point(130, 14);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(443, 105);
            lblInfo.TabIndex = 0;
            lblInfo.Text = resources.GetString("lblInfo.Text");
            btnOK.Location = new Point(483, 149);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(87, 27);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            pbIcon.Image = My.Resources.Resources.Exclamination;
            pbIcon.Location = new Point(39, 40);
            pbIcon.Name = "pbIcon";
            pbIcon.Size = new Size(42, 46);
            pbIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            pbIcon.TabIndex = 2;
            pbIcon.TabStop = false;
            liInformation.AutoSize = true;
            liInformation.LinkColor = Color.FromArgb(49, 88, 143);
            liInformation.Location = new Point(130, 127);
            liInformation.Name = "liInformation";
            liInformation.Size = new Size(82, 15);
            liInformation.TabIndex = 3;
            liInformation.TabStop = true;
            liInformation.Text = "Mehr erfahren";
            liInformation.Visible = false;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(582, 188);
            Controls.Add(liInformation);
            Controls.Add(pbIcon);
            Controls.Add(btnOK);
            Controls.Add(lblInfo);
            Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = cClassName;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Betriebssystem nicht unterstützt";
            ((ISupportInitialize)pbIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Label lblInfo { get; set; }
        internal virtual Button btnOK { get; set; }

        internal virtual PictureBox pbIcon { get; set; }
        internal virtual LinkLabel liInformation { get; set; }
    }
}
