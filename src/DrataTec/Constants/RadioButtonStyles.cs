/*
 * Selects radio button content: text, image, or text with image.
 */
namespace DrataTec.Constants
{
    internal enum RadioButtonStyles
    {
        Text = 0,
        Image = 1,
        TextAndImage = 2,
    }
}
