/*
 * Selects the byte-size unit, with Auto = 0 as the default choice.
 */
namespace DrataTec.Constants
{
    internal enum ConvertByteTypes
    {
        Auto = 0,
        Bytes = 1,
        KiloBytes = 2,
        MegaBytes = 3,
        GigaBytes = 4,
    }
}
