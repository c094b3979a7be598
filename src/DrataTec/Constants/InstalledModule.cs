/*
 * Flags for installed modules; the values are powers of two so they combine by OR, e.g. EVRATIX |
 * KBMOBIL = 5.
 */
using System;

namespace DrataTec.Constants
{
    [Flags]
    internal enum InstalledModule
    {
        EVRATIX = 1,
        SKMOBIL = 2,
        KBMOBIL = 4,
        PROJEKTVIEWER = 8,
        ERRORF = 16,
        TFCLOUDServer = 32,
        TFCLOUDClient = 64
    }
}
