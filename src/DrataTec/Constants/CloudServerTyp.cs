/*
 * Names the cloud server kinds: Netzwerk, FTP, or EVRATIXServer.
 */
namespace DrataTec.Constants
{
    internal enum CloudServerTyp
    {
        Netzwerk = 0,
        FTP = 1,
        EVRATIXServer = 2
    }
}
