/*
 * Shows which users are still logged into the EVRATIX system or into one project, and lets the
 * caller proceed once nobody is left. The caller fills the public fields (UserList, SYSPath,
 * Projekt, ProjektName, ProjektPfad, UserAkt) before the form loads. Load lays out the controls,
 * sets the info text, fills the grid from UserList and shows the force link only to system
 * administrators. Retry queries the online users again and closes the dialog when none are left.
 * Force writes a marker file into SYSPath, polls for up to about 30 seconds, removes the marker
 * and then runs retry. Fortfahren is set to true only by the continue button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DrataTec.Formulare
{
    internal partial class frmEVRATIXBenutzerZugriff
    {
        // Allgemeine Definitionen
        private DrataTec.Function.GString DWString;
        /// <summary>
        /// Each entry is parsed with glGetParameter for the keys USER and PATH, using ":=" and "|"
        /// as the markers. A null list leaves the grid untouched.
        /// </summary>
        public List<string> UserList;
        /// <summary>
        /// In system mode this folder is queried for online users. It is also always the folder of
        /// the force marker file, in project mode too.
        /// </summary>
        public string SYSPath;
        /// <summary>
        /// Reset to false by the constructor and set to true only in btnFortfahren_Click, so
        /// closing in any other way reports false.
        /// </summary>
        public bool Fortfahren;
        /// <summary>
        /// Chooses project or system mode. It decides the info text, the path passed to
        /// GetOnlineUser and the contents of the force marker.
        /// </summary>
        public bool Projekt;
        public string ProjektName;
        public string ProjektPfad;
        /// <summary>
        /// The current user's own entry, which is removed from retry and force results. The
        /// comparison ignores case after ".LCK" and ".LBC" are stripped from the listed name.
        /// </summary>
        public string UserAkt;

        private const string cProjectName = "TFCloud.Formulare";
        /// <summary>
        /// Also used as the form's Name in InitializeComponent and as the class name in every error
        /// report.
        /// </summary>
        private const string cClassName = "frmEVRATIXBenutzerZugriff";

        public frmEVRATIXBenutzerZugriff()
            : base()
        {
            Load += new EventHandler(frmEVRATIXBenutzerZugriff_Load);
            KeyDown += new KeyEventHandler(frmEVRATIXBenutzerZugriff_KeyDown);

            // Dieser Aufruf ist für den Windows Form-Designer erforderlich.
            InitializeComponent();

            // Fügen Sie Initialisierungen nach dem InitializeComponent()-Aufruf hinzu

            DWString = new DrataTec.Function.GString();
            // These defaults are set in the constructor, so values the caller assigns afterwards
            // are still in place when Load runs.
            Fortfahren = false;
            Projekt = false;
            ProjektName = "";
            ProjektPfad = "";
            UserAkt = "";
        }

        /// <summary>
        /// Recomputes the form size and bottom bar from the controls instead of trusting the
        /// designer size.
        /// </summary>
        private void CheckSizeAndLocation()
        {
            try
            {
                // Größe prüfen
                if (!(Size.Width == 2 * dgBenutzer.Location.X + dgBenutzer.Size.Width && Size.Height == btnForce.Location.Y + btnForce.Size.Height + pbColorArea.Size.Height + 15))
                {
                    // Width is twice the grid's left offset plus the grid width, e.g. 2*82+310 =
                    // 474, which gives equal margins. Height is the bottom of the force link plus
                    // the strip height plus 20, e.g. 404+15+51+20 = 490.
                    Size = new System.Drawing.Size(2 * dgBenutzer.Location.X + dgBenutzer.Size.Width, btnForce.Location.Y + btnForce.Height + pbColorArea.Size.Height + 20);
                }

                // Pins the grey strip to the bottom edge inside the border offsets and stretches
                // it across the width minus the border.
                pbColorArea.Location = new System.Drawing.Point(Border.GetAbsoluteLocation().X, Size.Height - pbColorArea.Height - Border.GetAbsoluteLocation().Y);
                pbColorArea.Size = new System.Drawing.Size(Size.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                // The buttons are placed right to left, each 15 px from its neighbour, so this
                // order must stay: each line reads the position just set. Close is centred
                // vertically in the strip, e.g. round(51/2 - 23/2) = 14 px below its top.
                btnAbbrechen.Location = new System.Drawing.Point(Size.Width - btnAbbrechen.Size.Width - 15, pbColorArea.Location.Y + (int)Math.Round(pbColorArea.Size.Height / 2d - btnAbbrechen.Size.Height / 2d));
                btnWiederholen.Location = new System.Drawing.Point(btnAbbrechen.Location.X - btnWiederholen.Size.Width - 15, btnAbbrechen.Location.Y);
                btnFortfahren.Location = new System.Drawing.Point(btnWiederholen.Location.X - btnFortfahren.Size.Width - 15, btnWiederholen.Location.Y);
            }
            catch (Exception ex)
            {
                // Errors here go to the debug console only, so the user sees nothing.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void InitializeList()
        {
            try
            {
                if (UserList != null)
                {
                    // The rows are cleared only when a list exists, so a null UserList keeps
                    // whatever rows were there before.
                    dgBenutzer.Rows.Clear();

                    for (int i = 0; i < UserList.Count; i++)
                    {
                        string strPath = DWString.glGetParameter(UserList[i], "PATH", ":=", "|");
                        System.IO.FileInfo fiTemp;
                        // A missing PATH file leaves the "angemeldet seit" cell empty instead of
                        // failing the row.
                        if (System.IO.File.Exists(strPath))
                        {
                            fiTemp = new System.IO.FileInfo(strPath);
                        }
                        else
                        {
                            fiTemp = null;
                        }
                        // Cloning RowTemplate gives the row the grid's defaults. CreateCells must
                        // run before Cells can be indexed.
                        DataGridViewRow row = dgBenutzer.RowTemplate.Clone() as DataGridViewRow;
                        row.CreateCells(dgBenutzer);
                        row.Cells[0].Value = DWString.glGetParameter(UserList[i], "USER", ":=", "|"); // Benutzer
                        if (fiTemp != null)
                        {
                            row.Cells[1].Value = DrataTec.Function.Datum.GetDateDiffByNow(fiTemp.LastWriteTime, DrataTec.Constants.DateDiffMode.Auto, false); // angemeldet seit
                        }
                        else
                        {
                            row.Cells[1].Value = "";
                        }
                        dgBenutzer.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void InitializeRights()
        {
            try
            {
                var gFrsl = new DrataTec.Function.GFreischaltung();
                // The force link depends only on whether the logged-in application user is a
                // system administrator.
                if (gFrsl.BenutzerIstSystemverwalter(DrataTec.Function.MAllgemein.dwRP.tfUser))
                {
                    btnForce.Visible = true;
                }
                else
                {
                    btnForce.Visible = false;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Load overwrites lblInfo unconditionally, so text set before the form is shown is
        /// replaced. Unlike the other handlers, errors here appear in a message box.
        /// </summary>
        public void SetInfoText(string strText)
        {
            try
            {
                lblInfo.Text = strText;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void frmEVRATIXBenutzerZugriff_Load(object sender, EventArgs e)
        {
            try
            {
                // Layout runs first so later code sees final positions. Then the text is set, the
                // list is filled and rights are applied.
                CheckSizeAndLocation();

                if (Projekt)
                {
                    lblInfo.Text = "Für diesen Vorgang darf sich kein Benutzer im EVRATIX-Projekt '" + ProjektName + "' befinden. " + "\r\n" + "\r\n" + "Folgende Benutzer sind aktuell angemeldet:. ";
                }
                else
                {
                    lblInfo.Text = "Für diesen Vorgang darf sich kein Benutzer im EVRATIX-System befinden. " + "\r\n" + "\r\n" + "Folgende Benutzer sind aktuell angemeldet:. ";
                }

                InitializeList();
                InitializeRights();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void frmEVRATIXBenutzerZugriff_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        Close();
                        break;
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Queries the users of the project path or of SYSPath and drops the caller's own entry.
        /// For example, UserAkt "meier" matches the listed user "meier.LCK" after uppercasing and
        /// stripping. Only the first match is removed because of the break.
        /// </summary>
        private void btnWiederholen_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> tempList;
                if (Projekt)
                {
                    tempList = DrataTec.Function.Version.GetOnlineUser(ProjektPfad, true);
                }
                else
                {
                    tempList = DrataTec.Function.Version.GetOnlineUser(SYSPath, false);
                }
                if (!string.IsNullOrEmpty(UserAkt))
                {
                    for (int x = 0; x < tempList.Count; x++)
                    {
                        if (Strings.UCase(DWString.glGetParameter(tempList[x], "USER", ":=", "|")).Replace(".LCK", "").Replace(".LBC", "") == Strings.UCase(UserAkt))
                        {
                            tempList.RemoveAt(x);
                            break;
                        }
                    }
                }
                // Replacing UserList before InitializeList makes the grid reflect the fresh query.
                UserList = tempList;
                InitializeList();
                // Closes automatically when nobody else is online. Fortfahren stays false in this
                // path.
                if (dgBenutzer.Rows.Count == 0) Close();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void dgBenutzer_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing every new selection keeps the grid purely for display, with no
                // highlighted row.
                dgBenutzer.ClearSelection();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void btnForce_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Does nothing unless the user confirms with Yes.
                if (MessageBox.Show(this, "Wollen Sie die Abmeldungen wirklich erzwingen?", "Benutzerzugriff", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    imgLoading.Visible = true;
                    lblTimer.Visible = true;
                    // Lets the spinner and timer label paint before the blocking wait loop starts.
                    Application.DoEvents();

                    string tempStrFile = SYSPath;
                    if (!tempStrFile.EndsWith("\\")) tempStrFile += "\\";
                    tempStrFile += "FORCECLOSE.obrodex";
                    // Removes a leftover marker. If deletion fails, the error is swallowed and the
                    // old file stays, so the Exists check below skips writing new contents.
                    if (System.IO.File.Exists(tempStrFile))
                    {
                        try
                        {
                            System.IO.File.Delete(tempStrFile);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    if (!System.IO.File.Exists(tempStrFile))
                    {
                        // Marker contents: the project name in project mode, followed by "|" and
                        // UserAkt when set. In system mode with no UserAkt an empty file is
                        // written.
                        if (Projekt)
                        {
                            if (!string.IsNullOrEmpty(UserAkt))
                            {
                                System.IO.File.WriteAllText(tempStrFile, ProjektName + "|" + UserAkt);
                            }
                            else
                            {
                                System.IO.File.WriteAllText(tempStrFile, ProjektName);
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(UserAkt))
                            {
                                System.IO.File.WriteAllText(tempStrFile, "|" + UserAkt);
                            }
                            else
                            {
                                System.IO.File.WriteAllText(tempStrFile, "");
                            }
                        }
                    }

                    // Each pass sleeps 100 ms while timeOut runs from 1 to 300, about 30 seconds
                    // in total. Every 10th pass updates the countdown, e.g. timeOut 50 shows 30-5
                    // = "25s", and queries the users again.
                    int timeOut = 1;
                    while (timeOut < 300)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        timeOut += 1;
                        if (timeOut % 10 == 0)
                        {
                            lblTimer.Text = (30d - timeOut / 10d).ToString() + "s";
                            List<string> tempList;
                            if (Projekt)
                            {
                                tempList = DrataTec.Function.Version.GetOnlineUser(ProjektPfad, true);
                                if (!string.IsNullOrEmpty(UserAkt))
                                {
                                    for (int x = 0; x < tempList.Count; x++)
                                    {
                                        if (Strings.UCase(DWString.glGetParameter(tempList[x], "USER", ":=", "|")).Replace(".LBC", "").Replace(".LCK", "") == Strings.UCase(UserAkt))
                                        {
                                            tempList.RemoveAt(x);
                                            break;
                                        }
                                    }
                                }
                                // Setting timeOut to 3000 ends the loop early once no other user
                                // remains.
                                if (tempList.Count == 0) timeOut = 3000;
                            }
                            else
                            {
                                tempList = DrataTec.Function.Version.GetOnlineUser(SYSPath, false);
                                if (!string.IsNullOrEmpty(UserAkt))
                                {
                                    for (int x = 0; x < tempList.Count; x++)
                                    {
                                        if (Strings.UCase(DWString.glGetParameter(tempList[x], "USER", ":=", "|")).Replace(".LBC", "").Replace(".LCK", "") == Strings.UCase(UserAkt))
                                        {
                                            tempList.RemoveAt(x);
                                            break;
                                        }
                                    }
                                }
                                if (tempList.Count == 0) timeOut = 3000;
                            }
                        }
                    }

                    imgLoading.Visible = false;
                    lblTimer.Visible = false;

                    // The marker is removed whether or not the users logged off. Deletion errors
                    // are ignored.
                    if (System.IO.File.Exists(tempStrFile))
                    {
                        try
                        {
                            System.IO.File.Delete(tempStrFile);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Reuses the retry logic to refresh the grid and close the dialog if it is
                    // empty.
                    btnWiederholen_Click(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void btnFortfahren_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before Close so the caller can read it once the dialog returns.
                Fortfahren = true;
                Close();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
