/*
 * Provides a dialog form on top of AdvancedForm, with a title label at the top and a grey footer
 * bar at the bottom that holds an OK and a Schließen button at its right end. When the form loads,
 * and in the designer on every paint, CheckSizeAndLocation stretches the footer bar across the
 * form and moves both buttons back into it. This keeps the buttons in the bar when the size
 * changes. Escape or Schließen closes the form. Each handler catches its own exceptions and
 * reports them through ErrorF instead of letting them escape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Controls
{
    internal class AdvancedDialog : AdvancedForm
    {
        #region "Konstanten"

        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedDialog";
        private const string cCompanyName = "Beispiel GmbH";

        #endregion

        #region "Steuerelemente"

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Label lblTitel;
        internal System.Windows.Forms.PictureBox pbColorArea;
        internal System.Windows.Forms.Button btnAbbrechen;
        internal System.Windows.Forms.Button btnOK;

        #endregion

        #region "Eigenschafen"

        // Eigenschaft: Title

        private string _Title;
        /// <summary>
        /// The setter raises PropertyChanged and then TitleChanged, both with null event args,
        /// before it updates the label. Handlers therefore still see the old lblTitel.Text, while
        /// Title already returns the new value.
        /// </summary>
        [Category("Layout"), Description("Bestimmt den Title des Fensters."), Browsable(true), ReadOnly(false), NotifyParentProperty(true), DefaultValue("")]
        public string Title
        {
            get
            {
                return _Title;
            }
            set
            {
                _Title = value;
                this.OnPropertyChanged(null);
                this.OnTitleChanged(null);
                this.lblTitel.Text = value;
            }
        }

        #endregion

        #region "Ereignisse"

        // Ereignisse: TitleChanged

        [Browsable(true), ReadOnly(false)]
        public event EventHandler TitleChanged;

        /// <summary>
        /// If a subscriber throws, the exception is caught here and written to the console through
        /// ErrorF, so the Title setter still goes on to update the label.
        /// </summary>
        internal void OnTitleChanged(EventArgs e)
        {
            try
            {
                if (TitleChanged != null) TitleChanged(this, e);
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        #endregion

        #region "Konstruktoren / Destruktor"

        // Konstruktor

        public AdvancedDialog()
            : base()
        {
            // These handlers are attached before InitializeComponent. Load is only raised later,
            // when the form is first shown, so CheckSizeAndLocation runs on controls that already
            // exist.
            this.Load += AdvancedDialog_Load;
            this.KeyDown += AdvancedDialog_KeyDown;
            this.InitializeComponent();
        }

        // Destruktor

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null) components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion

        #region "Designer"

        /// <summary>
        /// The SetChildIndex calls at the end move each control to the front in turn. The final
        /// order from front to back is btnAbbrechen, btnOK, pbColorArea, lblTitel, so both buttons
        /// are drawn above the bar they sit on.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvancedDialog));
            this.lblTitel = new System.Windows.Forms.Label();
            this.pbColorArea = new System.Windows.Forms.PictureBox();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)this.pbColorArea).BeginInit();
            this.SuspendLayout();
            //
            // lblTitel
            //
            this.lblTitel.AutoSize = true;
            this.lblTitel.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.lblTitel.Location = new System.Drawing.Point(50, 41);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(49, 28);
            this.lblTitel.TabIndex = 61;
            this.lblTitel.Text = "Titel";
            //
            // pbColorArea
            //
            this.pbColorArea.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.pbColorArea.Location = new System.Drawing.Point(2, 405);
            this.pbColorArea.Name = "pbColorArea";
            this.pbColorArea.Size = new System.Drawing.Size(797, 44);
            this.pbColorArea.TabIndex = 77;
            this.pbColorArea.TabStop = false;
            //
            // btnAbbrechen
            //
            this.btnAbbrechen.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnAbbrechen.Location = new System.Drawing.Point(697, 415);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(87, 23);
            this.btnAbbrechen.TabIndex = 80;
            this.btnAbbrechen.Text = "Schließen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            this.btnAbbrechen.Click += btnAbbrechen_Click;
            //
            // btnOK
            //
            this.btnOK.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnOK.Location = new System.Drawing.Point(582, 415);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            // AdvancedDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Border.DrawingParent = null;
            this.Border.Visible = true;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.btnAbbrechen);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pbColorArea);
            this.Controls.Add(this.lblTitel);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "AdvancedDialog";
            this.Size = new System.Drawing.Size(816, 489);
            this.Text = "AdvancedDialog";
            this.Controls.SetChildIndex(this.lblTitel, 0);
            this.Controls.SetChildIndex(this.pbColorArea, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnAbbrechen, 0);
            ((System.ComponentModel.ISupportInitialize)this.pbColorArea).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region "Ereignismethoden"

        // ButtonAbbrechen

        private void btnAbbrechen_Click(Object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch (Exception errorException)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), errorException, cCompanyName);
            }
        }

        // AdvancedDialog Load

        private void AdvancedDialog_Load(Object sender, EventArgs e)
        {
            try
            {
                this.CheckSizeAndLocation();
            }
            catch (Exception errorException)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), errorException, cCompanyName);
            }
        }

        // AdvancedDialog KeyDown

        private void AdvancedDialog_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        {
                            // Escape closes the form the same way as the Schließen button.
                            Close();
                            break;
                        }
                }
            }
            catch (Exception exception)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exception, cCompanyName);
            }
        }

        #endregion

        #region "Methoden"

        /// <summary>
        /// Runs the base layout first and then places the footer bar and the buttons. In the
        /// designer the layout is measured from ClientSize, at run time from the outer Size.
        /// </summary>
        public override void CheckSizeAndLocation()
        {
            try
            {
                base.CheckSizeAndLocation();
                if (this.DesignMode)
                {
                    pbColorArea.Location = new Point(Border.GetAbsoluteLocation().X, ClientSize.Height - pbColorArea.Size.Height - Border.GetAbsoluteLocation().Y);
                    pbColorArea.Size = new Size(ClientSize.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                    btnAbbrechen.Location = new Point(ClientSize.Width - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + pbColorArea.Size.Height / 2D - btnAbbrechen.Size.Height / 2D));
                    // OK is placed relative to the new position of Schließen, so Schließen must be
                    // moved first.
                    btnOK.Location = new Point(btnAbbrechen.Location.X - btnOK.Size.Width - 15, btnAbbrechen.Location.Y);
                }
                else
                {
                    // Example at run time with Size 816x489, a 44-pixel bar and a border offset of
                    // (2, 0): the top of the bar is 489 - 44 - 0 = 445. Schließen goes to x = 816
                    // - 87 - 15 = 714 and y = Math.Round(445 + 22 - 11.5) = 456, because 455.5
                    // rounds to the even value. OK goes to x = 714 - 87 - 15 = 612 on the same
                    // row.
                    pbColorArea.Location = new Point(Border.GetAbsoluteLocation().X, Size.Height - pbColorArea.Size.Height - Border.GetAbsoluteLocation().Y);
                    pbColorArea.Size = new Size(Size.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                    btnAbbrechen.Location = new Point(Size.Width - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + pbColorArea.Size.Height / 2D - btnAbbrechen.Size.Height / 2D));
                    btnOK.Location = new Point(btnAbbrechen.Location.X - btnOK.Size.Width - 15, btnAbbrechen.Location.Y);
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        // Überschreiben des Windows-Ereignis

        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);

                // Neuzeichnen des Formular
                const int WM_PAINT = 0xF;

                // The base handler has already painted. On WM_PAINT the layout is redone only in
                // the designer, so the bar and buttons follow the form while it is resized there.
                // Failures in this method go to a message box.
                switch (m.Msg)
                {
                    case WM_PAINT:
                        {
                            if (this.DesignMode) CheckSizeAndLocation();
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, cCompanyName);
            }
        }

        #endregion

    }
}
