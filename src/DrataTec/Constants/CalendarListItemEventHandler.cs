/*
 * Declares a calendar list item handler that also receives mouse arguments.
 */
using System;
using System.Windows.Forms;

namespace DrataTec.Constants
{
    [Serializable()]
    internal delegate void CalendarListItemEventHandler(object sender, CalendarListItemEventArgs e, MouseEventArgs Mouse);
}
