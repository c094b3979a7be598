/*
 * Mixes power-of-two kinds with check results, some negative. Projekt equals OK (1) and TIFF
 * equals Juenger (2) numerically.
 */
namespace DrataTec.Constants
{
    internal enum VersionState
    {
        Projekt = 1,
        TIFF = 2,
        SYS = 4,
        LEER = 8,
        DBNichtVorhanden = -2,
        DBIstGesperrt = -3,
        TabelleNichtVorhanden = -1,
        AnpassungNotwendig = 0,
        OK = 1,
        Juenger = 2
    }
}
