namespace DrataTec.Formulare
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal partial class frmVerbindungseinstellungen : global::DrataTec.Controls.AdvancedForm
    {

        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private global::System.ComponentModel.IContainer components = null;

        public frmVerbindungseinstellungen() : base()
        {
            SizeChanged += new global::System.EventHandler(frmVerbindungseinstellungen_SizeChanged);
            Load += new global::System.EventHandler(frmVerbindungseinstellungen_Load);
            InitializeComponent();
        }

        // WICHTIG: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        // Sie kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(frmVerbindungseinstellungen));
            btnSpeichern = new global::System.Windows.Forms.Button();
            btnAbbrechen = new global::System.Windows.Forms.Button();
            PictureBox1 = new global::System.Windows.Forms.PictureBox();
            pbColorArea = new global::System.Windows.Forms.PictureBox();
            lblTitel = new global::System.Windows.Forms.Label();
            lblTitel2 = new global::System.Windows.Forms.Label();
            rbKein = new global::System.Windows.Forms.RadioButton();
            rbSystem = new global::System.Windows.Forms.RadioButton();
            rbAutomatisch = new global::System.Windows.Forms.RadioButton();
            rbManuell = new global::System.Windows.Forms.RadioButton();
            lblSystemKonf = new global::System.Windows.Forms.Label();
            lblServer = new global::System.Windows.Forms.Label();
            txtServer = new global::System.Windows.Forms.TextBox();
            lblPort = new global::System.Windows.Forms.Label();
            txtPort = new global::System.Windows.Forms.TextBox();
            lblBenutzer = new global::System.Windows.Forms.Label();
            txtBenutzername = new global::System.Windows.Forms.TextBox();
            lblPasswort = new global::System.Windows.Forms.Label();
            txtPasswort = new global::System.Windows.Forms.TextBox();
            Label1 = new global::System.Windows.Forms.Label();
            txtExceptions = new global::DrataTec.Controls.AdvancedTextBox();
            Border1 = new global::DrataTec.Components.Border();
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)pbColorArea).BeginInit();
            SuspendLayout();
            // 
            // btnSpeichern
            // 
            btnSpeichern.Location = new global::System.Drawing.Point(294, 549);
            btnSpeichern.Name = "btnSpeichern";
            btnSpeichern.Size = new global::System.Drawing.Size(97, 27);
            btnSpeichern.TabIndex = 9;
            btnSpeichern.Text = "Speichern";
            btnSpeichern.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Location = new global::System.Drawing.Point(411, 549);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new global::System.Drawing.Size(97, 27);
            btnAbbrechen.TabIndex = 10;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // PictureBox1
            // 
            PictureBox1.Image = global::DrataTec.My.Resources.Resources.Proxy_32;
            PictureBox1.Location = new global::System.Drawing.Point(42, 28);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new global::System.Drawing.Size(32, 32);
            PictureBox1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 14;
            PictureBox1.TabStop = false;
            // 
            // pbColorArea
            // 
            pbColorArea.BackColor = global::System.Drawing.Color.FromArgb(240, 240, 240);
            pbColorArea.Location = new global::System.Drawing.Point(1, 536);
            pbColorArea.Name = "pbColorArea";
            pbColorArea.Size = new global::System.Drawing.Size(518, 51);
            pbColorArea.TabIndex = 11;
            pbColorArea.TabStop = false;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new global::System.Drawing.Font("Segoe UI", 15f);
            lblTitel.Location = new global::System.Drawing.Point(86, 30);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new global::System.Drawing.Size(238, 28);
            lblTitel.TabIndex = 15;
            lblTitel.Text = "Verbindungseinstellungen";
            // 
            // lblTitel2
            // 
            lblTitel2.AutoSize = true;
            lblTitel2.Font = new global::System.Drawing.Font("Segoe UI", 11f);
            lblTitel2.Location = new global::System.Drawing.Point(36, 106);
            lblTitel2.Name = "lblTitel2";
            lblTitel2.Size = new global::System.Drawing.Size(297, 20);
            lblTitel2.TabIndex = 16;
            lblTitel2.Text = "Proxy-Zugriff auf das Internet Konfigurieren";
            // 
            // rbKein
            // 
            rbKein.AutoSize = true;
            rbKein.Location = new global::System.Drawing.Point(40, 176);
            rbKein.Name = "rbKein";
            rbKein.Size = new global::System.Drawing.Size(81, 19);
            rbKein.TabIndex = 1;
            rbKein.Text = "Kein Proxy";
            rbKein.UseVisualStyleBackColor = true;
            // 
            // rbSystem
            // 
            rbSystem.AutoSize = true;
            rbSystem.Location = new global::System.Drawing.Point(40, 209);
            rbSystem.Name = "rbSystem";
            rbSystem.Size = new global::System.Drawing.Size(259, 19);
            rbSystem.TabIndex = 2;
            rbSystem.Text = "Proxy-Einstellungen des Systems verwenden";
            rbSystem.UseVisualStyleBackColor = true;
            // 
            // rbAutomatisch
            // 
            rbAutomatisch.AutoSize = true;
            rbAutomatisch.Checked = true;
            rbAutomatisch.Location = new global::System.Drawing.Point(40, 143);
            rbAutomatisch.Name = "rbAutomatisch";
            rbAutomatisch.Size = new global::System.Drawing.Size(93, 19);
            rbAutomatisch.TabIndex = 0;
            rbAutomatisch.TabStop = true;
            rbAutomatisch.Text = "Automatisch";
            rbAutomatisch.UseVisualStyleBackColor = true;
            // 
            // rbManuell
            // 
            rbManuell.AutoSize = true;
            rbManuell.Location = new global::System.Drawing.Point(40, 263);
            rbManuell.Name = "rbManuell";
            rbManuell.Size = new global::System.Drawing.Size(185, 19);
            rbManuell.TabIndex = 3;
            rbManuell.Text = "Manuelle Proxy-Konfiguration";
            rbManuell.UseVisualStyleBackColor = true;
            // 
            // lblSystemKonf
            // 
            lblSystemKonf.ForeColor = global::System.Drawing.Color.Gray;
            lblSystemKonf.Location = new global::System.Drawing.Point(59, 238);
            lblSystemKonf.Name = "lblSystemKonf";
            lblSystemKonf.Size = new global::System.Drawing.Size(431, 16);
            lblSystemKonf.TabIndex = 21;
            lblSystemKonf.Text = "Keine Konfiguration gefunden";
            // 
            // lblServer
            // 
            lblServer.AutoSize = true;
            lblServer.ForeColor = global::System.Drawing.SystemColors.ControlText;
            lblServer.Location = new global::System.Drawing.Point(59, 299);
            lblServer.Name = "lblServer";
            lblServer.Size = new global::System.Drawing.Size(42, 15);
            lblServer.TabIndex = 22;
            lblServer.Text = "Server:";
            // 
            // txtServer
            // 
            txtServer.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtServer.Enabled = false;
            txtServer.Location = new global::System.Drawing.Point(159, 296);
            txtServer.Name = "txtServer";
            txtServer.Size = new global::System.Drawing.Size(228, 23);
            txtServer.TabIndex = 4;
            // 
            // lblPort
            // 
            lblPort.AutoSize = true;
            lblPort.ForeColor = global::System.Drawing.SystemColors.ControlText;
            lblPort.Location = new global::System.Drawing.Point(393, 299);
            lblPort.Name = "lblPort";
            lblPort.Size = new global::System.Drawing.Size(32, 15);
            lblPort.TabIndex = 24;
            lblPort.Text = "Port:";
            // 
            // txtPort
            // 
            txtPort.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtPort.Enabled = false;
            txtPort.Location = new global::System.Drawing.Point(431, 296);
            txtPort.Name = "txtPort";
            txtPort.Size = new global::System.Drawing.Size(59, 23);
            txtPort.TabIndex = 5;
            // 
            // lblBenutzer
            // 
            lblBenutzer.AutoSize = true;
            lblBenutzer.ForeColor = global::System.Drawing.SystemColors.ControlText;
            lblBenutzer.Location = new global::System.Drawing.Point(59, 333);
            lblBenutzer.Name = "lblBenutzer";
            lblBenutzer.Size = new global::System.Drawing.Size(86, 15);
            lblBenutzer.TabIndex = 26;
            lblBenutzer.Text = "Benutzername:";
            // 
            // txtBenutzername
            // 
            txtBenutzername.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtBenutzername.Enabled = false;
            txtBenutzername.Location = new global::System.Drawing.Point(159, 330);
            txtBenutzername.Name = "txtBenutzername";
            txtBenutzername.Size = new global::System.Drawing.Size(228, 23);
            txtBenutzername.TabIndex = 6;
            // 
            // lblPasswort
            // 
            lblPasswort.AutoSize = true;
            lblPasswort.ForeColor = global::System.Drawing.SystemColors.ControlText;
            lblPasswort.Location = new global::System.Drawing.Point(59, 367);
            lblPasswort.Name = "lblPasswort";
            lblPasswort.Size = new global::System.Drawing.Size(57, 15);
            lblPasswort.TabIndex = 28;
            lblPasswort.Text = "Passwort:";
            // 
            // txtPasswort
            // 
            txtPasswort.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtPasswort.Enabled = false;
            txtPasswort.Location = new global::System.Drawing.Point(159, 364);
            txtPasswort.Name = "txtPasswort";
            txtPasswort.Size = new global::System.Drawing.Size(228, 23);
            txtPasswort.TabIndex = 7;
            txtPasswort.UseSystemPasswordChar = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.ForeColor = global::System.Drawing.SystemColors.ControlText;
            Label1.Location = new global::System.Drawing.Point(59, 405);
            Label1.Name = "Label1";
            Label1.Size = new global::System.Drawing.Size(172, 15);
            Label1.TabIndex = 31;
            Label1.Text = "Kein Proxy für (untereinander): ";
            // 
            // txtExceptions
            // 
            txtExceptions.ArrowColor = global::System.Drawing.Color.Gray;
            txtExceptions.ArrowHoverColor = global::System.Drawing.Color.Gray;
            txtExceptions.ArrowSelectedColor = global::System.Drawing.Color.Gray;
            txtExceptions.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            txtExceptions.DropDownDescriptionFont = new global::System.Drawing.Font("Microsoft Sans Serif", 7.25f);
            txtExceptions.DropDownFont = new global::System.Drawing.Font("Segoe UI Semibold", 9f);
            txtExceptions.DropDownImageSize = new global::System.Drawing.Size(32, 32);
            txtExceptions.DropDownWidth = 428;
            txtExceptions.Enabled = false;
            txtExceptions.Location = new global::System.Drawing.Point(62, 433);
            txtExceptions.Multiline = true;
            txtExceptions.Name = "txtExceptions";
            txtExceptions.Padding = new global::System.Windows.Forms.Padding(5, 0, 5, 0);
            txtExceptions.Size = new global::System.Drawing.Size(428, 76);
            txtExceptions.TabIndex = 8;
            txtExceptions.ToolTipText = null;
            txtExceptions.WaterMarkFont = new global::System.Drawing.Font("Segoe UI", 9f);
            txtExceptions.WaterMarkPadding = new global::System.Windows.Forms.Padding(5);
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
            AutoScaleDimensions = new global::System.Drawing.SizeF(7f, 15f);
            AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            BackColor = global::System.Drawing.Color.White;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new global::System.Drawing.Size(520, 588);
            CloseBottomButton.BackColor = global::System.Drawing.Color.Transparent;
            CloseBottomButton.DefaultMode.Border.Color = global::System.Drawing.Color.LightGray;
            CloseBottomButton.DefaultMode.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.Border.Visible = true;
            CloseBottomButton.DefaultMode.Color = global::System.Drawing.Color.White;
            CloseBottomButton.DefaultMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.ImageBox.Border.Visible = false;
            CloseBottomButton.DefaultMode.ImageBox.Image = null;
            CloseBottomButton.DefaultMode.ImageBox.Name = "Control";
            CloseBottomButton.DefaultMode.ImageBox.Parent = null;
            CloseBottomButton.DefaultMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            CloseBottomButton.DefaultMode.Parent = CloseBottomButton;
            CloseBottomButton.DefaultMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.DefaultMode.Title.Border.DrawingParent = null;
            CloseBottomButton.DefaultMode.Title.Border.Visible = false;
            CloseBottomButton.DefaultMode.Title.DotAtEnd = false;
            CloseBottomButton.DefaultMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.DefaultMode.Title.Name = "Control";
            CloseBottomButton.DefaultMode.Title.Parent = null;
            CloseBottomButton.DefaultMode.Title.Size = new global::System.Drawing.Size(29, 19);
            CloseBottomButton.DefaultMode.Title.Text = "Schließen";
            CloseBottomButton.HoverMode.Border.Color = global::System.Drawing.Color.FromArgb(0, 120, 212);
            CloseBottomButton.HoverMode.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.Border.Visible = true;
            CloseBottomButton.HoverMode.Color = global::System.Drawing.Color.FromArgb(224, 238, 249);
            CloseBottomButton.HoverMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.ImageBox.Border.Visible = false;
            CloseBottomButton.HoverMode.ImageBox.Image = null;
            CloseBottomButton.HoverMode.ImageBox.Name = "Control";
            CloseBottomButton.HoverMode.ImageBox.Parent = null;
            CloseBottomButton.HoverMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            CloseBottomButton.HoverMode.Parent = CloseBottomButton;
            CloseBottomButton.HoverMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.HoverMode.Title.Border.DrawingParent = null;
            CloseBottomButton.HoverMode.Title.Border.Visible = false;
            CloseBottomButton.HoverMode.Title.DotAtEnd = false;
            CloseBottomButton.HoverMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.HoverMode.Title.Name = "Control";
            CloseBottomButton.HoverMode.Title.Parent = null;
            CloseBottomButton.HoverMode.Title.Size = new global::System.Drawing.Size(29, 19);
            CloseBottomButton.HoverMode.Title.Text = "Schließen";
            CloseBottomButton.Name = "Control";
            CloseBottomButton.Parent = null;
            CloseBottomButton.RoundedCorners = true;
            CloseBottomButton.RoundedCornersDiamater = 10;
            CloseBottomButton.SelectMode.Border.Color = global::System.Drawing.Color.FromArgb(0, 120, 215);
            CloseBottomButton.SelectMode.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.Border.Visible = true;
            CloseBottomButton.SelectMode.Border.Wide = 2;
            CloseBottomButton.SelectMode.Color = global::System.Drawing.Color.FromArgb(225, 225, 225);
            CloseBottomButton.SelectMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.ImageBox.Border.Visible = false;
            CloseBottomButton.SelectMode.ImageBox.Image = null;
            CloseBottomButton.SelectMode.ImageBox.Name = "Control";
            CloseBottomButton.SelectMode.ImageBox.Parent = null;
            CloseBottomButton.SelectMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            CloseBottomButton.SelectMode.Parent = CloseBottomButton;
            CloseBottomButton.SelectMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            CloseBottomButton.SelectMode.Title.Border.DrawingParent = null;
            CloseBottomButton.SelectMode.Title.Border.Visible = false;
            CloseBottomButton.SelectMode.Title.DotAtEnd = false;
            CloseBottomButton.SelectMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            CloseBottomButton.SelectMode.Title.Name = "Control";
            CloseBottomButton.SelectMode.Title.Parent = null;
            CloseBottomButton.SelectMode.Title.Size = new global::System.Drawing.Size(29, 19);
            CloseBottomButton.SelectMode.Title.Text = "Button";
            CloseBottomButton.Size = new global::System.Drawing.Size(100, 23);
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
            Font = new global::System.Drawing.Font("Segoe UI", 9f);
            Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmVerbindungseinstellungen";
            SaveBottomButton.BackColor = global::System.Drawing.Color.Transparent;
            SaveBottomButton.DefaultMode.Border.Color = global::System.Drawing.Color.LightGray;
            SaveBottomButton.DefaultMode.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.Border.Visible = true;
            SaveBottomButton.DefaultMode.Color = global::System.Drawing.Color.White;
            SaveBottomButton.DefaultMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.DefaultMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.ImageBox.Border.Visible = false;
            SaveBottomButton.DefaultMode.ImageBox.Image = null;
            SaveBottomButton.DefaultMode.ImageBox.Name = "Control";
            SaveBottomButton.DefaultMode.ImageBox.Parent = null;
            SaveBottomButton.DefaultMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            SaveBottomButton.DefaultMode.Parent = SaveBottomButton;
            SaveBottomButton.DefaultMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.DefaultMode.Title.Border.DrawingParent = null;
            SaveBottomButton.DefaultMode.Title.Border.Visible = false;
            SaveBottomButton.DefaultMode.Title.DotAtEnd = false;
            SaveBottomButton.DefaultMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.DefaultMode.Title.Name = "Control";
            SaveBottomButton.DefaultMode.Title.Parent = null;
            SaveBottomButton.DefaultMode.Title.Size = new global::System.Drawing.Size(29, 19);
            SaveBottomButton.DefaultMode.Title.Text = "Speichern";
            SaveBottomButton.HoverMode.Border.Color = global::System.Drawing.Color.FromArgb(0, 120, 212);
            SaveBottomButton.HoverMode.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.Border.Visible = true;
            SaveBottomButton.HoverMode.Color = global::System.Drawing.Color.FromArgb(224, 238, 249);
            SaveBottomButton.HoverMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.HoverMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.ImageBox.Border.Visible = false;
            SaveBottomButton.HoverMode.ImageBox.Image = null;
            SaveBottomButton.HoverMode.ImageBox.Name = "Control";
            SaveBottomButton.HoverMode.ImageBox.Parent = null;
            SaveBottomButton.HoverMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            SaveBottomButton.HoverMode.Parent = SaveBottomButton;
            SaveBottomButton.HoverMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.HoverMode.Title.Border.DrawingParent = null;
            SaveBottomButton.HoverMode.Title.Border.Visible = false;
            SaveBottomButton.HoverMode.Title.DotAtEnd = false;
            SaveBottomButton.HoverMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.HoverMode.Title.Name = "Control";
            SaveBottomButton.HoverMode.Title.Parent = null;
            SaveBottomButton.HoverMode.Title.Size = new global::System.Drawing.Size(29, 19);
            SaveBottomButton.HoverMode.Title.Text = "Speichern";
            SaveBottomButton.Name = "Control";
            SaveBottomButton.Parent = null;
            SaveBottomButton.RoundedCorners = true;
            SaveBottomButton.RoundedCornersDiamater = 10;
            SaveBottomButton.SelectMode.Border.Color = global::System.Drawing.Color.FromArgb(0, 120, 215);
            SaveBottomButton.SelectMode.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.Border.Visible = true;
            SaveBottomButton.SelectMode.Border.Wide = 2;
            SaveBottomButton.SelectMode.Color = global::System.Drawing.Color.FromArgb(225, 225, 225);
            SaveBottomButton.SelectMode.ImageBox.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.SelectMode.ImageBox.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.ImageBox.Border.Visible = false;
            SaveBottomButton.SelectMode.ImageBox.Image = null;
            SaveBottomButton.SelectMode.ImageBox.Name = "Control";
            SaveBottomButton.SelectMode.ImageBox.Parent = null;
            SaveBottomButton.SelectMode.ImageBox.Size = new global::System.Drawing.Size(0, 0);
            SaveBottomButton.SelectMode.Parent = SaveBottomButton;
            SaveBottomButton.SelectMode.Title.Align = global::System.Drawing.ContentAlignment.MiddleCenter;
            SaveBottomButton.SelectMode.Title.Border.DrawingParent = null;
            SaveBottomButton.SelectMode.Title.Border.Visible = false;
            SaveBottomButton.SelectMode.Title.DotAtEnd = false;
            SaveBottomButton.SelectMode.Title.Font = new global::System.Drawing.Font("Segoe UI", 13f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel);
            SaveBottomButton.SelectMode.Title.Name = "Control";
            SaveBottomButton.SelectMode.Title.Parent = null;
            SaveBottomButton.SelectMode.Title.Size = new global::System.Drawing.Size(29, 19);
            SaveBottomButton.SelectMode.Title.Text = "Button";
            SaveBottomButton.Size = new global::System.Drawing.Size(100, 23);
            SaveBottomButton.TabIndex = 0;
            SaveBottomButton.TabStop = false;
            SaveBottomButton.Visible = false;
            Size = new global::System.Drawing.Size(536, 627);
            StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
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
            ((global::System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)pbColorArea).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private global::DrataTec.Components.Border _Border1;

        internal virtual global::DrataTec.Components.Border Border1
        {
            get
            {
                return _Border1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Border1 = value;
            }
        }

        private global::System.Windows.Forms.PictureBox _pbColorArea;

        internal virtual global::System.Windows.Forms.PictureBox pbColorArea
        {
            get
            {
                return _pbColorArea;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbColorArea = value;
            }
        }

        private global::System.Windows.Forms.Button _btnAbbrechen;

        internal virtual global::System.Windows.Forms.Button btnAbbrechen
        {
            get
            {
                return _btnAbbrechen;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_btnAbbrechen = _btnAbbrechen;
                if (withEventsField_btnAbbrechen is not null)
                {
                    withEventsField_btnAbbrechen.Click -= btnAbbrechen_Click;
                }

                _btnAbbrechen = value;
                if (_btnAbbrechen is not null)
                {
                    _btnAbbrechen.Click += btnAbbrechen_Click;
                }
            }
        }

        private global::System.Windows.Forms.Button _btnSpeichern;

        internal virtual global::System.Windows.Forms.Button btnSpeichern
        {
            get
            {
                return _btnSpeichern;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_btnSpeichern = _btnSpeichern;
                if (withEventsField_btnSpeichern is not null)
                {
                    withEventsField_btnSpeichern.Click -= btnSpeichern_Click;
                }

                _btnSpeichern = value;
                if (_btnSpeichern is not null)
                {
                    _btnSpeichern.Click += btnSpeichern_Click;
                }
            }
        }

        private global::System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual global::System.Windows.Forms.PictureBox PictureBox1
        {
            get
            {
                return _PictureBox1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private global::System.Windows.Forms.Label _lblTitel;

        internal virtual global::System.Windows.Forms.Label lblTitel
        {
            get
            {
                return _lblTitel;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel = value;
            }
        }

        private global::System.Windows.Forms.RadioButton _rbKein;

        internal virtual global::System.Windows.Forms.RadioButton rbKein
        {
            get
            {
                return _rbKein;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbKein = value;
            }
        }

        private global::System.Windows.Forms.Label _lblTitel2;

        internal virtual global::System.Windows.Forms.Label lblTitel2
        {
            get
            {
                return _lblTitel2;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTitel2 = value;
            }
        }

        private global::System.Windows.Forms.RadioButton _rbManuell;

        internal virtual global::System.Windows.Forms.RadioButton rbManuell
        {
            get
            {
                return _rbManuell;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var withEventsField_rbManuell = _rbManuell;
                if (withEventsField_rbManuell is not null)
                {
                    withEventsField_rbManuell.CheckedChanged -= rbManuell_CheckedChanged;
                }

                _rbManuell = value;
                if (_rbManuell is not null)
                {
                    _rbManuell.CheckedChanged += rbManuell_CheckedChanged;
                }
            }
        }

        private global::System.Windows.Forms.RadioButton _rbAutomatisch;

        internal virtual global::System.Windows.Forms.RadioButton rbAutomatisch
        {
            get
            {
                return _rbAutomatisch;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbAutomatisch = value;
            }
        }

        private global::System.Windows.Forms.RadioButton _rbSystem;

        internal virtual global::System.Windows.Forms.RadioButton rbSystem
        {
            get
            {
                return _rbSystem;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbSystem = value;
            }
        }

        private global::System.Windows.Forms.Label _Label1;

        internal virtual global::System.Windows.Forms.Label Label1
        {
            get
            {
                return _Label1;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        private global::DrataTec.Controls.AdvancedTextBox _txtExceptions;

        internal virtual global::DrataTec.Controls.AdvancedTextBox txtExceptions
        {
            get
            {
                return _txtExceptions;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtExceptions = value;
            }
        }

        private global::System.Windows.Forms.TextBox _txtPasswort;

        internal virtual global::System.Windows.Forms.TextBox txtPasswort
        {
            get
            {
                return _txtPasswort;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtPasswort = value;
            }
        }

        private global::System.Windows.Forms.Label _lblPasswort;

        internal virtual global::System.Windows.Forms.Label lblPasswort
        {
            get
            {
                return _lblPasswort;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblPasswort = value;
            }
        }

        private global::System.Windows.Forms.TextBox _txtBenutzername;

        internal virtual global::System.Windows.Forms.TextBox txtBenutzername
        {
            get
            {
                return _txtBenutzername;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtBenutzername = value;
            }
        }

        private global::System.Windows.Forms.Label _lblBenutzer;

        internal virtual global::System.Windows.Forms.Label lblBenutzer
        {
            get
            {
                return _lblBenutzer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblBenutzer = value;
            }
        }

        private global::System.Windows.Forms.TextBox _txtPort;

        internal virtual global::System.Windows.Forms.TextBox txtPort
        {
            get
            {
                return _txtPort;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtPort = value;
            }
        }

        private global::System.Windows.Forms.Label _lblPort;

        internal virtual global::System.Windows.Forms.Label lblPort
        {
            get
            {
                return _lblPort;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblPort = value;
            }
        }

        private global::System.Windows.Forms.TextBox _txtServer;

        internal virtual global::System.Windows.Forms.TextBox txtServer
        {
            get
            {
                return _txtServer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _txtServer = value;
            }
        }

        private global::System.Windows.Forms.Label _lblServer;

        internal virtual global::System.Windows.Forms.Label lblServer
        {
            get
            {
                return _lblServer;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblServer = value;
            }
        }

        private global::System.Windows.Forms.Label _lblSystemKonf;

        internal virtual global::System.Windows.Forms.Label lblSystemKonf
        {
            get
            {
                return _lblSystemKonf;
            }

            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblSystemKonf = value;
            }
        }
    }
}
