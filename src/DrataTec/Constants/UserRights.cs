/*
 * Names user rights; Systemverwalter = 0 is the default value, and Error = 2.
 */
namespace DrataTec.Constants
{
    internal enum UserRights
    {
        Systemverwalter = 0,
        Benutzer = 1,
        Error = 2
    }
}
