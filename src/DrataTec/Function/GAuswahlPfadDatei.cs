/*
 * Hands folder and file selection to MAllgemein.dwTP and returns its result unchanged. Any
 * exception is shown as a message box through ErrorF, and the method then returns an empty string
 * (folder) or null (files) instead of throwing.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Function
{
    internal class GAuswahlPfadDatei
    {
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "GAuswahlPfadDatei";

        public GAuswahlPfadDatei()
        {
        }

        public string AuswahlPfad(string strStartPfad)
        {
            try
            {
                string AuswahlPfad = string.Empty;

                // The start path is passed as given, with empty strings for the two remaining
                // arguments.
                AuswahlPfad = MAllgemein.dwTP.SelectPathDlg(strStartPfad, "", "");

                return AuswahlPfad;
            }
            catch (Exception ex)
            {
                // After the error is shown, control falls through to the empty-string return
                // below.
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
            }

            return "";
        }

        public Collection AuswahlDatei(string strStartPfad, string strFormat, bool bSearchEnabled, bool bMultiSelection)
        {
            try
            {
                string Datei = string.Empty;

                // Appends a backslash when one is missing, e.g. "C:\Daten" becomes "C:\Daten\"; a
                // null start path throws here and ends in the catch, which returns null.
                if (!strStartPfad.EndsWith(@"\"))
                    strStartPfad += @"\";

                // The argument order differs from this method's own: search flag, multi-selection
                // flag, format, start path, then an empty string.
                Microsoft.VisualBasic.Collection List = MAllgemein.dwTP.SearchFileDlg(bSearchEnabled, bMultiSelection, strFormat, strStartPfad, "");

                return List;
            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
            }
            return null;
        }
    }
}
