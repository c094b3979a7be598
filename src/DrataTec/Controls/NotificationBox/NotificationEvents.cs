/*
 * Declares the notification item callback, passing the event data and the mouse arguments.
 */
using System;

namespace DrataTec.Controls.NotificationBox
{
    [Serializable]
    internal delegate void NotificationItemEventHandler(object sender, NotificationItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
