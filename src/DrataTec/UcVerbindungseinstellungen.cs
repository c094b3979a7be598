/*
 * A WinForms user control that shows the proxy settings held in the public gProxy object and
 * writes the user's edits back into it. When the control loads, InitProxyConfiguration clears the
 * inputs, picks the radio button that matches gProxy.Typ, fills server, port, user and password,
 * and joins the exception list into a multiline box. Checking or unchecking the manual radio
 * button turns the five text inputs on or off together. The save button copies the radio choice
 * and the inputs back into gProxy, rebuilds its exception list from the box's lines, and then
 * calls Save and Read. Every handler catches its own exceptions, reports them through ErrorF and
 * calls ProjectData.ClearProjectError.
 */
namespace DrataTec
{
    using DrataTec.Constants;
    using DrataTec.Function;
    using DrataTec.Controls;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [DesignerGenerated]
    internal class UcVerbindungseinstellungen : UserControl
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent never
        /// assigns it, so it stays null.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Each field below backs a property of the same name without the underscore;
        /// InitializeComponent assigns through those properties, so only the two setters that wire
        /// events have any effect beyond storing the field.
        /// </summary>
        [AccessedThroughProperty("lblTitel")]
        private Label _lblTitel;
        [AccessedThroughProperty("lblTitel2")]
        private Label _lblTitel2;
        [AccessedThroughProperty("lblSystemKonf")]
        private Label _lblSystemKonf;
        [AccessedThroughProperty("rbAutomatisch")]
        private RadioButton _rbAutomatisch;
        [AccessedThroughProperty("rbSystem")]
        private RadioButton _rbSystem;
        [AccessedThroughProperty("rbKein")]
        private RadioButton _rbKein;
        [AccessedThroughProperty("Label1")]
        private Label _Label1;
        [AccessedThroughProperty("txtPasswort")]
        private TextBox _txtPasswort;
        [AccessedThroughProperty("lblPasswort")]
        private Label _lblPasswort;
        [AccessedThroughProperty("txtBenutzername")]
        private TextBox _txtBenutzername;
        [AccessedThroughProperty("lblBenutzer")]
        private Label _lblBenutzer;
        [AccessedThroughProperty("txtPort")]
        private TextBox _txtPort;
        [AccessedThroughProperty("lblPort")]
        private Label _lblPort;
        [AccessedThroughProperty("txtServer")]
        private TextBox _txtServer;
        [AccessedThroughProperty("lblServer")]
        private Label _lblServer;
        [AccessedThroughProperty("rbManuell")]
        private RadioButton _rbManuell;
        [AccessedThroughProperty("txtExceptions")]
        private AdvancedTextBox _txtExceptions;
        [AccessedThroughProperty("btnSpeichern")]
        private Button _btnSpeichern;
        /// <summary>
        /// Shared state for the whole control: the Load handler reads it and the save button writes
        /// to it, so the caller must assign it before the control's Load event fires.
        /// </summary>
        public Function.Proxy2 gProxy;

        /// <summary>
        /// These two constants label error reports sent to ErrorF; the Load handler passes the same
        /// strings as literals.
        /// </summary>
        private const string cProjectName = "IxlaVia.Formulare";
        private const string cClassName = "frmVerbindungseinstellungen";

        private const string cRegInternetSettingsPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        private const string cRegProxyEnabledValue = "ProxyEnable";

        /// <summary>
        /// The Load handler is attached before InitializeComponent, but Load only fires once the
        /// control is first shown, so by then every control already exists.
        /// </summary>
        public UcVerbindungseinstellungen()
        {
            this.Load += new EventHandler(this.UcVerbindungseinstellungen_Load);
            this.InitializeComponent();
        }

        /// <summary>
        /// The finally block makes base.Dispose run even if disposing the components container
        /// throws.
        /// </summary>
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (this.components != null))
                    this.components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Builds the controls. rbAutomatisch starts checked and all five text inputs start
        /// disabled, which matches rbManuell being unchecked. The password box masks its text with
        /// the system password character.
        /// </summary>
        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lblTitel = new Label();
            this.lblTitel2 = new Label();
            this.lblSystemKonf = new Label();
            this.rbAutomatisch = new RadioButton();
            this.rbSystem = new RadioButton();
            this.rbKein = new RadioButton();
            this.Label1 = new Label();
            this.txtPasswort = new TextBox();
            this.lblPasswort = new Label();
            this.txtBenutzername = new TextBox();
            this.lblBenutzer = new Label();
            this.txtPort = new TextBox();
            this.lblPort = new Label();
            this.txtServer = new TextBox();
            this.lblServer = new Label();
            this.rbManuell = new RadioButton();
            this.txtExceptions = new Controls.AdvancedTextBox();
            this.btnSpeichern = new Button();
            this.SuspendLayout();
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Segoe UI", 15f);
            this.lblTitel.Location = new System.Drawing.Point(3, 3);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(238, 28);
            this.lblTitel.TabIndex = 0x10;
            this.lblTitel.Text = "Verbindungseinstellungen";
            this.lblTitel2.AutoSize = true;
            this.lblTitel2.Font = new System.Drawing.Font("Segoe UI", 11f);
            this.lblTitel2.Location = new System.Drawing.Point(4, 46);
            this.lblTitel2.Name = "lblTitel2";
            this.lblTitel2.Size = new System.Drawing.Size(297, 20);
            this.lblTitel2.TabIndex = 0x11;
            this.lblTitel2.Text = "Proxy-Zugriff auf das Internet Konfigurieren";
            this.lblSystemKonf.ForeColor = System.Drawing.Color.Gray;
            this.lblSystemKonf.Location = new System.Drawing.Point(0x15, 0x70);
            this.lblSystemKonf.Name = "lblSystemKonf";
            this.lblSystemKonf.Size = new System.Drawing.Size(0x1af, 0x10);
            this.lblSystemKonf.TabIndex = 0x19;
            this.lblSystemKonf.Text = "Keine Konfiguration gefunden";
            this.rbAutomatisch.AutoSize = true;
            this.rbAutomatisch.Checked = true;
            this.rbAutomatisch.Location = new System.Drawing.Point(0x18, 0x52);
            this.rbAutomatisch.Name = "rbAutomatisch";
            this.rbAutomatisch.Size = new System.Drawing.Size(0x53, 0x11);
            this.rbAutomatisch.TabIndex = 0x16;
            this.rbAutomatisch.TabStop = true;
            this.rbAutomatisch.Text = "Automatisch";
            this.rbAutomatisch.UseVisualStyleBackColor = true;
            this.rbSystem.AutoSize = true;
            this.rbSystem.Location = new System.Drawing.Point(0xe0, 0x52);
            this.rbSystem.Name = "rbSystem";
            this.rbSystem.Size = new System.Drawing.Size(0xeb, 0x11);
            this.rbSystem.TabIndex = 0x18;
            this.rbSystem.Text = "Proxy-Einstellungen des Systems verwenden";
            this.rbSystem.UseVisualStyleBackColor = true;
            this.rbKein.AutoSize = true;
            this.rbKein.Location = new System.Drawing.Point(0x7d, 0x52);
            this.rbKein.Name = "rbKein";
            this.rbKein.Size = new System.Drawing.Size(0x4b, 0x11);
            this.rbKein.TabIndex = 0x17;
            this.rbKein.Text = "Kein Proxy";
            this.rbKein.UseVisualStyleBackColor = true;
            this.Label1.AutoSize = true;
            this.Label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Label1.Location = new System.Drawing.Point(0x2b, 0x112);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(0x98, 13);
            this.Label1.TabIndex = 0x29;
            this.Label1.Text = "Kein Proxy für (untereinander): ";
            this.txtPasswort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPasswort.Enabled = false;
            this.txtPasswort.Location = new System.Drawing.Point(0x8f, 230);
            this.txtPasswort.Name = "txtPasswort";
            this.txtPasswort.Size = new System.Drawing.Size(0xe4, 20);
            this.txtPasswort.TabIndex = 0x24;
            this.txtPasswort.UseSystemPasswordChar = true;
            this.lblPasswort.AutoSize = true;
            this.lblPasswort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPasswort.Location = new System.Drawing.Point(0x2b, 0xe9);
            this.lblPasswort.Name = "lblPasswort";
            this.lblPasswort.Size = new System.Drawing.Size(0x35, 13);
            this.lblPasswort.TabIndex = 40;
            this.lblPasswort.Text = "Passwort:";
            this.txtBenutzername.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBenutzername.Enabled = false;
            this.txtBenutzername.Location = new System.Drawing.Point(0x8f, 0xc4);
            this.txtBenutzername.Name = "txtBenutzername";
            this.txtBenutzername.Size = new System.Drawing.Size(0xe4, 20);
            this.txtBenutzername.TabIndex = 0x23;
            this.lblBenutzer.AutoSize = true;
            this.lblBenutzer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBenutzer.Location = new System.Drawing.Point(0x2b, 0xc7);
            this.lblBenutzer.Name = "lblBenutzer";
            this.lblBenutzer.Size = new System.Drawing.Size(0x4e, 13);
            this.lblBenutzer.TabIndex = 0x27;
            this.lblBenutzer.Text = "Benutzername:";
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Enabled = false;
            this.txtPort.Location = new System.Drawing.Point(0x19f, 0xa2);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(0x59, 20);
            this.txtPort.TabIndex = 0x22;
            this.lblPort.AutoSize = true;
            this.lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPort.Location = new System.Drawing.Point(0x179, 0xa5);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(0x1d, 13);
            this.lblPort.TabIndex = 0x26;
            this.lblPort.Text = "Port:";
            this.txtServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServer.Enabled = false;
            this.txtServer.Location = new System.Drawing.Point(0x8f, 0xa2);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(0xe4, 20);
            this.txtServer.TabIndex = 0x21;
            this.lblServer.AutoSize = true;
            this.lblServer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblServer.Location = new System.Drawing.Point(0x2b, 0xa5);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(0x29, 13);
            this.lblServer.TabIndex = 0x25;
            this.lblServer.Text = "Server:";
            this.rbManuell.AutoSize = true;
            this.rbManuell.Location = new System.Drawing.Point(0x18, 140);
            this.rbManuell.Name = "rbManuell";
            this.rbManuell.Size = new System.Drawing.Size(0xa2, 17);
            this.rbManuell.TabIndex = 0x20;
            this.rbManuell.Text = "Manuelle Proxy-Konfiguration";
            this.rbManuell.UseVisualStyleBackColor = true;
            this.txtExceptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExceptions.Enabled = false;
            this.txtExceptions.Location = new System.Drawing.Point(0x2e, 0x126);
            this.txtExceptions.Multiline = true;
            this.txtExceptions.Name = "txtExceptions";
            this.txtExceptions.Size = new System.Drawing.Size(0x1ca, 0x54);
            this.txtExceptions.TabIndex = 0x2a;
            this.txtExceptions.ToolTipText = null;
            this.txtExceptions.WaterMarkFont = new System.Drawing.Font("Segoe UI", 9f);
            this.txtExceptions.WaterMarkPadding = new Padding(5, 5, 5, 5);
            this.txtExceptions.WaterMarkText = "https://www.vendor.example/";
            this.btnSpeichern.Location = new System.Drawing.Point(0x217, 0x15f);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(0x61, 0x1b);
            this.btnSpeichern.TabIndex = 0x2b;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.btnSpeichern);
            base.Controls.Add(this.txtExceptions);
            base.Controls.Add(this.Label1);
            base.Controls.Add(this.txtPasswort);
            base.Controls.Add(this.lblPasswort);
            base.Controls.Add(this.txtBenutzername);
            base.Controls.Add(this.lblBenutzer);
            base.Controls.Add(this.txtPort);
            base.Controls.Add(this.lblPort);
            base.Controls.Add(this.txtServer);
            base.Controls.Add(this.lblServer);
            base.Controls.Add(this.rbManuell);
            base.Controls.Add(this.lblSystemKonf);
            base.Controls.Add(this.rbAutomatisch);
            base.Controls.Add(this.rbSystem);
            base.Controls.Add(this.rbKein);
            base.Controls.Add(this.lblTitel2);
            base.Controls.Add(this.lblTitel);
            base.Name = "UcVerbindungseinstellungen";
            base.Size = new System.Drawing.Size(0x27b, 390);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The plain properties return and store their field; the Synchronized attribute makes each
        /// setter lock on this instance while it runs.
        /// </summary>
        internal virtual Label lblTitel
        {
            get
            {
                return this._lblTitel;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblTitel = value;
            }
        }

        internal virtual Label lblTitel2
        {
            get
            {
                return this._lblTitel2;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblTitel2 = value;
            }
        }

        internal virtual Label lblSystemKonf
        {
            get
            {
                return this._lblSystemKonf;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblSystemKonf = value;
            }
        }

        internal virtual RadioButton rbAutomatisch
        {
            get
            {
                return this._rbAutomatisch;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._rbAutomatisch = value;
            }
        }

        internal virtual RadioButton rbSystem
        {
            get
            {
                return this._rbSystem;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._rbSystem = value;
            }
        }

        internal virtual RadioButton rbKein
        {
            get
            {
                return this._rbKein;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._rbKein = value;
            }
        }

        internal virtual Label Label1
        {
            get
            {
                return this._Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._Label1 = value;
            }
        }

        internal virtual TextBox txtPasswort
        {
            get
            {
                return this._txtPasswort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtPasswort = value;
            }
        }

        internal virtual Label lblPasswort
        {
            get
            {
                return this._lblPasswort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPasswort = value;
            }
        }

        internal virtual TextBox txtBenutzername
        {
            get
            {
                return this._txtBenutzername;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtBenutzername = value;
            }
        }

        internal virtual Label lblBenutzer
        {
            get
            {
                return this._lblBenutzer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblBenutzer = value;
            }
        }

        internal virtual TextBox txtPort
        {
            get
            {
                return this._txtPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtPort = value;
            }
        }

        internal virtual Label lblPort
        {
            get
            {
                return this._lblPort;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblPort = value;
            }
        }

        internal virtual TextBox txtServer
        {
            get
            {
                return this._txtServer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtServer = value;
            }
        }

        internal virtual Label lblServer
        {
            get
            {
                return this._lblServer;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._lblServer = value;
            }
        }

        internal virtual RadioButton rbManuell
        {
            get
            {
                return this._rbManuell;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // set CheckedChanged event handler
                EventHandler handler = this.rbManuell_CheckedChanged;
                // The handler is detached from the old instance before the swap and attached to
                // the new one. Replacing the button then never leaves a stale subscription or a
                // doubled one. The first assignment in InitializeComponent is what hooks
                // CheckedChanged.
                var controlVar = this._rbManuell;
                if (controlVar != null)
                    controlVar.CheckedChanged -= handler;
                this._rbManuell = value;
                controlVar = this._rbManuell;
                if (controlVar != null)
                    controlVar.CheckedChanged += handler;
            }
        }

        internal virtual AdvancedTextBox txtExceptions
        {
            get
            {
                return this._txtExceptions;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                this._txtExceptions = value;
            }
        }

        internal virtual Button btnSpeichern
        {
            get
            {
                return this._btnSpeichern;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // set Click event handler
                EventHandler handler = this.btnSpeichern_Click;
                // Same detach-then-attach pattern as rbManuell, so Click reaches
                // btnSpeichern_Click exactly once for the current button.
                var controlVar = this._btnSpeichern;
                if (controlVar != null)
                    controlVar.Click -= handler;
                this._btnSpeichern = value;
                controlVar = this._btnSpeichern;
                if (controlVar != null)
                    controlVar.Click += handler;
            }
        }

        private void UcVerbindungseinstellungen_Load(object sender, EventArgs e)
        {
            try
            {
                this.InitProxyConfiguration();
            }
            catch (Exception ex)
            {
                // Reports through ErrorF with the same project and class labels as the
                // cProjectName and cClassName constants, then clears the VB project error so
                // loading goes on.
                ErrorF.Show(MessageTyp.Console, "IxlaVia.Formulare", "frmVerbindungseinstellungen", ErrorF.GetCalledMethod("frmVerbindungseinstellungen", 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Returns the form to its default state: Automatic selected and all inputs empty. Setting
        /// rbAutomatisch.Checked unchecks the other radio buttons in the same container. If
        /// rbManuell was checked, that raises its CheckedChanged event and disables the inputs.
        /// </summary>
        private void ResetControls()
        {
            try
            {
                rbAutomatisch.Checked = true;
                txtServer.Text = "";
                txtPort.Text = "";
                txtBenutzername.Text = "";
                txtPasswort.Text = "";
                txtExceptions.Text = "";
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Switches server, port, user, password and exceptions on or off as one group;
        /// rbManuell_CheckedChanged is its only caller.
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
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Fills the form from gProxy. It must run after gProxy is set, because a null gProxy only
        /// produces a message box and leaves the reset defaults in place.
        /// </summary>
        private void InitProxyConfiguration()
        {
            try
            {
                // Resetting first matters because the exception loop below appends to
                // txtExceptions; without it, a second load would add the lines onto text left from
                // the earlier one.
                this.ResetControls();
                if (this.gProxy != null)
                {
                    // For Fehler, and for any Typ value not listed, the Automatic choice set by
                    // ResetControls remains selected. In the Fehler case a warning is also shown,
                    // but the fields below are still filled.
                    switch (this.gProxy.Typ)
                    {
                        case Proxy2.ProxyTyp.Automatisch:
                            this.rbAutomatisch.Checked = true;
                            break;

                        case Proxy2.ProxyTyp.Fehler:
                            Interaction.MsgBox(@"Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                            break;

                        case Proxy2.ProxyTyp.KeinProxy:
                            this.rbKein.Checked = true;
                            break;

                        case Proxy2.ProxyTyp.Manuell:
                            this.rbManuell.Checked = true;
                            break;

                        case Proxy2.ProxyTyp.SystemProxy:
                            this.rbSystem.Checked = true;
                            break;
                    }
                    // CompareString with false compares binary and treats a null string as empty,
                    // so a null or empty ServerDefault keeps the designer text saying that no
                    // configuration was found.
                    if (Operators.CompareString(this.gProxy.ServerDefault, "", false) != 0)
                    {
                        this.lblSystemKonf.Text = @"Konfiguration gefunden (Server: " + this.gProxy.ServerDefault + @")";
                    }
                    // The values are copied whatever the type is, so disabled boxes still show and
                    // later save the stored manual settings.
                    this.txtServer.Text = this.gProxy.Server;
                    this.txtPort.Text = this.gProxy.Port;
                    this.txtBenutzername.Text = this.gProxy.Username;
                    this.txtPasswort.Text = this.gProxy.Password;
                    // Joins the entries with CRLF. Example: ["localhost", "*.lan"] first sets
                    // "localhost", and the next pass makes "localhost\r\n*.lan". An empty first
                    // entry leaves the box empty, so the next entry is placed without a leading
                    // separator.
                    if (this.gProxy.Exceptions.Count > 0)
                    {
                        int num2 = this.gProxy.Exceptions.Count - 1;
                        int num1 = 0;
                        while (num1 <= num2)
                        {
                            if (Operators.CompareString(this.txtExceptions.Text, "", false) == 0)
                            {
                                this.txtExceptions.Text = this.gProxy.Exceptions[num1];
                            }
                            else
                            {
                                this.txtExceptions.Text = this.txtExceptions.Text + "\r\n" + this.gProxy.Exceptions[num1];
                            }
                            checked { ++num1; }
                        }
                    }
                }
                else
                {
                    // A null gProxy reaches this branch; the inputs keep the empty values set by
                    // ResetControls.
                    Interaction.MsgBox(@"Es wurde ein Fehler beim Lesen der Proxy-Einstellungen gefunden. Bitte Starten Sie das Programm neu.", MsgBoxStyle.Exclamation, "IxlaVia");
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Writes the form into gProxy and persists it. If gProxy is null, the first assignment
        /// throws and the catch block reports the error, so nothing is saved.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                // The buttons are checked in the order Automatic, none, manual, system; if none is
                // checked, Typ keeps its previous value.
                if (this.rbAutomatisch.Checked) this.gProxy.Typ = Proxy2.ProxyTyp.Automatisch;
                else if (this.rbKein.Checked) this.gProxy.Typ = Proxy2.ProxyTyp.KeinProxy;
                else if (this.rbManuell.Checked) this.gProxy.Typ = Proxy2.ProxyTyp.Manuell;
                else if (this.rbSystem.Checked) this.gProxy.Typ = Proxy2.ProxyTyp.SystemProxy;

                this.gProxy.Server = this.txtServer.Text;
                this.gProxy.Port = this.txtPort.Text;
                this.gProxy.Username = this.txtBenutzername.Text;
                this.gProxy.Password = this.txtPasswort.Text;
                // The list is cleared and rebuilt, so lines deleted from the box also disappear
                // from gProxy.Exceptions.
                this.gProxy.Exceptions.Clear();
                if (Operators.CompareString(this.txtExceptions.Text, "", false) != 0)
                {
                    // The text is split only on CRLF and empty entries are dropped. Example:
                    // "a\r\n\r\nb" gives ["a", "b"]. A line holding only spaces is kept as it is,
                    // and a lone "\n" stays inside its entry.
                    string[] strArray = this.txtExceptions.Text.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                    int num2 = strArray.Length - 1;
                    for (int i = 0; i <= num2; ++i)
                    {
                        this.gProxy.Exceptions.Add(strArray[i]);
                    }
                }
                // Save stores the values, and Read then reloads gProxy. The form's inputs are not
                // refreshed from the reloaded values here.
                this.gProxy.Save();
                this.gProxy.Read();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// CheckedChanged fires both when rbManuell becomes checked and when it becomes unchecked.
        /// Choosing any other radio button therefore disables the manual inputs, and choosing
        /// Manual enables them.
        /// </summary>
        private void rbManuell_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbManuell.Checked) EnableControls(true);
                else { EnableControls(false); }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
