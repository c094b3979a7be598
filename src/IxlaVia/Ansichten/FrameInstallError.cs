/*
 * Shows the installer's error page, with an error icon beside a rich text box. On load it puts the
 * shared gErrorMessage into the box, or a fixed fallback when the message is null or empty, and
 * writes the same text to the protocol under the "FEHLER" tag. Whenever the control's size
 * changes, the box is stretched to fill the space right of and below its fixed top-left corner,
 * leaving a 10-pixel margin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Function;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameInstallError : UserControl
    {
        /// <summary>
        /// SizeChanged is attached before InitializeComponent, so the designer's Size assignment
        /// can already call CheckSizeAndLocation. lblText exists by then because the designer
        /// creates it first.
        /// </summary>
        public FrameInstallError()
        {
            Load += FrameInstallError_Load;
            SizeChanged += FrameInstallError_SizeChanged;
            InitializeComponent();
        }

        // Die Form überschreibt den Löschvorgang der Basisklasse, um Komponenten zu bereinigen.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The designer container is disposed only on a managed dispose. base.Dispose sits
                // in finally, so it runs even if that call throws.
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

        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameInstallError";

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Das Bearbeiten ist mit dem Windows Form-Designer möglich.
        // Das Bearbeiten mit dem Code-Editor ist nicht möglich.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblText = new DrataTec.Controls.AdvancedRichTextBox();
            PictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // lblText
            // 
            lblText.BorderStyle = BorderStyle.None;
            lblText.DisableFocus = true;
            lblText.Font = new Font("Segoe UI", 10.0f);
            lblText.Location = new Point(182, 47);
            lblText.Name = "lblText";
            lblText.Size = new Size(423, 377);
            lblText.TabIndex = 6;
            lblText.Text = "";
            // 
            // PictureBox1
            // 
            PictureBox1.Image = global::IxlaVia.My.Resources.Resources._1476457224_Close_Icon_Circle;
            PictureBox1.Location = new Point(28, 29);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(98, 128);
            PictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            PictureBox1.TabIndex = 5;
            PictureBox1.TabStop = false;
            // 
            // FrameInstallError
            // 
            AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(lblText);
            Controls.Add(PictureBox1);
            Font = new Font("Segoe UI", 9.0f);
            Name = "FrameInstallError";
            Size = new Size(650, 436);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private DrataTec.Controls.AdvancedRichTextBox _lblText;

        /// <summary>
        /// Designer-assigned control. Its setter is marked Synchronized, so each assignment locks
        /// on this instance.
        /// </summary>
        internal virtual DrataTec.Controls.AdvancedRichTextBox lblText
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

        /// <summary>
        /// Example: a 650×436 client area with the box at (182, 47) gives a size of 650−182−10 =
        /// 458 by 436−47−10 = 379.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                lblText.Size = new Size(this.ClientSize.Width - lblText.Location.X - 10, this.ClientSize.Height - lblText.Location.Y - 10);
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// UserControl.Load fires once, before the control is first shown. The text therefore
        /// reflects gErrorMessage at that moment, and later changes to it are not picked up.
        /// </summary>
        private void FrameInstallError_Load(object sender, EventArgs e)
        {
            try
            {
                if (string.Compare(IxlaVia.Function.mVariablen.gErrorMessage ?? "", "", false) != 0)
                {
                    lblText.Text = IxlaVia.Function.mVariablen.gErrorMessage;
                    IxlaVia.Function.mAllgemein.WriteProtLine("FEHLER", IxlaVia.Function.mVariablen.gErrorMessage);
                }
                else
                {
                    lblText.Text = "Unbekannter Fehler";
                    IxlaVia.Function.mAllgemein.WriteProtLine("FEHLER", "Unbekannter Fehler");
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        private void FrameInstallError_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (System.Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

    }
}
