using System;

namespace IxlaVia
{
	internal static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
		}
	}
}
