/*
 * Checks a user name and password against the manager database and, only on success, stores the
 * login in the MAllgemein globals. Anmelden opens the database file with the given credentials,
 * looks the user up in TIFF_BENUTZER and reads whether that user has system rights. The OK button
 * trims the name, calls Anmelden, and then either closes the form or reports the failure. Other
 * forms may create this form only to call Anmelden without showing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Anmeldung an EVRATIX: Benutzer und Kennwort werden gegen die Managerdatenbank (TIFF_BENUTZER)
    /// geprüft. Bei Erfolg stehen Benutzer, Kennwort und Arbeitsgruppendatei in MAllgemein.giUser,
    /// giPassword und giMDA, und MAllgemein.gbAngemeldet ist gesetzt.
    /// </summary>
    internal class frmPWDlg : Form
    {
        public TextBox txtUser;
        public TextBox txtPW;
        protected Button cmdOK;
        protected Button cmdAbbrechen;

        /// <summary>
        /// Nur Benutzer mit Systemrechten (TIFF_BENUTZER.B_GRUPPE) dürfen sich anmelden, solange dies
        /// gesetzt ist.
        /// </summary>
        public bool CheckForSystemRights = true;

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmPWDlg";

        public frmPWDlg()
        {
            Text = "Anmeldung MELNOLIO-EVRATIX";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 130);
            Label lblUser = new Label { Text = "Benutzer:", Location = new Point(12, 18), AutoSize = true };
            Label lblPW = new Label { Text = "Kennwort:", Location = new Point(12, 50), AutoSize = true };
            txtUser = new TextBox { Name = "txtUser", Location = new Point(100, 15), Size = new Size(205, 23) };
            txtPW = new TextBox { Name = "txtPW", Location = new Point(100, 47), Size = new Size(205, 23), UseSystemPasswordChar = true };
            cmdOK = new Button { Name = "cmdOK", Text = "OK", Location = new Point(130, 90), Size = new Size(85, 27) };
            cmdAbbrechen = new Button { Name = "cmdAbbrechen", Text = "Abbrechen", Location = new Point(220, 90), Size = new Size(85, 27), DialogResult = DialogResult.Cancel };
            cmdOK.Click += cmdOK_Click;
            Controls.AddRange(new Control[] { lblUser, lblPW, txtUser, txtPW, cmdOK, cmdAbbrechen });
            AcceptButton = cmdOK;
            CancelButton = cmdAbbrechen;
        }

        /// <summary>
        /// Prüft die Anmeldung und trägt sie bei Erfolg in MAllgemein ein. Ein Benutzer, den
        /// TIFF_BENUTZER nicht kennt (auch ein leerer Name), wird abgewiesen.
        /// </summary>
        public bool Anmelden(string strUser, string strPW)
        {
            Connection cnTiff = null;
            try
            {
                string strMDA = MAllgemein.dwRP.tfSystemDBDatei;
                // Opening the database with the entered user and password is the first check; if
                // it fails, this method returns false without showing its own message.
                if (!MAllgemein.dwDB.OpenDBShared(ref cnTiff, MAllgemein.dwRP.tfTIFFDatei, strUser, strPW, strMDA))
                    return false;
                Command cmd = new Command { ActiveConnection = cnTiff, CommandText = "SELECT B_GRUPPE FROM TIFF_BENUTZER WHERE B_KURZ = ?" };
                // The name is passed as a parameter of up to 50 characters, not built into the
                // query text.
                cmd.Parameters.Append(cmd.CreateParameter("B_KURZ", DataTypeEnum.adVarWChar, ParameterDirectionEnum.adParamInput, 50, strUser));
                object objAnzahl = null;
                object objParameter = null;
                Recordset rsBenutzer = cmd.Execute(out objAnzahl, ref objParameter);
                // Only whether a row exists matters here; if several rows match the name, the
                // first row's B_GRUPPE decides.
                bool bGefunden = !rsBenutzer.EOF;
                // A null B_GRUPPE counts as no system rights; any other value is converted to
                // Boolean.
                bool bSystem = bGefunden && Conversions.ToBoolean(Interaction.IIf(Information.IsDBNull(rsBenutzer.Fields["B_GRUPPE"].Value), false, rsBenutzer.Fields["B_GRUPPE"].Value));
                rsBenutzer.Close();
                // System rights are required only when both the form's flag and
                // MAllgemein.gbLoginSystem are set. With gbLoginSystem false any known user
                // passes, and with both set a user whose B_GRUPPE is null is rejected.
                if (!bGefunden || (CheckForSystemRights && MAllgemein.gbLoginSystem && !bSystem))
                    return false;
                // The globals are written only after every check has passed, so a failed attempt
                // leaves an earlier login in place.
                MAllgemein.giUser = strUser;
                MAllgemein.giPassword = strPW;
                MAllgemein.giMDA = strMDA;
                MAllgemein.gbAngemeldet = true;
                return true;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            finally
            {
                // Closes the connection on every path, success included, because only the globals
                // are kept.
                if (cnTiff != null)
                    cnTiff.Close();
            }
            return false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Only the name is trimmed; the password is passed exactly as typed.
            if (Anmelden(txtUser.Text.Trim(), txtPW.Text))
            {
                Close();
                return;
            }
            Interaction.MsgBox("Die Anmeldung ist fehlgeschlagen: Benutzer unbekannt oder ohne die nötigen Rechte.", MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
            // After a failure the password is cleared and focus returns to the user name, which
            // keeps its text.
            txtPW.Text = "";
            txtUser.Focus();
        }
    }
}
