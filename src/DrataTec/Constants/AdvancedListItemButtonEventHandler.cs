/*
 * Declares an item-button event handler that also receives the triggering mouse arguments.
 */
using System;
using System.Windows.Forms;

namespace DrataTec.Constants
{
    [Serializable()]
    internal delegate void AdvancedListItemButtonEventHandler(object sender, AdvancedListItemButtonEventArgs e, MouseEventArgs mouse);
}
