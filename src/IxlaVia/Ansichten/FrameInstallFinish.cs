/*
 * Shows the installer's success page, with a tick icon beside a rich text box. Each time the
 * control becomes visible it picks a heading from the main install form's mode flags, replaces the
 * text and writes a matching "INSTALL" line to the protocol. SetText lets a caller overwrite the
 * text directly, and btnOK_Click closes the main install form and clears the global reference to
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Function;
using Microsoft.VisualBasic;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameInstallFinish : UserControl
    {
        /// <summary>
        /// The text the designer sets in InitializeComponent is only a default. VisibleChanged
        /// replaces it every time the control is shown.
        /// </summary>
        public FrameInstallFinish()
        {
            this.VisibleChanged += FrameInstallFinish_VisibleChanged;
            InitializeComponent();
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pbIcon = new System.Windows.Forms.PictureBox();
            lblText = new DrataTec.Controls.AdvancedRichTextBox();
            ((System.ComponentModel.ISupportInitialize)pbIcon).BeginInit();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.Image = global::IxlaVia.My.Resources.Resources._1476457215_Tick_Mark_Circle;
            this.pbIcon.Location = new System.Drawing.Point(28, 29);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(98, 128);
            this.pbIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbIcon.TabIndex = 0;
            this.pbIcon.TabStop = false;
            // 
            // lblText
            // 
            lblText.BorderStyle = BorderStyle.None;
            lblText.DisableFocus = true;
            lblText.Font = new Font("Segoe UI", 13.0f);
            lblText.Location = new Point(182, 47);
            lblText.Name = "lblText";
            lblText.Size = new Size(451, 368);
            lblText.TabIndex = 7;
            lblText.Text = "Installation abgeschlossen!" + "\n" + "\nDas Produkt konnte erfolgreich installiert werden!" + "\n";
            // 
            // FrameInstallFinish
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 15.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(lblText);
            this.Controls.Add(this.pbIcon);
            this.Font = new System.Drawing.Font("Segoe UI", 9.0f);
            this.Name = cClassName;
            this.Size = new System.Drawing.Size(650, 436);
            ((System.ComponentModel.ISupportInitialize)this.pbIcon).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Die Form überschreibt den Löschvorgang der Basisklasse, um Komponenten zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The designer container is disposed only on a managed dispose. base.Dispose sits
                // in finally, so it runs even if that call throws.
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

        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameInstallFinish";

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private System.Windows.Forms.PictureBox _pbIcon;

        /// <summary>
        /// Designer-assigned control. Its setter is marked Synchronized, so each assignment locks
        /// on this instance.
        /// </summary>
        internal virtual System.Windows.Forms.PictureBox pbIcon
        {
            get
            {
                return _pbIcon;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbIcon = value;
            }
        }


        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DrataTec.Controls.AdvancedRichTextBox _lblText;

        internal virtual DrataTec.Controls.AdvancedRichTextBox lblText
        {
            get
            {
                return _lblText;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblText = value;
            }
        }


        /// <summary>
        /// Setzt den Text im Finish-Frame auf den mitgegebenen Text
        /// </summary>
        /// <param name="strText">Der anzuzeigende Text</param>
        public void SetText(string strText)
        {
            try
            {
                // The text set here stays only until the control next becomes visible, when
                // VisibleChanged overwrites it with the mode-based text.
                lblText.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The form is closed first and the global is cleared afterwards, so later reads of
                // gfrmMainInstall see null rather than a closed form.
                IxlaVia.Function.mVariablen.gfrmMainInstall.Close();
                IxlaVia.Function.mVariablen.gfrmMainInstall = null;
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        private void FrameInstallFinish_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // VisibleChanged fires on hide as well as show; only the change to visible sets
                // the text. Repair is tested first and Download only when Repair is false, so a
                // run with both flags set shows the repair text.
                if (this.Visible)
                {
                    // Prüfen ob es sich um eine Reparatur, Aktualisierung oder eine normale Inbetriebnahme handelt und
                    // dementsprechenden Text setzen
                    if (IxlaVia.Function.mVariablen.gfrmMainInstall.Repair)
                    {
                        // UpdateProd matters only under Repair: true changes the repair wording
                        // into the update wording, both on screen and in the protocol line.
                        if (IxlaVia.Function.mVariablen.gfrmMainInstall.UpdateProd)
                        {
                            lblText.Text = "Aktualisierung abgeschlossen!" + "\r\n" + "\r\nDas Produkt konnte erfolgreich aktualisiert werden!";
                            IxlaVia.Function.mAllgemein.WriteProtLine("INSTALL", "Aktualisierung abgeschlossen.");
                        }
                        else
                        {
                            lblText.Text = "Reparatur abgeschlossen!" + "\r\n" + "\r\nDas Produkt konnte erfolgreich repariert werden!";
                            IxlaVia.Function.mAllgemein.WriteProtLine("INSTALL", "Reparatur abgeschlossen.");
                        }
                    }
                    else if (IxlaVia.Function.mVariablen.gfrmMainInstall.Download)
                    {
                        lblText.Text = "Download abgeschlossen!" + "\r\n" + "\r\nDas Produkt konnte erfolgreich heruntergeladen werden!";
                        IxlaVia.Function.mAllgemein.WriteProtLine("INSTALL", "Download abgeschlossen.");
                    }
                    else
                    {
                        // Inbetriebnahme
                        lblText.Text = "Installation abgeschlossen!" + "\r\n" + "\r\nDas Produkt konnte erfolgreich installiert werden!";
                        // Every show writes one protocol line. A control that is hidden and shown
                        // again therefore logs its completion message again.
                        IxlaVia.Function.mAllgemein.WriteProtLine("INSTALL", "Installation abgeschlossen.");
                    }
                }
            }
            catch (System.Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }
    }
}
