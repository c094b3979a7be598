namespace DrataTec.Ansichten
{
}
