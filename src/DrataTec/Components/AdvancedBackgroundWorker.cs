/*
 * Lets a running background job be stopped by force. OnDoWork records the thread that runs the
 * DoWork handlers, and Abort aborts that thread from another thread. OnDoWork then catches the
 * abort, marks the run as cancelled and resets the abort so the worker thread carries on. Abort
 * does nothing unless DoWork is running.
 */
using System;
using System.ComponentModel;
using System.Threading;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Components
{
    internal class AdvancedBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "AdvancedBackgroundWorker";

        public AdvancedBackgroundWorker()
        {
        }

        public void Abort()
        {
            try
            {
                if (this.workerThread != null)
                {
                    this.workerThread.Abort();
                    this.workerThread = null;
                }
            }
            catch (System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // Recorded before the handlers run so that Abort can reach this thread; the finally
            // block clears it again.
            this.workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException ex)
            {
                ProjectData.SetProjectError(ex);
                // Setting Cancel makes the completed run report itself as cancelled to
                // RunWorkerCompleted.
                e.Cancel = true;
                Thread.ResetAbort();
                ProjectData.ClearProjectError();
            }
            finally
            {
                this.workerThread = null;
            }
        }
    }
}
