namespace DrataTec.Ansichten
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    [System.ComponentModel.DesignTimeVisible(false)]
    internal class FramePWDlgFullProjTheme : System.Windows.Forms.UserControl
    {
        #region "Designer"
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblFarbschema = new System.Windows.Forms.Label();
            this.rbDunkel = new System.Windows.Forms.RadioButton();
            this.rbProjektviewer = new System.Windows.Forms.RadioButton();
            this.rbHell = new System.Windows.Forms.RadioButton();
            this.btnProjektviewer = new DrataTec.Controls.AdvancedButton();
            this.imgHell = new DrataTec.Controls.ImageBox();
            this.imgProjektviewer = new DrataTec.Controls.ImageBox();
            this.imgDunkel = new DrataTec.Controls.ImageBox();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new System.Drawing.Font("Segoe UI Semibold", 13f);
            this.lblInfo.Location = new System.Drawing.Point(21, 49);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(413, 25);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Personalisieren Sie Ihre Projektviewer-Erfahrung";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Segoe UI", 10f);
            this.lblDescription.Location = new System.Drawing.Point(22, 92);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(343, 38);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "Wählen Sie das Farbdesign, das zu Ihrem Stil passt.\r\nSie können diese Einstellungen später jederzeit ändern.";
            // 
            // lblFarbschema
            // 
            this.lblFarbschema.AutoSize = true;
            this.lblFarbschema.Font = new System.Drawing.Font("Segoe UI Semibold", 11f);
            this.lblFarbschema.Location = new System.Drawing.Point(22, 155);
            this.lblFarbschema.Name = "lblFarbschema";
            this.lblFarbschema.Size = new System.Drawing.Size(166, 20);
            this.lblFarbschema.TabIndex = 2;
            this.lblFarbschema.Text = "Farbschema auswählen";
            // 
            // rbDunkel
            // 
            this.rbDunkel.AutoSize = true;
            this.rbDunkel.Font = new System.Drawing.Font("Segoe UI", 10f);
            this.rbDunkel.Location = new System.Drawing.Point(50, 191);
            this.rbDunkel.Name = "rbDunkel";
            this.rbDunkel.Size = new System.Drawing.Size(70, 23);
            this.rbDunkel.TabIndex = 3;
            this.rbDunkel.TabStop = true;
            this.rbDunkel.Text = "Dunkel";
            this.rbDunkel.UseVisualStyleBackColor = true;
            // 
            // rbProjektviewer
            // 
            this.rbProjektviewer.AutoSize = true;
            this.rbProjektviewer.Font = new System.Drawing.Font("Segoe UI", 10f);
            this.rbProjektviewer.Location = new System.Drawing.Point(178, 191);
            this.rbProjektviewer.Name = "rbProjektviewer";
            this.rbProjektviewer.Size = new System.Drawing.Size(109, 23);
            this.rbProjektviewer.TabIndex = 4;
            this.rbProjektviewer.TabStop = true;
            this.rbProjektviewer.Text = "Projektviewer";
            this.rbProjektviewer.UseVisualStyleBackColor = true;
            // 
            // rbHell
            // 
            this.rbHell.AutoSize = true;
            this.rbHell.Font = new System.Drawing.Font("Segoe UI", 10f);
            this.rbHell.Location = new System.Drawing.Point(359, 191);
            this.rbHell.Name = "rbHell";
            this.rbHell.Size = new System.Drawing.Size(50, 23);
            this.rbHell.TabIndex = 8;
            this.rbHell.TabStop = true;
            this.rbHell.Text = "Hell";
            this.rbHell.UseVisualStyleBackColor = true;
            // 
            // btnProjektviewer
            // 
            this.btnProjektviewer.DefaultMode.Border.Color = System.Drawing.Color.FromArgb(173, 173, 173);
            this.btnProjektviewer.DefaultMode.Border.DrawingParent = null;
            this.btnProjektviewer.DefaultMode.Border.Visible = false;
            this.btnProjektviewer.DefaultMode.Color = System.Drawing.Color.FromArgb(23, 165, 64);
            this.btnProjektviewer.DefaultMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.DefaultMode.ImageBox.Border.DrawingParent = null;
            this.btnProjektviewer.DefaultMode.ImageBox.Border.Visible = false;
            this.btnProjektviewer.DefaultMode.ImageBox.Image = null;
            this.btnProjektviewer.DefaultMode.ImageBox.Location = new System.Drawing.Point(134, 20);
            this.btnProjektviewer.DefaultMode.ImageBox.Name = "Control";
            this.btnProjektviewer.DefaultMode.ImageBox.Parent = null;
            this.btnProjektviewer.DefaultMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            this.btnProjektviewer.DefaultMode.Parent = this.btnProjektviewer;
            this.btnProjektviewer.DefaultMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.DefaultMode.Title.Border.DrawingParent = null;
            this.btnProjektviewer.DefaultMode.Title.Border.Visible = false;
            this.btnProjektviewer.DefaultMode.Title.DotAtEnd = false;
            this.btnProjektviewer.DefaultMode.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 12f);
            this.btnProjektviewer.DefaultMode.Title.FontColor = System.Drawing.Color.White;
            this.btnProjektviewer.DefaultMode.Title.Name = "Control";
            this.btnProjektviewer.DefaultMode.Title.Parent = null;
            this.btnProjektviewer.DefaultMode.Title.Size = new System.Drawing.Size(350, 40);
            this.btnProjektviewer.DefaultMode.Title.Text = "Projektviewer starten";
            this.btnProjektviewer.HoverMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnProjektviewer.HoverMode.Border.DrawingParent = null;
            this.btnProjektviewer.HoverMode.Border.Visible = false;
            this.btnProjektviewer.HoverMode.Color = System.Drawing.Color.LightGray;
            this.btnProjektviewer.HoverMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.HoverMode.ImageBox.Border.DrawingParent = null;
            this.btnProjektviewer.HoverMode.ImageBox.Border.Visible = false;
            this.btnProjektviewer.HoverMode.ImageBox.Image = null;
            this.btnProjektviewer.HoverMode.ImageBox.Name = "Control";
            this.btnProjektviewer.HoverMode.ImageBox.Parent = null;
            this.btnProjektviewer.HoverMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            this.btnProjektviewer.HoverMode.Parent = this.btnProjektviewer;
            this.btnProjektviewer.HoverMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.HoverMode.Title.Border.DrawingParent = null;
            this.btnProjektviewer.HoverMode.Title.Border.Visible = false;
            this.btnProjektviewer.HoverMode.Title.DotAtEnd = false;
            this.btnProjektviewer.HoverMode.Title.Font = new System.Drawing.Font("Segoe UI Semibold", 12f);
            this.btnProjektviewer.HoverMode.Title.Name = "Control";
            this.btnProjektviewer.HoverMode.Title.Parent = null;
            this.btnProjektviewer.HoverMode.Title.Size = new System.Drawing.Size(29, 19);
            this.btnProjektviewer.HoverMode.Title.Text = "Projektviewer starten";
            this.btnProjektviewer.Location = new System.Drawing.Point(50, 375);
            this.btnProjektviewer.Name = "btnProjektviewer";
            this.btnProjektviewer.Parent = this;
            this.btnProjektviewer.RoundedCorners = true;
            this.btnProjektviewer.SelectMode.Border.Color = System.Drawing.Color.FromArgb(0, 120, 215);
            this.btnProjektviewer.SelectMode.Border.DrawingParent = null;
            this.btnProjektviewer.SelectMode.Border.Visible = true;
            this.btnProjektviewer.SelectMode.Border.Wide = 2;
            this.btnProjektviewer.SelectMode.Color = System.Drawing.Color.FromArgb(225, 225, 225);
            this.btnProjektviewer.SelectMode.ImageBox.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.SelectMode.ImageBox.Border.DrawingParent = null;
            this.btnProjektviewer.SelectMode.ImageBox.Border.Visible = false;
            this.btnProjektviewer.SelectMode.ImageBox.Image = null;
            this.btnProjektviewer.SelectMode.ImageBox.Name = "Control";
            this.btnProjektviewer.SelectMode.ImageBox.Parent = null;
            this.btnProjektviewer.SelectMode.ImageBox.Size = new System.Drawing.Size(0, 0);
            this.btnProjektviewer.SelectMode.Parent = this.btnProjektviewer;
            this.btnProjektviewer.SelectMode.Title.Align = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProjektviewer.SelectMode.Title.Border.DrawingParent = null;
            this.btnProjektviewer.SelectMode.Title.Border.Visible = false;
            this.btnProjektviewer.SelectMode.Title.DotAtEnd = false;
            this.btnProjektviewer.SelectMode.Title.Font = new System.Drawing.Font("Segoe UI", 13f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnProjektviewer.SelectMode.Title.Name = "Control";
            this.btnProjektviewer.SelectMode.Title.Parent = null;
            this.btnProjektviewer.SelectMode.Title.Size = new System.Drawing.Size(29, 19);
            this.btnProjektviewer.SelectMode.Title.Text = "Button";
            this.btnProjektviewer.Size = new System.Drawing.Size(350, 40);
            this.btnProjektviewer.TabIndex = 9;
            this.btnProjektviewer.TabStop = false;
            // 
            // imgHell
            // 
            this.imgHell.Border.DrawingParent = null;
            this.imgHell.Border.Visible = false;
            this.imgHell.Image = DrataTec.My.Resources.Resources.Hell;
            this.imgHell.ImageChangeSize = true;
            this.imgHell.ImageSize = new System.Drawing.Size(120, 120);
            this.imgHell.Location = new System.Drawing.Point(300, 220);
            this.imgHell.Name = "imgHell";
            this.imgHell.Parent = this;
            this.imgHell.Size = new System.Drawing.Size(120, 120);
            // 
            // imgProjektviewer
            // 
            this.imgProjektviewer.Border.DrawingParent = null;
            this.imgProjektviewer.Border.Visible = false;
            this.imgProjektviewer.Image = DrataTec.My.Resources.Resources.ProjektviewerTheme;
            this.imgProjektviewer.ImageChangeSize = true;
            this.imgProjektviewer.ImageSize = new System.Drawing.Size(120, 120);
            this.imgProjektviewer.Location = new System.Drawing.Point(164, 220);
            this.imgProjektviewer.Name = "imgProjektviewer";
            this.imgProjektviewer.Parent = this;
            this.imgProjektviewer.Size = new System.Drawing.Size(120, 120);
            // 
            // imgDunkel
            // 
            this.imgDunkel.Border.DrawingParent = null;
            this.imgDunkel.Border.Visible = false;
            this.imgDunkel.Image = DrataTec.My.Resources.Resources.Dunkel;
            this.imgDunkel.ImageChangeSize = true;
            this.imgDunkel.ImageSize = new System.Drawing.Size(120, 120);
            this.imgDunkel.Location = new System.Drawing.Point(24, 220);
            this.imgDunkel.Name = "imgDunkel";
            this.imgDunkel.Parent = this;
            this.imgDunkel.Size = new System.Drawing.Size(120, 120);
            // 
            // FramePWDlgFullProjTheme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnProjektviewer);
            this.Controls.Add(this.imgHell);
            this.Controls.Add(this.rbHell);
            this.Controls.Add(this.imgProjektviewer);
            this.Controls.Add(this.imgDunkel);
            this.Controls.Add(this.rbProjektviewer);
            this.Controls.Add(this.rbDunkel);
            this.Controls.Add(this.lblFarbschema);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblInfo);
            this.Name = "FramePWDlgFullProjTheme";
            this.Size = new System.Drawing.Size(450, 450);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #region "Fields"

        private System.Windows.Forms.Label _lblInfo;

        internal virtual System.Windows.Forms.Label lblInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _lblInfo; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }
        private System.Windows.Forms.Label _lblDescription;

        internal virtual System.Windows.Forms.Label lblDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _lblDescription; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDescription = value;
            }
        }
        private System.Windows.Forms.Label _lblFarbschema;

        internal virtual System.Windows.Forms.Label lblFarbschema
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _lblFarbschema; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblFarbschema = value;
            }
        }
        private System.Windows.Forms.RadioButton _rbDunkel;

        internal virtual System.Windows.Forms.RadioButton rbDunkel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _rbDunkel; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbDunkel = value;
            }
        }
        private System.Windows.Forms.RadioButton _rbProjektviewer;

        internal virtual System.Windows.Forms.RadioButton rbProjektviewer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _rbProjektviewer; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbProjektviewer = value;
            }
        }
        private DrataTec.Controls.ImageBox _imgDunkel;

        internal virtual DrataTec.Controls.ImageBox imgDunkel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _imgDunkel; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _imgDunkel = value;
            }
        }
        private DrataTec.Controls.ImageBox _imgHell;

        internal virtual DrataTec.Controls.ImageBox imgHell
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _imgHell; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _imgHell = value;
            }
        }
        private System.Windows.Forms.RadioButton _rbHell;

        internal virtual System.Windows.Forms.RadioButton rbHell
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _rbHell; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _rbHell = value;
            }
        }
        private DrataTec.Controls.ImageBox _imgProjektviewer;

        internal virtual DrataTec.Controls.ImageBox imgProjektviewer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _imgProjektviewer; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _imgProjektviewer = value;
            }
        }
        private DrataTec.Controls.AdvancedButton _btnProjektviewer;

        internal virtual DrataTec.Controls.AdvancedButton btnProjektviewer
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            get { return _btnProjektviewer; }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                var eventHandler = new System.EventHandler(btnProjektviewer_Click);
                if (_btnProjektviewer != null)
                    _btnProjektviewer.Click -= eventHandler;
                _btnProjektviewer = value;
                if (_btnProjektviewer != null)
                    _btnProjektviewer.Click += eventHandler;
            }
        }

        private bool bSelected;
        #endregion
        #region "Defines"
        private const string cProjectName = "DrataTec.Ansichten";
        private const string cClassName = "FramePWDlgFullWait";
        #endregion
        #region "Interface"

        [System.ComponentModel.ReadOnly(false), System.ComponentModel.Browsable(true)]
        public event System.EventHandler ThemeSelected;
        #endregion
        #region "Events"
        private void FramePWDlgFullProjTheme_SizeChanged(object sender, System.EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void FramePWDlgFullProjTheme_VisibleChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.Visible)
                    SetInfo();
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void btnProjektviewer_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (rbDunkel.Checked)
                    DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\EVRATIX\5.0\GBS", "ThemeMode", "1", false);
                else if (rbHell.Checked)
                    DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\EVRATIX\5.0\GBS", "ThemeMode", "3", false);
                else
                    DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\EVRATIX\5.0\GBS", "ThemeMode", "2", false);
                bSelected = true;
                OnThemeSelected(new System.EventArgs());
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                var msg = m.Msg;
                // WM_NCHITTEST is answered with HTTRANSPARENT
                if (msg == 132)
                {
                    m.Result = (System.IntPtr)(-1);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            base.WndProc(ref m);
        }
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            var returnValue = default(bool);
            try
            {
                if (keyData == System.Windows.Forms.Keys.Return)
                    btnProjektviewer_Click(this, new System.EventArgs());
                else
                    returnValue = base.ProcessCmdKey(ref msg, keyData);
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return returnValue;
        }
        #endregion
        #region "Methods"
        internal void OnThemeSelected(System.EventArgs e)
        {
            try
            {
                var tempThemeSelectedEvent = ThemeSelected;
                if (tempThemeSelectedEvent is object)
                    tempThemeSelectedEvent(this, e);
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
        private void CheckSizeAndLocation()
        {
            try
            {
                lblInfo.Location = new System.Drawing.Point(30, 55);
                lblDescription.Location = new System.Drawing.Point(lblInfo.Location.X, lblInfo.Location.Y + lblInfo.Size.Height + 15);
                lblFarbschema.Location = new System.Drawing.Point(lblDescription.Location.X, lblDescription.Location.Y + lblDescription.Size.Height + 15);
                rbDunkel.Location = new System.Drawing.Point((int)System.Math.Round(Size.Width / 2d - 195), lblFarbschema.Location.Y + lblFarbschema.Size.Height + 15);
                imgDunkel.Location = new System.Drawing.Point(rbDunkel.Location.X, rbDunkel.Location.Y + rbDunkel.Size.Height + 15);
                imgProjektviewer.Location = new System.Drawing.Point(imgDunkel.Location.X + imgDunkel.Size.Width + 10, imgDunkel.Location.Y);
                rbProjektviewer.Location = new System.Drawing.Point(imgProjektviewer.Location.X, rbDunkel.Location.Y);
                imgHell.Location = new System.Drawing.Point(imgProjektviewer.Location.X + imgProjektviewer.Size.Width + 10, imgProjektviewer.Location.Y);
                rbHell.Location = new System.Drawing.Point(imgHell.Location.X, rbProjektviewer.Location.Y);
                btnProjektviewer.Location = new System.Drawing.Point((int)System.Math.Round(Size.Width / 2d - btnProjektviewer.Size.Width / 2d), Size.Height - btnProjektviewer.Size.Height - 15);
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
        private void SetInfo()
        {
            try
            {
                var value = System.Convert.ToString(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, @"SOFTWARE\EvreRel\EVRATIX\5.0\GBS", "ThemeMode", false));
                switch ((value ?? "").ToUpper())
                {
                    case "1":
                        {
                            rbDunkel.Checked = true;
                            break;
                        }

                    case "2":
                        {
                            rbProjektviewer.Checked = true;
                            break;
                        }

                    case "3":
                        {
                            rbHell.Checked = true;
                            break;
                        }

                    default:
                        {
                            rbProjektviewer.Checked = true;
                            break;
                        }
                }
            }
            catch (System.Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
        #endregion
        #region "Constructor"
        public FramePWDlgFullProjTheme()
        {
            SizeChanged += FramePWDlgFullProjTheme_SizeChanged;
            VisibleChanged += FramePWDlgFullProjTheme_VisibleChanged;
            bSelected = false;
            InitializeComponent();
        }
        #endregion
    }
}
