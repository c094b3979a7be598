/*
 * Hosts the install window for one product and moves it through a fixed sequence of frames. On
 * load it shows the loading frame and runs ReadInstallationLists on a BackgroundWorker, which
 * fills this form's file, optional and runtime lists. When the worker finishes, the form shows
 * either the error frame or the component frame, together with the required disk space and the
 * admin hint. The next button either checks that no user is signed in (install) or asks for a
 * target folder (download), then switches to the download frame, which is handed Product and the
 * paths. gErrorMessage carries failures between the worker, the frames and this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Ansichten;
using IxlaVia.Components;
using IxlaVia.Controls;
using IxlaVia.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Formulare
{
    /// <summary>
    /// Das Installationsfenster eines Produkts: Laden der Dateilisten (FrameInstallLoading), Auswahl der
    /// Komponenten (FrameInstallComponent mit InstallationDetails), Herunterladen und Installieren
    /// (FrameInstallDownload), danach FrameInstallFinish, FrameInstallError oder FrameInstallAdmin.
    /// frmMain setzt Product, Activex64, Download, Repair und UpdateProd, bevor es das Fenster zeigt.
    /// </summary>
    internal class frmMainInstall : DrataTec.Controls.AdvancedForm
    {
        /// <summary>
        /// The frames in the order the window normally shows them; SetFrame creates a new user
        /// control for the chosen value each time.
        /// </summary>
        public enum Frames
        {
            Loading,
            Component,
            Download,
            Finish,
            Error,
            ErrorAdmin
        }

        private const string cProjectName = "IxlaVia.Formulare";
        private const string cClassName = "frmMainInstall";

        public Product Product;
        /// <summary>
        /// Picks the bit version to install; listing and sizing ignore it when Download is set.
        /// </summary>
        public bool Activex64;
        /// <summary>
        /// Switches the whole window to fetching files: every bit version the product offers is
        /// listed, the next button is labelled for downloading, and a target folder is asked for
        /// instead of checking signed-in users.
        /// </summary>
        public bool Download;
        public bool Repair;
        public bool UpdateProd;
        /// <summary>
        /// Filled by ReadInstallationLists on the worker thread, split by bit version and by
        /// whether an entry is an optional component header, whose files sit in its SubFiles.
        /// </summary>
        public List<File> FilesList = new List<File>();
        public List<File> FilesListx64 = new List<File>();
        public List<File> OptionalFilesList = new List<File>();
        public List<File> OptionalFilesListx64 = new List<File>();
        /// <summary>
        /// Runtime setup programs of both bit versions in one list; a non-empty list alone means
        /// administrator rights are needed (CheckAdminOnPath).
        /// </summary>
        public List<File> SystemFilesList = new List<File>();
        public InstallationDetails InstallationDetails;
        public DescriptionDetails DescriptionDetails;

        /// <summary>Der Ordner der Dateien: die Offline-Quelle, die DVD oder der Download-Cache (endet mit \).</summary>
        public string DownloadPath = "";

        /// <summary>
        /// The last frame passed to SetFrame; the cancel button uses it to tell a finished install
        /// from an aborted one.
        /// </summary>
        private Frames CurrentFrame;
        /// <summary>
        /// The user control now shown; it is removed, and disposed unless it is the download frame,
        /// when another frame replaces it.
        /// </summary>
        private UserControl FrameCurrent;
        private FrameInstallComponent FrameComponent;
        private FrameInstallDownload FrameDownload;
        private readonly Label lblTitel;
        private readonly Label lblGroesse;
        private readonly PictureBox pbColorArea;
        private readonly Button btnWeiter;
        private readonly Button btnAbbrechen;
        /// <summary>
        /// Runs ReadInstallationLists off the UI thread so the loading frame stays responsive.
        /// </summary>
        private readonly BackgroundWorker BWLoad;

        public frmMainInstall()
        {
            // Die Frames erreichen das Fenster über gfrmMainInstall.
            mVariablen.gfrmMainInstall = this;
            Load += frmMainInstall_Load;
            FormClosing += frmMainInstall_FormClosing;
            Text = "EVRATIX Installation";
            // Fixed layout: frames fill the left 650×436 area at (10,70), the details panels the
            // right column, and a 44-pixel grey strip at the bottom carries the size label and
            // both buttons.
            ClientSize = new Size(930, 560);
            BackColor = Color.White;
            StartPosition = FormStartPosition.CenterParent;
            lblTitel = new Label() { AutoSize = true, Font = new Font("Segoe UI", 15f), Location = new Point(30, 20) };
            lblGroesse = new Label() { AutoSize = true, Font = new Font("Segoe UI", 9f), Location = new Point(15, 528), BackColor = Color.FromArgb(240, 240, 240) };
            pbColorArea = new PictureBox() { BackColor = Color.FromArgb(240, 240, 240), Location = new Point(0, 516), Size = new Size(930, 44) };
            btnWeiter = new Button() { Location = new Point(720, 526), Size = new Size(90, 23), Text = "Installieren" };
            btnAbbrechen = new Button() { Location = new Point(825, 526), Size = new Size(90, 23), Text = "Abbrechen" };
            InstallationDetails = new InstallationDetails() { Location = new Point(665, 70), Size = new Size(255, 436) };
            // Shares the exact bounds of InstallationDetails so the two panels can swap in place;
            // it starts hidden.
            DescriptionDetails = new DescriptionDetails() { Location = InstallationDetails.Location, Size = InstallationDetails.Size, Visible = false };
            btnWeiter.Click += btnWeiter_Click;
            btnAbbrechen.Click += btnAbbrechen_Click;
            Controls.Add(btnWeiter);
            Controls.Add(btnAbbrechen);
            Controls.Add(lblGroesse);
            Controls.Add(pbColorArea);
            Controls.Add(lblTitel);
            Controls.Add(InstallationDetails);
            Controls.Add(DescriptionDetails);
            // The handlers are wired here, but the worker is started only in the Load handler.
            BWLoad = new BackgroundWorker();
            BWLoad.DoWork += BWLoad_DoWork;
            BWLoad.RunWorkerCompleted += BWLoad_RunWorkerCompleted;
        }

        /// <summary>
        /// Zeigt einen Frame. Fehler- und Admin-Frame lesen gErrorMessage beim Laden und werden deshalb
        /// jedes Mal neu erzeugt; bSizeChanged legt nur den aktuellen Frame neu an seinen Platz.
        /// </summary>
        public void SetFrame(Frames Frame, bool bSizeChanged)
        {
            try
            {
                // Worker threads call this too; the call is re-posted synchronously to the UI
                // thread and all the rest runs there.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => SetFrame(Frame, bSizeChanged)));
                    return;
                }

                // With bSizeChanged the frame is not recreated; only the bounds below are applied
                // to the existing control.
                if (!bSizeChanged)
                {
                    UserControl userControl = null;
                    bool bDetails = false;
                    switch (Frame)
                    {
                        case Frames.Loading:
                            userControl = new FrameInstallLoading();
                            break;
                        case Frames.Component:
                            FrameComponent = new FrameInstallComponent();
                            userControl = FrameComponent;
                            bDetails = true;
                            break;
                        case Frames.Download:
                            // The download frame receives its inputs when it is created, so
                            // Product and DownloadPath must be final before SetFrame(Download);
                            // btnWeiter_Click sets DownloadPath first for a download.
                            FrameDownload = new FrameInstallDownload();
                            FrameDownload.Product = Product;
                            FrameDownload.ProgrammPath = GetProgrammPath();
                            FrameDownload.DataPath = GetDataPath();
                            FrameDownload.DownloadPath = DownloadPath;
                            // Die Offline-Quelle und die DVD bleiben, ebenso ein reiner Download.
                            FrameDownload.DownloadCache = Download || mVariablen.gOfflineInstallation || mVariablen.gDVD;
                            userControl = FrameDownload;
                            break;
                        case Frames.Finish:
                            userControl = new FrameInstallFinish();
                            break;
                        case Frames.Error:
                            userControl = new FrameInstallError();
                            break;
                        case Frames.ErrorAdmin:
                            userControl = new FrameInstallAdmin();
                            break;
                    }

                    if (FrameCurrent is object)
                    {
                        Controls.Remove(FrameCurrent);
                        // The download frame keeps its workers until the window closes.
                        if (!ReferenceEquals(FrameCurrent, FrameDownload))
                            FrameCurrent.Dispose();
                    }

                    FrameCurrent = userControl;
                    // Only the component frame shows the installation details panel, and any
                    // description panel is hidden on every frame change.
                    InstallationDetails.Visible = bDetails;
                    DescriptionDetails.Visible = false;
                    // Next is offered only while components are chosen; cancel is disabled while
                    // the download frame runs and relabelled to close on the three end frames.
                    btnWeiter.Visible = Frame == Frames.Component;
                    btnWeiter.Text = Download ? "Herunterladen" : "Installieren";
                    btnAbbrechen.Text = Frame == Frames.Finish || Frame == Frames.Error || Frame == Frames.ErrorAdmin ? "Schließen" : "Abbrechen";
                    btnAbbrechen.Enabled = Frame != Frames.Download;
                    if (FrameCurrent is object)
                        Controls.Add(FrameCurrent);
                }

                if (FrameCurrent is object)
                {
                    // Every frame gets the same left area, so a size change only needs this block.
                    FrameCurrent.Location = new Point(10, 70);
                    FrameCurrent.Size = new Size(650, 436);
                    FrameCurrent.Visible = true;
                }

                CurrentFrame = Frame;
                // Processes pending messages so the new frame is painted before this method
                // returns.
                Application.DoEvents();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Administrationsrechte werden gebraucht, wenn Laufzeitumgebungen zu installieren sind oder der
        /// Programmpfad nicht beschrieben werden kann; InstallationDetails zeigt den Hinweis.
        /// </summary>
        public void CheckAdminOnPath()
        {
            try
            {
                string strPfad = GetProgrammPath();
                // Any runtime setup requires admin rights, whatever the target path is.
                bool bAdmin = SystemFilesList.Count > 0;
                // A pure download writes only to the chosen folder, so the program path is not
                // checked then.
                if (!bAdmin && !Download)
                {
                    // Walks up to the nearest existing ancestor, because the target folder usually
                    // does not exist yet: if C:\A\B\ is missing and C:\A exists, the write
                    // permission on C:\A decides. A path of 3 characters (a drive root) ends the
                    // walk.
                    while (strPfad.Length > 3 && !System.IO.Directory.Exists(strPfad))
                        strPfad = System.IO.Path.GetDirectoryName(strPfad.TrimEnd('\\', '/')) ?? "";
                    // An empty path, left when GetDirectoryName returns null, counts as not
                    // needing admin rights.
                    bAdmin = strPfad != "" && !Datei.HasWritePermissionOnFolder(strPfad);
                }

                InstallationDetails.Admin = bAdmin;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        public void SetProgrammSize(string strSize)
        {
            lblGroesse.Text = "Benötigter Speicherplatz: " + strSize;
        }

        /// <summary>
        /// Die Bytes der Laufzeitumgebungen, der zu kopierenden oder auszuführenden Dateien der aktiven
        /// Bitversion (beim Download beider) und der gewählten optionalen Komponenten.
        /// </summary>
        public long GetMaxDLSize()
        {
            long lSize = 0L;
            try
            {
                foreach (File tmpFile in SystemFilesList)
                    lSize += tmpFile.FileSize;
                // For a download, every bit version the product offers counts; otherwise only the
                // active one does. For example, Download false and Activex64 true counts only the
                // x64 lists. The runtimes are added once in every case.
                if (Download ? Product.Bitx86 : !Activex64)
                    lSize += GetListSize(FilesList, OptionalFilesList);
                if (Download ? Product.BitX64 : Activex64)
                    lSize += GetListSize(FilesListx64, OptionalFilesListx64);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return lSize;
        }

        private long GetListSize(List<File> Files, List<File> OptionalFiles)
        {
            long lSize = 0L;
            foreach (File tmpFile in Files)
            {
                // Only copied and executed entries add bytes; shortcut and registry entries add
                // nothing.
                if (tmpFile.Action == File.Actions.Copy | tmpFile.Action == File.Actions.Execute)
                    lSize += tmpFile.FileSize;
            }

            // Optional components add their files only when their title is selected in
            // InstallationDetails.
            foreach (File tmpFile in GetSelectedOptionalFiles(OptionalFiles))
                lSize += tmpFile.FileSize;
            return lSize;
        }

        /// <summary>Die Dateien der optionalen Komponenten, die in InstallationDetails.OptionalList stehen.</summary>
        public List<File> GetSelectedOptionalFiles(List<File> OptionalFiles)
        {
            var Files = new List<File>();
            // Titles compare without regard to case. The inner break stops a title listed twice
            // from adding the same component's files twice, and the result is a new list.
            foreach (File tmpOptional in OptionalFiles)
            {
                foreach (string strTitle in InstallationDetails.OptionalList)
                {
                    if (string.Equals(strTitle, tmpOptional.Title, StringComparison.OrdinalIgnoreCase))
                    {
                        Files.AddRange(tmpOptional.SubFiles);
                        break;
                    }
                }
            }

            return Files;
        }

        /// <summary>Der Programmpfad aus GRetrieveParams, sonst Systemlaufwerk und ProgPath des Produkts (endet mit \).</summary>
        public string GetProgrammPath()
        {
            // Uses the product's ProgPath, or a fixed folder when there is no product or ProgPath
            // is empty, which GetPath roots on the system drive.
            return GetPath(mAllgemein.tfProgPfad, Product is null || Product.ProgPath == "" ? "TIFF32\\" : Product.ProgPath);
        }

        public string GetDataPath()
        {
            return GetPath(mAllgemein.tfDatPfad, Product is null || Product.DatPath == "" ? "EVRATIX\\" : Product.DatPath);
        }

        private static string GetPath(string strPfad, string strStandard)
        {
            // An empty stored path becomes the system drive plus the default: SystemDrive C: and
            // default Prog\ give C:\Prog\. Every result ends with a backslash so callers can
            // append names.
            if (string.IsNullOrEmpty(strPfad))
                strPfad = (Environment.GetEnvironmentVariable("SystemDrive") ?? "C:") + "\\" + strStandard;
            if (!strPfad.EndsWith("\\"))
                strPfad += "\\";
            return strPfad;
        }

        private void frmMainInstall_Load(object sender, EventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("INSTALL", "Installationsfenster für \"" + (Product is object ? Product.Name : "") + "\" geladen (Download: " + Download + ", Reparatur: " + Repair + ", Aktualisierung: " + UpdateProd + ", x64: " + Activex64 + ").");
                lblTitel.Text = Product is object ? Product.Name : "";
                // Unter Mono liegt der Streifen (pbColorArea) sonst über den Schaltflächen, die Maus erreicht sie nicht.
                btnWeiter.BringToFront();
                btnAbbrechen.BringToFront();
                // The loading frame is shown before the worker starts; its info text is set only
                // if gAnsichtInstallLoading is present.
                SetFrame(Frames.Loading, false);
                if (mVariablen.gAnsichtInstallLoading is object)
                    mVariablen.gAnsichtInstallLoading.SetInfoText("Einen Moment bitte... Die Dateien des Produkts werden ermittelt.");
                // Cleared so that a message left by an earlier run cannot send the completion
                // handler to the error frame.
                mVariablen.gErrorMessage = "";
                BWLoad.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Runs on a pool thread and fills this form's lists directly; gErrorMessage is its only
        /// result channel.
        /// </summary>
        private void BWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            mAllgemein.ReadInstallationLists(this);
        }

        /// <summary>
        /// Runs back on the UI thread once the lists are complete.
        /// </summary>
        private void BWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Any non-empty message from the worker ends here in the error frame, and the
                // lists are not shown.
                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                {
                    SetFrame(Frames.Error, false);
                    return;
                }

                InstallationDetails.Header = Product.Name;
                InstallationDetails.Description = Product.Beschreibung;
                InstallationDetails.IncludedList.Clear();
                InstallationDetails.IncludedList.Add(Product.Name + " " + Product.Version);
                // The admin check and the size come after the lists are filled, because both read
                // them. The size uses the optional selection as it stands in InstallationDetails
                // at this point.
                SetFrame(Frames.Component, false);
                CheckAdminOnPath();
                SetProgrammSize(Converter.ConvertBytesToString(ConvertByteTypes.Auto, GetMaxDLSize()));
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Installieren oder Herunterladen. Eine Installation setzt voraus, dass niemand am Produkt
        /// angemeldet ist (Lockdateien bei SYSPFAD): sonst öffnet frmEVRATIXBenutzerZugriff. Ein reiner
        /// Download fragt nach dem Zielordner.
        /// </summary>
        private void btnWeiter_Click(object sender, EventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("INSTALL", "Schaltfläche \"" + btnWeiter.Text + "\" wurde betätigt.");
                if (Download)
                {
                    var frmSelectPath = new DrataTec.Formulare.frmSelectPath();
                    frmSelectPath.ShowDialog(this);
                    // An empty selection means the dialog was cancelled, so the window stays on
                    // the component frame.
                    if (Operators.CompareString(frmSelectPath.SelectedPath, "", false) == 0)
                        return;
                    // Stored with a trailing backslash because names are appended to it; the
                    // registry keeps the path exactly as selected.
                    DownloadPath = frmSelectPath.SelectedPath.EndsWith("\\") ? frmSelectPath.SelectedPath : frmSelectPath.SelectedPath + "\\";
                    Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, mAllgemein.cRegInstallPath, mAllgemein.cRegInstallDownloadPathValue, frmSelectPath.SelectedPath);
                }
                else if (!CheckUserOnline())
                    return;

                // Reached only with a confirmed download folder, or when the sign-in check allows
                // the install.
                SetFrame(Frames.Download, false);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>True, wenn niemand angemeldet ist oder der Benutzer im Dialog fortfährt.</summary>
        private bool CheckUserOnline()
        {
            string strSysPath = mAllgemein.tfSYSPfad;
            // Without a system path there is nothing to check, so the install goes ahead.
            if (string.IsNullOrEmpty(strSysPath))
                return true;
            List<string> Users = mAllgemein.CheckEVRATIXUserOnline(strSysPath);
            if (Users.Count == 0)
                return true;
            mAllgemein.WriteProtLine("INSTALL", Users.Count + " Benutzer am Produkt angemeldet.");
            var frmZugriff = new frmEVRATIXBenutzerZugriff() { UserList = Users, SYSPath = strSysPath };
            frmZugriff.ShowDialog(this);
            // Goes ahead if the user chose to continue in the dialog, or if a fresh check after
            // the dialog closes finds no one signed in.
            return frmZugriff.Fortfahren || mAllgemein.CheckEVRATIXUserOnline(strSysPath).Count == 0;
        }

        private void btnAbbrechen_Click(object sender, EventArgs e)
        {
            // frmMain liest am Ergebnis, ob die Installation abgeschlossen wurde.
            DialogResult = CurrentFrame == Frames.Finish ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        private void frmMainInstall_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Asks the loader to stop when the window closes while it is still running.
            if (BWLoad.IsBusy)
                BWLoad.CancelAsync();
        }
    }
}
