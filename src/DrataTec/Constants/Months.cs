/*
 * Numbers months from Januar = 0, one below the 1-based DateTime.Month, so month 3 maps to Maerz =
 * 2.
 */
namespace DrataTec.Constants
{
    internal enum Months
    {
        Januar = 0,
        Feburar = 1,
        Maerz = 2,
        April = 3,
        Mai = 4,
        Juni = 5,
        Juli = 6,
        August = 7,
        September = 8,
        Oktober = 9,
        November = 10,
        Dezember = 11
    }
}
