/*
 * Tracks a control's visual state across hover and selection combinations.
 */
namespace DrataTec.Constants
{
    public enum ControlMode
    {
        Default = 0,
        Hover = 1,
        Selected = 2,
        SelectedHover = 3,
    }
}
