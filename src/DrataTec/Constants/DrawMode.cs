/*
 * Selects whose background a control draws: parent, drawing parent, or none.
 */
namespace DrataTec.Constants
{
    public enum DrawMode
    {
        Parent = 0,
        DrawingParent = 1,
        None = 2,
    }
}
