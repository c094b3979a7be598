/*
 * Lists the two tree box styles, with Style1 at 0 and Style2 at 1.
 */
namespace DrataTec.Controls.TreeBox
{
    enum TreeBoxStyle
    {
        Style1,
        Style2,
    }
}
