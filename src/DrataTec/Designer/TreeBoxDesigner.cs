namespace DrataTec.Controls.TreeBox
{
    /// <summary>
    /// The designer of TreeBox; it stands in the namespace TreeBox names it from.
    /// </summary>
    internal class TreeBoxDesigner : Designer.ControlDesigner
    {
        public TreeBoxDesigner()
        {
        }
    }
}
