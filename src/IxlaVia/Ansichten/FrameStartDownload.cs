/*
 * Logs the application in to an update server, compares the running file version with the server's
 * version and, when the server's is newer, downloads, unpacks and launches a fresh copy of the
 * application. Three BackgroundWorkers form a fixed chain that the Load handler starts: login,
 * then version check, then download. Each next stage is started only from the previous stage's
 * RunWorkerCompleted handler on the UI thread. The stages share results through
 * mVariablen.gErrorMessage: each worker clears it at its start, and each completion handler
 * switches the start form to its error frame when it is non-empty. Worker code touches the labels
 * and progress bars only through Invoke with the small Change* methods, and the version stage
 * passes its decision to the next step through _bDownload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;

using Microsoft.VisualBasic;

using IxlaVia.Constants;
using ServerStatus = DrataTec.Function.Update.ServerStatus;
using IxlaVia.Formulare;
using IxlaVia.Function;
using File = System.IO.File;

namespace IxlaVia.Ansichten
{
    /// <summary>
    /// Works on the start form reached through mVariablen.gfrmStart and takes no user input. It
    /// only reports progress and then closes that form, switches it to the error frame, or ends the
    /// application.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FrameStartDownload : UserControl
    {

        /// <summary>
        /// Load is subscribed before InitializeComponent, so the update chain begins when the
        /// control is first loaded, not when it is constructed. Both flags start false, so a new
        /// instance neither plans a download nor treats one as finished.
        /// </summary>
        public FrameStartDownload()
        {
            Load += FrameStartDownload_Load;
            _bDownload = false;
            _bDownloadFinished = false;
            InitializeComponent();
        }

        // UserControl overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // base.Dispose runs in finally, so the control and its child controls are released
            // even if disposing the component container throws.
            try
            {
                if (disposing && _components != null)
                {
                    _components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer _components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            lblInfo = new Label();
            lblTitelDownload = new Label();
            lblDownloadGroesse = new Label();
            lblDownloadSpeed = new Label();
            lblTitelInstall = new Label();
            pbInstall = new AdvancedProgressBar();
            pbDownload = new AdvancedProgressBar();
            pbIOK = new PictureBox();
            pbDOK = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pbIOK).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pbDOK).BeginInit();
            SuspendLayout();
            // 
            // lblInfo
            // 
            lblInfo.Font = new Font("Segoe UI", 10.0f);
            lblInfo.Location = new Point(0, 0);
            lblInfo.Name = "lblInfo";
            lblInfo.Size = new Size(538, 50);
            lblInfo.TabIndex = 0;
            lblInfo.Text = "Einen Moment bitte... Ihre Dateien werden abgerufen.";
            // 
            // lblTitelDownload
            // 
            lblTitelDownload.AutoSize = true;
            lblTitelDownload.Font = new Font("Segoe UI", 9.0f);
            lblTitelDownload.Location = new Point(25, 50);
            lblTitelDownload.Name = "lblTitelDownload";
            lblTitelDownload.Size = new Size(125, 15);
            lblTitelDownload.TabIndex = 1;
            lblTitelDownload.Text = "Wird heruntergeladen:";
            // 
            // lblDownloadGroesse
            // 
            lblDownloadGroesse.AutoSize = true;
            lblDownloadGroesse.Location = new Point(159, 50);
            lblDownloadGroesse.Name = "lblDownloadGroesse";
            lblDownloadGroesse.Size = new Size(123, 15);
            lblDownloadGroesse.TabIndex = 2;
            lblDownloadGroesse.Text = "27,17 MB von 75,3 MB";
            // 
            // lblDownloadSpeed
            // 
            lblDownloadSpeed.AutoSize = true;
            lblDownloadSpeed.Location = new Point(473, 50);
            lblDownloadSpeed.Name = "lblDownloadSpeed";
            lblDownloadSpeed.Size = new Size(65, 15);
            lblDownloadSpeed.TabIndex = 3;
            lblDownloadSpeed.Text = "10,34 MB/s";
            // 
            // lblTitelInstall
            // 
            lblTitelInstall.AutoSize = true;
            lblTitelInstall.Font = new Font("Segoe UI", 9.0f);
            lblTitelInstall.Location = new Point(25, 95);
            lblTitelInstall.Name = "lblTitelInstall";
            lblTitelInstall.Size = new Size(83, 15);
            lblTitelInstall.TabIndex = 4;
            lblTitelInstall.Text = "Wird installiert";
            // 
            // pbInstall
            // 
            pbInstall.AnimationProgressWidth = 35;
            pbInstall.Location = new Point(25, 117);
            pbInstall.Name = "pbInstall";
            pbInstall.Parent = this;
            pbInstall.ProgressColor = System.Drawing.Color.FromArgb(0, 102, 204);
            pbInstall.Size = new Size(516, 10);
            // 
            // pbDownload
            // 
            pbDownload.AnimationProgressWidth = 35;
            pbDownload.Location = new Point(25, 74);
            pbDownload.Name = "pbDownload";
            pbDownload.Parent = this;
            pbDownload.ProgressColor = System.Drawing.Color.FromArgb(0, 102, 204);
            pbDownload.Size = new Size(516, 10);
            // 
            // pbIOK
            // 
            pbIOK.Image = IxlaVia.My.Resources.Resources.StatusOK_16x;
            pbIOK.Location = new Point(6, 113);
            pbIOK.Name = "pbIOK";
            pbIOK.Size = new Size(16, 16);
            pbIOK.SizeMode = PictureBoxSizeMode.AutoSize;
            pbIOK.TabIndex = 5;
            pbIOK.TabStop = false;
            pbIOK.Visible = false;
            // 
            // pbDOK
            // 
            pbDOK.Image = IxlaVia.My.Resources.Resources.StatusOK_16x;
            pbDOK.Location = new Point(6, 70);
            pbDOK.Name = "pbDOK";
            pbDOK.Size = new Size(16, 16);
            pbDOK.SizeMode = PictureBoxSizeMode.AutoSize;
            pbDOK.TabIndex = 6;
            pbDOK.TabStop = false;
            pbDOK.Visible = false;
            // 
            // FrameStartDownload
            // 
            AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(pbDOK);
            Controls.Add(pbIOK);
            Controls.Add(pbInstall);
            Controls.Add(pbDownload);
            Controls.Add(lblTitelInstall);
            Controls.Add(lblDownloadSpeed);
            Controls.Add(lblDownloadGroesse);
            Controls.Add(lblTitelDownload);
            Controls.Add(lblInfo);
            Font = new Font("Segoe UI", 9.0f);
            Name = _COnClassName;
            Size = new Size(541, 223);
            ((System.ComponentModel.ISupportInitialize)pbIOK).EndInit();
            ((System.ComponentModel.ISupportInitialize)pbDOK).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Each control field below is reached through an internal property whose setter is marked
        /// MethodImpl Synchronized, which locks on this instance while it assigns.
        /// InitializeComponent writes through these properties.
        /// </summary>
        private Label _lblInfo;

        internal virtual Label lblInfo
        {
            get
            {
                return _lblInfo;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblInfo = value;
            }
        }

        private Label _lblTitelDownload;

        internal virtual Label lblTitelDownload
        {
            get
            {
                return _lblTitelDownload;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTitelDownload = value;
            }
        }

        private Label _lblDownloadGroesse;

        internal virtual Label lblDownloadGroesse
        {
            get
            {
                return _lblDownloadGroesse;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDownloadGroesse = value;
            }
        }

        private Label _lblDownloadSpeed;

        internal virtual Label lblDownloadSpeed
        {
            get
            {
                return _lblDownloadSpeed;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblDownloadSpeed = value;
            }
        }

        private Label _lblTitelInstall;

        internal virtual Label lblTitelInstall
        {
            get
            {
                return _lblTitelInstall;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblTitelInstall = value;
            }
        }

        /// <summary>
        /// Install progress bar. ChangeProcess sets its value from its second argument, and the bar
        /// reaches 100 only at the end of CopyInstallerToTemp.
        /// </summary>
        private AdvancedProgressBar _pbInstall;

        internal virtual AdvancedProgressBar pbInstall
        {
            get
            {
                return _pbInstall;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbInstall = value;
            }
        }

        /// <summary>
        /// Download progress bar. ChangeProcess switches it between the Waiting animation and a
        /// percentage value.
        /// </summary>
        private AdvancedProgressBar _pbDownload;

        private AdvancedProgressBar pbDownload
        {
            get
            {
                return _pbDownload;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbDownload = value;
            }
        }

        /// <summary>
        /// Check icon beside the install bar. ChangeProcess shows it only when the install value is
        /// exactly 100.
        /// </summary>
        private PictureBox _pbIOK;

        internal virtual PictureBox pbIOK
        {
            get
            {
                return _pbIOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbIOK = value;
            }
        }

        /// <summary>
        /// Check icon beside the download bar. ChangeProcess shows it only when the download value
        /// is exactly 100.
        /// </summary>
        private PictureBox _pbDOK;

        internal virtual PictureBox pbDOK
        {
            get
            {
                return _pbDOK;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _pbDOK = value;
            }
        }

        /// <summary>
        /// Written on the version worker thread and read in BWVersion_RunWorkerCompleted on the UI
        /// thread. It is true only when the server version compares as greater than the running
        /// one.
        /// </summary>
        private bool _bDownload;
        /// <summary>
        /// Set to true by DLClient_DownloadCompleted. It is one of the conditions that let the wait
        /// loop in DownloadIxlaVia end.
        /// </summary>
        private bool _bDownloadFinished;
        private delegate void DelegateFunction();
        /// <summary>
        /// Signature used to marshal ChangeProcess through Invoke: the download bar value (-1
        /// selects the waiting animation) and the install bar value.
        /// </summary>
        private delegate void DelegateProcessFunction(int intProcess, int intProcess2);
        /// <summary>
        /// Signature used to marshal the single-label text setters through Invoke.
        /// </summary>
        private delegate void DelegateTextFunction(string strText);
        /// <summary>
        /// Passed to ErrorF.Show in every catch block to identify where an error came from. The
        /// class name also becomes the control's Name.
        /// </summary>
        private const string _COnProjectName = "IxlaVia.Formulare";
        private const string _COnClassName = "FrameStartDownload";

        /// <summary>
        /// Worker for the login stage. Its DoWork runs LoginToServer.
        /// </summary>
        private BackgroundWorker _BWLogin;

        private BackgroundWorker BWLogin
        {
            get
            {
                return _BWLogin;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                // New handler delegates are built on each assignment. Delegates compare equal by
                // target and method, so -= still unhooks the old worker before the new one is
                // hooked. Replacing a worker therefore never leaves it with two subscriptions.
                DoWorkEventHandler doWork = BWLogin_DoWork;
                RunWorkerCompletedEventHandler runWorkerCompleted = BWLogin_RunWorkerCompleted;
                if (_BWLogin != null)
                {
                    _BWLogin.DoWork -= doWork;
                    _BWLogin.RunWorkerCompleted -= runWorkerCompleted;
                }

                _BWLogin = value;
                if (_BWLogin != null)
                {
                    _BWLogin.DoWork += doWork;
                    _BWLogin.RunWorkerCompleted += runWorkerCompleted;
                }
            }
        }

        /// <summary>
        /// Worker for the version stage. Its DoWork runs CheckIxlaViaVersion.
        /// </summary>
        private BackgroundWorker _BWVersion;

        private BackgroundWorker BWVersion
        {
            get
            {
                return _BWVersion;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWork = BWVersion_DoWork;
                RunWorkerCompletedEventHandler runWorkerCompleted = BWVersion_RunWorkerCompleted;
                if (_BWVersion != null)
                {
                    _BWVersion.DoWork -= doWork;
                    _BWVersion.RunWorkerCompleted -= runWorkerCompleted;
                }

                _BWVersion = value;
                if (_BWVersion != null)
                {
                    _BWVersion.DoWork += doWork;
                    _BWVersion.RunWorkerCompleted += runWorkerCompleted;
                }
            }
        }

        /// <summary>
        /// Worker for the download stage. Its DoWork runs DownloadIxlaVia.
        /// </summary>
        private BackgroundWorker _BWDownload;

        private BackgroundWorker BWDownload
        {
            get
            {
                return _BWDownload;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWork = BWDownload_DoWork;
                RunWorkerCompletedEventHandler runWorkerCompleted = BWDownload_RunWorkerCompleted;
                if (_BWDownload != null)
                {
                    _BWDownload.DoWork -= doWork;
                    _BWDownload.RunWorkerCompleted -= runWorkerCompleted;
                }

                _BWDownload = value;
                if (_BWDownload != null)
                {
                    _BWDownload.DoWork += doWork;
                    _BWDownload.RunWorkerCompleted += runWorkerCompleted;
                }
            }
        }

        /// <summary>
        /// Clears the size and speed texts set in InitializeComponent, so nothing shows beside the
        /// download bar until the first progress event fills them.
        /// </summary>
        private void ResetControls()
        {
            try
            {
                lblDownloadGroesse.Text = "";
                lblDownloadSpeed.Text = "";
            }
            catch (Exception ex)
            {
                // The catch blocks in this class log through ErrorF.Show with the console message
                // type, the two name constants and the calling method's name. They then swallow
                // the exception, so the caller carries on.
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Assigning through the properties wires up DoWork and RunWorkerCompleted.
        /// WorkerSupportsCancellation must be true, or the CancelAsync calls in StartBWVersion and
        /// StartBWDownload would throw InvalidOperationException.
        /// </summary>
        private void InitializeBW()
        {
            try
            {
                BWLogin = new BackgroundWorker();
                BWVersion = new BackgroundWorker();
                BWDownload = new BackgroundWorker();
                BWLogin.WorkerSupportsCancellation = true;
                BWVersion.WorkerSupportsCancellation = true;
                BWDownload.WorkerSupportsCancellation = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Called from Load on the UI thread, so the worker captures the UI synchronization context
        /// and BWLogin_RunWorkerCompleted runs on the UI thread. Each later stage is started from a
        /// completion handler, so the same holds for the whole chain. If InitializeBW has not run,
        /// BWLogin is null and the resulting exception is caught below.
        /// </summary>
        private void StartBWLogin()
        {
            try
            {
                BWLogin.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        private void StartBWVersion()
        {
            try
            {
                // CancelAsync only sets CancellationPending, which LoginToServer never reads. The
                // DoEvents loop is what actually holds here until the login worker has ended,
                // because a busy worker cannot be run again.
                if (BWLogin.IsBusy)
                    BWLogin.CancelAsync();
                while (BWLogin.IsBusy)
                    Application.DoEvents();
                BWVersion.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        private void StartBWDownload()
        {
            try
            {
                // Same hand-over as in StartBWVersion: the version worker must have ended before
                // the download worker starts.
                if (BWVersion.IsBusy)
                    BWVersion.CancelAsync();
                while (BWVersion.IsBusy)
                    Application.DoEvents();
                // The download worker starts only when mDatabase.IsServerHash() returns true.
                // Otherwise no worker runs, no completion handler fires, and the control keeps its
                // current display.
                if (mDatabase.IsServerHash())
                    BWDownload.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Runs on the login worker thread. It sets the waiting animation, calls
        /// mDatabase.LoginToServer and turns each listed failure status into a message in
        /// gErrorMessage. A status not listed in the switch leaves the message empty, which
        /// BWLogin_RunWorkerCompleted reads as success.
        /// </summary>
        private void LoginToServer()
        {
            try
            {
                // Invoke blocks this worker thread until the UI thread has run the method, so the
                // bar and labels are updated before the server call begins.
                Invoke(new DelegateProcessFunction(ChangeProcess), -1, 0);
                Invoke(new DelegateTextFunction(ChangeText), "Einen Moment bitte... Ihre Daten werden abgerufen.");
                Invoke(new DelegateTextFunction(ChangeDText), "Wird überprüft");
                // Cleared before the call, so that only the result of this attempt reaches the
                // completion handler.
                mVariablen.gErrorMessage = "";
                mAllgemein.WriteProtLine("START", "Anwendung wird am Server angemeldet.");
                switch (mDatabase.LoginToServer())
                {
                    case ServerStatus.Empty:
                        {
                            mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 1)" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.Error:
                        {
                            // Includes mDatabase.ErrorText, which is read after the login call has
                            // returned.
                            mVariablen.gErrorMessage = "Es wurde ein Programmfehler gemeldet. " + "\r\nFehler: " + mDatabase.ErrorText + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.NoDatabaseConnection:
                        {
                            mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 2)" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.NoInternetConnection:
                        {
                            mVariablen.gErrorMessage = "Zurzeit kann keine Verbindung zum Internet hergestellt werden. Prüfen Sie ihre Internetverbindung (eventuell fehlt eine Konfiguration zum Proxy-Server) und versuchen Sie es erneut.";
                            break;
                        }

                    case ServerStatus.ServerOffline:
                        {
                            mVariablen.gErrorMessage = "Der OBRODEX-Server ist momentan nicht erreichbar." + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.SQLError:
                        {
                            mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 3)" + "\r\n" + "Fehler: " + mDatabase.ErrorText + ")" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.WrongHash:
                        {
                            mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 4)" + "\r\n" + "Fehler: " + mDatabase.ErrorText + ")" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.WrongRequest:
                        {
                            mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 5)" + "\r\n" + "Fehler: " + mDatabase.ErrorText + ")" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }

                    case ServerStatus.UnknownError:
                        {
                            mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt." + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            break;
                        }
                }

                // The download bar is set to 100 and its check shown after any outcome. The
                // completion handler alone decides whether the chain goes on.
                Invoke(new DelegateProcessFunction(ChangeProcess), 100, 0);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
                // An exception also fills gErrorMessage, so the completion handler routes to the
                // error frame instead of starting the version check.
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. " + "\r\n" + "Fehler: " + ex.Message.ToString() + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
            }
        }

        /// <summary>
        /// Must run on the UI thread, so callers go through Invoke. For example, (-1, 0) selects
        /// the Waiting style without touching the download value and sets the install bar to 0 with
        /// its check hidden. (100, 25) selects Default style, sets the download value to 100 and
        /// shows its check, and sets the install bar to 25 with its check hidden. (100, 100) shows
        /// both checks.
        /// </summary>
        private void ChangeProcess(int intProcess, int intProcess2)
        {
            try
            {
                if (intProcess == -1)
                {
                    pbDownload.Style = DrataTec.Constants.ProgressBarStyle.Waiting;
                }
                else
                {
                    pbDownload.Style = DrataTec.Constants.ProgressBarStyle.Default;
                    if (intProcess == 100)
                    {
                        pbDOK.Visible = true;
                    }
                    else
                    {
                        pbDOK.Visible = false;
                    }

                    pbDownload.Value = intProcess;
                }

                if (intProcess2 == 100)
                {
                    pbIOK.Visible = true;
                }
                else
                {
                    pbIOK.Visible = false;
                }

                pbInstall.Value = intProcess2;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Sets the main message line at the top of the control.
        /// </summary>
        private void ChangeText(string strText)
        {
            try
            {
                lblInfo.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Sets the title above the download bar, for example switching between checking,
        /// downloading and downloaded.
        /// </summary>
        private void ChangeDText(string strText)
        {
            try
            {
                lblTitelDownload.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Sets the received-of-total text that DLClient_DownloadProgressChanged builds.
        /// </summary>
        private void ChangeDSizeText(string strText)
        {
            try
            {
                lblDownloadGroesse.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Sets the transfer rate text that DLClient_DownloadProgressChanged builds.
        /// </summary>
        private void ChangeDSpeedText(string strText)
        {
            try
            {
                lblDownloadSpeed.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Sets the title above the install bar. CopyInstallerToTemp uses it once installation is
        /// complete.
        /// </summary>
        private void ChangeIText(string strText)
        {
            try
            {
                lblTitelInstall.Text = strText;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Runs on the version worker thread. The running version comes from the FileVersion of the
        /// executing assembly's file, and the server version comes from
        /// mDatabase.GetIxlaViaVersion. Both are parsed with System.Version, which accepts two to
        /// four numeric parts. A string it cannot parse throws and lands in the catch as an unknown
        /// error.
        /// </summary>
        private void CheckIxlaViaVersion()
        {
            try
            {
                Invoke(new DelegateProcessFunction(ChangeProcess), -1, 0);
                Invoke(new DelegateTextFunction(ChangeText), "Einen Moment bitte... Ihre Daten werden abgerufen.");
                Invoke(new DelegateTextFunction(ChangeDText), "Wird überprüft");
                mVariablen.gErrorMessage = "";
                mAllgemein.WriteProtLine("START", "Versionsprüfung der aktuellen Anwendung");
                string strCurVersion = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion.ToString();
                string strVersion = mDatabase.GetIxlaViaVersion();
                mAllgemein.WriteProtLine("START", "Aktuelle Version: " + strCurVersion.ToString());
                mAllgemein.WriteProtLine("START", "Server Version: " + strVersion.ToString());
                if ((strVersion ?? "") != "")
                {
                    var srVVersion = new System.Version(strVersion);
                    var sr2Version = new System.Version(strCurVersion);
                    if (srVVersion.CompareTo(sr2Version) == 1)
                    {
                        _bDownload = true;
                    }
                    else
                    {
                        Invoke(new DelegateTextFunction(ChangeDText), "Heruntergeladen");
                        Invoke(new DelegateTextFunction(ChangeText), "Dateien werden entpackt und installiert.");
                        Invoke(new DelegateProcessFunction(ChangeProcess), 100, 0);
                        // Holds only the worker thread for two seconds while the UI shows the
                        // completed state. The UI thread stays responsive.
                        Thread.Sleep(2000);
                        _bDownload = false;
                    }
                }
                else
                {
                    // An empty server version counts as an error. The message places the current
                    // gErrorMessage, cleared at the start of this method, in its code slot.
                    mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Überprüfung der Version entdeckt. (Fehlercode: " + mVariablen.gErrorMessage + ")" + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt." + "\r\n" + "Fehler: " + ex.Message.ToString() + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
            }
        }

        /// <summary>
        /// Runs on the download worker thread. It removes any leftover archive and extraction
        /// folder under the common application data folder, downloads the archive, waits for it,
        /// unpacks it and hands the extracted executable to CopyInstallerToTemp before ending the
        /// application.
        /// </summary>
        private void DownloadIxlaVia()
        {
            try
            {
                Invoke(new DelegateProcessFunction(ChangeProcess), 0, 0);
                Invoke(new DelegateTextFunction(ChangeText), "Einen Moment bitte... Ihre Daten werden abgerufen.");
                Invoke(new DelegateTextFunction(ChangeDText), "Wird heruntergeladen:");
                mVariablen.gErrorMessage = "";
                mAllgemein.WriteProtLine("START", "Neuste Version der Anwendung wird vom Server heruntergeladen...");
                mDatabase.SetIxlaViaStatus();
                // The archive name is appended to the base address from ServerAdresse.URL. The
                // archive is saved in the common application data folder and unpacked into a
                // sibling folder.
                string strDownloadUrl = ServerAdresse.URL("https://www.updates.example/download");
                strDownloadUrl += "/IXLAVIA.obrodex";
                string strCopyTo = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\IXLAVIA.obrodex";
                string strPathTo = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\IXLAVIA2024";
                try
                {
                    // If either leftover cannot be deleted, the method stops with the exception
                    // text in gErrorMessage. The completion handler then shows the error frame,
                    // and no download is attempted.
                    if (File.Exists(strCopyTo))
                    {
                        File.Delete(strCopyTo);
                        mAllgemein.WriteProtLine("START", "\"" + strCopyTo + "\" wurde gelöscht.");
                    }
                }
                catch (Exception ex)
                {
                    mVariablen.gErrorMessage = ex.Message.ToString();
                    return;
                }

                try
                {
                    if (Directory.Exists(strPathTo))
                    {
                        Directory.Delete(strPathTo, true);
                        mAllgemein.WriteProtLine("START", "Verzeichnis \"" + strPathTo + "\" wurde gelöscht.");
                    }
                }
                catch (Exception ex)
                {
                    mVariablen.gErrorMessage = ex.Message.ToString();
                    return;
                }

                var DLClient = new DownloadClient();
                // Proxy settings are applied to the client, passed by ref, before any request is
                // made.
                mVariablen.gProxy.SetProxyToObject(ref DLClient, ServerAdresse.URL("https://www.updates.example/"));
                DLClient.DownloadCompleted += DLClient_DownloadCompleted;
                DLClient.DownloadProgressChanged += DLClient_DownloadProgressChanged;
                DLClient.DownloadFileAsync(new Uri(strDownloadUrl), strCopyTo);
                // The loop keeps pumping while the state is Downloading or NotStarted, or while
                // _bDownloadFinished is false. It ends only once the state has moved past both of
                // those and DLClient_DownloadCompleted has set the flag.
                while (DLClient.State == DownloadState.Downloading | DLClient.State == DownloadState.NotStarted | _bDownloadFinished == false)
                    Application.DoEvents();
                // Detaching the handlers and dropping the reference stops any further events from
                // this client reaching the control.
                DLClient.DownloadCompleted -= DLClient_DownloadCompleted;
                DLClient.DownloadProgressChanged -= DLClient_DownloadProgressChanged;
                DLClient = null;
                // Success is judged by whether the archive file exists, not by the client's state.
                if (File.Exists(strCopyTo))
                {
                    mAllgemein.WriteProtLine("START", "Download erfolgreich");
                    Invoke(new DelegateTextFunction(ChangeDText), "Heruntergeladen");
                    Invoke(new DelegateTextFunction(ChangeText), "Download abgeschlossen... Dateien werden entpackt und installiert.");
                    Invoke(new DelegateProcessFunction(ChangeProcess), 100, 0);
                    Thread.Sleep(2000);
                    string strPath = strCopyTo;
                    string strToAppDir = strPathTo;
                    string strEntpackenPW = "";
                    bool bSubfolders = true;
                    bool bSubFoldersData = true;
                    List<string> lstExtensions = null;
                    // Unpacks the archive into strPathTo with an empty password and both subfolder
                    // flags set to true.
                    ZIP.Entpacken(strPath, strToAppDir, strEntpackenPW, bSubfolders, bSubFoldersData, lstExtensions);
                    mAllgemein.WriteProtLine("START", "Anwendung wird entpackt.");
                    // The install bar shows 25 once the archive is unpacked. CopyInstallerToTemp
                    // later moves it to 50 and then 100.
                    Invoke(new DelegateProcessFunction(ChangeProcess), 100, 25);
                    if (Directory.Exists(strPathTo))
                    {
                        // Datei löschen
                        try
                        {
                            // A failure to delete the archive is ignored, because the extracted
                            // files are already in place.
                            if (File.Exists(strCopyTo))
                                File.Delete(strCopyTo);
                        }
                        catch (Exception)
                        {
                        }

                        // Builds the path of the extracted executable, adding a separator only
                        // when one is missing. For example, …\IXLAVIA2024 becomes
                        // …\IXLAVIA2024\IxlaVia.exe.
                        if (!strPathTo.EndsWith(@"\"))
                            strPathTo += @"\";
                        strPathTo += "IxlaVia.exe";
                        CopyInstallerToTemp(strPathTo);
                        // Both flags are set before Application.Exit, which tells every message
                        // loop to end and closes the application's windows.
                        mVariablen.gForceClose = true;
                        mVariablen.gApplicationExit = true;
                        Application.Exit();
                    }
                }
                else
                {
                    // No archive on disk after the wait means the download failed. The message
                    // sends the completion handler to the error frame.
                    mVariablen.gErrorMessage = "Es wurde ein Fehler beim Herunterladen der Datei gefunden." + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Does nothing unless the folder in mVariablen.gstrTempInstaller exists. The target path
        /// is that folder string joined directly to the running assembly's file name, so the folder
        /// value must end with a separator.
        /// </summary>
        private void CopyInstallerToTemp(string strPath)
        {
            try
            {
                if (Directory.Exists(mVariablen.gstrTempInstaller))
                {
                    string strExe = "";
                    strExe = mVariablen.gstrTempInstaller + Path.GetFileName(Assembly.GetExecutingAssembly().Location);
                    try
                    {
                        // An existing copy is removed first, because File.Copy without overwrite
                        // throws when the target exists. Failures of this delete and of the copy
                        // below are both ignored.
                        if (File.Exists(strExe))
                        {
                            File.Delete(strExe);
                            mAllgemein.WriteProtLine("START", "Datei \"" + strExe + "\" wurde gelöscht.");
                        }
                    }
                    catch (Exception)
                    {
                    }

                    Invoke(new DelegateProcessFunction(ChangeProcess), 100, 50);
                    try
                    {
                        File.Copy(strPath, strExe);
                        mAllgemein.WriteProtLine("START", "Anwendung \"" + strPath + "\" ins \"" + strExe + "\" kopiert.");
                    }
                    catch (Exception)
                    {
                    }

                    Invoke(new DelegateTextFunction(ChangeText), "Fast fertig... Wir bereiten alles für Sie vor.");
                    Invoke(new DelegateTextFunction(ChangeIText), "Installiert");
                    // Both bars now show 100 with both checks visible. The two-second pause that
                    // follows holds only the worker thread.
                    Invoke(new DelegateProcessFunction(ChangeProcess), 100, 100);
                    Thread.Sleep(2000);
                    var psInfo = new ProcessStartInfo();
                    // UseShellExecute makes the shell start the copy, with the temporary folder as
                    // its working directory.
                    psInfo.UseShellExecute = true;
                    psInfo.WorkingDirectory = Path.GetFullPath(mVariablen.gstrTempInstaller);
                    psInfo.FileName = strExe;
                    // Passes on the current command line from Interaction.Command, followed by
                    // semicolon-separated KEY:=VALUE pairs. These are MAIN, SERVERHASH taken from
                    // mDatabase.GetServerHash, COPY, and COPYPATH set to the running executable's
                    // path.
                    psInfo.Arguments = Interaction.Command() + ";" + "MAIN:=Y;" + "SERVERHASH:=" + mDatabase.GetServerHash() + ";" + "COPY:=Y;" + "COPYPATH:=" + Assembly.GetExecutingAssembly().Location;
                    try
                    {
                        Process.Start(psInfo);
                        mAllgemein.WriteProtLine("START", "Anwendung wurde aus dem Verzeichnis \"" + psInfo.WorkingDirectory + "\" gestartet...");
                    }
                    catch (Exception ex)
                    {
                        // A failed start is reported through gErrorMessage, like the other stage
                        // errors.
                        mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt." + "\r\n" + "Fehler: " + ex.Message.ToString() + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt." + "\r\n" + "Fehler: " + ex.Message.ToString() + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. The EventArgs parameter is accepted for DoWorkEventHandler
        /// by delegate contravariance.
        /// </summary>
        private void BWLogin_DoWork(object sender, EventArgs e)
        {
            try
            {
                LoginToServer();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Runs on the UI thread after the login stage. A non-empty gErrorMessage switches the
        /// start form to its error frame; an empty one starts the version check.
        /// </summary>
        private void BWLogin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if ((mVariablen.gErrorMessage ?? "") != "")
                {
                    mVariablen.gfrmStart.SetFrame(frmStart.Frames.Error, false);
                }
                else
                {
                    StartBWVersion();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and reports only through gErrorMessage and _bDownload.
        /// </summary>
        private void BWVersion_DoWork(object sender, EventArgs e)
        {
            try
            {
                CheckIxlaViaVersion();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// A download is considered only in a 64-bit process. A 32-bit process always closes the
        /// start form with gForceClose set, even when the server version is newer.
        /// </summary>
        private void BWVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if ((mVariablen.gErrorMessage ?? "") != "")
                {
                    mVariablen.gfrmStart.SetFrame(frmStart.Frames.Error, false);
                }
                else
                {
                    if (Environment.Is64BitProcess)
                    {
                        if (_bDownload)
                        {
                            StartBWDownload();
                        }
                        else
                        {
                            // No newer version was found, so the start form is closed and the
                            // chain ends here.
                            mVariablen.gForceClose = true;
                            mVariablen.gfrmStart.Close();
                        }
                    }
                    else
                    {
                        mVariablen.gForceClose = true;
                        mVariablen.gfrmStart.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Errors inside DownloadIxlaVia reach the completion handler
        /// only through gErrorMessage.
        /// </summary>
        private void BWDownload_DoWork(object sender, EventArgs e)
        {
            try
            {
                DownloadIxlaVia();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// After the download stage, a non-empty gErrorMessage shows the error frame. Otherwise
        /// gForceClose is set and the application is told to exit.
        /// </summary>
        private void BWDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if ((mVariablen.gErrorMessage ?? "") != "")
                {
                    mVariablen.gfrmStart.SetFrame(frmStart.Frames.Error, false);
                }
                else
                {
                    mVariablen.gForceClose = true;
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Only the ErrorMessage state counts as a failure, and it records the client's error text
        /// and writes it to the protocol. The finished flag is set on every path that does not
        /// throw, so the wait loop in DownloadIxlaVia can end.
        /// </summary>
        private void DLClient_DownloadCompleted(object sender, EventArgs e)
        {
            try
            {
                var DLClient = (DownloadClient)sender;
                bool bSuccess = true;
                if (DLClient.State == DownloadState.ErrorMessage)
                    bSuccess = false;
                if (bSuccess == false)
                {
                    mVariablen.gErrorMessage = "Es konnte keine Verbindung zum Server hergestellt werden." + "\r\n" + "Fehler: " + DLClient.ErrorMessage + "\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                    mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                }

                _bDownloadFinished = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// Updates the download bar with the percentage and builds the size and speed texts. The
        /// total is formatted with the Auto unit, and the received count is then converted to the
        /// unit the total shows, with that unit name removed. Only the total carries its unit, as
        /// in received / total MB.
        /// </summary>
        private void DLClient_DownloadProgressChanged(object sender, DownloadClientProgressChangedEventArgs e)
        {
            try
            {
                string strFileSize = "";
                string strText = "";
                Invoke(new DelegateProcessFunction(ChangeProcess), e.ProgressPercent, 0);
                strFileSize = Converter.ConvertBytesToString(ConvertByteTypes.Auto, e.TotalBytes);
                // The checks run in the order Bytes, KB, MB, GB. If none matches, strText stays
                // empty and the size label is cleared.
                if (strFileSize.Contains("Bytes"))
                {
                    strText = Converter.ConvertBytesToString(ConvertByteTypes.Bytes, e.BytesReceived).Replace("Bytes", "") + "/ " + strFileSize + "\r\n";
                }
                else if (strFileSize.Contains("KB"))
                {
                    strText = Converter.ConvertBytesToString(ConvertByteTypes.KiloBytes, e.BytesReceived).Replace("KB", "") + "/ " + strFileSize + "\r\n";
                }
                else if (strFileSize.Contains("MB"))
                {
                    strText = Converter.ConvertBytesToString(ConvertByteTypes.MegaBytes, e.BytesReceived).Replace("MB", "") + "/ " + strFileSize + "\r\n";
                }
                else if (strFileSize.Contains("GB"))
                {
                    strText = Converter.ConvertBytesToString(ConvertByteTypes.GigaBytes, e.BytesReceived).Replace("GB", "") + "/ " + strFileSize + "\r\n";
                }

                Invoke(new DelegateTextFunction(ChangeDSizeText), strText);
                strFileSize = Converter.ConvertBytesToString(ConvertByteTypes.Auto, e.Speed);
                strFileSize += "/s";
                // A zero rate leaves the previous speed text in place instead of showing a zero
                // value.
                if (e.Speed != 0)
                {
                    Invoke(new DelegateTextFunction(ChangeDSpeedText), strFileSize);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }

        /// <summary>
        /// The order matters: labels are reset, then the workers are created and wired up, and only
        /// then is the first stage started.
        /// </summary>
        private void FrameStartDownload_Load(object sender, EventArgs e)
        {
            try
            {
                ResetControls();
                InitializeBW();
                StartBWLogin();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, _COnProjectName, _COnClassName, ErrorF.GetCalledMethod(_COnClassName, 1), ex, "Muster-Kunde");
            }
        }
    }
}
