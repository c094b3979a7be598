/*
 * Builds the list of projects the current session user may open and shows it in a project
 * selection dialog. Create first sets the global gboolTFMain and bBerlin flags from the FlieRi
 * argument, opens the project manager database and calls IstProjektVorhanden, which sets up a DEMO
 * project from the MUSTER template when no project row has P_LAUF filled. It then queries
 * TIFF_PROJEKT, joined to TIFF_PB per user when a user name is present, and appends a CTFProjekt
 * for each row whose database file exists. ShowLst resets the global project ID, reads the user's
 * stored PNR and hands this list to frmProjLst.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;
using System.IO;
using System.Windows.Forms;
namespace DrataTec.Components
{
	/// <summary>
	/// The list itself is the result set: Create appends to it and both ShowLst overloads pass the
	/// whole instance to the dialog.
	/// </summary>
	internal class CTFProjekte : List<CTFProjekt>
	{
		/// <summary>
		/// Multi-selection and single selection are held here only through the two properties below
		/// and are cleared in Class_Terminate_Renamed.
		/// </summary>
		private CTFProjekte mSelItemLst;
		private CTFProjekt mSelItem;
		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "CTFProjekte";
		private const string cAppTitle = "Beispiel-EVRATIX";
		/// <summary>
		/// Without a join to TIFF_PB every row gets FAVORIT true.
		/// </summary>
		private const string cSQLBasis = "Select *, true as FAVORIT from TIFF_Projekt";
		private const string cSQLWhereFlieRi = "FLIERI='%1'";
		private const string cSQLWhereZugang = "ZUGANG<=%1";
		/// <summary>
		/// Returns only projects for which the user has a TIFF_PB row with Zugang above 0, with
		/// FAVORIT taken from opbool10.
		/// </summary>
		private const string cSQLUser = "SELECT DISTINCTROW TIFF_PROJEKT.*, TIFF_PB.opbool10 as FAVORIT " + " FROM TIFF_PROJEKT INNER JOIN TIFF_PB ON TIFF_PROJEKT.PNR = TIFF_PB.PNR WHERE TIFF_PB.benutzer='%1' and TIFF_PB.Zugang > 0";
			/// <summary>
			/// Same filter as cSQLUser but returns no FAVORIT column; Create picks it when bBerlin
			/// is set.
			/// </summary>
			private const string cSQLUserB = "SELECT DISTINCTROW TIFF_PROJEKT.* " + "FROM TIFF_PROJEKT INNER JOIN TIFF_PB ON TIFF_PROJEKT.PNR = TIFF_PB.PNR WHERE TIFF_PB.benutzer='%1' and TIFF_PB.Zugang > 0";
			public enum eeErrorCTFProjekte
		{
			eeBaseCTFProjekte = 15300
		}


		#region "Properties"
		public CTFProjekt SelectedItem
		{
				get
				{
						return mSelItem;
				}
				set
				{
						mSelItem = value;
				}
		}


		public CTFProjekte SelectedItemLst
		{
				get
				{
						return mSelItemLst;
				}
				set
				{
						mSelItemLst = value;
				}
		}

		#endregion

		#region "Priv. Sub..."
		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. a'b becomes
		/// a''b; null gives an empty string.
		/// </summary>
		private static string EscapeSql(string strValue)
		{
				if (strValue == null)
						return "";
				return strValue.Replace("'", "''");
		}

		/// <summary>
		/// Drops both selection references; any error goes to the debug console rather than a
		/// message box.
		/// </summary>
		private void Class_Terminate_Renamed()
		{
				try {
						mSelItemLst = null;
						mSelItem = null;
						return;
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}

			/// <summary>
			/// Returns true at once when some project row already has P_LAUF filled. Otherwise it
			/// makes sure DEMO.mdb exists under the data path, replaces any DEMO row in
			/// TIFF_PROJEKT, grants every user access to it and adjusts topology file names in the
			/// new project database; it returns true only once that database could be opened.
			/// </summary>
			private bool IstProjektVorhanden(Connection dbTiff)
		{
				try {

						string strSQL = "";
						Recordset rsTraverse = null;
						string strPath = "";
						string strWinPath = "";
						string strDataPath = "";
						string strSourceFile = "";
						string strDestFile = "";
						Connection acdbTemp = null;
						int lngProjNr = 0;
						bool bCreate = false;
						object objAffected = null;

						if (dbTiff != null) {

								// Any row with a non-null P_LAUF counts as an existing project and
								// stops the demo setup.
								strSQL = "SELECT DISTINCTROW TIFF_PROJEKT.* " + "FROM TIFF_PROJEKT WHERE Not ISNULL(P_LAUF)";
								if (MAllgemein.dwDB.OeffneRecordset(ref rsTraverse, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
										if (!rsTraverse.EOF) {
												rsTraverse.Close();
												rsTraverse = null;
												return true;
										}
										rsTraverse.Close();
										rsTraverse = null;
								}

								// Both paths get a trailing backslash so the file names below can
								// be appended directly, e.g. "D:\Daten" becomes "D:\Daten\".
								strPath = MAllgemein.dwRP.tfProgrammVerzeichnis;
								if ((Strings.Right(strPath, 1) != "\\"))
										strPath = strPath + "\\";
								strDataPath = MAllgemein.dwRP.tfDatPfad;
								if ((Strings.Right(strDataPath, 1) != "\\"))
										strDataPath = strDataPath + "\\";

								strDestFile = strDataPath + "DEMO\\DEMO.mdb";
								// The template is copied only when no DEMO.mdb exists yet, so an
								// existing demo database is kept.
								if (!System.IO.File.Exists(strDestFile)) {
										strSourceFile = strPath + "MUSTER\\MUSTER.mdb";
										if (!System.IO.File.Exists(strSourceFile)) {
												Interaction.MsgBox("EVRATIX-Demoprojekt kann nicht angelegt werden." + Environment.NewLine + Environment.NewLine + "(Musterprojekt ist nicht mehr im Programmverzeichnis" + Environment.NewLine + "vorhanden.)" + Environment.NewLine + Environment.NewLine + mInfoAdresse.BitteWendenSieSichAn(null), MsgBoxStyle.Exclamation, cAppTitle);
												return bCreate;
										}
										// Copy errors are not reported here; the existence check
										// right after decides whether setup goes on.
										try {
												Directory.CreateDirectory((strDataPath + "DEMO"));
												System.IO.File.Copy(strSourceFile, strDestFile);
										} catch (Exception) {
										}
										if (!System.IO.File.Exists(strDestFile)) {
												Interaction.MsgBox("EVRATIX-Demoprojekt kann nicht angelegt werden." + Environment.NewLine + Environment.NewLine + "(Musterprojekt konnte nicht kopiert werden.)" + Environment.NewLine + Environment.NewLine + mInfoAdresse.BitteWendenSieSichAn(null), MsgBoxStyle.Exclamation, cAppTitle);
												return bCreate;
										}
										// The picture and topology folders are created whenever
										// the template was copied, and Layer.txt is copied only if
										// it is present in MUSTER.
										strDestFile = strDataPath + "DEMO\\BILDARCH";
										Directory.CreateDirectory(strDestFile);
										strDestFile = strDataPath + "DEMO\\TOPO";
										Directory.CreateDirectory(strDestFile);
										strSourceFile = strPath + "MUSTER\\Layer.txt";
										if (System.IO.File.Exists(strSourceFile)) {
												strDestFile = strDataPath + "DEMO\\Layer.txt";
												System.IO.File.Copy(strSourceFile, strDestFile);
										}
								}

								// Deleting first leaves exactly one DEMO row after the AddNew
								// below.
								strSQL = "Delete * From TIFF_PROJEKT WHERE P_NAME='DEMO'";
								dbTiff.Execute(strSQL, out objAffected);
								strSQL = "SELECT DISTINCTROW TIFF_PROJEKT.* " + "FROM TIFF_PROJEKT";
								if (MAllgemein.dwDB.OeffneRecordset(ref rsTraverse, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {

										rsTraverse.AddNew();
										rsTraverse.Fields["P_NAME"].Value = ("DEMO");
										// P_LAUF, LBilder and LTopo get the first character of the
										// data path, e.g. "D:\Daten\" gives "D".
										strWinPath = Strings.Left(strDataPath, 1);
										rsTraverse.Fields["P_LAUF"].Value = strWinPath;
										rsTraverse.Fields["P_VERZ"].Value = strDataPath + "DEMO\\";
										rsTraverse.Fields["P_LANG"].Value = ("EVRATIX-Demoprojekt");
										rsTraverse.Fields["VBilder"].Value = strDataPath + "DEMO\\BILDARCH\\";
										rsTraverse.Fields["VTopo"].Value = strDataPath + "DEMO\\TOPO\\";
										rsTraverse.Fields["LBilder"].Value = strWinPath;
										rsTraverse.Fields["LTopo"].Value = strWinPath;
										rsTraverse.Fields["B_ERST"].Value = (Strings.UCase(MAllgemein.Session.User));
										rsTraverse.Fields["D_ERST"].Value = (DateTime.Now.ToString("dd.MM.yyyy"));
										rsTraverse.Fields["Z_ERST"].Value = (DateTime.Now.ToString("HH:mm:ss"));
										rsTraverse.Fields["UHilfe"].Value = ("S");
										rsTraverse.Fields["ustab"].Value = ("S");
										rsTraverse.Fields["FlieRi"].Value = ("I");
										rsTraverse.Update();
										// The PNR of the new row is read back after Update and
										// becomes the project number in the access rows inserted
										// next.
										lngProjNr = Conversions.ToInteger(rsTraverse.Fields["PNR"].Value);
										rsTraverse.Close();
										rsTraverse = null;

								}
								// Adds one TIFF_PB row per user: users with B_GRUPPE set get
								// Zugang 1 and System true, the others Zugang 3 and System false,
								// and all get opbool10 true.
								strSQL = "INSERT INTO TIFF_PB ( BNR, Zugang, System, PNR, benutzer, opbool10 ) " + "SELECT TIFF_BENUTZER.BNR, IIf([TIFF_Benutzer].[B_GRUPPE],1,3) AS Zugang, " + "IIf([TIFF_Benutzer].[B_GRUPPE],True,False) AS System, " + lngProjNr.ToString() + " AS PNR, TIFF_BENUTZER.B_KURZ, True " + " FROM TIFF_BENUTZER";
								dbTiff.Execute(strSQL, out objAffected);

								// Opening the new project database is the point where setup counts
								// as successful.
								acdbTemp = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User, MAllgemein.Session.Password, "DEMO", MAllgemein.Session.Arbeitsgruppendatei);
								if (acdbTemp == null) {
										Interaction.MsgBox("EVRATIX-Demoprojekt kann nicht angelegt werden." + Environment.NewLine + Environment.NewLine + "(Projekt konnte nicht eingerichtet werden.)" + Environment.NewLine + Environment.NewLine + mInfoAdresse.BitteWendenSieSichAn(null), MsgBoxStyle.Exclamation, cAppTitle);
										return bCreate;
								}
								bCreate = true;
								strSQL = "SELECT DISTINCTROW G_TOPO.* " + "FROM G_TOPO";
								if (MAllgemein.dwDB.OeffneRecordset(ref rsTraverse, ref acdbTemp, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
										if (!rsTraverse.EOF) {
												do {
														// Names starting with "\tiff32\muster", compared in
														// upper case over exactly 14 characters, get the
														// drive of the program path in front, e.g. program
														// path "C:\Prog\" turns "\tiff32\muster\a.tif" into
														// "C:\tiff32\muster\a.tif".
														if ((Strings.UCase(Strings.Left(Conversions.ToString(rsTraverse.Fields["FileName"].Value), 14)) == Strings.UCase("\\tiff32\\muster"))) {
																rsTraverse.Fields["FileName"].Value = Strings.Left(strPath, 2) + rsTraverse.Fields["FileName"].Value.ToString();
																rsTraverse.Update();
														}
														rsTraverse.MoveNext();
												} while (!(rsTraverse.EOF));
										}
										rsTraverse.Close();
										rsTraverse = null;
										acdbTemp.Close();
										acdbTemp = null;
								}
						}

						return bCreate;
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
				return false;
		}
		#endregion

		#region "Public Sub..."
		/// <summary>
		/// Fills the list for the session user, narrowed by FlieRi and by an upper Zugang limit
		/// when intZugang is above 0. Rows are appended to whatever the list already holds, and any
		/// error is shown in a message box.
		/// </summary>
		public void Create(string strFlieRi, string strUser, short intZugang)
		{
				try {

						CTFProjekt ltfItem = null;
						Connection dbTiff = null;
						Recordset rsTraverse = null;
						string strSQL = "";
						string strPath = "";

						// InStr with a binary compare is a case-sensitive substring test; a match
						// on "TFMain" or "Berlin" only sets modes and removes the FlieRi filter.
						if (Strings.InStr(1, strFlieRi, "TFMain", CompareMethod.Binary) > 0) {
								MAllgemein.gboolTFMain = true;
								MAllgemein.bBerlin = false;
								strFlieRi = "";

						} else if (Strings.InStr(1, strFlieRi, "Berlin", CompareMethod.Binary) > 0) {
								strFlieRi = "";
								MAllgemein.gboolTFMain = false;
								MAllgemein.bBerlin = true;
								// Berlin mode also switches the registry path before the database
								// is opened.
								MAllgemein.dwObjects.SetzeRegPfad("Software\\EvreRel\\Evratix\\WELLATOR");
								strFlieRi = "";
						} else {
								MAllgemein.gboolTFMain = false;
								MAllgemein.bBerlin = false;
						}

						// User überschrieben
						strUser = MAllgemein.Session.User;

						dbTiff = MAllgemein.dwObjects.GetTiffDB(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.QuelleManager, MAllgemein.Session.Arbeitsgruppendatei);

						Application.DoEvents();
						// Runs before the query so a DEMO project it creates is already in the
						// tables read below.
						IstProjektVorhanden(dbTiff);
						// Because strUser now holds the session user, the per-user query is used
						// whenever a user is logged on.
						if (Strings.Len(strUser) > 0) {
								if (MAllgemein.bBerlin) {
										//Berlin-Datenbank
										strSQL = MAllgemein.dwString.glErsetzeArgs(cSQLUserB, EscapeSql(strUser));
								} else {
										strSQL = MAllgemein.dwString.glErsetzeArgs(cSQLUser, EscapeSql(strUser));
								}
								if (Strings.Len(strFlieRi) > 0) {
										// Extra conditions are joined with "and" because the user
										// query already has a WHERE clause, e.g. user ABC, FlieRi
										// "I" and intZugang 2 append "and FLIERI='I' and
										// ZUGANG<=2".
										strSQL = strSQL + " and " + MAllgemein.dwString.glErsetzeArgs(cSQLWhereFlieRi, EscapeSql(strFlieRi));
								}
								if (intZugang > 0) {
										strSQL = strSQL + " and " + MAllgemein.dwString.glErsetzeArgs(cSQLWhereZugang, intZugang);
								}
						} else {
								// Without a user, all projects are read and the FlieRi condition
								// needs its own "where".
								strSQL = cSQLBasis;
								if (Strings.Len(strFlieRi) > 0) {
										strSQL = strSQL + " where " + MAllgemein.dwString.glErsetzeArgs(cSQLWhereFlieRi, EscapeSql(strFlieRi));
								}
						}
						if (MAllgemein.dwDB.OeffneRecordset(ref rsTraverse, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
								Application.DoEvents();
								// Only projects whose database file exists are added, for example
								// P_VERZ "D:\Daten\DEMO" with P_NAME "DEMO" needs
								// "D:\Daten\DEMO\DEMO.mdb".
								while (!rsTraverse.EOF) {
										// P_VERZ may lack a trailing backslash, so one is added
										// before the file name is built.
										strPath = rsTraverse.Fields["P_VERZ"].Value.ToString();
										if (!(strPath.EndsWith("\\")))
												strPath = strPath + "\\";
										strPath = strPath + rsTraverse.Fields["P_NAME"].Value.ToString() + ".mdb";
										if (System.IO.File.Exists(strPath)) {
												ltfItem = new CTFProjekt();
												ltfItem.Init(rsTraverse);
												// Wert hinzufügen
												base.Add(ltfItem);
										}

										rsTraverse.MoveNext();
								}
								rsTraverse.Close();
								rsTraverse = null;
						}
						if (dbTiff != null) {
								dbTiff.Close();
								dbTiff = null;
						}
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}

		/// <summary>
		/// Opens the project list dialog modally over this list. When no SelectedItem is passed,
		/// the user's stored PNR is looked up first so the dialog can use it through glngProjektID.
		/// </summary>
		public void ShowLst(bool FuerAuswahl = true, bool MultiSelect = false, bool PWDlg = false, bool PWSensitive = false, string SelectedItem = "", bool bFavoriten = true)
		{
				try {

						frmProjLst frmDlg = null;
						Connection dbTiff = null;
						Recordset rsUser = null;
						string strSQL = "";

						// -1 stays in place when a SelectedItem is given, the user row is missing
						// or its PNR is not above 0.
						MAllgemein.glngProjektID = -1;
						if ((SelectedItem == "")) {
								dbTiff = MAllgemein.dwObjects.GetTiffDB(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.QuelleManager, MAllgemein.Session.Arbeitsgruppendatei);
								strSQL = "Select PNR from TIFF_BENUTZER WHERE B_KURZ = '" + EscapeSql(MAllgemein.Session.User) + "'";
								Application.DoEvents();

								if (MAllgemein.dwDB.OeffneRecordset(ref rsUser, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
										Application.DoEvents();
										Recordset with_1 = rsUser;
										// Only a positive PNR replaces the -1 set above.
										if (!(with_1.EOF))
												if (MAllgemein.dwSQL.glDBValueToNum(with_1.Fields["PNR"]) > 0)
														MAllgemein.glngProjektID = Conversions.ToInteger(with_1.Fields["PNR"].Value);
										with_1.Close();
										with_1 = null;
										rsUser = null;
								}
								if (dbTiff != null) {
										dbTiff.Close();
										dbTiff = null;
								}
						}

						frmDlg = new frmProjLst();
						// The dialog gets this list, not a copy, together with all display
						// options.
						frmDlg.Init(this, FuerAuswahl, MultiSelect, PWDlg, PWSensitive, SelectedItem, bFavoriten);
						frmDlg.ShowDialog();
						return;

				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}

		/// <summary>
		/// Same as the overload without a parent, but shows the dialog with frmParent as owner when
		/// one is given.
		/// </summary>
		public void ShowLst(Form frmParent, bool FuerAuswahl = true, bool MultiSelect = false, bool PWDlg = false, bool PWSensitive = false, string SelectedItem = "", bool bFavoriten = true)
		{
				try {
						frmProjLst frmDlg = null;
						Connection dbTiff = null;
						Recordset rsUser = null;
						string strSQL = "";
						MAllgemein.glngProjektID = -1;
						if ((SelectedItem == "")) {
								dbTiff = MAllgemein.dwObjects.GetTiffDB(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.QuelleManager, MAllgemein.Session.Arbeitsgruppendatei);
								strSQL = "Select PNR from TIFF_BENUTZER WHERE B_KURZ = '" + EscapeSql(MAllgemein.Session.User) + "'";
								Application.DoEvents();

								if (MAllgemein.dwDB.OeffneRecordset(ref rsUser, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
										Application.DoEvents();
										Recordset with_1 = rsUser;
										if (!(with_1.EOF))
												if (MAllgemein.dwSQL.glDBValueToNum(with_1.Fields["PNR"]) > 0)
														MAllgemein.glngProjektID = Conversions.ToInteger(with_1.Fields["PNR"].Value);
										with_1.Close();
										with_1 = null;
										rsUser = null;
								}
								if (dbTiff != null) {
										dbTiff.Close();
										dbTiff = null;
								}
						}

						frmDlg = new frmProjLst();
						frmDlg.Init(this, FuerAuswahl, MultiSelect, PWDlg, PWSensitive, SelectedItem, bFavoriten);
						// A null parent falls back to an owner-less modal dialog.
						if (frmParent != null)
								frmDlg.ShowDialog(frmParent);
						else
								frmDlg.ShowDialog();
						return;

				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}

		#endregion
	}
}
