/*
 * Selects the combo box drop-down variant, with DropDownList as default.
 */
namespace DrataTec.Constants
{
    internal enum ComboBoxStyle
    {
        DropDownList = 0,
        DropDownListDescription = 1,
        DropDownListCustomText = 2
    }
}
