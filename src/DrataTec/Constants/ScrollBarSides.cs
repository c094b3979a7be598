/*
 * Places a scroll bar on one side; these are plain values, not flags.
 */
namespace DrataTec.Constants
{
    internal enum ScrollBarSides
    {
        None = 0,
        Left = 1,
        Right = 2,
        Top = 3,
        Bottom = 4,
    }
}
