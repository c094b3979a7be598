namespace DrataTec.Designer.AdvancedMenu
{
    /// <summary>
    /// The designer of AdvancedMenu.
    /// </summary>
    internal class AdvancedMenuDesigner : ControlDesigner
    {
        public AdvancedMenuDesigner()
        {
        }
    }
}
