using System;
using System.Diagnostics;
using ADODB;
using DrataTec.Constants;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Function
{
	/// <summary>
	/// Schema version of a project database: the row of its table DBVersion (Version, Datum).
	/// </summary>
	internal static partial class Version
	{
		/// <summary>
		/// 1 when the project's schema is at least of strDatum (yyyyMMdd), 0 when it must be
		/// adjusted (older, or no DBVersion row), -1 when the database cannot be read (strError
		/// then tells why).
		/// </summary>
		public static int GetVersion(string strProjekt, string strVersion, string strDatum, string strUser, string strPassword, string strMDA, ref string strError)
		{
			Connection cnDB = null;
			Recordset rsDB = null;
			try
			{
				if (!MAllgemein.dwDB.OpenDBShared(ref cnDB, strProjekt, strUser, strPassword, strMDA))
				{
					strError = "Die Projektdatenbank " + strProjekt + " konnte nicht geöffnet werden.";
					return -1;
				}
				if (!MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, "SELECT Version, Datum FROM DBVersion ORDER BY Datum DESC"))
					return 0;
				int iRet = 0;
				if (!rsDB.EOF && string.CompareOrdinal(Conversions.ToString(rsDB.Fields["Datum"].Value), strDatum) >= 0)
					iRet = 1;
				rsDB.Close();
				return iRet;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			finally
			{
				if (cnDB != null)
					cnDB.Close();
			}
			return -1;
		}

		/// <summary>
		/// Starts the version adjustment of a project: the update program TUPDTIF.exe in the
		/// program folder, with the project database as its argument.
		/// </summary>
		public static void VersionsanpassungStarten(string strProjekt, string strUser, string strPassword, string strMDA)
		{
			try
			{
				ProcessStartInfo info = new ProcessStartInfo(MAllgemein.dwRP.tfProgPfad + "TUPDTIF.exe", "\"" + strProjekt + "\"");
				info.UseShellExecute = true;
				info.WorkingDirectory = MAllgemein.dwRP.tfProgPfad;
				Process.Start(info);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}
	}
}
