/*
 * Lists three ribbon size modes: large with text, small with text, and small.
 */
namespace DrataTec.Controls.Menu
{
    enum RibbonSizeMode
    {
        LargeText,
        SmallText,
        Small,
    }
}
