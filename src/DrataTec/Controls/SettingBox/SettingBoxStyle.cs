/*
 * Lists six setting box input kinds, from Textbox at 0 to ComboBox at 5.
 */
namespace DrataTec.Controls.SettingBox
{
    enum SettingBoxStyle
    {
        Textbox,
        Checkbox,
        RadioButton,
        Button,
        ChooseButton,
        ComboBox,
    }
}
