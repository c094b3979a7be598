/*
 * Holds the month calendar style; Default is its only member.
 */
namespace DrataTec.Constants
{
    internal enum MonthCalendarStyle
    {
        Default = 0
    }
}
