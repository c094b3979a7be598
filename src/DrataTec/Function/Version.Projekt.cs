using System;
using System.IO;
using ADODB;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// The version of a project database: its table VERSION holds one row with the version name
	/// (VERSION) and the version's date (DATUM, yyyyMMdd).
	/// </summary>
	internal static partial class Version
	{
		const string cTabVersion = "VERSION";
		const string cAktVersion = "V2024R01012024";
		const string cAktDatum = "20240101";

		/// <summary>
		/// Compares the database's version date with strDatum: older needs the version
		/// adjustment, the same date is OK, a later one is younger than this program.
		/// </summary>
		public static VersionState GetVersion(string strPfad, string strVersion, string strDatum, string strUser, string strPWD, string strSystemMDA, ref string strError)
		{
			Connection cnnDB = null;
			Recordset rsDB = null;
			try
			{
				if (!File.Exists(strPfad))
					return VersionState.DBNichtVorhanden;
				if (!MAllgemein.dwDB.OpenDBShared(ref cnnDB, strPfad, strUser, strPWD, strSystemMDA))
				{
					strError = "Die Datenbank " + strPfad + " konnte nicht geöffnet werden.";
					return VersionState.DBIstGesperrt;
				}
				try
				{
					rsDB = new Recordset();
					rsDB.Open("SELECT VERSION, DATUM FROM " + cTabVersion, cnnDB, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic);
				}
				catch (Exception ex)
				{
					strError = ex.Message;
					return VersionState.TabelleNichtVorhanden;
				}
				if (rsDB.EOF)
					return VersionState.AnpassungNotwendig;
				int vergleich = string.CompareOrdinal(Convert.ToString(rsDB.Fields["DATUM"].Value), strDatum);
				if (vergleich < 0)
					return VersionState.AnpassungNotwendig;
				return vergleich == 0 ? VersionState.OK : VersionState.Juenger;
			}
			catch (Exception ex)
			{
				strError = ex.Message;
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			finally
			{
				if (rsDB != null && rsDB.State != 0)
					rsDB.Close();
				if (cnnDB != null && cnnDB.State != 0)
					cnnDB.Close();
			}
			return VersionState.DBIstGesperrt;
		}

		/// <summary>
		/// Brings the project database to this program's version: the table VERSION is created
		/// when it is missing and then holds this version.
		/// </summary>
		public static bool VersionsanpassungStarten(string strPfad, string strUser, string strPWD, string strSystemMDA)
		{
			Connection cnnDB = null;
			Recordset rsDB = null;
			try
			{
				if (!MAllgemein.dwDB.OpenDBShared(ref cnnDB, strPfad, strUser, strPWD, strSystemMDA))
					return false;
				rsDB = new Recordset();
				try
				{
					rsDB.Open("SELECT VERSION, DATUM FROM " + cTabVersion, cnnDB, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic);
				}
				catch (Exception)
				{
					// Noch ohne Versionstabelle
					cnnDB.Execute("CREATE TABLE " + cTabVersion + " (VERSION VARCHAR(50), DATUM VARCHAR(8))", out _);
					rsDB = new Recordset();
					rsDB.Open("SELECT VERSION, DATUM FROM " + cTabVersion, cnnDB, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic);
				}
				if (rsDB.EOF)
					rsDB.AddNew();
				rsDB.Fields["VERSION"].Value = cAktVersion;
				rsDB.Fields["DATUM"].Value = cAktDatum;
				rsDB.Update();
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			finally
			{
				if (rsDB != null && rsDB.State != 0)
					rsDB.Close();
				if (cnnDB != null && cnnDB.State != 0)
					cnnDB.Close();
			}
			return false;
		}
	}
}
