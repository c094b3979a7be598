/*
 * Declares a column event handler that also receives the triggering mouse arguments.
 */
using System;
using System.Windows.Forms;

namespace DrataTec.Constants
{
    [Serializable()]
    internal delegate void AdvancedListColumnEventHandler(object sender, AdvancedListColumnEventArgs e, MouseEventArgs Mouse);
}
