/*
 * Drives a dialog about the running operating system. On load, the operating system's full name is
 * written into the info label, the OK button closes the form, and the link label opens a web page.
 * Each handler catches any exception and passes it to a shared error reporter, together with the
 * project name, class name and calling method, so no exception escapes.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace IxlaVia.Formulare
{
    public partial class frmNotSupported
    {

        private const string cProjectName = "IxlaVia.Formulare";
        private const string cClassName = "frmNotSupported";

        public frmNotSupported()
        {
            // The Load handler is attached before the designer code runs. InitializeComponent
            // wires the button and link handlers itself.
            Load += new EventHandler(frmNotSupported_Load);
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-EVRATIX");
            }
        }

        private void liInformation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start("https://www.vendor.example");
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-EVRATIX");
            }
        }

        private void frmNotSupported_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces each $OS$ placeholder in the label's resource text. Text without the
                // placeholder stays unchanged.
                lblInfo.Text = lblInfo.Text.Replace("$OS$", IxlaVia.My.MyProject.Computer.Info.OSFullName);
                TopMost = false;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Northwind-EVRATIX");
            }
        }

    }
}
