/*
 * Provides private helpers that each write one value into one control of this view: the Text of
 * lblTitelDownload, lblDownloadGroesse, lblDownloadSpeed or lblTitelInstall, or the Max of
 * pbDownload. Each helper wraps its single assignment in the same try/catch, which hands any
 * exception to ErrorF.Show and does not rethrow it, so a failed update never reaches the caller.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Ansichten
{
    public partial class FrameInstallDownload : UserControl
    {

        #region Methoden

        /// <summary>
        /// Sets lblTitelDownload.Text to strText unchanged.
        /// </summary>
        private void ChangeDText(string strText)
        {
            try
            {
                lblTitelDownload.Text = strText;
            }
            catch (Exception ex)
            {
                // Reports the exception with the Console message type, the project and class
                // names, and the method name returned by GetCalledMethod; execution then continues
                // normally.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Sample-Setup");
            }
        }

        /// <summary>
        /// Sets lblDownloadGroesse.Text to strText; any formatting of the size is up to the caller.
        /// </summary>
        private void ChangeDSizeText(string strText)
        {
            try
            {
                lblDownloadGroesse.Text = strText;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Sample-Setup");
            }
        }

        /// <summary>
        /// Sets lblDownloadSpeed.Text to strText.
        /// </summary>
        private void ChangeDSpeedText(string strText)
        {
            try
            {
                lblDownloadSpeed.Text = strText;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Sample-Setup");
            }
        }

        /// <summary>
        /// Sets lblTitelInstall.Text to strText.
        /// </summary>
        private void ChangeIText(string strText)
        {
            try
            {
                lblTitelInstall.Text = strText;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Sample-Setup");
            }
        }

        private void ChangeMaxDLProcess(int intProcess)
        {
            try
            {
                // intProcess is passed on without a range check; if pbDownload rejects the value,
                // the catch below reports it.
                pbDownload.Max = intProcess;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName,
                    DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Sample-Setup");
            }
        }

        #endregion
    }
}
