/*
 * A dialog that asks the user for an existing folder to use as a download cache and hands it back
 * through SelectedPath. The caller runs an Init overload to seed the label and path box, shows the
 * form, and reads SelectedPath after it closes. OK sets SelectedPath only when the folder exists,
 * and Abbrechen resets it to an empty string. The "..." button and a link label holding the
 * last-used path from the current user's registry are the only ways to change the read-only path
 * box. Each event handler catches its own exceptions and reports them through ErrorF.Show instead
 * of rethrowing.
 */
namespace DrataTec.Formulare
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using DrataTec.Constants;
    using DrataTec.Function;
    using DrataTec.Controls;


    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Microsoft.Win32;
    using BorderStyle = System.Windows.Forms.BorderStyle;

    [DesignerGenerated()]
    internal class frmSelectPath : AdvancedForm
    {
        private IContainer components;
        /// <summary>
        /// Backing fields for the control properties below; the setters of the button and
        /// link-label properties move the Click handler whenever one of these is replaced.
        /// </summary>
        private PictureBox _pbColorArea;
        private Button _btnOK;
        private Button _btnAbbrechen;
        private Button _btnDownloadPath;
        private TextBox _txtDownloadPath;
        private Label _lblDownload;
        private AdvancedLabel _lblZuletztVerw;

        /// <summary>
        /// SizeChanged is subscribed before InitializeComponent, so a SizeChanged raised while the
        /// designer code sets sizes already runs CheckSizeAndLocation; the controls exist by then
        /// because they are created first. The empty _SelectedPath means a form closed by any route
        /// other than OK reports no path.
        /// </summary>
        public frmSelectPath()
        {
            Load += frmSelectPath_Load;
            SizeChanged += frmSelectPath_SizeChanged;
            _SelectedPath = "";
            InitializeComponent();
        }


        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Controls are assigned through the properties, so their setters wire the Click handlers
        /// here. Each SetChildIndex(…, 0) moves a control to the front in turn, which leaves
        /// pbColorArea at the back and the buttons drawn over the colored strip. The link label
        /// starts hidden until Load finds a stored path.
        /// </summary>
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectPath));
            pbColorArea = new PictureBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            btnDownloadPath = new Button();
            txtDownloadPath = new TextBox();
            lblDownload = new Label();
            lblZuletztVerw = new DrataTec.Controls.AdvancedLabel();
            (pbColorArea as System.ComponentModel.ISupportInitialize).BeginInit();
            SuspendLayout();
            // 
            // pbColorArea
            // 
            pbColorArea.BackColor = Color.FromArgb(240, 240, 240);
            pbColorArea.Location = new Point(1, 100);
            pbColorArea.Name = "pbColorArea";
            pbColorArea.Size = new Size(548, 44);
            pbColorArea.TabIndex = 12;
            pbColorArea.TabStop = false;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(347, 106);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(87, 27);
            btnOK.TabIndex = 13;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            btnAbbrechen.Location = new Point(452, 106);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(87, 27);
            btnAbbrechen.TabIndex = 14;
            btnAbbrechen.Text = "Abbrechen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // btnDownloadPath
            // 
            btnDownloadPath.Location = new Point(499, 44);
            btnDownloadPath.Name = "btnDownloadPath";
            btnDownloadPath.Size = new Size(35, 23);
            btnDownloadPath.TabIndex = 17;
            btnDownloadPath.Text = "...";
            btnDownloadPath.UseVisualStyleBackColor = true;
            // 
            // txtDownloadPath
            // 
            txtDownloadPath.BorderStyle = BorderStyle.FixedSingle;
            txtDownloadPath.Location = new Point(25, 45);
            txtDownloadPath.Name = "txtDownloadPath";
            txtDownloadPath.ReadOnly = true;
            txtDownloadPath.Size = new Size(458, 23);
            txtDownloadPath.TabIndex = 16;
            // 
            // lblDownload
            // 
            lblDownload.AutoSize = true;
            lblDownload.Location = new Point(22, 16);
            lblDownload.Name = "lblDownload";
            lblDownload.Size = new Size(92, 15);
            lblDownload.TabIndex = 15;
            lblDownload.Text = "Downloadcache";
            // 
            // lblZuletztVerw
            // 
            lblZuletztVerw.Border.DrawingParent = null;
            lblZuletztVerw.Border.Visible = false;
            lblZuletztVerw.Font = new Font("Segoe UI", 13f, FontStyle.Underline, GraphicsUnit.Pixel);
            lblZuletztVerw.FontColor = Color.FromArgb(98, 145, 220);
            lblZuletztVerw.Location = new Point(25, 74);
            lblZuletztVerw.Name = "lblZuletztVerw";
            lblZuletztVerw.Parent = this;
            lblZuletztVerw.Size = new Size(220, 15);
            lblZuletztVerw.Text = "Zuletzt verwendeten benutzen?";
            lblZuletztVerw.Visible = false;
            // 
            // frmSelectPath
            // 
            AllowResize = false;
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            Border.Color = Color.FromArgb(204, 206, 219);
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new Size(551, 145);
            Controls.Add(lblZuletztVerw);
            Controls.Add(btnDownloadPath);
            Controls.Add(txtDownloadPath);
            Controls.Add(lblDownload);
            Controls.Add(btnAbbrechen);
            Controls.Add(btnOK);
            Controls.Add(pbColorArea);
            Font = new Font("Segoe UI", 9f, FontStyle.Regular);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(2240, 1200);
            MinimizeBox = false;
            Name = cClassName;
            Size = new Size(567, 184);
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Offline-Installation";
            Controls.SetChildIndex(pbColorArea, 0);
            Controls.SetChildIndex(btnOK, 0);
            Controls.SetChildIndex(btnAbbrechen, 0);
            Controls.SetChildIndex(lblDownload, 0);
            Controls.SetChildIndex(txtDownloadPath, 0);
            Controls.SetChildIndex(btnDownloadPath, 0);
            Controls.SetChildIndex(lblZuletztVerw, 0);
            (pbColorArea as System.ComponentModel.ISupportInitialize).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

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

        /// <summary>
        /// The setter detaches btnOK_Click from the old button before attaching it to the new one,
        /// so swapping the control never leaves two subscriptions or a handler on a discarded
        /// button; Synchronized locks the form instance during the swap.
        /// </summary>
        internal virtual Button btnOK
        {
            get
            {
                return _btnOK;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_EventHandler = btnOK_Click;
                var value_ButtonBase = _btnOK;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click -= value_EventHandler;
                }

                _btnOK = value;
                value_ButtonBase = _btnOK;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler swap as btnOK, for btnAbbrechen_Click.
        /// </summary>
        internal virtual Button btnAbbrechen
        {
            get
            {
                return _btnAbbrechen;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_EventHandler = btnAbbrechen_Click;
                var value_ButtonBase = _btnAbbrechen;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click -= value_EventHandler;
                }

                _btnAbbrechen = value;
                value_ButtonBase = _btnAbbrechen;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// Same handler swap as btnOK, for btnDownloadPath_Click.
        /// </summary>
        internal virtual Button btnDownloadPath
        {
            get
            {
                return _btnDownloadPath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_EventHandler = btnDownloadPath_Click;
                var value_ButtonBase = _btnDownloadPath;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click -= value_EventHandler;
                }

                _btnDownloadPath = value;
                value_ButtonBase = _btnDownloadPath;
                if (value_ButtonBase is object)
                {
                    value_ButtonBase.Click += value_EventHandler;
                }
            }
        }

        internal virtual TextBox txtDownloadPath
        {
            get
            {
                return _txtDownloadPath;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtDownloadPath = value;
            }
        }

        internal virtual Label lblDownload
        {
            get
            {
                return _lblDownload;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDownload = value;
            }
        }

        /// <summary>
        /// Same handler swap as btnOK, for lblZuletztVerw_Click on the link label.
        /// </summary>
        internal virtual AdvancedLabel lblZuletztVerw
        {
            get
            {
                return _lblZuletztVerw;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_EventHandler = lblZuletztVerw_Click;
                var value_AdvancedLabel = _lblZuletztVerw;
                if (value_AdvancedLabel is object)
                {
                    value_AdvancedLabel.Click -= value_EventHandler;
                }

                _lblZuletztVerw = value;
                value_AdvancedLabel = _lblZuletztVerw;
                if (value_AdvancedLabel is object)
                {
                    value_AdvancedLabel.Click += value_EventHandler;
                }
            }
        }

        /// <summary>
        /// The only member selects the download-cache caption in Init(Frames).
        /// </summary>
        public enum Frames
        {
            DownloadPath
        }

        private string _SelectedPath;
        /// <summary>
        /// The result the caller reads after the form closes: a folder that existed when OK was
        /// pressed, or an empty string after Abbrechen or any other close.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [Category("Verhalten")]
        [Description("Bestimmt den selektierten Pfad.")]
        public string SelectedPath
        {
            get
            {
                return _SelectedPath;
            }
            set
            {
                _SelectedPath = value;
            }
        }

        /// <summary>
        /// Passed to ErrorF.Show with every caught exception; cClassName is also the form's Name.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmSelectPath";

        /// <summary>
        /// Fixes the form size, pins the gray strip to the bottom inside the border, right-aligns
        /// Abbrechen 15 px from the strip's right edge, centered vertically, and puts OK 10 px to
        /// its left. Example with the strip at X 1, Y 100, width 548, height 44: Abbrechen X =
        /// 1+548-87-15 = 447, Y = Math.Round(100+22-13.5) = 108 (108.5 rounds to even), and OK X =
        /// 447-87-10 = 350.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // When this runs from SizeChanged, setting the size again raises the event only if
                // the size differs. The second call sets the same value, so the recursion stops
                // there. The size is the designer's, scaled as Windows Forms scales the children.
                Size = new Size((int)Math.Round(551 * CurrentAutoScaleDimensions.Width / 7f), (int)Math.Round(145 * CurrentAutoScaleDimensions.Height / 15f));
                pbColorArea.Location = new Point(Border.GetAbsoluteLocation().X, ClientSize.Height - Border.GetAbsoluteSize().Height - pbColorArea.Size.Height);
                pbColorArea.Size = new Size(ClientSize.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                btnAbbrechen.Location = new Point(pbColorArea.Location.X + pbColorArea.Size.Width - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + pbColorArea.Size.Height / 2d - btnAbbrechen.Size.Height / 2d));
                btnOK.Location = new Point(btnAbbrechen.Location.X - btnOK.Size.Width - 10, btnAbbrechen.Location.Y);
                // Keeps the last-used link 5 px under the path box.
                lblZuletztVerw.Location = new Point(txtDownloadPath.Location.X, txtDownloadPath.Location.Y + txtDownloadPath.Size.Height + 5);
            }
            catch (Exception ex)
            {
                // Layout errors go to the console only, so a failed layout does not interrupt the
                // dialog.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// Any value other than DownloadPath leaves the label unchanged.
        /// </summary>
        public void Init(Frames Frames)
        {
            try
            {
                switch (Frames)
                {
                    case Frames.DownloadPath:
                        {
                            lblDownload.Text = "Downloadcache";
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// TFProjekte's entry: the path box starts at StartPath; a project name, when given, names
        /// the folder in the label. False when the form can't be set up, and the dialog is not shown.
        /// </summary>
        public bool Init(string StartPath, string Projekt)
        {
            try
            {
                // StartPath is not checked here; whether it exists is tested only when OK is
                // pressed.
                txtDownloadPath.Text = StartPath;
                // An empty project name keeps the caption set by the designer or by Init(Frames).
                if (Projekt != "")
                    lblDownload.Text = Projekt;
                return true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
            return false;
        }

        /// <summary>
        /// Clearing SelectedPath first is what tells the caller the dialog was cancelled.
        /// </summary>
        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                SelectedPath = "";
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// The form closes only for a non-empty path that Directory.Exists confirms; otherwise a
        /// warning is shown and the dialog stays open for another choice.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtDownloadPath.Text != "")
                {
                    // Directory.Exists also returns false for malformed or inaccessible paths, so
                    // those get the invalid-path message too.
                    if (Directory.Exists(txtDownloadPath.Text))
                    {
                        SelectedPath = txtDownloadPath.Text;
                        Close();
                    }
                    else
                    {
                        Interaction.MsgBox("Der angegebene Pfad ist ungültig. Wählen Sie bitte einen anderen Pfad aus.", MsgBoxStyle.Exclamation, "IxlaVia");
                    }
                }
                else
                {
                    Interaction.MsgBox("Wählen Sie bitte einen Pfad aus.", MsgBoxStyle.Exclamation, "IxlaVia");
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// The browser opens on the current path, with My Computer as its root, and writes back
        /// only on OK, so cancelling the browser keeps the previous text.
        /// </summary>
        private void btnDownloadPath_Click(object sender, EventArgs e)
        {
            try
            {
                using (var fbd = new FolderBrowserDialog())
                {
                    fbd.RootFolder = Environment.SpecialFolder.MyComputer;
                    fbd.SelectedPath = txtDownloadPath.Text;
                    if (fbd.ShowDialog() == DialogResult.OK)
                        txtDownloadPath.Text = fbd.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// Layout runs first, and then the registry lookup decides whether the last-used link is
        /// offered.
        /// </summary>
        private void frmSelectPath_Load(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();

                // Conversions.ToString may yield null or an empty string when no value is stored;
                // IsNullOrEmpty treats both as no previous path.
                string ZuletztVerwPfad = Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\Installation\", "DownloadPath"));
                if (!string.IsNullOrEmpty(ZuletztVerwPfad))
                {
                    // The stored path is kept in Tag for lblZuletztVerw_Click; it is not checked
                    // for existence until OK.
                    lblZuletztVerw.Tag = ZuletztVerwPfad;
                    lblZuletztVerw.Visible = true;
                }
                else
                {
                    lblZuletztVerw.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// Re-runs the layout on every size change; CheckSizeAndLocation's own size assignment
        /// stops the repeat.
        /// </summary>
        private void frmSelectPath_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }

        /// <summary>
        /// Copies the remembered path into the read-only box. Tag is only set when the label is
        /// made visible in Load, and any failure goes to the debug console only.
        /// </summary>
        private void lblZuletztVerw_Click(object sender, EventArgs e)
        {
            try
            {
                txtDownloadPath.Text = lblZuletztVerw.Tag.ToString();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-TEAM");
            }
        }
    }
}
