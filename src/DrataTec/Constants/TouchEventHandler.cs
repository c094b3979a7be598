/*
 * Declares a touch handler receiving both mouse and touch arguments.
 */
using System;
using System.Windows.Forms;

namespace DrataTec.Constants
{
    [Serializable()]
    internal delegate void TouchEventHandler(object sender, MouseEventArgs mouse, TouchEventArgs touch);
}
