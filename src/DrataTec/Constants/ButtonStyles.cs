/*
 * Selects what a button draws: text, image, both, or an arrow.
 */
namespace DrataTec.Constants
{
    public enum ButtonStyles
    {
        Text = 0,
        Image = 1,
        TextAndImage = 2,
        Arrow = 3,
    }
}
