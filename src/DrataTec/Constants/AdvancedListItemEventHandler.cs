/*
 * Declares an item event handler that also receives the triggering mouse arguments.
 */
using System;
using System.Windows.Forms;


namespace DrataTec.Constants
{
    [Serializable()]
    internal delegate void AdvancedListItemEventHandler(object sender, AdvancedListItemEventArgs e, MouseEventArgs mouse);
}
