/*
 * Lets the user choose a zoom scale denominator and stores it as a string under the current user's
 * registry key. The load handler fills the text box from the registry. The text box's TextChanged
 * handler checks the matching radio button, and each radio button's CheckedChanged handler writes
 * its value back into the text box, so the two handlers keep each other in step. Save turns any
 * non-numeric or empty text into -1, writes it and closes the form. Escape closes without writing.
 * Any exception in a handler goes to ErrorF.Show and is not rethrown.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace DrataTec.Formulare
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    internal partial class frmGBSMass : System.Windows.Forms.Form
    {
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmGBSMass";
        /// <summary>
        /// Subkey under HKEY_CURRENT_USER; both load and save use it with the value name below.
        /// </summary>
        private const string conRegNodePfade = "Software\\EvreRel\\EVRATIX\\5.0\\GBS";
        private const string conRegEintragDatenVerz = "ZoomMassstab";
        private const string conCompanyName = "Beispiel-EVRATIX";

        public frmGBSMass()
        {
            // These handlers are attached in code, while the designer's property setters attach
            // the control events when InitializeComponent assigns each control.
            Load += new EventHandler(frmGBSMass_Load);
            KeyDown += new KeyEventHandler(frmGBSMass_KeyDown);
            InitializeComponent();
        }

        private void cmdSave_Click(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Text such as "abc" is saved as -1, the same value the "kein fester Maßstab"
                // option writes.
                if (!Microsoft.VisualBasic.Information.IsNumeric(txtG_MASST.Text))
                    txtG_MASST.Text = "-1";
                if (string.Compare(txtG_MASST.Text, "", false) == 0)
                    txtG_MASST.Text = "-1";
                // The value is written as text; reading it back in the load handler relies on that
                // string form.
                DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, conRegNodePfade, conRegEintragDatenVerz, txtG_MASST.Text, false);
                Close();
            }
            catch (Exception e)
            {
                // Errors are reported to the debug console rather than shown to the user, and the
                // form stays open.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), e, conCompanyName);
            }

        } //cmdSave_Click

        //----
        private void frmGBSMass_Load(Object eventSender, EventArgs eventArgs)
        {

            try
            {
                // A missing or empty registry value becomes -1, which selects the no-fixed-scale
                // option.
                string strWert = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.CurrentUser, conRegNodePfade, conRegEintragDatenVerz, false));
                if (string.IsNullOrEmpty(strWert))
                    txtG_MASST.Text = "-1";
                else
                {
                    // Assigning Text raises TextChanged, which checks the radio button that
                    // matches the stored value.
                    txtG_MASST.Text = strWert;
                }
            }
            catch (Exception e)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), e, conCompanyName);
            }
        } //frmGBSMass_Load

        //----
        private void Option1_CheckedChanged(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                RadioButton radioButton = eventSender as RadioButton;
                // CheckedChanged also fires on the button being unchecked; only the newly checked
                // one is handled.
                if (radioButton != null && radioButton.Checked)
                {
                    if (radioButton.Name != "")
                    {
                        // The index comes from the control's name, not from a tag. For example,
                        // "_Option1_7" becomes 7, which writes "10000". Renaming a button breaks
                        // this mapping.
                        switch (checked((short)Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(radioButton.Name.Replace("_Option1_", ""))))
                        {
                            case 0:
                                txtG_MASST.Text = "100";
                                break;
                            case 1:
                                txtG_MASST.Text = "250";
                                break;
                            case 2:
                                txtG_MASST.Text = "500";
                                break;
                            case 3:
                                txtG_MASST.Text = "1000";
                                break;
                            case 4:
                                txtG_MASST.Text = "2000";
                                break;
                            case 5:
                                txtG_MASST.Text = "2500";
                                break;
                            case 6:
                                txtG_MASST.Text = "5000";
                                break;
                            case 7:
                                txtG_MASST.Text = "10000";
                                break;
                            case 8:
                                // The free option keeps the current text and only moves focus so a
                                // value can be typed.
                                txtG_MASST.Focus();
                                break;
                            case 9:
                                txtG_MASST.Text = "-1";
                                break;
                        } // switch
                    } //if
                }
            }
            catch (Exception e)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), e, conCompanyName);
            }
        } //Option1_CheckedChanged

        //----
        private void txtG_MASST_TextChanged(Object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Each keystroke raises this event, so any text that IsNumeric rejects is replaced
                // at once by "1000", which then selects the 1:1000 option.
                if (!Microsoft.VisualBasic.Information.IsNumeric(txtG_MASST.Text))
                    txtG_MASST.Text = "1000";
                if (string.Compare(txtG_MASST.Text, "", false) == 0)
                    txtG_MASST.Text = "1000";
                // Matching is exact on the string. Values such as "100.0" or "750" fall to the
                // default and select the free option, whose handler leaves the text untouched.
                switch (txtG_MASST.Text)
                {
                    case "-1":
                        // Setting Checked on a button that is already checked raises no
                        // CheckedChanged, so the handlers do not loop.
                        _Option1_9.Checked = true;
                        break;
                    case "100":
                        _Option1_0.Checked = true;
                        break;
                    case "250":
                        _Option1_1.Checked = true;
                        break;
                    case "500":
                        _Option1_2.Checked = true;
                        break;
                    case "1000":
                        _Option1_3.Checked = true;
                        break;
                    case "2000":
                        _Option1_4.Checked = true;
                        break;
                    case "2500":
                        _Option1_5.Checked = true;
                        break;
                    case "5000":
                        _Option1_6.Checked = true;
                        break;
                    case "10000":
                        _Option1_7.Checked = true;
                        break;
                    default:
                        _Option1_8.Checked = true;
                        break;
                }
            }
            catch (Exception e)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), e, conCompanyName);
            }
        }
        //----
        private void frmGBSMass_KeyDown(Object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                // KeyPreview is set on the form, so Escape reaches this handler even while the
                // text box has focus.
                if (eventArgs.KeyCode == Keys.Escape)
                {
                    Close();
                }

            }
            catch (Exception e)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), e, conCompanyName);
            }
        }
        //frmGBSMass_KeyDown
    }
}
