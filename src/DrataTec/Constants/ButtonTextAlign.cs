/*
 * Sets button text placement; Bottom = 3 comes after the horizontal options.
 */
namespace DrataTec.Constants
{
    public enum ButtonTextAlign
    {
        Left = 0,
        Right = 1,
        Center = 2,
        Bottom = 3,
    }
}
