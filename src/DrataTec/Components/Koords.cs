namespace DrataTec.Components
{
	/// <summary>
	/// A point of the plane: X is the easting, Y the northing.
	/// </summary>
	internal class Koords
	{
		public double X { get; set; }
		public double Y { get; set; }

		public Koords(double x, double y)
		{
			X = x;
			Y = y;
		}
	}
}
