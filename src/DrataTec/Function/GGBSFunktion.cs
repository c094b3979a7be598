/*
 * Runs a check on a file through a native routine, loading the routine's library the first time it
 * is needed. The first call loads the library and remembers success in gbLoadGBS_DLL, then passes
 * the path and write flag to MAllgemein.VER_OHNE_GBSX and turns a nonzero result into true.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;

namespace DrataTec.Function
{
    internal class GGBSFunktion
    {
        /// <summary>
        /// Becomes true only after LadeDLL reports success, so later calls skip the load; a failed
        /// load leaves it false and the load is tried again on the next call.
        /// </summary>
        public bool gbLoadGBS_DLL;
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "GGBSFunktionen";

        public GGBSFunktion()
        {
            gbLoadGBS_DLL = false;
        }

        public bool PruefungVerschneidungZweiFlaechen(string strPfadDatei, bool bMitSchreiben)
        {
            bool LResult;

            try
            {
                LResult = false;

                if (!gbLoadGBS_DLL)
                    gbLoadGBS_DLL = MAllgemein.dwDB.LadeDLL("SK_GBS32.DLL");

                // The flag is passed as a short, -1 for true and 0 for false; the path goes by
                // reference, but a change to it stays local to this method.
                LResult = MAllgemein.VER_OHNE_GBSX(ref strPfadDatei, (short)(bMitSchreiben ? -1 : 0)) != 0;
                return LResult;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the library load, is reported in a message
                // box, and the method then returns false.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }
    }
}
