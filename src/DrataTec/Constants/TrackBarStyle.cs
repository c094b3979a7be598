/*
 * Holds the track bar orientation; Horizontal is its only member.
 */
namespace DrataTec.Constants
{
    internal enum TrackBarStyle
    {
        Horizontal = 0,
    }
}
