using IxlaVia.Formulare;

namespace IxlaVia.Function
{
    /// <summary>
    /// The main and install windows (frmMain, frmMainInstall). These fields sit in their own part
    /// of mVariablen because they need those two classes.
    /// </summary>
    internal static partial class mVariablen
    {
        public static frmMain gfrmMain;
        public static frmMainInstall gfrmMainInstall;
    }
}
