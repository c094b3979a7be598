using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameStartInfo : System.Windows.Forms.UserControl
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
            lblText1 = new System.Windows.Forms.Label();
            lblText2 = new System.Windows.Forms.Label();
            lblText3 = new System.Windows.Forms.Label();
            lblText4 = new System.Windows.Forms.LinkLabel();
            lblEULA = new System.Windows.Forms.LinkLabel();
            chBoxLizenz = new DrataTec.Controls.AdvancedCheckBox();
            SuspendLayout();
            // 
            // lblText1
            // 
            lblText1.Font = new System.Drawing.Font("Segoe UI", 10.0f);
            lblText1.Location = new System.Drawing.Point(0, 0);
            lblText1.Name = "lblText1";
            lblText1.Size = new System.Drawing.Size(541, 39);
            lblText1.TabIndex = 0;
            lblText1.Text = "Bevor Sie beginnen, müssen wir einige Dinge so einrichten, damit Sie Ihre Instal" + "lation konfigurieren können.";
            // 
            // lblText2
            // 
            lblText2.Font = new System.Drawing.Font("Segoe UI Semibold", 10.0f);
            lblText2.Location = new System.Drawing.Point(0, 51);
            lblText2.Name = "lblText2";
            lblText2.Size = new System.Drawing.Size(538, 21);
            lblText2.TabIndex = 1;
            lblText2.Text = "Für die Installation wird eine Verbindung zum Internet benötigt.";
            // 
            // lblText3
            // 
            lblText3.Font = new System.Drawing.Font("Segoe UI", 10.0f);
            lblText3.Location = new System.Drawing.Point(0, 72);
            lblText3.Name = "lblText3";
            lblText3.Size = new System.Drawing.Size(541, 38);
            lblText3.TabIndex = 2;
            lblText3.Text = "Zum Einstellen eines Proxy-Servers kann hierzu die Schaltfläche unten links betät" + "igt werden." + "\r\n";
            // 
            // lblText4
            // 
            lblText4.Font = new System.Drawing.Font("Segoe UI", 10.0f);
            lblText4.LinkArea = new System.Windows.Forms.LinkArea(56, 20);
            lblText4.LinkColor = System.Drawing.Color.FromArgb(49, 88, 143);
            lblText4.Location = new System.Drawing.Point(0, 126);
            lblText4.Name = "lblText4";
            lblText4.Size = new System.Drawing.Size(538, 33);
            lblText4.TabIndex = 3;
            lblText4.TabStop = true;
            lblText4.Text = "Weitere Informationen zum Datenschutz finden Sie in der Datenschutzerklä" + "rung." + "\r\n";
            lblText4.UseCompatibleTextRendering = true;
            // 
            // lblEULA
            // 
            lblEULA.Font = new System.Drawing.Font("Segoe UI", 10.0f);
            lblEULA.LinkArea = new System.Windows.Forms.LinkArea(40, 26);
            lblEULA.LinkColor = System.Drawing.Color.FromArgb(49, 88, 143);
            lblEULA.Location = new System.Drawing.Point(28, 197);
            lblEULA.Name = "lblEULA";
            lblEULA.Size = new System.Drawing.Size(510, 38);
            lblEULA.TabIndex = 5;
            lblEULA.TabStop = true;
            lblEULA.Text = "Hiermit akzeptieren wir die allgemeinen Software-Lizenzbedingungen zu Installatio" + "n der Software";
            lblEULA.UseCompatibleTextRendering = true;
            // 
            // chBoxLizenz
            // 
            chBoxLizenz.Border.Default.DrawingParent = null;
            chBoxLizenz.Border.Default.Visible = false;
            chBoxLizenz.Border.Hover.DrawingParent = null;
            chBoxLizenz.Border.Hover.Visible = false;
            chBoxLizenz.Border.Selected.DrawingParent = null;
            chBoxLizenz.Border.Selected.Visible = false;
            chBoxLizenz.Border.SelectedHover.DrawingParent = null;
            chBoxLizenz.Border.SelectedHover.Visible = false;
            chBoxLizenz.BoxBackColor.Default = System.Drawing.Color.White;
            chBoxLizenz.BoxBackColor.Hover = System.Drawing.Color.White;
            chBoxLizenz.BoxBackColor.Selected = System.Drawing.Color.White;
            chBoxLizenz.BoxBackColor.SelectedHover = System.Drawing.Color.White;
            chBoxLizenz.BoxColor.Default = System.Drawing.Color.Black;
            chBoxLizenz.BoxColor.Hover = System.Drawing.Color.FromArgb(25, 109, 170);
            chBoxLizenz.BoxColor.Selected = System.Drawing.Color.Black;
            chBoxLizenz.BoxColor.SelectedHover = System.Drawing.Color.FromArgb(25, 109, 170);
            chBoxLizenz.BoxSize = new System.Drawing.Size(17, 17);
            chBoxLizenz.CheckedColor.Default = System.Drawing.Color.Black;
            chBoxLizenz.CheckedColor.Hover = System.Drawing.Color.FromArgb(25, 109, 170);
            chBoxLizenz.CheckedColor.Selected = System.Drawing.Color.Black;
            chBoxLizenz.CheckedColor.SelectedHover = System.Drawing.Color.FromArgb(25, 109, 170);
            chBoxLizenz.FontColors.Default = System.Drawing.Color.Black;
            chBoxLizenz.FontColors.Hover = System.Drawing.Color.Black;
            chBoxLizenz.FontColors.Selected = System.Drawing.Color.Black;
            chBoxLizenz.FontColors.SelectedHover = System.Drawing.Color.Black;
            chBoxLizenz.Images.Default = null;
            chBoxLizenz.Images.Hover = null;
            chBoxLizenz.Images.Selected = null;
            chBoxLizenz.Images.SelectedHover = null;
            chBoxLizenz.InnerStyle = DrataTec.Constants.CheckBoxInnerStyles.Hook;
            chBoxLizenz.Location = new System.Drawing.Point(4, 200);
            chBoxLizenz.Name = "chBoxLizenz";
            chBoxLizenz.Parent = this;
            chBoxLizenz.Size = new System.Drawing.Size(17, 17);
            chBoxLizenz.Texts.Default = "";
            chBoxLizenz.Texts.Hover = "";
            chBoxLizenz.Texts.Selected = "";
            chBoxLizenz.Texts.SelectedHover = "";
            // 
            // FrameStartInfo
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(chBoxLizenz);
            Controls.Add(lblEULA);
            Controls.Add(lblText4);
            Controls.Add(lblText3);
            Controls.Add(lblText2);
            Controls.Add(lblText1);
            Font = new System.Drawing.Font("Segoe UI", 9.0f);
            Name = cClassName;
            Size = new System.Drawing.Size(541, 245);
            ResumeLayout(false);
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Label _lblText1;

        internal virtual Label lblText1
        {
            get
            {
                return _lblText1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblText1 = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Label _lblText2;

        internal virtual Label lblText2
        {
            get
            {
                return _lblText2;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblText2 = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Label _lblText3;

        internal virtual Label lblText3
        {
            get
            {
                return _lblText3;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblText3 = value;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LinkLabel _lblText4;

        internal virtual LinkLabel lblText4
        {
            get
            {
                return _lblText4;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblText4_LinkClicked;
                if (_lblText4 is object)
                {
                    _lblText4.LinkClicked -= value_LinkClicked;
                }

                _lblText4 = value;
                if (_lblText4 is object)
                {
                    _lblText4.LinkClicked += value_LinkClicked;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private LinkLabel _lblEULA;

        internal virtual LinkLabel lblEULA
        {
            get
            {
                return _lblEULA;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler value_LinkClicked = lblEULA_LinkClicked;
                if (_lblEULA is object)
                {
                    _lblEULA.LinkClicked -= value_LinkClicked;
                }

                _lblEULA = value;
                if (_lblEULA is object)
                {
                    _lblEULA.LinkClicked += value_LinkClicked;
                }
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DrataTec.Controls.AdvancedCheckBox _chBoxLizenz;

        internal virtual DrataTec.Controls.AdvancedCheckBox chBoxLizenz
        {
            get
            {
                return _chBoxLizenz;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_CheckedChanged = chBoxLizenz_CheckedChanged;
                if (_chBoxLizenz is object)
                {
                    _chBoxLizenz.CheckedChanged -= value_CheckedChanged;
                }

                _chBoxLizenz = value;
                if (_chBoxLizenz is object)
                {
                    _chBoxLizenz.CheckedChanged += value_CheckedChanged;
                }
            }
        }
    }
}
