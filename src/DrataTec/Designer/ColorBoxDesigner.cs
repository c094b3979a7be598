namespace DrataTec.Designer
{
    /// <summary>
    /// The designer of ColorBox, a component without a window.
    /// </summary>
    internal class ColorBoxDesigner : System.ComponentModel.Design.ComponentDesigner
    {
        public ColorBoxDesigner()
        {
        }
    }
}
