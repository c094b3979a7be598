/*
 * Shows a dialog listing the users currently logged into an EVRATIX project and lets the operator
 * retry the check, close, continue anyway or, as a system administrator, force all users to log
 * out. Callers fill UserList and SYSPath before showing the form, because Load lays out the bottom
 * bar, fills the grid from UserList and shows the force link only to system administrators. Retry
 * queries mAllgemein.CheckEVRATIXUserOnline(SYSPath) again and closes the form once no rows
 * remain. Forcing creates a FORCECLOSE.obrodex marker file in SYSPath, polls for up to about 30
 * seconds until nobody is online, removes the marker and then runs the retry logic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;
using IxlaVia.Function;
using IxlaVia.My;

namespace IxlaVia.Formulare
{
    internal class frmEVRATIXBenutzerZugriff : AdvancedForm
    {
        IContainer components;

        internal Label lblTimer;
        internal ImageBox imgLoading;
        internal LinkLabel btnForce;
        internal Button btnWiederholen;
        internal Button btnAbbrechen;
        internal PictureBox pbColorArea;
        internal DataGridView dgBenutzer;
        internal DataGridViewTextBoxColumn colBenutzer;
        internal DataGridViewTextBoxColumn colDatum;
        internal Label lblTitel;
        internal Label lblInfo;
        internal Button btnFortfahren;

        /// <summary>
        /// Each entry is a parameter string read with glGetParameter using ":=" and "|" separators
        /// for the keys PATH and USER; null leaves the grid unchanged.
        /// </summary>
        public List<string> UserList;
        /// <summary>
        /// Directory passed to the online check and in which the force marker file is created; the
        /// force handler calls EndsWith on it, so null ends in its catch block.
        /// </summary>
        public string SYSPath;

        /// <summary>
        /// Becomes true only through btnFortfahren; it is public so it can be read after the dialog
        /// closes to learn whether the user chose to continue.
        /// </summary>
        public bool Fortfahren;

        const string cProjectName = "IxlaVia.Formulare";
        const string cClassName = "frmEVRATIXBenutzerZugriff";
        const string cTitel = "Muster-EVRATIX";

        public frmEVRATIXBenutzerZugriff()
        {
            Load += frmEVRATIXBenutzerZugriff_Load;
            KeyDown += frmEVRATIXBenutzerZugriff_KeyDown;
            Fortfahren = false;
            InitializeComponent();
        }

        [DebuggerNonUserCode]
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

        [DebuggerStepThrough]
        void InitializeComponent()
        {
            var rowStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(frmEVRATIXBenutzerZugriff));
            lblTimer = new Label();
            btnForce = new LinkLabel();
            btnWiederholen = new Button();
            btnAbbrechen = new Button();
            dgBenutzer = new DataGridView();
            colBenutzer = new DataGridViewTextBoxColumn();
            colDatum = new DataGridViewTextBoxColumn();
            lblTitel = new Label();
            imgLoading = new ImageBox();
            pbColorArea = new PictureBox();
            lblInfo = new Label();
            btnFortfahren = new Button();
            btnForce.LinkClicked += btnForce_LinkClicked;
            btnWiederholen.Click += btnWiederholen_Click;
            btnAbbrechen.Click += btnAbbrechen_Click;
            dgBenutzer.SelectionChanged += dgBenutzer_SelectionChanged;
            btnFortfahren.Click += btnFortfahren_Click;
            ((ISupportInitialize)dgBenutzer).BeginInit();
            ((ISupportInitialize)pbColorArea).BeginInit();
            SuspendLayout();
            // lblTimer
            lblTimer.AutoSize = true;
            lblTimer.ForeColor = Color.Gray;
            lblTimer.Location = new Point(364, 407);
            lblTimer.Name = "lblTimer";
            lblTimer.Size = new Size(24, 13);
            lblTimer.TabIndex = 63;
            lblTimer.Text = "30s";
            lblTimer.Visible = false;
            // btnForce
            btnForce.AutoSize = true;
            btnForce.Font = new Font("Segoe UI", 9f);
            btnForce.LinkColor = Color.FromArgb(98, 145, 220);
            btnForce.Location = new Point(79, 404);
            btnForce.Name = "btnForce";
            btnForce.Size = new Size(198, 15);
            btnForce.TabIndex = 62;
            btnForce.TabStop = true;
            btnForce.Text = "Abmelden aller Benutzer erzwingen?";
            btnForce.Visible = false;
            // btnWiederholen
            btnWiederholen.Font = new Font("Segoe UI", 9f);
            btnWiederholen.Location = new Point(245, 473);
            btnWiederholen.Name = "btnWiederholen";
            btnWiederholen.Size = new Size(97, 23);
            btnWiederholen.TabIndex = 61;
            btnWiederholen.Text = "Wiederholen";
            btnWiederholen.UseVisualStyleBackColor = true;
            // btnAbbrechen
            btnAbbrechen.Font = new Font("Segoe UI", 9f);
            btnAbbrechen.Location = new Point(358, 473);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(97, 23);
            btnAbbrechen.TabIndex = 59;
            btnAbbrechen.Text = "Schließen";
            btnAbbrechen.UseVisualStyleBackColor = true;
            // dgBenutzer
            dgBenutzer.AllowUserToAddRows = false;
            dgBenutzer.AllowUserToDeleteRows = false;
            dgBenutzer.AllowUserToResizeColumns = false;
            dgBenutzer.AllowUserToResizeRows = false;
            dgBenutzer.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgBenutzer.BackgroundColor = SystemColors.Control;
            dgBenutzer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dgBenutzer.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dgBenutzer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgBenutzer.Columns.AddRange(new DataGridViewColumn[] { colBenutzer, colDatum });
            dgBenutzer.Location = new Point(82, 196);
            dgBenutzer.MultiSelect = false;
            dgBenutzer.Name = "dgBenutzer";
            dgBenutzer.ReadOnly = true;
            dgBenutzer.RowHeadersVisible = false;
            dgBenutzer.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowStyle.SelectionBackColor = Color.FromArgb(230, 230, 230);
            rowStyle.SelectionForeColor = Color.Black;
            dgBenutzer.RowsDefaultCellStyle = rowStyle;
            dgBenutzer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgBenutzer.Size = new Size(310, 187);
            dgBenutzer.TabIndex = 58;
            // colBenutzer
            colBenutzer.HeaderText = "Benutzer";
            colBenutzer.Name = "colBenutzer";
            colBenutzer.ReadOnly = true;
            // colDatum
            colDatum.HeaderText = "angemeldet seit";
            colDatum.Name = "colDatum";
            colDatum.ReadOnly = true;
            // lblTitel
            lblTitel.AutoSize = true;
            lblTitel.Font = new Font("Segoe UI", 15f);
            lblTitel.Location = new Point(77, 41);
            lblTitel.Name = "lblTitel";
            lblTitel.Size = new Size(144, 28);
            lblTitel.TabIndex = 57;
            lblTitel.Text = "Benutzerzugriff";
            // imgLoading
            imgLoading.AllowAnimate = true;
            imgLoading.Border.DrawingParent = null;
            imgLoading.Border.Visible = false;
            imgLoading.Image = My.Resources.Resources.Rolling_3_6s_200px;
            imgLoading.ImageChangeSize = true;
            imgLoading.ImageSize = new Size(25, 25);
            imgLoading.Location = new Point(329, 400);
            imgLoading.Name = "imgLoading";
            imgLoading.Parent = this;
            imgLoading.Size = new Size(25, 25);
            imgLoading.Visible = false;
            // pbColorArea
            pbColorArea.BackColor = Color.FromArgb(240, 240, 240);
            pbColorArea.Location = new Point(1, 456);
            pbColorArea.Name = "pbColorArea";
            pbColorArea.Size = new Size(474, 51);
            pbColorArea.TabIndex = 60;
            pbColorArea.TabStop = false;
            // lblInfo
            lblInfo.Font = new Font("Segoe UI", 10f);
            lblInfo.Location = new Point(78, 87);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(314, 106);
            lblInfo.TabIndex = 65;
            lblInfo.Text = "Für diesen Vorgang darf sich kein Benutzer im EVRATIX-Projekt befinden. \r\n\r\nFolgende Benutzer sind aktuell angemeldet:. ";
            // btnFortfahren
            btnFortfahren.Font = new Font("Segoe UI", 9f);
            btnFortfahren.Location = new Point(111, 473);
            btnFortfahren.Name = "btnFortfahren";
            btnFortfahren.Size = new Size(128, 23);
            btnFortfahren.TabIndex = 66;
            btnFortfahren.Text = "Trotzdem fortfahren";
            btnFortfahren.UseVisualStyleBackColor = true;
            btnFortfahren.Visible = false;
            // frmEVRATIXBenutzerZugriff
            AllowResize = false;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Border.DrawingParent = null;
            Border.Visible = true;
            ClientSize = new Size(476, 508);
            Controls.Add(btnFortfahren);
            Controls.Add(lblInfo);
            Controls.Add(lblTimer);
            Controls.Add(imgLoading);
            Controls.Add(btnForce);
            Controls.Add(btnWiederholen);
            Controls.Add(btnAbbrechen);
            Controls.Add(pbColorArea);
            Controls.Add(dgBenutzer);
            Controls.Add(lblTitel);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "frmEVRATIXBenutzerZugriff";
            Size = new Size(492, 547);
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Benutzerzugriff";
            Controls.SetChildIndex(lblTitel, 0);
            Controls.SetChildIndex(dgBenutzer, 0);
            Controls.SetChildIndex(pbColorArea, 0);
            Controls.SetChildIndex(btnAbbrechen, 0);
            Controls.SetChildIndex(btnWiederholen, 0);
            Controls.SetChildIndex(btnForce, 0);
            Controls.SetChildIndex(imgLoading, 0);
            Controls.SetChildIndex(lblTimer, 0);
            Controls.SetChildIndex(lblInfo, 0);
            Controls.SetChildIndex(btnFortfahren, 0);
            ((ISupportInitialize)dgBenutzer).EndInit();
            ((ISupportInitialize)pbColorArea).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Resizes the form so the grid is centred horizontally: width = 2 * grid X + grid width,
        /// e.g. 2 * 82 + 310 = 474; height = force link bottom + bar height + 20, e.g. 404 + 15 +
        /// 51 + 20 = 490.
        /// </summary>
        void CheckSizeAndLocation()
        {
            try
            {
                if (Size.Width != 2 * dgBenutzer.Location.X + dgBenutzer.Size.Width | Size.Height != btnForce.Location.Y + btnForce.Size.Height + pbColorArea.Size.Height + 15)
                    Size = new Size(2 * dgBenutzer.Location.X + dgBenutzer.Size.Width, btnForce.Location.Y + btnForce.Height + pbColorArea.Size.Height + 20);

                // Pins the grey bar to the bottom edge inside the border offsets and stretches it
                // across the form width minus the border size.
                pbColorArea.Location = new Point(Border.GetAbsoluteLocation().X, Size.Height - pbColorArea.Height - Border.GetAbsoluteLocation().Y);
                pbColorArea.Size = new Size(Size.Width - Border.GetAbsoluteSize().Width, pbColorArea.Size.Height);
                // Buttons are placed right to left with 15 px gaps and centred vertically in the
                // bar, e.g. bar Y + (51/2 - 23/2) = bar Y + 14.
                btnAbbrechen.Location = new Point(Size.Width - btnAbbrechen.Size.Width - 15, (int)Math.Round(pbColorArea.Location.Y + (pbColorArea.Size.Height / 2d - btnAbbrechen.Size.Height / 2d)));
                btnWiederholen.Location = new Point(btnAbbrechen.Location.X - btnWiederholen.Size.Width - 15, btnAbbrechen.Location.Y);
                btnFortfahren.Location = new Point(btnWiederholen.Location.X - btnFortfahren.Size.Width - 15, btnWiederholen.Location.Y);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// Rebuilds the grid from scratch on every call, so it can safely run again after a retry
        /// without duplicating rows.
        /// </summary>
        void InitializeList()
        {
            try
            {
                if(UserList != null)
                {
                    dgBenutzer.Rows.Clear();
                    for (int i = 0; i <= UserList.Count - 1; i++)
                    {
                        string p = mVariablen.gDWString.glGetParameter(UserList[i], "PATH", ":=", "|");
                        // The date column shows the time since the file at PATH was last written;
                        // if that file does not exist the cell stays empty.
                        var inf = File.Exists(p) ? new FileInfo(p) : null;
                        // Rows are cloned from the RowTemplate and given cells with CreateCells so
                        // they match the two grid columns.
                        var r = (DataGridViewRow)dgBenutzer.RowTemplate.Clone();
                        r.CreateCells(dgBenutzer);
                        r.Cells[0].Value = mVariablen.gDWString.glGetParameter(UserList[i], "USER", ":=", "|");
                        r.Cells[1].Value = inf != null ? Datum.GetDateDiffByNow(inf.LastWriteTime, DateDiffMode.Auto, false) : "";
                        dgBenutzer.Rows.Add(r);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// Shows the force link only when GFreischaltung reports the current user from
        /// GRetrieveParams.tfUser as a system administrator.
        /// </summary>
        void InitializeRights()
        {
            try
            {
                var rFrs = new GFreischaltung();
                var rParams = new GRetrieveParams();
                if (rFrs.BenutzerIstSystemverwalter(rParams.tfUser))
                    btnForce.Visible = true;
                else
                    btnForce.Visible = false;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// Replaces the explanation above the grid; unlike the other handlers, an error here is
        /// shown in a message box rather than on the debug console.
        /// </summary>
        public void SetInfoText(string strText)
        {
            try
            {
                lblInfo.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        void btnAbbrechen_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        void frmEVRATIXBenutzerZugriff_Load(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
                InitializeList();
                InitializeRights();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        void frmEVRATIXBenutzerZugriff_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the dialog with Fortfahren left unchanged.
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        {
                            Close();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// Closing automatically when the refreshed list is empty leaves Fortfahren false, so the
        /// dialog ends the same way as pressing Schließen.
        /// </summary>
        void btnWiederholen_Click(object sender, EventArgs e)
        {
            try
            {
                var users = mAllgemein.CheckEVRATIXUserOnline(SYSPath);
                this.UserList = users;
                InitializeList();
                if (dgBenutzer.Rows.Count == 0) Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// Clearing the selection on every change means no row stays highlighted, so the grid works
        /// as a display only.
        /// </summary>
        void dgBenutzer_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                dgBenutzer.ClearSelection();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        void btnForce_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (MessageBox.Show(this, @"Wollen Sie die Abmeldungen wirklich erzwingen?", @"Benutzerzugriff", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    imgLoading.Visible = true;
                    lblTimer.Visible = true;
                    // Lets the spinner and timer label paint before the blocking wait loop below
                    // starts.
                    Application.DoEvents();
                    string p = SYSPath;
                    // Appends a backslash if missing so the marker file name is joined to the
                    // directory correctly.
                    if (!p.EndsWith("\\"))
                        p += "\\";
                    p += "FORCECLOSE.obrodex";
                    // A marker left over from earlier is deleted first; a failed delete is
                    // ignored, and the file is then only created if it is absent.
                    if (File.Exists(p))
                    {
                        try
                        {
                            File.Delete(p);
                        }
                        catch (Exception)
                        {
                            // nix, nur gar nicht abstürzen
                        }
                    }

                    if (!File.Exists(p))
                        File.WriteAllText(p, "");
                    // Each pass sleeps 100 ms and pumps messages, so 300 passes take about 30 s.
                    // Every 10th pass (once per second) the label shows the remaining seconds,
                    // e.g. iCount = 50 gives 30 - 5 = 25s, and the online list is checked again;
                    // setting iCount to 3000 ends the loop early once nobody is online.
                    int iCount = 1;
                    while (iCount < 300)
                    {
                        Thread.Sleep(100);
                        Application.DoEvents();
                        iCount++;
                        if (iCount % 10 == 0)
                        {
                            lblTimer.Text = (30d - iCount / 10d) + "s";
                            if (mAllgemein.CheckEVRATIXUserOnline(SYSPath).Count == 0)
                                iCount = 3000;
                        }
                    }

                    // Whether users logged out or the wait timed out, the indicators are hidden
                    // and the marker is removed, with delete errors ignored.
                    imgLoading.Visible = false;
                    lblTimer.Visible = false;
                    if (File.Exists(p))
                    {
                        try
                        {
                            File.Delete(p);
                        }
                        catch (Exception)
                        {
                            // nix, nur gar nicht abstürzen
                        }
                    }

                    // Reuses the retry handler to refresh the grid and close the dialog if no
                    // users remain.
                    btnWiederholen_Click(sender, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }

        /// <summary>
        /// The only path that sets Fortfahren to true before closing.
        /// </summary>
        void btnFortfahren_Click(object sender, EventArgs e)
        {
            try
            {
                Fortfahren = true;
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitel);
            }
        }
    }
}
