using IxlaVia.Formulare;

namespace IxlaVia.Function
{
    /// <summary>
    /// The main and install windows: their classes (frmMain, frmMainInstall) come with their own
    /// issues; this part of mVariablen enters the build with them.
    /// </summary>
    internal static partial class mVariablen
    {
        public static frmMain gfrmMain;
        public static frmMainInstall gfrmMainInstall;
    }
}
