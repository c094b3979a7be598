/*
 * Numbers coordinate systems 0 to 9 using EPSGCode's member names but sequential values instead of
 * EPSGCode's numbers.
 */
namespace DrataTec.Constants
{
    internal enum KoordSystem
    {
        UTM32 = 0,
        UTM33 = 1,
        GK2 = 2,
        GK3 = 3,
        GK4 = 4,
        GK5 = 5,
        LV03 = 6,
        LV95 = 7,
        World = 8,
        Unknown = 9
    }
}
