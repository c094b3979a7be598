using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
    [DesignerGenerated()]
    internal class frmSave : Form
    {
        private System.ComponentModel.IContainer components;
        public ToolTip ToolTip1;
        public OpenFileDialog CommonDialog1Open;
        public SaveFileDialog CommonDialog1Save;
        public FontDialog CommonDialog1Font;
        public ColorDialog CommonDialog1Color;
        public PrintDialog CommonDialog1Print;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), System.Runtime.CompilerServices.AccessedThroughProperty("pgbTotal")]
        private ProgressBar _pgbTotal;
        [DebuggerBrowsable(DebuggerBrowsableState.Never), System.Runtime.CompilerServices.AccessedThroughProperty("lblInfo")]
        private Label _lblInfo;
        bool mbGesichert; // übergibt den vollständigen Status nach außen
        string gstrProj;
        const string cProjectName = "DrataTec.Formulare";
        const string cClassName = "frmSave";
        public frmSave() : base()
        {
            this.Activated += new EventHandler(this.frmSave_Activated);
            this.mbGesichert = false;
            this.gstrProj = "";

            this.InitializeComponent();
        }

        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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

        public virtual ProgressBar pgbTotal
        {
            get
            {
                return _pgbTotal;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _pgbTotal = value;
            }
        }

        public virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ToolTip1 = new ToolTip(this.components);
            this.CommonDialog1Open = new OpenFileDialog();
            this.CommonDialog1Save = new SaveFileDialog();
            this.CommonDialog1Font = new FontDialog();
            this.CommonDialog1Color = new ColorDialog();
            this.CommonDialog1Print = new PrintDialog();
            this.pgbTotal = new ProgressBar();
            this.lblInfo = new Label();
            this.SuspendLayout();
            //
            //pgbTotal
            //
            this.pgbTotal.Location = new Point(16, 16);
            this.pgbTotal.Name = "pgbTotal";
            this.pgbTotal.Size = new Size(393, 17);
            this.pgbTotal.TabIndex = 0;
            this.pgbTotal.Visible = false;
            //
            //lblInfo
            //
            this.lblInfo.AutoSize = true;
            this.lblInfo.BackColor = SystemColors.Control;
            this.lblInfo.Cursor = Cursors.Default;
            this.lblInfo.ForeColor = SystemColors.Highlight;
            this.lblInfo.Location = new Point(209, 0);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = RightToLeft.No;
            this.lblInfo.Size = new Size(0, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.TextAlign = ContentAlignment.TopCenter;
            //
            //frmSave
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(433, 51);
            this.ControlBox = false;
            this.Controls.Add(this.pgbTotal);
            this.Controls.Add(this.lblInfo);
            this.Cursor = Cursors.Default;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Location = new Point(3, 21);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSave";
            this.Opacity = 0.01d;
            this.RightToLeft = RightToLeft.No;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Projekt sichern";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public bool Gesichert
        {
            get
            {
                return mbGesichert;
            }
        }

        public void Init(string strProj)
        {
            try
            {
                gstrProj = strProj;
            }
            catch (Exception e)
            {

                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox,
                        cProjectName, cClassName,
                        DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1),
                        e, "MELNOLIO-EVRATIX");
            }
        }

        void frmSave_Activated(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // The form is activated again when a message box or DWZip closes; it archives only on the first activation.
                this.Activated -= new EventHandler(this.frmSave_Activated);
                this.InitGo(this.gstrProj);
            }

            catch (Exception e)
            {

                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole,
                        cProjectName, cClassName,
                        DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1),
                        e, "MELNOLIO-EVRATIX");
            }
        }

        public void InitGo(string strProj)
        {
            try
            {
                string programm = "";
                string strProgPfad = "";
                mbGesichert = false;
                lblInfo.Visible = true;
                lblInfo.Text = "Archiviere: \r\n" + strProj;
                if (System.IO.File.Exists(strProj) == false)
                {
                    Interaction.MsgBox("Die Datei -" + strProj + "- ist nicht vorhanden!", MsgBoxStyle.Critical, "Archivieren");
                    this.Close();
                    return;
                }

                strProgPfad = DrataTec.Function.MAllgemein.dwRP.tfProgPfad;
                programm = strProgPfad + "DWZip.exe";

                if (System.IO.File.Exists(programm))
                {
                    // The folder ends in the system's separator: Mono splits the arguments like a shell, where a closing backslash is an unfinished escape.
                    System.Diagnostics.Process prozess = System.Diagnostics.Process.Start(programm, "Proj:=" + System.IO.Path.GetFileNameWithoutExtension(strProj) + "||Pfad:=" + System.IO.Path.GetDirectoryName(strProj) + System.IO.Path.DirectorySeparatorChar);
                    prozess.WaitForExit();
                    // The project counts as saved only when DWZip ends without an error code.
                    mbGesichert = prozess.ExitCode == 0;
                }
                else
                {
                    Interaction.MsgBox("Das Programm DWZip.exe konnte nicht gefunden werden.", MsgBoxStyle.Exclamation, "Archivieren");
                }
                
                System.Windows.Forms.Application.DoEvents();
                this.Enabled = true;
                this.pgbTotal.Visible = false;
                this.Close();
                
            }

            catch (Exception e)
            {

                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox,
                        cProjectName, cClassName,
                        DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1),
                        e, "MELNOLIO-EVRATIX");
            }

        }
    }
}
