/*
 * Lists the button sets for a message dialog, with Custom last at value 6.
 */
namespace DrataTec.Controls.MessageDialog
{
    enum MessageDialogButton
    {
        OK,
        OKCancel,
        AbortRetryIgnore,
        YesNoCancel,
        YesNo,
        RetryCancel,
        Custom
    }
}
