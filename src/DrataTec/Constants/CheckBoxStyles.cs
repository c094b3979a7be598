/*
 * Selects checkbox content: text, image, or text with image.
 */
namespace DrataTec.Constants
{
    internal enum CheckBoxStyles
    {
        Text = 0,
        Image = 1,
        TextAndImage = 2,
    }
}
