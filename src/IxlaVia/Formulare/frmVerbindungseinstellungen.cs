/*
 * A Windows Forms dialog for choosing how the program reaches the internet: automatic, no proxy,
 * the system's proxy settings, or a manual proxy with server, port, credentials and a list of
 * hosts to bypass. On Load it copies the shared object mVariablen.gProxy into the controls. The
 * save button writes the controls back into that same object, calls its Save and then Read, and
 * closes the form. The manual input fields are enabled only while the manual radio button is
 * checked. On every size change the grey bottom strip and both buttons are repositioned relative
 * to Border1.
 */
namespace IxlaVia.Formulare
{
    using System;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DrataTec.Components;
    using DrataTec.Constants;
    using DrataTec.Controls;
    using DrataTec.Function;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;
    using static DrataTec.Function.Proxy2;

    /// <summary>
    /// Designer-style form class whose controls are exposed through properties backed by private
    /// fields, so that assigning a control in InitializeComponent also wires its event handlers.
    /// </summary>
    [DesignerGenerated()]
    internal class frmVerbindungseinstellungen : AdvancedForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when disposing is true and the
        /// field is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Das Element überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed components are released only on an explicit Dispose, not from a
                // finalizer, and the finally block makes sure the base form is still disposed if
                // releasing them throws.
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

        // Für den Windows Form-Designer ist die folgende Prozedur erforderlich.
        // Sie kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVerbindungseinstellungen));
            btnSpeichern = new Button();
            btnAbbrechen = new Button();
            PictureBox1 = new PictureBox();
            pbColorArea = new PictureBox();
            lblTitel = new Label();
            lblTitel2 = new Label();
            rbKein = new RadioButton();
            rbSystem = new RadioButton();
            rbAutomatisch = new RadioButton();
            rbManuell = new RadioButton();
            lblSystemKonf = new Label();
            lblServer = new Label();
            txtServer = new TextBox();
            lblPort = new Label();
            txtPort = new TextBox();
            lblBenutzer = new Label();
            txtBenutzername = new TextBox();
            lblPasswort = new Label();
            txtPasswort = new TextBox();
            Label1 = new Label();
            txtExceptions = new AdvancedTextBox();
            Border1 = new Border();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbColorArea).BeginInit();
            SuspendLayout();
            // 
            // btnSpeichern
            // 
            btnSpeichern.Location = new System.Drawing.Point(294, 549);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new System.Drawing.Size(97, 27);
            btnSpeichern.TabIndex = 9;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Location = new System.Drawing.Point(411, 549);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(97, 27);
            btnAbbrechen.TabIndex = 10;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = My.Resources.Resources.Proxy_32;
            PictureBox1.Location = new System.Drawing.Point(42, 28);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(32, 32);
            PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 14;
            PictureBox1.TabStop = false;
            // 
            // pbColorArea
            // 
            pbColorArea.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            pbColorArea.Location = new System.Drawing.Point(1, 536);
            pbColorArea.Name = "pbColorArea";
            pbColorArea.Size = new System.Drawing.Size(518, 51);
            pbColorArea.TabIndex = 11;
            pbColorArea.TabStop = false;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new System.Drawing.Font("Segoe UI", 15.0f);
            lblTitel.Location = new System.Drawing.Point(86, 30);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new System.Drawing.Size(238, 28);
            lblTitel.TabIndex = 15;
            lblTitel.Text = "Verbindungseinstellungen";
            // 
            // lblTitel2
            // 
            lblTitel2.AutoSize = true;
            lblTitel2.Font = new System.Drawing.Font("Segoe UI", 11.0f);
            lblTitel2.Location = new System.Drawing.Point(36, 106);
            lblTitel2.Name = "lblTitel2";
            lblTitel2.Size = new System.Drawing.Size(297, 20);
            lblTitel2.TabIndex = 16;
            lblTitel2.Text = "Proxy-Zugriff auf das Internet Konfigurieren";
            // 
            // rbKein
            // 
            rbKein.AutoSize = true;
            rbKein.Location = new System.Drawing.Point(40, 176);
            rbKein.Name = "rbKein";
            rbKein.Size = new System.Drawing.Size(81, 19);
            rbKein.TabIndex = 1;
            rbKein.Text = "Kein Proxy";
            rbKein.UseVisualStyleBackColor = true;
            // 
            // rbSystem
            // 
            rbSystem.AutoSize = true;
            rbSystem.Location = new System.Drawing.Point(40, 209);
            rbSystem.Name = "rbSystem";
            rbSystem.Size = new System.Drawing.Size(259, 19);
            rbSystem.TabIndex = 2;
            rbSystem.Text = "Proxy-Einstellungen des Systems verwenden";
            rbSystem.UseVisualStyleBackColor = true;
            // 
            // rbAutomatisch
            // 
            rbAutomatisch.AutoSize = true;
            rbAutomatisch.Checked = true;
            rbAutomatisch.Location = new System.Drawing.Point(40, 143);
            rbAutomatisch.Name = "rbAutomatisch";
            rbAutomatisch.Size = new System.Drawing.Size(93, 19);
            rbAutomatisch.TabIndex = 0;
            rbAutomatisch.TabStop = true;
            rbAutomatisch.Text = "Automatisch";
            rbAutomatisch.UseVisualStyleBackColor = true;
            // 
            // rbManuell
            // 
            rbManuell.AutoSize = true;
            rbManuell.Location = new System.Drawing.Point(40, 263);
            rbManuell.Name = "rbManuell";
            rbManuell.Size = new System.Drawing.Size(185, 19);
            rbManuell.TabIndex = 3;
            rbManuell.Text = "Manuelle Proxy-Konfiguration";
            rbManuell.UseVisualStyleBackColor = true;
            // 
            // lblSystemKonf
            // 
            lblSystemKonf.ForeColor = System.Drawing.Color.Gray;
            lblSystemKonf.Location = new System.Drawing.Point(59, 238);
            lblSystemKonf.Name = "lblSystemKonf";
            lblSystemKonf.Size = new System.Drawing.Size(431, 16);
            lblSystemKonf.TabIndex = 21;
            lblSystemKonf.Text = "Keine Konfiguration gefunden";
            // 
            // lblServer
            // 
            lblServer.AutoSize = true;
            lblServer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblServer.Location = new System.Drawing.Point(59, 299);
            lblServer.Name = "lblServer";
            lblServer.Size = new System.Drawing.Size(42, 15);
            lblServer.TabIndex = 22;
            lblServer.Text = "Server:";
            // 
            // txtServer
            // 
            txtServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtServer.Enabled = false;
            txtServer.Location = new System.Drawing.Point(159, 296);
            txtServer.Name = "txtServer";
            txtServer.Size = new System.Drawing.Size(228, 23);
            txtServer.TabIndex = 4;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPort.Location = new System.Drawing.Point(393, 299);
            lblPort.Name = "lblPort";
            lblPort.Size = new System.Drawing.Size(32, 15);
            lblPort.TabIndex = 24;
            lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPort.Enabled = false;
            txtPort.Location = new System.Drawing.Point(431, 296);
            txtPort.Name = "txtPort";
            txtPort.Size = new System.Drawing.Size(59, 23);
            txtPort.TabIndex = 5;
            // 
            // lblBenutzer
            // 
            lblBenutzer.AutoSize = true;
            lblBenutzer.ForeColor = System.Drawing.SystemColors.ControlText;
            lblBenutzer.Location = new System.Drawing.Point(59, 333);
            lblBenutzer.Name = "lblBenutzer";
            lblBenutzer.Size = new System.Drawing.Size(86, 15);
            lblBenutzer.TabIndex = 26;
            lblBenutzer.Text = "Benutzername:";
            // 
            // txtBenutzername
            // 
            txtBenutzername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtBenutzername.Enabled = false;
            txtBenutzername.Location = new System.Drawing.Point(159, 330);
            txtBenutzername.Name = "txtBenutzername";
            txtBenutzername.Size = new System.Drawing.Size(228, 23);
            txtBenutzername.TabIndex = 6;
            // 
            // lblPasswort
            // 
            lblPasswort.AutoSize = true;
            lblPasswort.ForeColor = System.Drawing.SystemColors.ControlText;
            lblPasswort.Location = new System.Drawing.Point(59, 367);
            lblPasswort.Name = "lblPasswort";
            lblPasswort.Size = new System.Drawing.Size(57, 15);
            lblPasswort.TabIndex = 28;
            lblPasswort.Text = "Passwort:";
            // 
            // txtPasswort
            // 
            txtPasswort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtPasswort.Enabled = false;
            txtPasswort.Location = new System.Drawing.Point(159, 364);
            txtPasswort.Name = "txtPasswort";
            txtPasswort.Size = new System.Drawing.Size(228, 23);
            txtPasswort.TabIndex = 7;
            txtPasswort.UseSystemPasswordChar = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            Label1.Location = new System.Drawing.Point(59, 405);
            Label1.Name = "Label1";
            Label1.Size = new System.Drawing.Size(172, 15);
            Label1.TabIndex = 31;
            Label1.Text = "Kein Proxy für (untereinander): ";
            // 
            // txtExceptions
            // 
            txtExceptions.ArrowColor = System.Drawing.Color.Gray;
            txtExceptions.ArrowHoverColor = System.Drawing.Color.Gray;
            txtExceptions.ArrowSelectedColor = System.Drawing.Color.Gray;
            txtExceptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtExceptions.DropDownDescriptionFont = new System.Drawing.Font("Microsoft Sans Serif", 7.25f);
            txtExceptions.DropDownFont = new System.Drawing.Font("Segoe UI Semibold", 9f);
            txtExceptions.DropDownImageSize = new System.Drawing.Size(32, 32);
            txtExceptions.DropDownWidth = 428;
            txtExceptions.Enabled = false;
            txtExceptions.Location = new System.Drawing.Point(62, 433);
            txtExceptions.Multiline = true;
            txtExceptions.Name = "txtExceptions";
            txtExceptions.Padding = new Padding(5, 0, 5, 0);
            txtExceptions.Size = new System.Drawing.Size(428, 76);
            txtExceptions.TabIndex = 8;
            txtExceptions.ToolTipText = null;
            txtExceptions.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9f);
            txtExceptions.WaterMarkPadding = new Padding(5);
            txtExceptions.WaterMarkText = "https://www.beispiel.example/";
            // 
            // Border1
            // 
            Border1.DrawingParent = null;
            Border1.Name = "Border1";
            Border1.Parent = this;
            Border1.Visible = true;
            // 
            // frmVerbindungseinstellungen
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new System.Drawing.Size(520, 588);
            CloseBottomButton.BackColor = System.Drawing.Color.Transparent;
            CloseBottomButton.DefaultMode.Border.Color = System.Drawing.Color.LightGray;
            CloseBottomButton.DefaultMode.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.Border.Visible = true;
            CloseBottomButton.DefaultMode.Color = System.Drawing.Color.White;
            CloseBottomButton.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.ImageBox.Border.Visible = false;
            CloseBottomButton.DefaultMode.ImageBox.Image = null;
            CloseBottomButton.DefaultMode.ImageBox.Name = "Control";
            CloseBottomButton.DefaultMode.ImageBox.Parent = null;
            CloseBottomButton.DefaultMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            CloseBottomButton.DefaultMode.Parent = CloseBottomButton;
            CloseBottomButton.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.DefaultMode.Title.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.Title.Border.Visible = false;
            CloseBottomButton.DefaultMode.Title.DotAtEnd = false;
            CloseBottomButton.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.DefaultMode.Title.Name = "Control";
            CloseBottomButton.DefaultMode.Title.Parent = null;
            CloseBottomButton.DefaultMode.Title.Size = new System.Drawing.Size(29, 19);
            CloseBottomButton.DefaultMode.Title.Text = "Schließen";
            CloseBottomButton.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 212);
            CloseBottomButton.HoverMode.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.Border.Visible = true;
            CloseBottomButton.HoverMode.Color = System.Drawing.Color.FromArgb(224, 238, 249);
            CloseBottomButton.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.ImageBox.Border.Visible = false;
            CloseBottomButton.HoverMode.ImageBox.Image = null;
            CloseBottomButton.HoverMode.ImageBox.Name = "Control";
            CloseBottomButton.HoverMode.ImageBox.Parent = null;
            CloseBottomButton.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            CloseBottomButton.HoverMode.Parent = CloseBottomButton;
            CloseBottomButton.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.HoverMode.Title.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.Title.Border.Visible = false;
            CloseBottomButton.HoverMode.Title.DotAtEnd = false;
            CloseBottomButton.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.HoverMode.Title.Name = "Control";
            CloseBottomButton.HoverMode.Title.Parent = null;
            CloseBottomButton.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            CloseBottomButton.HoverMode.Title.Text = "Schließen";
            CloseBottomButton.Name = "Control";
            CloseBottomButton.Parent = null;
            CloseBottomButton.RoundedCorners = true;
            CloseBottomButton.RoundedCornersDiamater = 10;
            CloseBottomButton.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            CloseBottomButton.SelectMode.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.Border.Visible = true;
            CloseBottomButton.SelectMode.Border.Wide = 2;
            CloseBottomButton.SelectMode.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            CloseBottomButton.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.ImageBox.Border.Visible = false;
            CloseBottomButton.SelectMode.ImageBox.Image = null;
            CloseBottomButton.SelectMode.ImageBox.Name = "Control";
            CloseBottomButton.SelectMode.ImageBox.Parent = null;
            CloseBottomButton.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            CloseBottomButton.SelectMode.Parent = CloseBottomButton;
            CloseBottomButton.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.SelectMode.Title.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.Title.Border.Visible = false;
            CloseBottomButton.SelectMode.Title.DotAtEnd = false;
            CloseBottomButton.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.SelectMode.Title.Name = "Control";
            CloseBottomButton.SelectMode.Title.Parent = null;
            CloseBottomButton.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            CloseBottomButton.SelectMode.Title.Text = "Button";
            CloseBottomButton.Size = new System.Drawing.Size(100, 23);
            CloseBottomButton.TabIndex = 0;
            CloseBottomButton.TabStop = false;
            CloseBottomButton.Visible = false;
            Controls.Add(Label1);
            Controls.Add(txtExceptions);
            Controls.Add(txtPasswort);
            Controls.Add(lblPasswort);
            Controls.Add(txtBenutzername);
            Controls.Add(lblBenutzer);
            Controls.Add(txtPort);
            Controls.Add(lblPort);
            Controls.Add(txtServer);
            Controls.Add(lblServer);
            Controls.Add(lblSystemKonf);
            Controls.Add(rbManuell);
            Controls.Add(rbAutomatisch);
            Controls.Add(rbSystem);
            Controls.Add(rbKein);
            Controls.Add(lblTitel2);
            Controls.Add(lblTitel);
            Controls.Add(PictureBox1);
            Controls.Add(btnAbbrechen);
            Controls.Add(btnSpeichern);
            Controls.Add(pbColorArea);
            Font = new System.Drawing.Font("Segoe UI", 9f);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = cClassName;
            SaveBottomButton.BackColor = System.Drawing.Color.Transparent;
            SaveBottomButton.DefaultMode.Border.Color = System.Drawing.Color.LightGray;
            SaveBottomButton.DefaultMode.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.Border.Visible = true;
            SaveBottomButton.DefaultMode.Color = System.Drawing.Color.White;
            SaveBottomButton.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.ImageBox.Border.Visible = false;
            SaveBottomButton.DefaultMode.ImageBox.Image = null;
            SaveBottomButton.DefaultMode.ImageBox.Name = "Control";
            SaveBottomButton.DefaultMode.ImageBox.Parent = null;
            SaveBottomButton.DefaultMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            SaveBottomButton.DefaultMode.Parent = SaveBottomButton;
            SaveBottomButton.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.DefaultMode.Title.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.Title.Border.Visible = false;
            SaveBottomButton.DefaultMode.Title.DotAtEnd = false;
            SaveBottomButton.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.DefaultMode.Title.Name = "Control";
            SaveBottomButton.DefaultMode.Title.Parent = null;
            SaveBottomButton.DefaultMode.Title.Size = new System.Drawing.Size(29, 19);
            SaveBottomButton.DefaultMode.Title.Text = "Speichern";
            SaveBottomButton.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 212);
            SaveBottomButton.HoverMode.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.Border.Visible = true;
            SaveBottomButton.HoverMode.Color = System.Drawing.Color.FromArgb(224, 238, 249);
            SaveBottomButton.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.ImageBox.Border.Visible = false;
            SaveBottomButton.HoverMode.ImageBox.Image = null;
            SaveBottomButton.HoverMode.ImageBox.Name = "Control";
            SaveBottomButton.HoverMode.ImageBox.Parent = null;
            SaveBottomButton.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            SaveBottomButton.HoverMode.Parent = SaveBottomButton;
            SaveBottomButton.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.HoverMode.Title.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.Title.Border.Visible = false;
            SaveBottomButton.HoverMode.Title.DotAtEnd = false;
            SaveBottomButton.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.HoverMode.Title.Name = "Control";
            SaveBottomButton.HoverMode.Title.Parent = null;
            SaveBottomButton.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            SaveBottomButton.HoverMode.Title.Text = "Speichern";
            SaveBottomButton.Name = "Control";
            SaveBottomButton.Parent = null;
            SaveBottomButton.RoundedCorners = true;
            SaveBottomButton.RoundedCornersDiamater = 10;
            SaveBottomButton.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            SaveBottomButton.SelectMode.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.Border.Visible = true;
            SaveBottomButton.SelectMode.Border.Wide = 2;
            SaveBottomButton.SelectMode.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            SaveBottomButton.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.ImageBox.Border.Visible = false;
            SaveBottomButton.SelectMode.ImageBox.Image = null;
            SaveBottomButton.SelectMode.ImageBox.Name = "Control";
            SaveBottomButton.SelectMode.ImageBox.Parent = null;
            SaveBottomButton.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            SaveBottomButton.SelectMode.Parent = SaveBottomButton;
            SaveBottomButton.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.SelectMode.Title.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.Title.Border.Visible = false;
            SaveBottomButton.SelectMode.Title.DotAtEnd = false;
            SaveBottomButton.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.SelectMode.Title.Name = "Control";
            SaveBottomButton.SelectMode.Title.Parent = null;
            SaveBottomButton.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            SaveBottomButton.SelectMode.Title.Text = "Button";
            SaveBottomButton.Size = new System.Drawing.Size(100, 23);
            SaveBottomButton.TabIndex = 0;
            SaveBottomButton.TabStop = false;
            SaveBottomButton.Visible = false;
            Size = new System.Drawing.Size(536, 627);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Verbindungs-Einstellungen";
            Controls.SetChildIndex(pbColorArea, 0);
            Controls.SetChildIndex(btnSpeichern, 0);
            Controls.SetChildIndex(btnAbbrechen, 0);
            Controls.SetChildIndex(PictureBox1, 0);
            Controls.SetChildIndex(lblTitel, 0);
            Controls.SetChildIndex(lblTitel2, 0);
            Controls.SetChildIndex(rbKein, 0);
            Controls.SetChildIndex(rbSystem, 0);
            Controls.SetChildIndex(rbAutomatisch, 0);
            Controls.SetChildIndex(rbManuell, 0);
            Controls.SetChildIndex(lblSystemKonf, 0);
            Controls.SetChildIndex(lblServer, 0);
            Controls.SetChildIndex(txtServer, 0);
            Controls.SetChildIndex(lblPort, 0);
            Controls.SetChildIndex(txtPort, 0);
            Controls.SetChildIndex(lblBenutzer, 0);
            Controls.SetChildIndex(txtBenutzername, 0);
            Controls.SetChildIndex(lblPasswort, 0);
            Controls.SetChildIndex(txtPasswort, 0);
            Controls.SetChildIndex(txtExceptions, 0);
            Controls.SetChildIndex(Label1, 0);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbColorArea).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Each control property follows the same pattern: a private backing field marked
        /// AccessedThroughProperty and a setter marked Synchronized, so concurrent assignments to
        /// the same form instance are serialized.
        /// </summary>
        [AccessedThroughProperty("Border1")]
        private Border _Border1;

        internal virtual Border Border1
        {
            get
            {
                return _Border1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Border1 = value;
            }
        }

        [AccessedThroughProperty("pbColorArea")]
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

        [AccessedThroughProperty("btnAbbrechen")]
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
                // Detaching the handler from the previous button before storing the new one keeps
                // Click from being subscribed twice when the property is reassigned; a null value
                // simply leaves no button wired.
                EventHandler eventHandler = btnAbbrechen_Click;
                if (_btnAbbrechen is object)
                {
                    _btnAbbrechen.Click -= eventHandler;
                }
                _btnAbbrechen = value;
                if (_btnAbbrechen is object)
                {
                    _btnAbbrechen.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("btnSpeichern")]
        private Button _btnSpeichern;

        internal virtual Button btnSpeichern
        {
            get
            {
                return _btnSpeichern;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Same wiring as btnAbbrechen: the save handler follows whichever button is
                // stored, and InitializeComponent's assignment is what first attaches it.
                EventHandler eventHandler = btnSpeichern_Click;
                if (_btnSpeichern is object)
                {
                    _btnSpeichern.Click -= eventHandler;
                }
                _btnSpeichern = value;
                if (_btnSpeichern is object)
                {
                    _btnSpeichern.Click += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("PictureBox1")]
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

        [AccessedThroughProperty("lblTitel")]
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

        [AccessedThroughProperty("rbKein")]
        private RadioButton _rbKein;

        internal virtual RadioButton rbKein
        {
            get
            {
                return _rbKein;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbKein = value;
            }
        }

        [AccessedThroughProperty("lblTitel2")]
        private Label _lblTitel2;

        internal virtual Label lblTitel2
        {
            get
            {
                return _lblTitel2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel2 = value;
            }
        }

        [AccessedThroughProperty("rbManuell")]
        private RadioButton _rbManuell;

        internal virtual RadioButton rbManuell
        {
            get
            {
                return _rbManuell;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // CheckedChanged fires both when this button becomes checked and when another
                // radio button in the group takes the check away, so the handler sees both
                // transitions.
                EventHandler eventHandler = rbManuell_CheckedChanged;
                if (_rbManuell is object)
                {
                    _rbManuell.CheckedChanged -= eventHandler;
                }
                _rbManuell = value;
                if (_rbManuell is object)
                {
                    _rbManuell.CheckedChanged += eventHandler;
                }
            }
        }

        [AccessedThroughProperty("rbAutomatisch")]
        private RadioButton _rbAutomatisch;

        internal virtual RadioButton rbAutomatisch
        {
            get
            {
                return _rbAutomatisch;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbAutomatisch = value;
            }
        }

        [AccessedThroughProperty("rbSystem")]
        private RadioButton _rbSystem;

        internal virtual RadioButton rbSystem
        {
            get
            {
                return _rbSystem;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _rbSystem = value;
            }
        }

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        internal virtual Label Label1
        {
            get
            {
                return _Label1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        [AccessedThroughProperty("txtExceptions")]
        private AdvancedTextBox _txtExceptions;

        internal virtual AdvancedTextBox txtExceptions
        {
            get
            {
                return _txtExceptions;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtExceptions = value;
            }
        }

        [AccessedThroughProperty("txtPasswort")]
        private TextBox _txtPasswort;

        internal virtual TextBox txtPasswort
        {
            get
            {
                return _txtPasswort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPasswort = value;
            }
        }

        [AccessedThroughProperty("lblPasswort")]
        private Label _lblPasswort;

        internal virtual Label lblPasswort
        {
            get
            {
                return _lblPasswort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPasswort = value;
            }
        }

        [AccessedThroughProperty("txtBenutzername")]
        private TextBox _txtBenutzername;

        internal virtual TextBox txtBenutzername
        {
            get
            {
                return _txtBenutzername;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtBenutzername = value;
            }
        }

        [AccessedThroughProperty("lblBenutzer")]
        private Label _lblBenutzer;

        internal virtual Label lblBenutzer
        {
            get
            {
                return _lblBenutzer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblBenutzer = value;
            }
        }

        [AccessedThroughProperty("txtPort")]
        private TextBox _txtPort;

        internal virtual TextBox txtPort
        {
            get
            {
                return _txtPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtPort = value;
            }
        }

        [AccessedThroughProperty("lblPort")]
        private Label _lblPort;

        internal virtual Label lblPort
        {
            get
            {
                return _lblPort;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblPort = value;
            }
        }

        [AccessedThroughProperty("txtServer")]
        private TextBox _txtServer;

        internal virtual TextBox txtServer
        {
            get
            {
                return _txtServer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtServer = value;
            }
        }

        [AccessedThroughProperty("lblServer")]
        private Label _lblServer;

        internal virtual Label lblServer
        {
            get
            {
                return _lblServer;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblServer = value;
            }
        }

        [AccessedThroughProperty("lblSystemKonf")]
        private Label _lblSystemKonf;

        internal virtual Label lblSystemKonf
        {
            get
            {
                return _lblSystemKonf;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSystemKonf = value;
            }
        }

        /// <summary>
        /// Project and class names passed to ErrorF.Show to identify where a reported exception
        /// came from; cClassName also becomes the form's Name in InitializeComponent.
        /// </summary>
        private const string cProjectName = "IxlaVia.Formulare";
        private const string cClassName = "frmVerbindungseinstellungen";
        private const string cRegInternetSettingsPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        private const string cRegProxyEnabledValue = "ProxyEnable";

        /// <summary>
        /// The handlers are attached before InitializeComponent, so size changes made by the
        /// designer code can already run CheckSizeAndLocation, and any exception it raises is
        /// caught and reported there.
        /// </summary>
        public frmVerbindungseinstellungen()
        {
            SizeChanged += frmVerbindungseinstellungen_SizeChanged;
            Load += frmVerbindungseinstellungen_Load;
            InitializeComponent();
        }

        private void CheckSizeAndLocation()
        {
            try
            {
                // The strip is pinned to the bottom inside the border. Assuming Border1 sits at
                // (1,1) with an absolute width of 2, a 520×588 client area and a 51-pixel strip
                // give y = 588 − 51 − 1 = 536, x = 1 and width 520 − 2 = 518. These match the
                // designer values, and the strip keeps its height. The checked blocks turn an
                // arithmetic overflow into an exception, which the catch below reports.
                pbColorArea.Location = new System.Drawing.Point(Border1.GetAbsoluteLocation().X, checked(ClientSize.Height - pbColorArea.Size.Height - Border1.GetAbsoluteLocation().Y));
                pbColorArea.Size = new System.Drawing.Size(checked(ClientSize.Width - Border1.GetAbsoluteSize().Width), pbColorArea.Size.Height);
                // Cancel is right-aligned 15 pixels from the strip's right edge and centred
                // vertically. With the strip at (1,536), width 518 and height 51, and a 97×27
                // button, x = 1 + 518 − 97 − 15 = 407 and y = round(536 + 25.5 − 13.5) = 548.
                btnAbbrechen.Location = new System.Drawing.Point(checked(pbColorArea.Location.X + pbColorArea.Size.Width - btnAbbrechen.Size.Width - 15), checked((int)System.Math.Round(pbColorArea.Location.Y + (pbColorArea.Size.Height / 2d - btnAbbrechen.Size.Height / 2d))));
                // Save is placed 10 pixels left of Cancel on the same row; in the example above, x
                // = 407 − 97 − 10 = 300. It depends on btnAbbrechen already having been moved on
                // the previous line.
                btnSpeichern.Location = new System.Drawing.Point(checked(btnAbbrechen.Location.X - btnSpeichern.Size.Width - 10), btnAbbrechen.Location.Y);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // The exception is reported through ErrorF.Show as a console message, tagged with
                // project, class and calling method. It is then swallowed, and the Visual Basic
                // error state is set and cleared around the call. Every handler and helper below
                // repeats this pattern.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void ResetControls()
        {
            try
            {
                // Checking rbAutomatisch unchecks whichever radio button was checked; if that was
                // rbManuell, its CheckedChanged handler runs and disables the manual fields.
                rbAutomatisch.Checked = true;
                txtServer.Text = "";
                txtPort.Text = "";
                txtBenutzername.Text = "";
                txtPasswort.Text = "";
                txtExceptions.Text = "";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Only the five manual input fields are toggled; their labels and lblSystemKonf stay as
        /// they are, and the fields keep their text while disabled.
        /// </summary>
        private void EnableControls(bool bEnabled)
        {
            try
            {
                txtServer.Enabled = bEnabled;
                txtPort.Enabled = bEnabled;
                txtBenutzername.Enabled = bEnabled;
                txtPasswort.Enabled = bEnabled;
                txtExceptions.Enabled = bEnabled;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void InitProxyConfiguration()
        {
            try
            {
                // Resetting first gives defined values when gProxy is missing: the controls stay
                // empty, rbAutomatisch stays checked, and only the message box is shown.
                ResetControls();
                if (IxlaVia.Function.mVariablen.gProxy is object)
                {
                    // Maps the stored type onto the radio group. For Fehler, or for any value not
                    // listed, rbAutomatisch stays checked from the reset, and Fehler additionally
                    // shows a message box.
                    switch (IxlaVia.Function.mVariablen.gProxy.Typ)
                    {
                        case ProxyTyp.Automatisch:
                            {
                                rbAutomatisch.Checked = true;
                                break;
                            }

                        case ProxyTyp.Fehler:
                            {
                                Interaction.MsgBox("Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                                break;
                            }

                        case ProxyTyp.KeinProxy:
                            {
                                rbKein.Checked = true;
                                break;
                            }

                        case ProxyTyp.Manuell:
                            {
                                rbManuell.Checked = true;
                                break;
                            }

                        case ProxyTyp.SystemProxy:
                            {
                                rbSystem.Checked = true;
                                break;
                            }
                    }
                    // The label keeps its designer text unless ServerDefault is non-empty;
                    // Operators.CompareString treats a null string as equal to "", so null also
                    // leaves the label unchanged.
                    if (Operators.CompareString(IxlaVia.Function.mVariablen.gProxy.ServerDefault, "", false) != 0)
                        lblSystemKonf.Text = "Konfiguration gefunden (Server: " + IxlaVia.Function.mVariablen.gProxy.ServerDefault + ")";
                    // All manual fields are filled whatever the selected type, so values entered
                    // in manual mode are still shown, though disabled, when another mode is
                    // active.
                    txtServer.Text = IxlaVia.Function.mVariablen.gProxy.Server;
                    txtPort.Text = IxlaVia.Function.mVariablen.gProxy.Port;
                    txtBenutzername.Text = IxlaVia.Function.mVariablen.gProxy.Username;
                    txtPasswort.Text = IxlaVia.Function.mVariablen.gProxy.Password;
                    // The bypass list is written one entry per line. For entries ["a", "b"], the
                    // first pass sets the text to "a", because the box is still empty after the
                    // reset, and the second appends "\r\n" + "b".
                    if (IxlaVia.Function.mVariablen.gProxy.Exceptions.Count > 0)
                    {
                        int loopTo = IxlaVia.Function.mVariablen.gProxy.Exceptions.Count - 1;
                        for (int i = 0; i <= loopTo; i++)
                        {
                            if (Operators.CompareString(txtExceptions.Text, "", false) == 0)
                                txtExceptions.Text = IxlaVia.Function.mVariablen.gProxy.Exceptions[i];
                            else
                            {
                                var withBlock = txtExceptions;
                                withBlock.Text = withBlock.Text + "\r\n" + IxlaVia.Function.mVariablen.gProxy.Exceptions[i];
                            }
                        }
                    }
                }
                else
                {
                    Interaction.MsgBox("Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void frmVerbindungseinstellungen_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-runs the bottom-strip layout so the buttons follow the form's new client
                // size.
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void frmVerbindungseinstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                // Values are loaded before layout. Loading may check rbManuell, which enables the
                // fields through its CheckedChanged handler before the form is shown.
                InitProxyConfiguration();
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void rbManuell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Because this runs on both check and uncheck, choosing any other mode disables
                // the manual fields again.
                if (rbManuell.Checked)
                    EnableControls(true);
                else
                {
                    EnableControls(false);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing here leaves gProxy untouched, so any edits made in the dialog are
                // discarded.
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // The checks run in a fixed order and stop at the first checked button. If none is
                // checked, Typ keeps its previous value.
                if (rbAutomatisch.Checked)
                    IxlaVia.Function.mVariablen.gProxy.Typ = ProxyTyp.Automatisch;
                else if (rbKein.Checked)
                    IxlaVia.Function.mVariablen.gProxy.Typ = ProxyTyp.KeinProxy;
                else if (rbManuell.Checked)
                    IxlaVia.Function.mVariablen.gProxy.Typ = ProxyTyp.Manuell;
                else if (rbSystem.Checked)
                    IxlaVia.Function.mVariablen.gProxy.Typ = ProxyTyp.SystemProxy;
                // Server, port and credentials are copied whichever mode is selected, so manual
                // entries survive switching to another mode and back. If gProxy is null, the first
                // access throws; the catch reports it and the form stays open.
                IxlaVia.Function.mVariablen.gProxy.Server = txtServer.Text;
                IxlaVia.Function.mVariablen.gProxy.Port = txtPort.Text;
                IxlaVia.Function.mVariablen.gProxy.Username = txtBenutzername.Text;
                IxlaVia.Function.mVariablen.gProxy.Password = txtPasswort.Text;
                // The list is cleared and rebuilt, not merged. Text is split only on "\r\n", and
                // blank lines are dropped: "a\r\n\r\nb" becomes ["a", "b"], while a line holding
                // only spaces is kept as an entry.
                IxlaVia.Function.mVariablen.gProxy.Exceptions.Clear();
                if (Operators.CompareString(txtExceptions.Text, "", false) != 0)
                {
                    var vsplit = txtExceptions.Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    int loopTo = vsplit.Length - 1;
                    for (int i = 0; i <= loopTo; i++)
                        IxlaVia.Function.mVariablen.gProxy.Exceptions.Add(vsplit[i]);
                }

                // Save persists the updated object and Read reloads it, so gProxy reflects what
                // was stored. Close is reached only if both calls succeed; otherwise the exception
                // is reported and the dialog stays open with its edits.
                IxlaVia.Function.mVariablen.gProxy.Save();
                IxlaVia.Function.mVariablen.gProxy.Read();
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Beispiel-Firma");
                ProjectData.ClearProjectError();
            }
        }
    }
}
