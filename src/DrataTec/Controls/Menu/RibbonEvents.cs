using System;

namespace DrataTec.Controls.Menu
{
    /// <summary>
    /// These two-argument delegates share their names with the mouse-aware ones in
    /// DrataTec.Constants.Ribbon.
    /// </summary>
    [Serializable()]
    internal delegate void RibbonItemEventHandler(object sender,RibbonItemEventArgs e);
    [Serializable()]
    internal delegate void RibbonGroupEventHandler(object sender, RibbonGroupEventArgs e);
    [Serializable()]
    internal delegate void RibbonMenuEventHandler(object sender, RibbonMenuEventArgs e);
}
