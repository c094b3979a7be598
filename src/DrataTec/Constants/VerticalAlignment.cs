/*
 * Sets vertical placement: top, center, or bottom, with Top as default.
 */
namespace DrataTec.Constants
{
    internal enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
    }
}
