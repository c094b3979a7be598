using System;
using System.IO;
using DrataTec.Constants;
using static DrataTec.Constants.Native.User32;
using static DrataTec.Function.ErrorF;

namespace DrataTec.Function
{
    /// <summary>
    /// Hilfeklasse zum aufrufen eines HTML-Hilfesystems
    /// </summary>
    internal class Hilfe
    {
        /// <summary>
        /// Klassenbezeichnung
        /// </summary>
        private const string cClassName = "Hilfe";

        /// <summary>
        /// Projektbezeichnung
        /// </summary>
        private const string cProjectName = "DrataTec.Function";

        /// <summary>
        /// Zugriff auf die Registrywerte des Installationsprogramm
        /// </summary>
        private static GRetrieveParams dwRegistry = new GRetrieveParams();

        /// <summary>
        /// HTML-Hilfedatei
        /// </summary>
        public const string cEvratixHilfe = "tiff32.chm";

        /// <summary>
        /// Hilfe anzeigen
        /// </summary>
        /// <param name="lngHwnd">.Net Fenster Handel</param>
        /// <param name="MycontextID">Thema welches angezeigt werden soll</param>
        /// <param name="HelpFileName">Name und Pfad der Hilfedatei falls nicht der bestimmte verwendet werden soll</param>
        public static void ShowHelp(int lngHwnd,
                                    int MycontextID,
                                    string HelpFileName = "")
        {
            // A bare file name is first looked up relative to the working directory. Only when it
            // is not found there is the install folder from the registry put in front, e.g.
            // "C:\Prog" gives "C:\Prog\tiff32.chm". The result of HtmlHelp is not checked, so a
            // file that is still missing raises no message here.
            try
            {
                if (HelpFileName == "")
                    HelpFileName = cEvratixHilfe;
                if (!File.Exists(HelpFileName))
                {
                    string InstallPath = dwRegistry.tfProgPfad;

                    if (!InstallPath.EndsWith("\\"))
                        InstallPath = InstallPath + "\\";

                    HelpFileName = InstallPath + HelpFileName;
                }

                long uResult;

                // Context id 0 is sent with a different command value than a real topic id.
                if (MycontextID == 0)
                {
                    uResult = HtmlHelp(lngHwnd,
                                       ref HelpFileName,
                                       0,
                                       MycontextID);
                }
                else
                {
                    uResult = HtmlHelp(lngHwnd,
                                       ref HelpFileName,
                                       15,
                                       MycontextID);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
