/*
 * Declares two setting box callbacks: item events also receive the mouse arguments, while button
 * events receive only their event data.
 */
using System;

namespace DrataTec.Controls.SettingBox
{
    [Serializable]
    internal delegate void SettingBoxItemEventHandler(object sender, SettingBoxItemEventArgs e, System.Windows.Forms.MouseEventArgs Mouse);
    [Serializable]
    internal delegate void SettingBoxButtonEventHandler(object sender, SettingBoxButtonEventArgs e);
}
