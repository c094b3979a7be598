/*
 * Names the message box kinds: EVRATIXOpen and MaxLocksPerFile.
 */
namespace DrataTec.Constants
{
    internal enum MsgBoxTyp
    {
        EVRATIXOpen = 0,
        MaxLocksPerFile = 1
    }
}
