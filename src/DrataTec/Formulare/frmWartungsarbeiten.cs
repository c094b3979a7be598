/*
 * Shows a maintenance notice that counts down and closes itself. The designer enables a one-second
 * timer whose Tick event is wired to Timer_Tick; each tick advances intTimer and rewrites the
 * notice with MaxTimer minus intTimer seconds left.
 */
using System;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;

namespace DrataTec.Formulare
{
    internal partial class frmWartungsarbeiten : AdvancedForm
    {
        private int intTimer;

        private int _MaxTimer;

        public int MaxTimer
        {
            get
            {
                return _MaxTimer;
            }

            set
            {
                _MaxTimer = value;
            }
        }

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmWartungsarbeiten";

        public frmWartungsarbeiten() : base()
        {
            intTimer = 1;
            // Default countdown length in seconds.
            MaxTimer = 30;
            InitializeComponent();
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The check comes before the increment, so with defaults the form closes on the
                // 30th tick, after showing "0s".
                if (intTimer >= MaxTimer)
                {
                    Close();
                }

                // Runs even after Close; the first tick shows "in 28s".
                intTimer += 1;
                lblInfo2.Text = "Sie werden aufgrund von Wartungsarbeiten in Kürze automatisch abgemeldet. (in " + (MaxTimer - intTimer) + "s)"
                    + "\r\n"
                    + "\r\n"
                    + "Bitte melden Sie sich zu einem späteren Zeitpunkt erneut an.";
            }
            catch (Exception ex)
            {
                // Exceptions are reported here and not rethrown.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
            }
        }
    }
}
