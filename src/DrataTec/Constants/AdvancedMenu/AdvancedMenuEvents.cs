/*
 * Declares the callback for advanced menu item events, passing event data and the mouse arguments.
 */
using System;

namespace DrataTec.Constants.AdvancedMenu
{
    [Serializable]
    internal delegate void AdvancedMenuItemEventHandler(object sender, AdvancedMenuItemEventArgs e, System.Windows.Forms.MouseEventArgs Mouse);
}
