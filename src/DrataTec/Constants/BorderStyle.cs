/*
 * Selects a border look; None is 3, so the default value is FixedSingle.
 */
namespace DrataTec.Constants
{
	public enum BorderStyle
	{
		FixedSingle = 0,
        Fixed3D = 1,
        RoundedCorners = 2,
        None = 3
    }
}
