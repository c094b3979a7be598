/*
 * Lists the colour themes, including product-specific ones, starting with Dark = 0.
 */
namespace DrataTec.Components
{
    internal enum ThemeMode
    {
        Dark = 0,
        Light = 1,
        EVRATIX = 2,
        Projektviewer = 3,
        KBMobil = 4,
        SKMobil = 5
    }
}
