/*
 * Displays a general error page. When first loaded it shows gErrorMessage, or a fixed fallback
 * when that message is null or empty, beside an error icon, and records the same text in the
 * protocol under "FEHLER". Unlike the install error page, the text box keeps its designer size and
 * is not resized when the control changes size.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Function;
using Microsoft.VisualBasic;

namespace IxlaVia.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FrameMainError : UserControl
    {
        /// <summary>
        /// Only Load is attached, before InitializeComponent. Its handler runs later, when the
        /// control is first shown.
        /// </summary>
        public FrameMainError()
        {
            Load += FrameInstallError_Load;

            this.InitializeComponent();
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
            lblText.Size = new Size(451, 377);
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

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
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

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _PictureBox1 = value;
            }
        }

        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameMainError";

        /// <summary>
        /// Load runs once, so the page keeps whatever message was present when it was first shown.
        /// The null-coalesce treats null like "", and both take the fallback branch.
        /// </summary>
        private void FrameInstallError_Load(object sender, System.EventArgs e)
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
            catch (System.Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }
    }
}
