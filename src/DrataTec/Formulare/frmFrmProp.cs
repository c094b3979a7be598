/*
 * Shows a read-only properties dialog for one CTFFrm object. The first tab holds the object's
 * display name, internal name and ID, plus labels for which manager functions apply; a second tab
 * holds its free-text specifics. Init fills these controls and stores the object in mParent. The
 * three buttons read mParent's ID to fetch and show lists of reserve fields, fields or data areas
 * through CTFSysObj, so they only succeed after Init has stored an object. Load may hide those
 * buttons, Escape closes the dialog, closing drops the stored reference, and every event handler
 * reports exceptions through ErrorF.Show instead of letting them escape.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    /// <summary>
    /// DesignerGenerated marks this as a designer-maintained form, so layout changes belong in
    /// InitializeComponent and the backing fields it assigns.
    /// </summary>
    [DesignerGenerated()]
    internal class frmFrmProp : Form
    {
        /// <summary>
        /// Container owning ToolTip1, which is created with it in InitializeComponent, so disposing
        /// the container also disposes the tooltip.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes the base form release its handle and child controls even if
            // disposing the container throws.
            try
            {
                // "is object" is a non-null test; components can be null if disposal runs before
                // InitializeComponent has created it.
                if (disposing && components is object)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Für den Windows Form-Designer ist die folgende Prozedur erforderlich
        // Sie kann mit dem Windows Form-Designer bearbeitet werden.  
        // Verwenden Sie nicht den Code-Editor zum Bearbeiten.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ToolTip1 = new ToolTip(components);
            __cmdRsvFld = new Button();
            __cmdRsvFld.Click += new EventHandler(cmdRsvFld_Click);
            __cmdFelder = new Button();
            __cmdFelder.Click += new EventHandler(cmdFelder_Click);
            __cmdDat = new Button();
            __cmdDat.Click += new EventHandler(cmdDat_Click);
            regProp = new TabControl();
            __regProp_TabPage0 = new TabPage();
            _lblName = new Label();
            _lblIntNameT = new Label();
            _lblIntIDT = new Label();
            _lblSortMan = new Label();
            _lblDuplMan = new Label();
            _lblColMan = new Label();
            _lblViewMan = new Label();
            _lblIntID = new Label();
            _lblIntName = new Label();
            _Label5 = new Label();
            _frmManager = new GroupBox();
            _Frame1 = new GroupBox();
            __regProp_TabPage1 = new TabPage();
            _txtBesond = new TextBox();
            _Picture1 = new PictureBox();
            regProp.SuspendLayout();
            __regProp_TabPage0.SuspendLayout();
            __regProp_TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_Picture1).BeginInit();
            SuspendLayout();
            // 
            // cmdRsvFld
            // 
            cmdRsvFld.BackColor = SystemColors.Control;
            cmdRsvFld.Cursor = Cursors.Default;
            cmdRsvFld.ForeColor = SystemColors.ControlText;
            cmdRsvFld.Location = new Point(80, 248);
            cmdRsvFld.Name = "cmdRsvFld";
            cmdRsvFld.RightToLeft = RightToLeft.No;
            cmdRsvFld.Size = new Size(89, 24);
            cmdRsvFld.TabIndex = 0;
            cmdRsvFld.Text = "&Reservefelder";
            ToolTip1.SetToolTip(cmdRsvFld, "Reservefelder, die in dem Formular enthalten sind");
            cmdRsvFld.UseVisualStyleBackColor = true;
            // 
            // cmdFelder
            // 
            cmdFelder.BackColor = SystemColors.Control;
            cmdFelder.Cursor = Cursors.Default;
            cmdFelder.ForeColor = SystemColors.ControlText;
            cmdFelder.Location = new Point(176, 248);
            cmdFelder.Name = "cmdFelder";
            cmdFelder.RightToLeft = RightToLeft.No;
            cmdFelder.Size = new Size(89, 24);
            cmdFelder.TabIndex = 1;
            cmdFelder.Text = "&Felder";
            ToolTip1.SetToolTip(cmdFelder, "Felder, die in dem Formular enthalten sind");
            cmdFelder.UseVisualStyleBackColor = true;
            // 
            // cmdDat
            // 
            cmdDat.BackColor = SystemColors.Control;
            cmdDat.Cursor = Cursors.Default;
            cmdDat.ForeColor = SystemColors.ControlText;
            cmdDat.Location = new Point(272, 248);
            cmdDat.Name = "cmdDat";
            cmdDat.RightToLeft = RightToLeft.No;
            cmdDat.Size = new Size(89, 24);
            cmdDat.TabIndex = 2;
            cmdDat.Text = "&Datenbereiche";
            ToolTip1.SetToolTip(cmdDat, "Datenbereiche, die in dem Formular verwendet werden können");
            cmdDat.UseVisualStyleBackColor = true;
            // 
            // regProp
            // 
            regProp.Controls.Add(__regProp_TabPage0);
            regProp.Controls.Add(__regProp_TabPage1);
            regProp.ItemSize = new Size(42, 18);
            regProp.Location = new Point(8, 8);
            regProp.Name = "regProp";
            regProp.SelectedIndex = 0;
            regProp.Size = new Size(353, 233);
            regProp.TabIndex = 3;
            // 
            // _regProp_TabPage0
            // 
            __regProp_TabPage0.Controls.Add(_lblName);
            __regProp_TabPage0.Controls.Add(_lblIntNameT);
            __regProp_TabPage0.Controls.Add(_lblIntIDT);
            __regProp_TabPage0.Controls.Add(_lblSortMan);
            __regProp_TabPage0.Controls.Add(_lblDuplMan);
            __regProp_TabPage0.Controls.Add(_lblColMan);
            __regProp_TabPage0.Controls.Add(_lblViewMan);
            __regProp_TabPage0.Controls.Add(_lblIntID);
            __regProp_TabPage0.Controls.Add(_lblIntName);
            __regProp_TabPage0.Controls.Add(_Label5);
            __regProp_TabPage0.Controls.Add(_frmManager);
            __regProp_TabPage0.Controls.Add(_Frame1);
            __regProp_TabPage0.Controls.Add(_Picture1);
            __regProp_TabPage0.Location = new System.Drawing.Point(4, 22);
            __regProp_TabPage0.Name = "_regProp_TabPage0";
            __regProp_TabPage0.Size = new System.Drawing.Size(345, 207);
            __regProp_TabPage0.TabIndex = 0;
            __regProp_TabPage0.Text = "Allgemein";
            // 
            // lblName
            // 
            _lblName.BackColor = SystemColors.Control;
            _lblName.Cursor = Cursors.Default;
            _lblName.ForeColor = Color.Black;
            _lblName.Location = new Point(96, 22);
            _lblName.Name = "lblName";
            _lblName.RightToLeft = RightToLeft.No;
            _lblName.Size = new Size(233, 35);
            _lblName.TabIndex = 4;
            // 
            // lblIntNameT
            // 
            _lblIntNameT.BackColor = SystemColors.Control;
            _lblIntNameT.Cursor = Cursors.Default;
            _lblIntNameT.ForeColor = Color.Black;
            _lblIntNameT.Location = new Point(16, 78);
            _lblIntNameT.Name = "lblIntNameT";
            _lblIntNameT.RightToLeft = RightToLeft.No;
            _lblIntNameT.Size = new Size(73, 19);
            _lblIntNameT.TabIndex = 5;
            _lblIntNameT.Text = "int. Bezeich.:";
            // 
            // lblIntIDT
            // 
            _lblIntIDT.BackColor = SystemColors.Control;
            _lblIntIDT.Cursor = Cursors.Default;
            _lblIntIDT.ForeColor = Color.Black;
            _lblIntIDT.Location = new Point(16, 102);
            _lblIntIDT.Name = "lblIntIDT";
            _lblIntIDT.RightToLeft = RightToLeft.No;
            _lblIntIDT.Size = new Size(73, 19);
            _lblIntIDT.TabIndex = 6;
            _lblIntIDT.Text = "ID:";
            // 
            // lblSortMan
            // 
            _lblSortMan.BackColor = SystemColors.Control;
            _lblSortMan.Cursor = Cursors.Default;
            _lblSortMan.ForeColor = Color.Black;
            _lblSortMan.Location = new Point(272, 172);
            _lblSortMan.Name = "lblSortMan";
            _lblSortMan.RightToLeft = RightToLeft.No;
            _lblSortMan.Size = new Size(49, 17);
            _lblSortMan.TabIndex = 9;
            _lblSortMan.Text = "Sortieren";
            // 
            // lblDuplMan
            // 
            _lblDuplMan.BackColor = SystemColors.Control;
            _lblDuplMan.Cursor = Cursors.Default;
            _lblDuplMan.ForeColor = Color.Black;
            _lblDuplMan.Location = new Point(272, 148);
            _lblDuplMan.Name = "lblDuplMan";
            _lblDuplMan.RightToLeft = RightToLeft.No;
            _lblDuplMan.Size = new Size(59, 17);
            _lblDuplMan.TabIndex = 10;
            _lblDuplMan.Text = "Duplizieren";
            // 
            // lblColMan
            // 
            _lblColMan.BackColor = SystemColors.Control;
            _lblColMan.Cursor = Cursors.Default;
            _lblColMan.ForeColor = Color.Black;
            _lblColMan.Location = new Point(120, 172);
            _lblColMan.Name = "lblColMan";
            _lblColMan.RightToLeft = RightToLeft.No;
            _lblColMan.Size = new Size(113, 17);
            _lblColMan.TabIndex = 11;
            _lblColMan.Text = "Spaltenanordnung";
            // 
            // lblViewMan
            // 
            _lblViewMan.BackColor = SystemColors.Control;
            _lblViewMan.Cursor = Cursors.Default;
            _lblViewMan.ForeColor = Color.Black;
            _lblViewMan.Location = new Point(120, 148);
            _lblViewMan.Name = "lblViewMan";
            _lblViewMan.RightToLeft = RightToLeft.No;
            _lblViewMan.Size = new Size(113, 17);
            _lblViewMan.TabIndex = 12;
            _lblViewMan.Text = "Formularanordnung";
            // 
            // lblIntID
            // 
            _lblIntID.BackColor = SystemColors.Control;
            _lblIntID.Cursor = Cursors.Default;
            _lblIntID.ForeColor = Color.Black;
            _lblIntID.Location = new Point(96, 102);
            _lblIntID.Name = "lblIntID";
            _lblIntID.RightToLeft = RightToLeft.No;
            _lblIntID.Size = new Size(233, 19);
            _lblIntID.TabIndex = 13;
            // 
            // lblIntName
            // 
            _lblIntName.BackColor = SystemColors.Control;
            _lblIntName.Cursor = Cursors.Default;
            _lblIntName.ForeColor = Color.Black;
            _lblIntName.Location = new Point(96, 78);
            _lblIntName.Name = "lblIntName";
            _lblIntName.RightToLeft = RightToLeft.No;
            _lblIntName.Size = new Size(233, 19);
            _lblIntName.TabIndex = 14;
            // 
            // Label5
            // 
            _Label5.BackColor = SystemColors.Control;
            _Label5.Cursor = Cursors.Default;
            _Label5.ForeColor = Color.Black;
            _Label5.Location = new Point(16, 148);
            _Label5.Name = "Label5";
            _Label5.RightToLeft = RightToLeft.No;
            _Label5.Size = new Size(57, 19);
            _Label5.TabIndex = 17;
            _Label5.Text = "Manager:";
            // 
            // frmManager
            // 
            _frmManager.BackColor = SystemColors.Control;
            _frmManager.ForeColor = Color.Black;
            _frmManager.Location = new Point(8, 126);
            _frmManager.Name = "frmManager";
            _frmManager.Padding = new Padding(0);
            _frmManager.RightToLeft = RightToLeft.No;
            _frmManager.Size = new Size(329, 2);
            _frmManager.TabIndex = 7;
            _frmManager.TabStop = false;
            // 
            // Frame1
            // 
            _Frame1.BackColor = SystemColors.Control;
            _Frame1.ForeColor = Color.Black;
            _Frame1.Location = new Point(8, 62);
            _Frame1.Name = "Frame1";
            _Frame1.Padding = new Padding(0);
            _Frame1.RightToLeft = RightToLeft.No;
            _Frame1.Size = new Size(329, 2);
            _Frame1.TabIndex = 15;
            _Frame1.TabStop = false;
            // 
            // _regProp_TabPage1
            // 
            __regProp_TabPage1.Controls.Add(_txtBesond);
            __regProp_TabPage1.Location = new Point(4, 22);
            __regProp_TabPage1.Name = "_regProp_TabPage1";
            __regProp_TabPage1.Size = new Size(345, 207);
            __regProp_TabPage1.TabIndex = 1;
            __regProp_TabPage1.Text = "Besonderheiten";
            // 
            // txtBesond
            // 
            _txtBesond.AcceptsReturn = true;
            _txtBesond.BackColor = SystemColors.Control;
            _txtBesond.BorderStyle = BorderStyle.None;
            _txtBesond.Cursor = Cursors.IBeam;
            _txtBesond.ForeColor = SystemColors.WindowText;
            _txtBesond.Location = new Point(14, 10);
            _txtBesond.MaxLength = 0;
            _txtBesond.Multiline = true;
            _txtBesond.Name = "txtBesond";
            _txtBesond.ReadOnly = true;
            _txtBesond.RightToLeft = RightToLeft.No;
            _txtBesond.Size = new Size(321, 177);
            _txtBesond.TabIndex = 8;
            // 
            // Picture1
            // 
            _Picture1.BackColor = SystemColors.Control;
            _Picture1.Cursor = Cursors.Default;
            _Picture1.ForeColor = SystemColors.ControlText;
            _Picture1.Image = My.Resources.Resources.WindowsForm_817_32x;
            _Picture1.Location = new Point(16, 14);
            _Picture1.Name = "Picture1";
            _Picture1.RightToLeft = RightToLeft.No;
            _Picture1.Size = new Size(33, 33);
            _Picture1.TabIndex = 16;
            _Picture1.TabStop = false;
            // 
            // frmFrmProp
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(371, 278);
            Controls.Add(cmdRsvFld);
            Controls.Add(cmdFelder);
            Controls.Add(cmdDat);
            Controls.Add(regProp);
            Cursor = Cursors.Default;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Location = new Point(3, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = cClassName;
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Eigenschaften Formular";
            regProp.ResumeLayout(false);
            __regProp_TabPage0.ResumeLayout(false);
            __regProp_TabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)_Picture1).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Backing field that InitializeComponent assigns directly, wiring Click itself; the
        /// property below keeps that handler attached if the button is replaced later.
        /// </summary>
        private Button __cmdRsvFld;

        public virtual Button cmdRsvFld
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __cmdRsvFld;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The setter detaches the handler from the old button before attaching it to the
                // new one. Without this, a replaced button would keep firing the handler, or the
                // new button would get no handler at all.
                EventHandler value_Click = this.cmdRsvFld_Click;
                if (__cmdRsvFld != null)
                {
                    __cmdRsvFld.Click -= value_Click;
                }

                __cmdRsvFld = value;
                if (__cmdRsvFld != null)
                {
                    __cmdRsvFld.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Same replace-and-rewire pattern as cmdRsvFld, for the handler that opens the field list.
        /// </summary>
        private Button __cmdFelder;

        public virtual Button cmdFelder
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __cmdFelder;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = this.cmdFelder_Click;
                if (__cmdFelder != null)
                {
                    __cmdFelder.Click -= value_Click;
                }

                __cmdFelder = value;
                if (__cmdFelder != null)
                {
                    __cmdFelder.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Same replace-and-rewire pattern, for the handler that opens the data-area list.
        /// </summary>
        private Button __cmdDat;

        public virtual Button cmdDat
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __cmdDat;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler value_Click = this.cmdDat_Click;
                if (__cmdDat != null)
                {
                    __cmdDat.Click -= value_Click;
                }

                __cmdDat = value;
                if (__cmdDat != null)
                {
                    __cmdDat.Click += value_Click;
                }
            }
        }

        /// <summary>
        /// Plain synchronized accessor pairs from here on. Like the button properties, each get and
        /// set locks on the form instance.
        /// </summary>
        private Label _lblName;

        public virtual Label lblName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblName = value;
            }
        }

        private Label _lblIntNameT;

        public virtual Label lblIntNameT
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblIntNameT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntNameT = value;
            }
        }

        private Label _lblIntIDT;

        public virtual Label lblIntIDT
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblIntIDT;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntIDT = value;
            }
        }

        private Label _lblSortMan;

        public virtual Label lblSortMan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblSortMan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblSortMan = value;
            }
        }

        private Label _lblDuplMan;

        public virtual Label lblDuplMan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblDuplMan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblDuplMan = value;
            }
        }

        private Label _lblColMan;

        public virtual Label lblColMan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblColMan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblColMan = value;
            }
        }

        private Label _lblViewMan;

        public virtual Label lblViewMan
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblViewMan;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblViewMan = value;
            }
        }

        private Label _lblIntID;

        public virtual Label lblIntID
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblIntID;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntID = value;
            }
        }

        private Label _lblIntName;

        public virtual Label lblIntName
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _lblIntName;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblIntName = value;
            }
        }

        private Label _Label5;

        public virtual Label Label5
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Label5;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        private GroupBox _frmManager;

        public virtual GroupBox frmManager
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _frmManager;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _frmManager = value;
            }
        }

        private GroupBox _Frame1;

        public virtual GroupBox Frame1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Frame1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Frame1 = value;
            }
        }

        private PictureBox _Picture1;

        public virtual PictureBox Picture1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _Picture1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Picture1 = value;
            }
        }

        /// <summary>
        /// The first tab page; its leading underscore is part of the designer name, and its
        /// controls are added in InitializeComponent.
        /// </summary>
        private TabPage __regProp_TabPage0;

        public virtual TabPage _regProp_TabPage0
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __regProp_TabPage0;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage0 = value;
            }
        }

        private TextBox _txtBesond;

        public virtual TextBox txtBesond
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _txtBesond;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtBesond = value;
            }
        }

        /// <summary>
        /// The second tab page, holding txtBesond. Init removes it by index 1, so it must stay
        /// second in regProp's page order.
        /// </summary>
        private TabPage __regProp_TabPage1;

        public virtual TabPage _regProp_TabPage1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return __regProp_TabPage1;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                __regProp_TabPage1 = value;
            }
        }

        /// <summary>
        /// Tab control of the dialog, with page 0 for general data and page 1 for specifics.
        /// </summary>
        private TabControl _regProp;

        public virtual TabControl regProp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                return _regProp;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _regProp = value;
            }
        }

        /// <summary>
        /// Public so other code can reach the tooltip; it is owned by components and freed in
        /// Dispose.
        /// </summary>
        public ToolTip ToolTip1;
        /// <summary>
        /// Set by Init, read for its ID by the three button handlers, and cleared in FormClosed. It
        /// is null until Init runs, so a button click before that throws inside the handler and is
        /// only reported.
        /// </summary>
        private DrataTec.Components.CTFFrm mParent;

        /// <summary>
        /// Project and class names passed to every ErrorF.Show call; cClassName is also assigned as
        /// the form's Name.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmFrmProp";
        /// <summary>
        /// Handlers are subscribed before InitializeComponent so no form event is missed. Because
        /// KeyPreview is true, the form's KeyDown sees keys even when a child control has focus.
        /// </summary>
        public frmFrmProp() : base()
        {
            Load += new EventHandler(frmFrmProp_Load);
            FormClosed += new FormClosedEventHandler(frmFrmProp_FormClosed);
            KeyDown += new KeyEventHandler(frmFrmProp_KeyDown);
            mParent = null;
            InitializeComponent();
        }

        /// <summary>
        /// Returns true when every control was filled. On any exception it shows an error message
        /// box, closes the dialog and returns false, so the caller should check the result before
        /// showing the form.
        /// </summary>
        public bool Init(DrataTec.Components.CTFFrm Parent)
        {
            bool functionReturnValue = false;
            try
            {
                mParent = Parent;
                // Local alias for the same object stored in mParent. Setting it to null later only
                // drops this alias, not the stored reference.
                var objFrmInf = Parent;
                Text = "Eigenschaften von Formular '" + objFrmInf.DispName + "'";
                // VB string comparison treats Nothing the same as "". So a missing or empty
                // Besonderheiten removes the specifics tab, and the text box below only gets text
                // when the tab stays visible.
                if (Operators.CompareString(objFrmInf.Besonderheiten, "", false) == 0)
                    regProp.TabPages.RemoveAt(1);
                txtBesond.Text = objFrmInf.Besonderheiten;
                // Names longer than 30 characters are split onto two lines, which lblName's
                // 35-pixel height leaves room for. For a 45-character name, Left gives characters
                // 1 to 30, then CRLF, then Mid(name, 31, 15) gives characters 31 to 45.
                if (Strings.Len(objFrmInf.DispName) > 30)
                {
                    lblName.Text = Strings.Left(objFrmInf.DispName, 30) + "\r\n" + Strings.Mid(objFrmInf.DispName, 31, Strings.Len(objFrmInf.DispName) - 30);
                }
                else
                {
                    lblName.Text = objFrmInf.DispName;
                }

                // Conversions.ToString formats the numeric ID with VB conversion rules for
                // display.
                lblIntID.Text = Conversions.ToString(objFrmInf.ID);
                lblIntName.Text = objFrmInf.IntName;
                // Each manager label is shown only when the matching flag is true. The "Manager:"
                // heading in Label5 stays visible even if all four are hidden.
                lblViewMan.Visible = objFrmInf.FuerFormularanordnungen;
                lblColMan.Visible = objFrmInf.FuerSpaltenanordnungen;
                lblSortMan.Visible = objFrmInf.FuerSortierungen;
                lblDuplMan.Visible = objFrmInf.FuerDuplizieren;
                objFrmInf = null;
                // Selects the general tab so the dialog always opens on it, even after the
                // specifics tab was removed.
                regProp.SelectedIndex = 0;
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Only Init uses MessageTyp.MessageBox; the other handlers report to
                // MessageTyp.DebugConsole. GetCalledMethod(cClassName, 1) supplies the failing
                // method name for the report.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                // Init closes the dialog on failure, so a half-filled form is not shown.
                Close();
                // SetProjectError and ClearProjectError bracket the report, so the VB Err object
                // holds this exception only during the report and is reset afterwards.
                ProjectData.ClearProjectError();
            }

            // Reached only from the catch path, so the value here is always false.
            return functionReturnValue;
        }

        /// <summary>
        /// Asks CTFSysObj for the field list tied to this form by its ID, restricted to reserve
        /// fields, and displays it with ShowRsvFldLst. Errors go to the debug console only.
        /// </summary>
        private void cmdRsvFld_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                int intID;
                DrataTec.Function.CTFSysObj oSys = null;
                DrataTec.Components.CTFFlds objFldInf;
                intID = mParent.ID;
                oSys = new DrataTec.Function.CTFSysObj();
                objFldInf = oSys.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, intID, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);
                objFldInf.ShowRsvFldLst(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// When MAllgemein.bBerlin is true, all three list buttons are hidden, leaving the dialog
        /// as a pure information display.
        /// </summary>
        private void frmFrmProp_Load(object eventSender, EventArgs eventArgs)
        {
            try
            {
                if (DrataTec.Function.MAllgemein.bBerlin)
                {
                    cmdRsvFld.Visible = false;
                    cmdFelder.Visible = false;
                    cmdDat.Visible = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Releases the CTFFrm reference on close, so the closed dialog no longer holds the object.
        /// </summary>
        private void frmFrmProp_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
        {
            try
            {
                mParent = null;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same lookup as the reserve-field button but with RestrFieldList.FldAllwd, shown through
        /// ShowLst(false, true).
        /// </summary>
        private void cmdFelder_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                int intID;
                DrataTec.Function.CTFSysObj oSys = null;
                DrataTec.Components.CTFFlds objFldInf;
                intID = mParent.ID;
                oSys = new DrataTec.Function.CTFSysObj();
                objFldInf = oSys.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, intID, DrataTec.Function.CTFSysObj.RestrFieldList.FldAllwd);
                objFldInf.ShowLst(false, true);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Uses GetDatLst with RestrDatList.DatAllwd for this form's ID, then ShowLst(false) on the
        /// returned CTFDats list.
        /// </summary>
        private void cmdDat_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                int intID;
                DrataTec.Function.CTFSysObj oSys = null;
                DrataTec.Components.CTFDats objDatInf;
                intID = mParent.ID;
                oSys = new DrataTec.Function.CTFSysObj();
                objDatInf = oSys.GetDatLst(DrataTec.Function.CTFSysObj.Bezuege.BzgFrm, intID, DrataTec.Function.CTFSysObj.RestrDatList.DatAllwd);
                objDatInf.ShowLst(false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Escape closes the dialog from any focused control, which works because KeyPreview is
        /// set. All other keys pass through unchanged.
        /// </summary>
        private void frmFrmProp_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                if (eventArgs.KeyCode == Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
