namespace DrataTec.Designer
{
    /// <summary>
    /// The designer of Line.
    /// </summary>
    internal class LineDesigner : ControlDesigner
    {
        public LineDesigner()
        {
        }
    }
}
