using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// The drop-down window of the AdvancedTextBox: shown without taking the focus, so typing
    /// goes on in the text box while the list filters.
    /// </summary>
    internal class FormWFocus : Form
    {
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
