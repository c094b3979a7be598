/*
 * Lists advanced menu item styles; Normal is an alias that shares Default's value 0.
 */
namespace DrataTec.Constants.AdvancedMenu
{
    enum AdvancedMenuItemStyle
    {
        Default,
        Seperator,
        Normal = Default,
    }
}
