/*
 * Lists what a ribbon item can show: image with text, image only, or text only.
 */
namespace DrataTec.Constants.Ribbon
{
    enum RibbonItemSizeMode
    {
        ImageAndText,
        Image,
        Text,
    }
}
