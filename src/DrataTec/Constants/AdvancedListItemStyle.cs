/*
 * Selects whether an advanced list item shows text, image, both, or a button.
 */
namespace DrataTec.Constants
{
    internal enum AdvancedListItemStyle
    {
        Text = 0,
        Image = 1,
        TextAndImage = 2,
        Button = 3,
    }
}
