/*
 * Selects the progress bar look: normal fill or waiting animation.
 */
namespace DrataTec.Constants
{
    internal enum ProgressBarStyle
    {
        Default = 0,
        Waiting = 1
    }
}
