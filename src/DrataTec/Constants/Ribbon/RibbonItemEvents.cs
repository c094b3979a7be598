using System;
using DrataTec.Controls.Menu;

namespace DrataTec.Constants.Ribbon
{
    /// <summary>
    /// A namesake in DrataTec.Controls.Menu takes no mouse argument; qualify if both are imported.
    /// </summary>
    [Serializable]
    internal delegate void RibbonItemEventHandler(object sender, RibbonItemEventArgs e, System.Windows.Forms.MouseEventArgs Mouse);
}
