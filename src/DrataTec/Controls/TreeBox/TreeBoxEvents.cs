/*
 * Declares the tree box item callback, passing the event data and the mouse arguments.
 */
using System;

namespace DrataTec.Controls.TreeBox
{
    [Serializable()]
    internal delegate void TreeBoxItemEventHandler(object sender, TreeBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
