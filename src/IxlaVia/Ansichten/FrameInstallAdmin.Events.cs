/*
 * Fills the control's rich text box with a stored error message when it loads, writes the message
 * to the protocol, and keeps the text box stretched to the control on every resize. The load
 * handler falls back to a fixed text when no message is stored. Each handler catches its own
 * exceptions and passes them to ErrorF with this class's names.
 */
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using IxlaVia.Function;

namespace IxlaVia.Ansichten
{
    public partial class FrameInstallAdmin
    {
        public FrameInstallAdmin() : base()
        {
            // Attaching the handlers before InitializeComponent lets the size set there also
            // trigger the resize.
            Load += FrameInstallAdmin_Load;
            SizeChanged += FrameInstallAdmin_SizeChanged;

            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();
        }

        #region Eigene Funktionen, Prozeduren

        private void CheckSizeAndLocation()
        {
            try
            {
                // The box keeps its position and ends 10 pixels from the right and bottom edges,
                // e.g. 650x436 minus 177,39 gives 463x387; checked arithmetic throws on overflow.
                lblText.Size = new System.Drawing.Size(checked(ClientSize.Width - lblText.Location.X - 10), checked(ClientSize.Height - lblText.Location.Y - 10));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Vendor-Support");
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #region Vom System aufgerufene Funktionen, Prozeduren

        private void FrameInstallAdmin_Load(object sender, EventArgs e)
        {
            try
            {
                // CompareString treats null as an empty string, so a missing message also takes
                // the fallback branch.
                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                {
                    lblText.Text = mVariablen.gErrorMessage;
                    mAllgemein.WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                }
                else
                {
                    lblText.Text = "Unbekannter Fehler";
                    mAllgemein.WriteProtLine("FEHLER", "Unbekannter Fehler");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Load errors use the Console message type, while the resize paths use
                // DebugConsole.
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Vendor-Support");
                ProjectData.ClearProjectError();
            }
        }

        private void FrameInstallAdmin_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Vendor-Support");
                ProjectData.ClearProjectError();
            }
        }

        #endregion
    }
}
