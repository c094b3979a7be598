/*
 * Runs a staged setup screen that checks, downloads and installs a product through five background
 * workers, and shows progress on the designer's bars, labels and tick icons. Each worker property
 * re-wires its worker's DoWork and RunWorkerCompleted handlers whenever a new worker is assigned,
 * so InitializeBW must run before any Start method; otherwise the null worker throws inside the
 * try block and the error is only reported. The Start methods chain the stages: starting a
 * download cancels a running check, and starting an online or offline installation cancels a
 * running download, each waiting until the earlier worker has stopped. Public designer properties
 * hold the paths, the product and the option flags, while ChangeProcess and ChangeText update the
 * screen. Every method catches its own exceptions and reports them to the console instead of
 * rethrowing.
 */
using DrataTec.Constants;
using DrataTec.Function;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.FileIO;
using System.Windows.Forms;

namespace IxlaVia.Ansichten
{
    public partial class FrameInstallDownload : UserControl
    {

        /// <summary>
        /// These two names go into every error report, so each console message says which project
        /// and class the error came from.
        /// </summary>
        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameInstallDownload";

        /// <summary>
        /// Hooks the Load and ParentChanged handlers and puts every list and flag into a known
        /// start state before the child controls are built. The DefaultValue attributes further
        /// down only steer designer serialization, so these explicit false assignments are what
        /// actually give the flags their starting value.
        /// </summary>
        public FrameInstallDownload()
        {
            Load += new EventHandler(FrameInstallDownload_Load);
            ParentChanged += new EventHandler(FrameInstallDownload_ParentChanged);
            // The three file lists start empty rather than null, so code reading them before any
            // work has run sees zero entries instead of throwing.
            SystemList = new List<Components.File>();
            DownloadList = new List<Components.File>();
            DownloadListx64 = new List<Components.File>();
            bDownload = false;
            bDownloadFinished = false;
            _ClientInstallation = false;
            _DownloadCache = false;
            _CleanUpEVRATIX = false;
            _ShortcutGlobal = false;
            ErrorList = new List<string>();
            bErrorAdmin = false;
            InitializeComponent();
        }

        #region Eigenschaften

        /** HilfsVariablen **/
        private List<Components.File> SystemList, DownloadList, DownloadListx64;
        private bool bDownload, bDownloadFinished;

        /** Eigenschaften **/
        private string _ProgrammPath, _DataPath, _DownloadPath;
        private Components.Product _Product;
        private bool _ClientInstallation, _DownloadCache, _CleanUpEVRATIX, _ShortcutGlobal;

        /// <summary>
        /// The constructor does not set these, so they start at the language defaults of 0 and
        /// null.
        /// </summary>
        private long lngMaxFileSize, lngFileSize, lngCurrentMaxFileSize;
        private string strLastFile;

        //ErrorList
        private List<string> ErrorList;
        private bool bErrorAdmin;

        [AccessedThroughProperty("BWDownload")]
        private BackgroundWorker _BWDownload;
        /// <summary>
        /// Assigning a worker moves the handlers. They are removed from the old worker before the
        /// field changes and added to the new one, so a replaced worker no longer calls back into
        /// this control and the new one is wired exactly once. Assigning null only detaches.
        /// Delegates built from the same method group on the same instance compare equal, which is
        /// what lets the -= on the old worker remove the earlier +=.
        /// </summary>
        internal virtual BackgroundWorker BWDownload
        {
            get
            {
                return _BWDownload;
            }
            // Synchronized locks on this instance, so two threads replacing the worker cannot
            // interleave the detach and attach steps; the getter takes no lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = BWDownload_DoWork;
                RunWorkerCompletedEventHandler completedHandler = BWDownload_RunWorkerCompleted;
                if (_BWDownload != null)
                {
                    _BWDownload.DoWork -= doWorkHandler;
                    _BWDownload.RunWorkerCompleted -= completedHandler;
                }
                _BWDownload = value;
                if (_BWDownload != null)
                {
                    _BWDownload.DoWork += doWorkHandler;
                    _BWDownload.RunWorkerCompleted += completedHandler;
                }
            }
        }

        [AccessedThroughProperty("BWCheck")]
        private BackgroundWorker _BWCheck;
        /// <summary>
        /// Same re-wiring as BWDownload, here for the check stage's handlers.
        /// </summary>
        internal virtual BackgroundWorker BWCheck
        {
            get
            {
                return _BWCheck;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = BWCheck_DoWork;
                RunWorkerCompletedEventHandler completedHandler = BWCheck_RunWorkerCompleted;
                if (_BWCheck != null)
                {
                    _BWCheck.DoWork -= doWorkHandler;
                    _BWCheck.RunWorkerCompleted -= completedHandler;
                }
                _BWCheck = value;
                if (_BWCheck != null)
                {
                    _BWCheck.DoWork += doWorkHandler;
                    _BWCheck.RunWorkerCompleted += completedHandler;
                }
            }
        }

        [AccessedThroughProperty("BWInstallation")]
        private BackgroundWorker _BWInstallation;
        /// <summary>
        /// Same re-wiring as BWDownload, here for the online installation handlers.
        /// </summary>
        internal virtual BackgroundWorker BWInstallation
        {
            get
            {
                return _BWInstallation;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = BWInstallation_DoWork;
                RunWorkerCompletedEventHandler completedHandler = BWInstallation_RunWorkerCompleted;
                if (_BWInstallation != null)
                {
                    _BWInstallation.DoWork -= doWorkHandler;
                    _BWInstallation.RunWorkerCompleted -= completedHandler;
                }
                _BWInstallation = value;
                if (_BWInstallation != null)
                {
                    _BWInstallation.DoWork += doWorkHandler;
                    _BWInstallation.RunWorkerCompleted += completedHandler;
                }
            }
        }

        [AccessedThroughProperty("BWOfflineInstall")]
        private BackgroundWorker _BWOfflineInstall;
        /// <summary>
        /// Same re-wiring as BWDownload, here for the offline installation handlers.
        /// </summary>
        internal virtual BackgroundWorker BWOfflineInstall
        {
            get
            {
                return _BWOfflineInstall;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = BWOfflineInstall_DoWork;
                RunWorkerCompletedEventHandler completedHandler = BWOfflineInstall_RunWorkerCompleted;
                if (_BWOfflineInstall != null)
                {
                    _BWOfflineInstall.DoWork -= doWorkHandler;
                    _BWOfflineInstall.RunWorkerCompleted -= completedHandler;
                }
                _BWOfflineInstall = value;
                if (_BWOfflineInstall != null)
                {
                    _BWOfflineInstall.DoWork += doWorkHandler;
                    _BWOfflineInstall.RunWorkerCompleted += completedHandler;
                }
            }
        }

        [AccessedThroughProperty("BWAdmin")]
        private BackgroundWorker _BWAdmin;
        /// <summary>
        /// Same re-wiring as BWDownload, here for the BWAdmin handlers.
        /// </summary>
        internal virtual BackgroundWorker BWAdmin
        {
            get
            {
                return _BWAdmin;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                DoWorkEventHandler doWorkHandler = BWAdmin_DoWork;
                RunWorkerCompletedEventHandler completedHandler = BWAdmin_RunWorkerCompleted;
                if (_BWAdmin != null)
                {
                    _BWAdmin.DoWork -= doWorkHandler;
                    _BWAdmin.RunWorkerCompleted -= completedHandler;
                }
                _BWAdmin = value;
                if (_BWAdmin != null)
                {
                    _BWAdmin.DoWork += doWorkHandler;
                    _BWAdmin.RunWorkerCompleted += completedHandler;
                }
            }
        }
        #endregion
        #region Eigenschaften Designer

        /// <summary>
        /// Like the other designer properties, this only stores the value, with no validation or
        /// side effects, whether it is set in the designer or at run time.
        /// </summary>
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Daten aus der Vorgängerversion bereinigt werden sollen.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public bool CleanUpEVRATIX
        {
            get
            {
                return _CleanUpEVRATIX;
            }
            set
            {

                _CleanUpEVRATIX = value;
            }
        }
        [Category("Verhalten")]
        [Description("Bestimmt, ob die Verknüpfungen für alle Benutzer gelten soll.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public bool ShortcutGlobal
        {
            get
            {
                return _ShortcutGlobal;
            }
            set
            {

                _ShortcutGlobal = value;
            }
        }
        [Category("Verhalten")]
        [Description("Bestimmt die Client-Installation Eigenschaft.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public bool ClientInstallation
        {
            get
            {
                return _ClientInstallation;
            }
            set
            {

                _ClientInstallation = value;
            }
        }
        [Category("Verhalten")]
        [Description("Bestimmt, ob der DownloadCache-Verzeichnis behalten werden soll.")]
        [Browsable(true)]
        [DefaultValue(false)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public bool DownloadCache
        {
            get
            {
                return _DownloadCache;
            }
            set
            {

                _DownloadCache = value;
            }
        }
        /// <summary>
        /// Product has no DefaultValue attribute, unlike its neighbours, and stays null until it is
        /// assigned.
        /// </summary>
        [Category("Verhalten")]
        [Description("Bestimmt das Produkt.")]
        [Browsable(true)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public Components.Product Product
        {
            get
            {
                return _Product;
            }
            set
            {

                _Product = value;
            }
        }
        /// <summary>
        /// The three path properties default to null, and nothing here checks that a path exists or
        /// how it ends.
        /// </summary>
        [Category("Verhalten")]
        [Description("Bestimmt den Programmpfad.")]
        [Browsable(true)]
        [DefaultValue(null)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public string ProgrammPath
        {
            get
            {
                return _ProgrammPath;
            }
            set
            {

                _ProgrammPath = value;
            }
        }
        [Category("Verhalten")]
        [Description("Bestimmt den Datenpfad.")]
        [Browsable(true)]
        [DefaultValue(null)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public string DataPath
        {
            get
            {
                return _DataPath;
            }
            set
            {

                _DataPath = value;
            }
        }
        [Category("Verhalten")]
        [Description("Bestimmt den Downloadpfad.")]
        [Browsable(true)]
        [DefaultValue(null)]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public string DownloadPath
        {
            get
            {
                return _DownloadPath;
            }
            set
            {

                _DownloadPath = value;
            }
        }
        #endregion

        /// <summary>
        /// Blanks the size and speed labels, which the designer fills with sample figures, so no
        /// placeholder numbers appear before real values are written.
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
                // Sets the Visual Basic Err state while reporting, passes the exception together
                // with project, class and calling-method information to ErrorF.Show for console
                // output, and then clears Err so later code starts with no pending error.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        #region BackgroundWorker

        /// <summary>
        /// Creates all five workers and assigns them through the properties, which is what attaches
        /// their handlers. A second call replaces every worker, and the old ones stop calling back
        /// here even if they are still running.
        /// </summary>
        private void InitializeBW()
        {
            try
            {
                BWDownload = new BackgroundWorker();
                BWCheck = new BackgroundWorker();
                BWInstallation = new BackgroundWorker();
                BWOfflineInstall = new BackgroundWorker();
                BWAdmin = new BackgroundWorker();
                // WorkerSupportsCancellation must be true, because CancelAsync throws
                // InvalidOperationException on a worker without it, and the Start methods call
                // CancelAsync.
                BWDownload.WorkerSupportsCancellation = true;
                BWCheck.WorkerSupportsCancellation = true;
                BWInstallation.WorkerSupportsCancellation = true;
                BWOfflineInstall.WorkerSupportsCancellation = true;
                BWAdmin.WorkerSupportsCancellation = true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Starts the first stage. RunWorkerAsync throws if the check is already running; that
        /// exception is caught and only reported.
        /// </summary>
        private void StartBWCheck()
        {
            try
            {
                BWCheck.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// Ends any running check before the download starts, so the two workers never run at the
        /// same time.
        /// </summary>
        private void StartBWDownload()
        {
            try
            {
                // CancelAsync only sets CancellationPending. The check's DoWork handler has to
                // notice it and return before IsBusy turns false.
                if (BWCheck.IsBusy) BWCheck.CancelAsync();
                // IsBusy clears only when the worker's completion is delivered through the UI
                // thread's message loop, so DoEvents keeps pumping messages while waiting; a
                // blocking wait here would never see it clear. As a result, the check's
                // RunWorkerCompleted handler has already run before the download starts. Any other
                // queued UI input, such as clicks, is also handled during this loop.
                while (BWCheck.IsBusy)
                    Application.DoEvents();
                BWDownload.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same hand-over as StartBWDownload, here from the download to the installation. If the
        /// download has already finished, IsBusy is false and the installation starts at once.
        /// </summary>
        private void StartBWInstallation()
        {
            try
            {
                if (BWDownload.IsBusy) BWDownload.CancelAsync();
                while (BWDownload.IsBusy)
                    Application.DoEvents();
                BWInstallation.RunWorkerAsync();
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Same hand-over as StartBWInstallation, but it starts the offline installer. When no
        /// download was ever started, the download worker is idle and the loop is skipped.
        /// </summary>
        private void StartBWOfflineInstall()
        {
            try
            {
                if (BWDownload.IsBusy) BWDownload.CancelAsync();
                while (BWDownload.IsBusy)
                    Application.DoEvents();
                BWOfflineInstall.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// intProcess drives the download bar and its tick, and intProcess2 drives the install bar
        /// and its tick. A value of -1 switches the download bar to its waiting animation and
        /// leaves the bar's value and tick unchanged. Any other value sets the default style and
        /// the value, and shows the tick only at exactly 100. The install bar has no waiting mode.
        /// For example, ChangeProcess(-1, 0) animates the download bar, hides the install tick and
        /// sets the install bar to 0, while ChangeProcess(100, 40) fills the download bar, shows
        /// its tick and hides the install tick.
        /// </summary>
        private void ChangeProcess(int intProcess, int intProcess2)
        {
            try
            {
                if (intProcess == -1)
                    pbDownload.Style = DrataTec.Constants.ProgressBarStyle.Waiting;
                else
                {
                    pbDownload.Style = DrataTec.Constants.ProgressBarStyle.Default;
                    if (intProcess == 100) pbDOK.Visible = true;
                    else pbDOK.Visible = false;
                    pbDownload.Value = intProcess;
                }
                if (intProcess2 == 100) pbIOK.Visible = true;
                else pbIOK.Visible = false;
                pbInstall.Value = intProcess2;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        /// <summary>
        /// lblInfo is not AutoSize, so long text wraps inside its fixed 620 by 50 area instead of
        /// widening the label.
        /// </summary>
        private void ChangeText(string strText)
        {
            try
            {
                lblInfo.Text = strText;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        #endregion
    }
}
