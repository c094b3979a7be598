/*
 * Selects scroll bar orientation, horizontal by default as value zero.
 */
namespace DrataTec.Constants
{
    internal enum ScrollBarStyle
    {
        Horizontal = 0,
        Vertical = 1
    }
}
