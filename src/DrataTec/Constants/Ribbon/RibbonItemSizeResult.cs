/*
 * Lists four ribbon item sizing outcomes; OK is 0, so an unset field of this type holds OK.
 */
namespace DrataTec.Constants.Ribbon
{
    enum RibbonItemSizeResult
    {
        OK,
        ChangeUp,
        ChangeDown,
        NotPossible,
    }
}
