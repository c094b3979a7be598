using DrataTec.Function;
using IxlaVia.Function;

namespace IxlaVia
{
	internal static partial class Program
	{
		/// <summary>
		/// SILENT:=Pfad startet die stille Installation mit der Konfigurationsdatei Pfad, ohne Fenster;
		/// Laufzeitumgebungen, Verknüpfungen, Bereinigung und HKLM-Einträge nur mit Administrationsrechten.
		/// </summary>
		static partial void StillInstallieren(string strCommand, ref bool bStill)
		{
			string strSilent = mVariablen.gDWString.glGetParameter(strCommand, "SILENT", ":=", ";");
			if (strSilent == "")
				return;
			bStill = true;
			mAllgemein.InstallSilent(strSilent, Computer.IsUserAdministrator());
		}
	}
}
