/*
 * Shows a string in a resizable multiline text box, optionally editable, and hands the result back
 * through TextOut. A caller constructs the form, calls Init with the edit flag, text and caption,
 * then shows it. After closing, TextOut holds the edited text if OK was clicked, otherwise the
 * text passed to Init. The SizeChanged handler resizes the text box and, in edit mode, moves the
 * buttons through SetCmdPos. Each method catches its own exceptions and reports them through
 * ErrorF: Init uses a message box, the rest the debug console.
 */
using DrataTec.Constants;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    [DesignerGenerated]
    internal class frmZoom : Form
    {
        /// <summary>
        /// Chooses the layout branch in frmZoom_SizeChanged; it stays false until Init runs, so any
        /// earlier resize uses the read-only layout.
        /// </summary>
        private bool mbWithEdit;

        /// <summary>
        /// Seeded with the input in Init, so closing by Abbrechen or the window frame returns the
        /// original text; only cmdOK_Click overwrites it.
        /// </summary>
        private string mstrOut;

        private const string cProjectName = "DrataTec.Formulare";

        private const string cClassName = "frmZoom";

        private IContainer components;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdAbbrechen")]
        private Button _cmdAbbrechen;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("cmdOK")]
        private Button _cmdOK;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [AccessedThroughProperty("txtText")]
        private TextBox _txtText;

        public ToolTip ToolTip1;

        /// <summary>
        /// The setter detaches cmdAbbrechen_Click from the old button before attaching it to the
        /// new one, so swapping the button never leaves a handler on both; cmdOK works the same
        /// way, while txtText gets no handler.
        /// </summary>
        public virtual Button cmdAbbrechen
        {
            get
            {
                return _cmdAbbrechen;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdAbbrechen_Click;
                Button cmdAbbrechen = _cmdAbbrechen;
                if (cmdAbbrechen != null)
                {
                    cmdAbbrechen.Click -= eventHandler;
                }
                _cmdAbbrechen = value;
                cmdAbbrechen = _cmdAbbrechen;
                if (cmdAbbrechen != null)
                {
                    cmdAbbrechen.Click += eventHandler;
                }
            }
        }

        public virtual Button cmdOK
        {
            get
            {
                return _cmdOK;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler eventHandler = cmdOK_Click;
                Button cmdOK = _cmdOK;
                if (cmdOK != null)
                {
                    cmdOK.Click -= eventHandler;
                }
                _cmdOK = value;
                cmdOK = _cmdOK;
                if (cmdOK != null)
                {
                    cmdOK.Click += eventHandler;
                }
            }
        }

        public virtual TextBox txtText
        {
            get
            {
                return _txtText;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _txtText = value;
            }
        }

        public string TextOut
        {
            get
            {
                return mstrOut;
            }
        }

        [DebuggerNonUserCode]
        public frmZoom()
        {
            // Subscribed before InitializeComponent, so if setting the client size there raises
            // SizeChanged, the handler runs with mbWithEdit still false.
            SizeChanged += frmZoom_SizeChanged;
            InitializeComponent();
        }

        [DebuggerNonUserCode]
        protected override void Dispose(bool Disposing)
        {
            if (Disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(Disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            components = new Container();
            ToolTip1 = new ToolTip(components);
            cmdAbbrechen = new Button();
            cmdOK = new Button();
            txtText = new TextBox();
            SuspendLayout();
            cmdAbbrechen.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cmdAbbrechen.BackColor = SystemColors.Control;
            cmdAbbrechen.Cursor = Cursors.Default;
            cmdAbbrechen.FlatStyle = FlatStyle.System;
            cmdAbbrechen.ForeColor = SystemColors.ControlText;
            cmdAbbrechen.Location = new Point(426, 195);
            cmdAbbrechen.Name = "cmdAbbrechen";
            cmdAbbrechen.RightToLeft = RightToLeft.No;
            cmdAbbrechen.Size = new Size(87, 24);
            cmdAbbrechen.TabIndex = 2;
            cmdAbbrechen.Text = "&Abbrechen";
            ToolTip1.SetToolTip(cmdAbbrechen, "Abbrechen und Schließen");
            cmdAbbrechen.UseVisualStyleBackColor = false;
            cmdOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            cmdOK.BackColor = SystemColors.Control;
            cmdOK.Cursor = Cursors.Default;
            cmdOK.FlatStyle = FlatStyle.System;
            cmdOK.ForeColor = SystemColors.ControlText;
            cmdOK.Location = new Point(426, 225);
            cmdOK.Name = "cmdOK";
            cmdOK.RightToLeft = RightToLeft.No;
            cmdOK.Size = new Size(87, 24);
            cmdOK.TabIndex = 1;
            cmdOK.Text = "&OK";
            ToolTip1.SetToolTip(cmdOK, "Schließen und Übernahme der Änderung");
            cmdOK.UseVisualStyleBackColor = false;
            txtText.AcceptsReturn = true;
            txtText.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            txtText.BackColor = SystemColors.Window;
            txtText.Cursor = Cursors.IBeam;
            txtText.ForeColor = SystemColors.WindowText;
            txtText.Location = new Point(10, 10);
            txtText.MaxLength = 0;
            txtText.Multiline = true;
            txtText.Name = "txtText";
            txtText.RightToLeft = RightToLeft.No;
            txtText.ScrollBars = ScrollBars.Vertical;
            txtText.Size = new Size(412, 242);
            txtText.TabIndex = 0;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            base.ClientSize = new Size(534, 266);
            base.Controls.Add(cmdAbbrechen);
            base.Controls.Add(cmdOK);
            base.Controls.Add(txtText);
            base.Cursor = Cursors.Default;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            base.Location = new Point(4, 20);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(550, 300);
            base.Name = "frmZoom";
            RightToLeft = RightToLeft.No;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Zoom";
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Pins cmdOK 10 pixels from the bottom-right corner and stacks cmdAbbrechen 10 pixels
        /// above it; with a 534x266 client area and 87x24 buttons, OK lands at (437, 232) and
        /// Abbrechen at (437, 198). Checked arithmetic turns an overflow into an exception that is
        /// logged rather than thrown.
        /// </summary>
        private void SetCmdPos()
        {
            checked
            {
                try
                {
                    cmdOK.Location = new Point(base.ClientSize.Width - cmdOK.Size.Width - 10, base.ClientSize.Height - cmdOK.Size.Height - 10);
                    cmdAbbrechen.Location = new Point(cmdOK.Location.X, cmdOK.Location.Y - 10 - cmdAbbrechen.Size.Height);
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
                    ProjectData.ClearProjectError();
                }
            }
        }

        /// <summary>
        /// Must run before the form is shown; returns true on success and false after reporting an
        /// exception in a message box. When editing is off, both buttons are hidden and the text
        /// box is read-only, so the window can only be closed through its frame.
        /// </summary>
        public bool Init(bool bEditAllowed, string strIn, string strCaption)
        {
            bool result;
            checked
            {
                try
                {
                    mbWithEdit = bEditAllowed;
                    if (!bEditAllowed)
                    {
                        cmdAbbrechen.Visible = false;
                        cmdOK.Visible = false;
                        txtText.ReadOnly = true;
                    }
                    txtText.Text = strIn;
                    mstrOut = strIn;
                    // An empty caption keeps the designer title.
                    if (Operators.CompareString(strCaption, "", false) != 0)
                    {
                        base.Text = strCaption;
                    }
                    // Changing mbWithEdit raises no SizeChanged event, so the handler is called
                    // directly to apply the matching layout; it does not use its arguments, so
                    // null is passed.
                    frmZoom_SizeChanged(this, null);
                    return true;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DrataTec.Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
                    ProjectData.ClearProjectError();
                }
                result = false;
                return result;
            }
        }

        private void cmdOK_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // The text is copied before Close so TextOut reflects the edit once the form is
                // gone.
                mstrOut = txtText.Text;
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
                ProjectData.ClearProjectError();
            }
        }

        private void cmdAbbrechen_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Leaves mstrOut untouched, so TextOut keeps the value set by Init.
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
                ProjectData.ClearProjectError();
            }
        }

        private void frmZoom_SizeChanged(object sender, EventArgs e)
        {
            checked
            {
                try
                {
                    if (mbWithEdit)
                    {
                        // Reserves room on the right for the buttons plus margins; with a 534x266
                        // client area and an 87-wide OK button the box becomes 417x246. The
                        // read-only branch below fills almost the whole client area, giving
                        // 524x256 for the same size.
                        txtText.Size = new Size(base.ClientSize.Width - cmdOK.Size.Width - 30, base.ClientSize.Height - 20);
                        SetCmdPos();
                    }
                    else
                    {
                        txtText.Size = new Size(base.ClientSize.Width - 10, base.ClientSize.Height - 10);
                    }
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    DrataTec.Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
                    ProjectData.ClearProjectError();
                }
            }
        }
    }
}
