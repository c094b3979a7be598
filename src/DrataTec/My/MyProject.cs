namespace DrataTec.My
{
	/// <summary>
	/// VB's My namespace for this library: My.MyProject.Computer is Visual Basic's Computer
	/// (file system, clipboard, information about the machine).
	/// </summary>
	internal static class MyProject
	{
		private static readonly Microsoft.VisualBasic.Devices.Computer _Computer = new Microsoft.VisualBasic.Devices.Computer();

		public static Microsoft.VisualBasic.Devices.Computer Computer
		{
			get { return _Computer; }
		}
	}
}
