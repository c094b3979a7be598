/*
 * Chooses whether a frame panel fills or splits into two or three rows.
 */
namespace DrataTec.Components
{
    internal enum FramePanelStyle
    {
        Fill = 0,
        TwoHorizontal = 1,
        ThreeHorizontal = 2
    }
}
