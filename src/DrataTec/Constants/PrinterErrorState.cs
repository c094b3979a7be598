/*
 * Numbers printer error states consecutively from 0 to 15. Unbekannt = 0 is also the value an
 * uninitialised field holds.
 */
namespace DrataTec.Constants
{
    internal enum PrinterErrorState
    {
        Unbekannt = 0,
        Sonstiges = 1,
        KeinFehler = 2,
        WenigPapier = 3,
        KeinPapier = 4,
        WenigToner = 5,
        KeinToner = 6,
        GeraetOffen = 7,
        PapierStau = 8,
        AngeforderterDienst = 9,
        AusgabeschachtVoll = 10,
        Papierproblem = 11,
        NichtDruckbar = 12,
        Benutzereingriff = 13,
        Arbeitsspeicher = 14,
        ServerUnbekannt = 15
    }
}
