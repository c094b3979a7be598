/*
 * Selects the colour box shape, from plain rectangle to circle.
 */
namespace DrataTec.Constants
{
    internal enum ColorBoxStyle
    {
        Rectangle = 0,
        RoundedRectangle = 1,
        CustomRectangle = 2,
        Circle = 3
    }
}
