using System.Threading.Tasks;

namespace DrataTec.Constants
{
    /// <summary>
    /// Selects the calendar list layout: widget, task, or assignments view.
    /// </summary>
    internal enum CalendarListStyle
    {
        Widget = 0,
        Task = 1,
        Assignments = 2,
    }
}
