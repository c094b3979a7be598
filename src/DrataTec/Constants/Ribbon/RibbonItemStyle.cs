/*
 * Lists five ribbon item styles: large and small items, a check box, and large and small menus.
 */
namespace DrataTec.Constants.Ribbon
{
    enum RibbonItemStyle
    {
        LargeItem,
        SmallItem,
        CheckBox,
        LargeMenu,
        SmallMenu,
    }
}
