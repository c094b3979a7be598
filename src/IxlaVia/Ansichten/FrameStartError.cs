/*
 * Shows the start error text from the shared mVariablen.gErrorMessage next to an icon when the
 * control loads, and writes the same text to the protocol log under FEHLER. An empty or null
 * message falls back to "Unbekannter Fehler", because the VB string comparison treats null as
 * empty.
 */
using System;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using IxlaVia.Function;

namespace IxlaVia.Ansichten
{
    public partial class FrameStartError
    {
        public FrameStartError() : base()
        {
            // Hooked before InitializeComponent, but Load only fires once the control is first
            // shown, so lblText already exists by then.
            Load += FrameStartError_Load;
            InitializeComponent();
        }

        private const string cProjectName = (nameof(IxlaVia) + "." + nameof(IxlaVia.Ansichten));
        private const string cClassName = nameof(FrameStartError);

        private void FrameStartError_Load(object sender, EventArgs e)
        {
            try
            {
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
                // Any failure is reported to the console through ErrorF, along with the name of
                // the calling method.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
