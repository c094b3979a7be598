namespace DrataTec.Constants
{
    /// <summary>
    /// Selects the checkbox mark: X, hook, or filled box.
    /// </summary>
    internal enum CheckBoxInnerStyles
    {
        X = 0,
        Hook = 1,
        Fill = 2,
    }
}
