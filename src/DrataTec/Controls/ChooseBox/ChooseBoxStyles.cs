/*
 * Lists two choose box styles: a rounded edge and its vertical variant.
 */
namespace DrataTec.Controls.ChooseBox
{
    enum ChooseBoxStyles
    {
        RoundedEdge,
        RoundedEdgeVertical
    }
}
