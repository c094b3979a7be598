namespace DrataTec.Controls { internal class ImageBox : Model.IControl { public ImageBox(){} public ImageBox(bool IsOwnControl):base(IsOwnControl){} } }
