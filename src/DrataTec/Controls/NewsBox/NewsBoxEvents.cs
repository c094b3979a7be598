/*
 * Declares the news box item callback, carrying the event data plus the mouse arguments.
 */
using System;

namespace DrataTec.Controls.NewsBox
{
    [Serializable()]
    internal delegate void NewsBoxItemEventHandler(object sender, NewsBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
