using System;
using DrataTec.Controls.Menu;

namespace DrataTec.Constants.Ribbon
{
    /// <summary>
    /// A namesake in DrataTec.Controls.Menu lacks the mouse parameter; qualify when both namespaces
    /// are imported.
    /// </summary>
    [Serializable]
    internal delegate void RibbonGroupEventHandler(object sender, RibbonGroupEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
