/*
 * Lists six advanced menu styles, numbered implicitly from Style1 at 0 to SquareRight at 5.
 */
namespace DrataTec.Constants.AdvancedMenu
{
    enum AdvancedMenuStyle
    {
        Style1,
        Style2,
        Style3,
        Style4,
        Square,
        SquareRight,
    }
}
