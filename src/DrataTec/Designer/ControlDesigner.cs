namespace DrataTec.Designer
{
    /// <summary>
    /// The designer of the library's controls. Public, as the designers of the setup program's
    /// public controls derive from it; it adds nothing to the framework's ControlDesigner.
    /// </summary>
    internal class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        public ControlDesigner()
        {
        }
    }
}
