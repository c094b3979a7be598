using System;

namespace IxlaVia
{
	internal static partial class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Starten();
		}

		/// <summary>
		/// Der Start des Programms (Program.Start.cs): die globalen Werte, das Protokoll, die
		/// Startparameter, die Prüfung des Betriebssystems und das Startfenster.
		/// </summary>
		static partial void Starten();

		/// <summary>
		/// Das Hauptfenster nach dem Startfenster (Program.Main.cs, mit frmMain).
		/// </summary>
		static partial void HauptfensterStarten();

		/// <summary>
		/// Die stille Installation (Program.Silent.cs), wenn die Startparameter sie verlangen; bStill
		/// sagt, dass sie lief und kein Fenster folgt.
		/// </summary>
		static partial void StillInstallieren(string strCommand, ref bool bStill);
	}
}
