namespace DrataTec.Components { internal class Border : Model.IComponent { public Border(){} public Border(bool IsOwnComponent):base(IsOwnComponent){} } }
