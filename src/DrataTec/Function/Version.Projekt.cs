using System;
using System.Collections.Generic;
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
		/// Brings the project database to this program's version: the tables and columns of the
		/// template project (MUSTER\MUSTER.mdb in the program folder, from which new projects are
		/// made) that the project lacks are added, then the table VERSION is created when it is
		/// missing and holds this version.
		/// </summary>
		public static bool VersionsanpassungStarten(string strPfad, string strUser, string strPWD, string strSystemMDA)
		{
			Connection cnnDB = null;
			Connection cnnMuster = null;
			Recordset rsDB = null;
			try
			{
				if (!MAllgemein.dwDB.OpenDBShared(ref cnnDB, strPfad, strUser, strPWD, strSystemMDA))
					return false;
				if (!MAllgemein.dwDB.OpenDBShared(ref cnnMuster, MAllgemein.dwRP.tfProgrammVerzeichnis + "MUSTER\\MUSTER.mdb", strUser, strPWD, strSystemMDA))
					return false;
				Recordset rsTab = cnnMuster.OpenSchema(SchemaEnum.adSchemaTables, new object[] { null, null, null, "TABLE" });
				for (; !rsTab.EOF; rsTab.MoveNext())
				{
					string strTab = Convert.ToString(rsTab.Fields["TABLE_NAME"].Value);
					var vorhanden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					for (Recordset rsCol = cnnDB.OpenSchema(SchemaEnum.adSchemaColumns, new object[] { null, null, strTab }); !rsCol.EOF; rsCol.MoveNext())
						vorhanden.Add(Convert.ToString(rsCol.Fields["COLUMN_NAME"].Value));
					var fehlend = new List<string>();
					for (Recordset rsCol = cnnMuster.OpenSchema(SchemaEnum.adSchemaColumns, new object[] { null, null, strTab }); !rsCol.EOF; rsCol.MoveNext())
						if (!vorhanden.Contains(Convert.ToString(rsCol.Fields["COLUMN_NAME"].Value)))
							fehlend.Add("[" + rsCol.Fields["COLUMN_NAME"].Value + "] " + JetTyp((DataTypeEnum)Convert.ToInt32(rsCol.Fields["DATA_TYPE"].Value), rsCol.Fields["CHARACTER_MAXIMUM_LENGTH"].Value));
					// Eine fehlende Tabelle anlegen, sonst die fehlenden Spalten
					if (vorhanden.Count == 0)
						cnnDB.Execute("CREATE TABLE [" + strTab + "] (" + string.Join(", ", fehlend) + ")", out _);
					else
						foreach (string strSpalte in fehlend)
							cnnDB.Execute("ALTER TABLE [" + strTab + "] ADD COLUMN " + strSpalte, out _);
				}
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
				if (cnnMuster != null && cnnMuster.State != 0)
					cnnMuster.Close();
			}
			return false;
		}

		/// <summary>
		/// The Jet SQL type of a column from its ADO data type and, for text, its length (none or
		/// more than 255 is a memo).
		/// </summary>
		private static string JetTyp(DataTypeEnum Typ, object objLaenge)
		{
			switch (Typ)
			{
				case DataTypeEnum.adSmallInt: return "SHORT";
				case DataTypeEnum.adInteger: return "INTEGER";
				case DataTypeEnum.adSingle: return "REAL";
				case DataTypeEnum.adDouble: return "DOUBLE";
				case DataTypeEnum.adCurrency: return "CURRENCY";
				case DataTypeEnum.adDate: return "DATETIME";
				case DataTypeEnum.adBoolean: return "BIT";
				case DataTypeEnum.adUnsignedTinyInt: return "BYTE";
				case DataTypeEnum.adGUID: return "GUID";
				case DataTypeEnum.adNumeric: return "DECIMAL";
				case DataTypeEnum.adWChar:
					int iLaenge = objLaenge is DBNull || objLaenge == null ? 0 : Convert.ToInt32(objLaenge);
					return iLaenge > 0 && iLaenge <= 255 ? "VARCHAR(" + iLaenge + ")" : "LONGTEXT";
				default: return "LONGBINARY";
			}
		}
	}
}
