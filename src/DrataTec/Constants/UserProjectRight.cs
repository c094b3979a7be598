
/*
 * Ranks project access rights from KeinZugang = 0 up to Systemverwalter = 4.
 */
namespace DrataTec.Constants
{
    internal enum UserProjectRight
    {
        KeinZugang = 0,
        Auskunft = 1,
        Bearbeiter = 2,
        Projektverwalter = 3, 
        Systemverwalter = 4,
    }
}
