/*
 * Lists the two counter shapes: Rectangle is 0 and Ellipse is 1.
 */
namespace DrataTec.Constants.AdvancedMenu
{
    enum CounterStyle
    {
        Rectangle,
        Ellipse,
    }
}
