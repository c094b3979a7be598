/*
 * Runs the install page's chain of BackgroundWorker jobs and moves the main install form to the
 * next frame as each one ends. Loading the control resets it, sets up the workers and starts the
 * check. A check without error starts the download, and a download without error starts either
 * offline preparation or the installation, depending on gfrmMainInstall.Download. The global
 * gErrorMessage carries failure across threads: the DoWork handlers here catch every exception and
 * store its message, and the completion handlers treat a null or empty message as success. Closing
 * the parent form asks each busy worker to cancel, and a cancelled run leaves the current frame
 * unchanged.
 */
using DrataTec.Function;
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Microsoft.VisualBasic;
using IxlaVia.Function;
using static IxlaVia.Function.mVariablen;

namespace IxlaVia.Ansichten
{
    public partial class FrameInstallDownload : UserControl
    {
        /// <summary>
        /// Delegate shapes for calls that take nothing, one int, two ints or one string.
        /// </summary>
        private delegate void DelegateFunction();
        private delegate void DelegateMaxProcessFunction(int intProcess);
        private delegate void DelegateProcessFunction(int intProcess, int intProcess2);
        private delegate void DelegateTextFunction(string strText);

        /// <summary>
        /// Runs on the worker thread and downloads only when neither gDVD nor gOfflineInstallation
        /// is set. With either flag set it does no work and, with no message stored, the completion
        /// handler moves on as if the download had succeeded.
        /// </summary>
        private void BWDownload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (!gDVD &
                    !gOfflineInstallation)
                    // Downloads ausführen
                    DownloadFiles();
                // Setting e.Cancel makes RunWorkerCompleted see Cancelled as true, and that stops
                // the completion handler from advancing the frames.
                if (this.BWDownload.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                // The exception is swallowed here, so RunWorkerCompleted gets no Error. The stored
                // message is what routes the completion handler to the error frame.
                gErrorMessage = ex.Message;
                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
                if (this.BWDownload.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;

            }
        }

        /// <summary>
        /// Closes the protocol file, runs RunAdminFiles and then recreates the protocol file.
        /// CancellationPending is checked before and after each step, and the method returns at
        /// once with e.Cancel set when a cancel is seen.
        /// </summary>
        private void BWAdmin_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (this.BWAdmin.CancellationPending)
                {
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
                    return;
                }

                // The protocol file stays closed while RunAdminFiles runs and is reopened only
                // after it. A cancel in between leaves it closed.
                mAllgemein.CloseProtFile();
                if (this.BWAdmin.CancellationPending)
                {
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
                    return;
                }

                RunAdminFiles();
                if (this.BWAdmin.CancellationPending)
                {
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
                    return;
                }
                mAllgemein.CreateProtFile();
                if (this.BWAdmin.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                gErrorMessage = ex.Message;

                // Reported with the DebugConsole type, not as a message box, so a failed admin run
                // shows no dialog from here.
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
                // Recreated on the failure path as well, so an exception thrown by CloseProtFile
                // or RunAdminFiles does not leave the protocol file closed.
                mAllgemein.CreateProtFile();
                if (this.BWAdmin.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;

            }
        }

        /// <summary>
        /// Calls PrepareOfflineInstallation only in download-only mode. Otherwise the worker does
        /// nothing and, with no message stored, its completion handler shows the Finish frame.
        /// </summary>
        private void BWOfflineInstall_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (gfrmMainInstall.Download)
                    // Aktuelle Installation soll nur heruntergeladen werden
                    PrepareOfflineInstallation();
                if (this.BWOfflineInstall.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
                gErrorMessage = ex.Message;
                if (this.BWOfflineInstall.CancellationPending)
                    // Wenn User Cancel hat ausgelöst.
                    e.Cancel = true;

            }
        }

        /// <summary>
        /// Routes the result of the admin run: a null or empty gErrorMessage shows Finish, and any
        /// message shows ErrorAdmin.
        /// </summary>
        private void BWAdmin_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                    // Bei Cancel aus Thread rausfallen, weil dort ja auch alles breint/leer ist
                    // und das nur unnötig ausgeführt wird!
                    return;

                // The null-coalesce makes null and "" both count as success. For example,
                // gErrorMessage = "Timeout" compares nonzero and selects ErrorAdmin.
                if (string.Compare(gErrorMessage ?? "", "", false) == 0)
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Finish, false);
                }
                else
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.ErrorAdmin, false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }
        /// <summary>
        /// Ends the offline-preparation step. It shows Finish when no message is stored and the
        /// general Error frame otherwise.
        /// </summary>
        private void BWOfflineInstall_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                    // Bei Cancel aus Thread rausfallen, weil dort ja auch alles breint/leer ist
                    // und das nur unnötig ausgeführt wird!
                    return;

                if (string.Compare(gErrorMessage ?? "", "", false) == 0)
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Finish, false);
                    // Installation erfolgreich abgeschlossen
                }
                else
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Error, false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// Gate between the check and the download. Only a null or empty gErrorMessage starts
        /// BWDownload; any message goes straight to the Error frame, and no later worker is
        /// started.
        /// </summary>
        private void BWCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                    // Bei Cancel aus Thread rausfallen, weil dort ja auch alles breint/leer ist
                    // und das nur unnötig ausgeführt wird!
                    return;

                if (string.Compare(gErrorMessage ?? "", "", false) == 0)
                {
                    // Download jetzt starten
                    StartBWDownload();
                }
                else
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Error, false);
                }
            }
            catch (Exception ex)
            {

                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// With no error it shows Finish. With an error, bErrorAdmin chooses the page: true gives
        /// ErrorAdmin and false gives the general Error frame.
        /// </summary>
        private void BWInstallation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                    // Bei Cancel aus Thread rausfallen, weil dort ja auch alles breint/leer ist
                    // und das nur unnötig ausgeführt wird!
                    return;

                if (string.Compare(gErrorMessage ?? "", "", false) == 0)
                {
                    // Installation erfolgreich abgeschlossen
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Finish, false);
                }
                else
                {
                    if (bErrorAdmin)
                    {
                        // Admifehler anzeigen
                        gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.ErrorAdmin, false);
                    }
                    else
                    {
                        // Zeige normale Fehlerseite
                        gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Error, false);
                    }
                }
            }
            catch (Exception ex)
            {

                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// Chooses the step after the download. With no message and Download true it calls
        /// StartBWOfflineInstall. With no message and Download false it calls StartBWInstallation.
        /// Any message shows the Error frame and the chain stops.
        /// </summary>
        private void BWDownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Cancelled)
                    // Bei Cancel aus Thread rausfallen, weil dort ja auch alles breint/leer ist
                    // und das nur unnötig ausgeführt wird!
                    return;

                if (string.Compare(gErrorMessage ?? "", "", false) == 0)
                {
                    // Prüfen ob nur Download gestartet wurde
                    if (gfrmMainInstall.Download)
                        // Nur Download wurde gestartet, Dateien Kopieren und für den Download vorbereiten
                        StartBWOfflineInstall();
                    else
                        // Normale Installation starten
                        StartBWInstallation();
                }
                else
                {
                    gfrmMainInstall.SetFrame(Formulare.frmMainInstall.Frames.Error, false);
                }
            }
            catch (Exception ex)
            {

                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// The order matters. The controls are reset and the workers set up before StartBWCheck
        /// begins the chain, and from then on each completion handler starts the next step.
        /// </summary>
        private void FrameInstallDownload_Load(object sender, EventArgs e)
        {
            try
            {
                ResetControls();
                InitializeBW();
                StartBWCheck();
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        // Bei Close Abbruch der BWs erzwingen
        private void FrameInstallDownload_ParentChanged(object sender, EventArgs e)
        {
            try
            {
                Form frmParent;

                // The as-cast yields null when the direct parent is not a Form, for example a
                // panel inside the form, and then no closing handler is attached.
                frmParent = ((this.Parent as System.Windows.Forms.Form));
                if (frmParent != null)
                    frmParent.FormClosing += Parent_FormClosing;
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. Each worker stops at its next check of that
        /// flag, so a step already in progress, such as RunAdminFiles or DownloadFiles, still runs
        /// to its end.
        /// </summary>
        private void Parent_FormClosing(object sender, EventArgs e)
        {
            try
            {
                // BWAdmin stoppen
                if (BWAdmin != null)
                    if (BWAdmin.IsBusy)
                        BWAdmin.CancelAsync();

                // BWCheck stoppen
                if (BWCheck != null)
                    if (BWCheck.IsBusy)
                        BWCheck.CancelAsync();

                // BWDownload stoppen
                if (BWDownload != null)
                    if (BWDownload.IsBusy)
                        BWDownload.CancelAsync();

                // BWInstallation stoppen
                if (BWInstallation != null)
                    if (BWInstallation.IsBusy)
                        BWInstallation.CancelAsync();

                // BWOfflineInstall stoppen
                if (BWOfflineInstall != null)
                    if (BWOfflineInstall.IsBusy)
                        BWOfflineInstall.CancelAsync();
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName), ex, "S&K-EVRATIX");
            }
        }
    }

}
