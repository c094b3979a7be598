/*
 * Asks for a project password in a modal dialog and records whether the typed text matched it. The
 * caller sets the expected password and the case rule through Init, shows the form, then reads
 * PWKorrekt. OK runs Pruefen on the text box, which sets that flag, and closes the form only on a
 * match. Abbrechen closes it with the flag still false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Fragt das Kennwort eines Projekts ab (TIFF_PROJEKT.P_PASS). PWKorrekt ist erst wahr, wenn
    /// das eingegebene Kennwort stimmt; Abbrechen lässt es falsch.
    /// </summary>
    internal class frmPWDlgPass : Form
    {
        private TextBox txtPW;
        /// <summary>
        /// Init turns a null password into an empty string, so Pruefen compares against a string.
        /// </summary>
        private string mstrPasswort = "";
        private bool mbCaseSensitive;
        private bool mbKorrekt;

        public frmPWDlgPass()
        {
            Text = "Projektkennwort";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 95);
            Label lblPW = new Label { Text = "Kennwort:", Location = new Point(12, 18), AutoSize = true };
            txtPW = new TextBox { Name = "txtPW", Location = new Point(90, 15), Size = new Size(198, 23), UseSystemPasswordChar = true };
            Button cmdOK = new Button { Name = "cmdOK", Text = "OK", Location = new Point(110, 55), Size = new Size(85, 27) };
            Button cmdAbbrechen = new Button { Name = "cmdAbbrechen", Text = "Abbrechen", Location = new Point(203, 55), Size = new Size(85, 27), DialogResult = DialogResult.Cancel };
            cmdOK.Click += cmdOK_Click;
            Controls.AddRange(new Control[] { lblPW, txtPW, cmdOK, cmdAbbrechen });
            AcceptButton = cmdOK;
            CancelButton = cmdAbbrechen;
        }

        public bool PWKorrekt
        {
            get { return mbKorrekt; }
        }

        public void Init(string Password, bool CaseSensitive)
        {
            mstrPasswort = Password ?? "";
            mbCaseSensitive = CaseSensitive;
            // Resets the result so that a reused dialog does not report an earlier success.
            mbKorrekt = false;
        }

        /// <summary>
        /// Vergleicht die Eingabe mit dem Projektkennwort; ohne CaseSensitive ohne Rücksicht auf
        /// Groß- und Kleinschreibung.
        /// </summary>
        public bool Pruefen(string strEingabe)
        {
            // The third argument is ignoreCase, so with CaseSensitive false the input "abc" equals
            // the password "ABC".
            mbKorrekt = string.Compare(strEingabe, mstrPasswort, !mbCaseSensitive) == 0;
            return mbKorrekt;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (Pruefen(txtPW.Text))
            {
                // No DialogResult is set for OK here, so PWKorrekt is what tells the caller
                // whether the password was right.
                Close();
                return;
            }
            Interaction.MsgBox("Das Kennwort ist falsch!", MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
            // A wrong entry keeps the dialog open, clears the box and puts the cursor back for
            // another try.
            txtPW.Text = "";
            txtPW.Focus();
        }
    }
}
