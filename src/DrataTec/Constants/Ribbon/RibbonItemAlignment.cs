/*
 * Lists ribbon item alignments, with None as the fourth option at value 3.
 */
namespace DrataTec.Constants.Ribbon
{
    enum RibbonItemAlignment
    {
        Top,
        Center,
        Bottom,
        None
    }
}
