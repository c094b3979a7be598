namespace DrataTec.Constants
{
    internal enum TodoBoxStyle
    {
        Widget = 0
    }
}
