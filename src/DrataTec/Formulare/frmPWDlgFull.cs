/*
 * Runs a full-screen login in steps. The user signs in on the login panel, then picks a project in
 * the project frame, then picks a module in the module frame or, for a group, in its detail frame;
 * SetFrame keeps only one panel visible at a time. The frames raise events that the constructor
 * wires to methods here, which fill the public fields and finally close the form with OK, or with
 * Cancel when the user quits at any step. Sign-in reuses frmPWDlg.Anmelden without system rights,
 * and ProjectList is loaded before the project frame is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Ansichten;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Image = System.Drawing.Image;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Anmeldung im Vollbild: Benutzer und Kennwort, dann das Projekt (FramePWDlgFullProject), dann
    /// das Bearbeitersystem (FramePWDlgFullBearb, bei Gruppen FramePWDlgFullBearbDetail). Nach
    /// OK stehen das gewählte Modul in Bearbeitersystem und BearbeiterMacro, das Projekt in
    /// ProjektName und ProjektPfad.
    /// </summary>
    internal class frmPWDlgFull : Form
    {
        /// <summary>
        /// One value per panel; SetFrame makes only the matching panel visible.
        /// </summary>
        public enum Frames
        {
            Login,
            Project,
            BearbSys,
            BearbSysDetails,
            Wait
        }

        /// <summary>
        /// Only Normal starts at the login panel; every other style starts directly at the project
        /// frame.
        /// </summary>
        public enum PWDlgStyle
        {
            Normal,
            SuspendLogin,
            ProjectSelection,
            BearbSysSelection
        }

        /// <summary>
        /// Filled by cmdAnmelden_Click from the system object for the signed-in user.
        /// </summary>
        public CTFProjekte ProjectList;
        public string Username = "";
        public string Password = "";
        public string MDWFile = "";
        public string ProjektName = "";
        public string ProjektPfad = "";
        public string Bearbeitersystem = "";
        public string BearbeiterMacro = "";
        public bool bBerlin;
        public bool ChangeBearbSys;
        public PWDlgStyle Style = PWDlgStyle.Normal;

        private readonly Panel pnlLogin;
        private readonly TextBox txtUser;
        private readonly TextBox txtPW;
        private readonly FramePWDlgFullProject frmProject;
        private readonly FramePWDlgFullBearb frmBearb;
        private readonly FramePWDlgFullBearbDetail frmBearbDetail;
        private readonly FramePWDlgFullWait frmWait;

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmPWDlgFull";

        public frmPWDlgFull()
        {
            Text = "MELNOLIO-EVRATIX";
            FormBorderStyle = FormBorderStyle.None;
            WindowState = FormWindowState.Maximized;
            BackColor = Color.White;

            pnlLogin = new Panel { Dock = DockStyle.Fill };
            txtUser = new TextBox { Name = "txtUser", Location = new Point(120, 120), Size = new Size(250, 23) };
            txtPW = new TextBox { Name = "txtPW", Location = new Point(120, 155), Size = new Size(250, 23), UseSystemPasswordChar = true };
            Button cmdAnmelden = new Button { Name = "cmdAnmelden", Text = "Anmelden", Location = new Point(200, 195), Size = new Size(85, 27) };
            Button cmdBeenden = new Button { Name = "cmdBeenden", Text = "Beenden", Location = new Point(290, 195), Size = new Size(85, 27) };
            cmdAnmelden.Click += cmdAnmelden_Click;
            cmdBeenden.Click += (s, e) => Beenden();
            pnlLogin.Controls.AddRange(new Control[] {
                new Label { Text = "Anmeldung", Location = new Point(40, 60), AutoSize = true, Font = new Font("Segoe UI Semibold", 14F) },
                new Label { Text = "Benutzer:", Location = new Point(40, 123), AutoSize = true },
                new Label { Text = "Kennwort:", Location = new Point(40, 158), AutoSize = true },
                txtUser, txtPW, cmdAnmelden, cmdBeenden });
            AcceptButton = cmdAnmelden;

            // Each frame receives this form, and its events are wired here to lead to the next
            // step, one step back, or Beenden.
            frmProject = new FramePWDlgFullProject(this) { Dock = DockStyle.Fill, Visible = false };
            frmProject.ProjectOpened += (s, e) => ProjektGeoeffnet();
            frmProject.ProjectCanceled += (s, e) => Beenden();
            // Going back from the project frame shows the login panel, and going back from the
            // module frame shows the project frame.
            frmProject.ProjectReturned += (s, e) => SetFrame(Frames.Login, true);
            frmBearb = new FramePWDlgFullBearb(this) { Dock = DockStyle.Fill, Visible = false };
            frmBearb.BearbOpened += (s, e) => BearbGewaehlt(frmBearb.Bearbeitersystem, frmBearb.BearbeiterMacro);
            frmBearb.BearbCanceled += (s, e) => Beenden();
            frmBearb.BearbReturned += (s, e) => SetFrame(Frames.Project, true);
            frmBearbDetail = new FramePWDlgFullBearbDetail(this) { Dock = DockStyle.Fill, Visible = false };
            frmBearbDetail.BearbOpened += (s, e) => BearbGewaehlt(frmBearbDetail.Bearbeitersystem, frmBearbDetail.BearbeiterMacro);
            frmBearbDetail.BearbCanceled += (s, e) => Beenden();
            frmWait = new FramePWDlgFullWait { Dock = DockStyle.Fill, Visible = false };
            Controls.AddRange(new Control[] { pnlLogin, frmProject, frmBearb, frmBearbDetail, frmWait });
            // Style is read on Load, so it has to be set before the form is shown.
            Load += (s, e) => SetFrame(Style == PWDlgStyle.Normal ? Frames.Login : Frames.Project, false);
        }

        /// <summary>
        /// Ob das Bearbeitersystem eines Eintrags ("Name|Datenbank|Handle|...") freigeschaltet
        /// ist: die Lizenzprüfung der TF0001.DLL nach dem Handle (Bit 0), mehrere mit "§"
        /// verbunden, von denen eines genügt. Ohne die DLL ist keines freigeschaltet.
        /// </summary>
        public bool CheckBearbSys(string strEintrag)
        {
            try
            {
                // The third "|" field holds one or more handles joined by "§". For "Name|Db|A§B",
                // A is checked and then B, stopping at the first whose result has bit 0 set.
                foreach (string strModul in Strings.Split(Strings.Split(strEintrag, "|")[2], "§"))
                {
                    string sHandle = strModul;
                    // The handle is passed by reference through a copy, so the loop variable
                    // itself is not changed.
                    if ((MAllgemein.SKTF0001_GetHandle(ref sHandle, 0) & 1) != 0)
                        return true;
                }
            }
            catch (Exception ex)
            {
                // An entry with fewer than three fields also ends up here; it is only logged to
                // the debug console, and the module counts as not licensed.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
            return false;
        }

        /// <summary>
        /// Zeigt genau einen Rahmen; bZurueck sagt, ob der Schritt zurück führt.
        /// </summary>
        public void SetFrame(Frames Frame, bool bZurueck)
        {
            pnlLogin.Visible = Frame == Frames.Login;
            frmProject.Visible = Frame == Frames.Project;
            frmBearb.Visible = Frame == Frames.BearbSys;
            frmBearbDetail.Visible = Frame == Frames.BearbSysDetails;
            frmWait.Visible = Frame == Frames.Wait;
            if (Frame == Frames.Login)
                txtUser.Focus();
        }

        /// <summary>
        /// Bereitet den Detailrahmen für eine Gruppe von Bearbeitersystemen vor (impList: die
        /// zweite Liste, etwa die Importe der Schnittstellen).
        /// </summary>
        public void InitializeBearbDetailFrame(List<string> artList, string strTitel, Image imgIcon, List<string> impList)
        {
            frmBearbDetail.BearbList = artList;
            frmBearbDetail.BearbList2 = impList;
            // The three flags compare the title exactly, so any other title leaves all of them
            // false.
            frmBearbDetail.ABS = strTitel == "Allgemeines Bearbeitersystem";
            frmBearbDetail.Extra = strTitel == "Extras";
            frmBearbDetail.Schnittstellen = strTitel == "Schnittstellen";
            // Find(...)[0] throws if the detail frame has no control named lblTitel or pbIcon.
            frmBearbDetail.Controls.Find("lblTitel", true)[0].Text = strTitel;
            ((PictureBox)frmBearbDetail.Controls.Find("pbIcon", true)[0]).Image = imgIcon;
        }

        private void cmdAnmelden_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is never shown. It is created only for Anmelden with system rights
                // not required, and on success that call leaves the login in MAllgemein, which is
                // copied below.
                frmPWDlg dlgPW = new frmPWDlg { CheckForSystemRights = false };
                if (!dlgPW.Anmelden(txtUser.Text.Trim(), txtPW.Text))
                {
                    Interaction.MsgBox("Die Anmeldung ist fehlgeschlagen: Benutzer unbekannt oder ohne die nötigen Rechte.", MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
                    return;
                }
                Username = MAllgemein.giUser;
                Password = MAllgemein.giPassword;
                MDWFile = MAllgemein.giMDA;
                // The project list is loaded with the signed-in user's name and password before
                // the project frame is shown.
                CTFSysObj SysObj = new CTFSysObj();
                SysObj.Create(Username, Password);
                ProjectList = SysObj.GetProjLst("I", Username);
                SetFrame(Frames.Project, false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Der Rahmen meldet die Projektdatei; ProjektPfad ist ihr Ordner (mit Trenner), ProjektName
        /// ihr Name ohne ".mdb", wie die Bearbeiterrahmen sie wieder zusammensetzen.
        /// </summary>
        private void ProjektGeoeffnet()
        {
            string strDatei = frmProject.ProjektPfad;
            // The last backslash or slash splits folder from file name, so D:\Proj\Alpha.mdb gives
            // ProjektPfad D:\Proj\ and ProjektName Alpha. Without any separator the index is -1,
            // ProjektPfad becomes empty and the whole string is the file name.
            int iTrenner = Math.Max(strDatei.LastIndexOf('\\'), strDatei.LastIndexOf('/'));
            ProjektPfad = strDatei.Substring(0, iTrenner + 1);
            // GetFileNameWithoutExtension drops whatever the last extension is, not only ".mdb".
            ProjektName = System.IO.Path.GetFileNameWithoutExtension(strDatei.Substring(iTrenner + 1));
            // The chosen project also becomes the session's current project before the module
            // step.
            MAllgemein.Session.AktProjekt = ProjektName;
            SetFrame(Frames.BearbSys, false);
        }

        private void BearbGewaehlt(string strBearbeitersystem, string strMacro)
        {
            // Beenden der Rahmen kommt als Bearbeitersystem "BEENDEN"
            if (strBearbeitersystem == "BEENDEN")
            {
                Beenden();
                return;
            }
            Bearbeitersystem = strBearbeitersystem;
            BearbeiterMacro = strMacro;
            // Setting DialogResult to OK before Close tells the caller that a project and a module
            // were chosen.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Beenden()
        {
            // Every way of quitting, from any frame, the Beenden button or a "BEENDEN" module,
            // ends here with Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
