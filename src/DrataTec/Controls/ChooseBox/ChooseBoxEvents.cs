/*
 * Declares the choose box item callback, which receives the event data and the mouse arguments.
 */
using System;

namespace DrataTec.Controls.ChooseBox
{
    [Serializable()]
    internal delegate void ChooseBoxItemEventHandler(object sender, ChooseBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
