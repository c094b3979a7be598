/*
 * Lists four menu kinds, numbered 0 to 3 in declaration order.
 */
namespace DrataTec.Controls.Menu
{
    enum MenuTyp
    {
        Main,
        Picture,
        Movie,
        Split,
    }
}
