/*
 * Selects the rendering trade-off; Normal is 3 while Fastest is 0 and default.
 */
namespace DrataTec.Constants
{
    public enum GraphicMode
    {
        Fastest = 0,
        FastestQuality = 1,
        Quality = 2,
        Normal = 3,
    }
}
