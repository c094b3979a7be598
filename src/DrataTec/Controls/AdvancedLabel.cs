namespace DrataTec.Controls { internal class AdvancedLabel : Model.IControl { public AdvancedLabel(){} public AdvancedLabel(bool IsOwnControl):base(IsOwnControl){} } }
