using System;
using DrataTec.Controls.Menu;

namespace DrataTec.Constants.Ribbon
{
    /// <summary>
    /// A namesake in DrataTec.Controls.Menu has no mouse parameter; qualify when both are imported.
    /// </summary>
    [Serializable]
    internal delegate void RibbonMenuEventHandler(object sender, RibbonMenuEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}
