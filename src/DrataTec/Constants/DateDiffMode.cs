/*
 * Selects the unit for a date difference, with Auto = 0 first.
 */
namespace DrataTec.Constants
{
    internal enum DateDiffMode
    {
        Auto = 0,
        Year = 1,
        Month = 2,
        Week = 3,
        Day = 4,
        Hour = 5,
        Minute = 6,
        Second = 7
    }
}
