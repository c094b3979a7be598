/*
 * Loads lists of field definitions from the system database into this list and attaches display
 * names for reserved fields from a project database. Create picks one of several SELECT statements
 * by relation kind and may append restriction terms built by MakeRestr. When the session asks for
 * it, Create passes the SQL through glErsetzen to turn System table names into AB table names,
 * then adds one CTFFld per returned row and notes reserved-field IDs in mcolRsvFlds. Create then
 * calls GetRsvFlds, which reads that collection, so GetRsvFlds depends on an earlier Create on the
 * same instance. CreateHlpLst is a simpler loader keyed by a help section, and ShowLst and
 * ShowRsvFldLst pass the filled list to dialogs. Every public method reports exceptions through
 * ErrorF.Show and returns without rethrowing.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Components
{
	/// <summary>
	/// Items are CTFFld objects added in recordset order; nothing here clears the list, so calling
	/// a loader twice on one instance appends a second set.
	/// </summary>
	internal class CTFFlds : List<CTFFld>
	{

		private CTFFld mSelItem;
		/// <summary>
		/// Text naming the relation the list was loaded for, such as Formular: 'name'; only Create
		/// sets it, for the form, data-area and table cases, and DispRestriction exposes it.
		/// </summary>
		private string mstrResDisp;
		/// <summary>
		/// Reserved-field entries from the last Create, keyed by the field ID as a string; each
		/// Create call replaces it with a new collection, and it is null before the first one.
		/// </summary>
		private Collection mcolRsvFlds;

		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "CTFFlds";
		private const string cSQLSelect = "Select SYSTEMFELDER.*";
		private const string cSQLFuerAlle = "Select SYSTEMFELDER.* FROM SYSTEMFelder WHERE SYSTEMFelder.Sichtbar=True";
		/// <summary>
		/// The %1 marker is passed to glErsetzeArgs with the form, query or table ID; cSQLFuerHlp
		/// instead takes a text value inside single quotes.
		/// </summary>
		private const string cSQLFuerFrm = "Select SYSTEMFELDER.* FROM SYSTEMFormulare INNER JOIN  (SYSTEMFelder INNER JOIN SYSTEMFormularZuFelder ON SYSTEMFelder.SYSFELDID = SYSTEMFormularZuFelder.RELZUFELD) ON SYSTEMFormulare.SYSFORMID = SYSTEMFormularZuFelder.RELZUFORM WHERE SYSTEMFelder.Sichtbar=True AND SYSTEMFormularZuFelder.RELZUFORM=%1";
		private const string cSQLFuerDat = "Select SYSTEMFELDER.* FROM SYSTEMAbfragen INNER JOIN  ((SYSTEMTabellen INNER JOIN SYSTEMAbfrageZuTabelle ON SYSTEMTabellen.SYSTABID = SYSTEMAbfrageZuTabelle.ZUTabelle) INNER JOIN SYSTEMFelder ON SYSTEMTabellen.SYSTABID = SYSTEMFelder.RELZUTAB) ON SYSTEMAbfragen.SYSABFID = SYSTEMAbfrageZuTabelle.ZUAbfrage WHERE SYSTEMFelder.Sichtbar=True AND SYSTEMAbfrageZuTabelle.ZUAbfrage=%1";
		private const string cSQLFuerTab = "Select SYSTEMFELDER.* FROM SYSTEMTabellen INNER JOIN SYSTEMFelder ON SYSTEMTabellen.SYSTABID = SYSTEMFelder.RELZUTAB WHERE SYSTEMFelder.Sichtbar=True and SYSTEMFelder.RELZUTAB=%1";
		private const string cSQLFuerHlp = "Select SYSTEMFELDER.* FROM SYSTEMFelder WHERE SYSTEMFelder.Sichtbar=True and SYSTEMFELDER.Hilfeverzweigung = '%1'";
		/// <summary>
		/// Run against the project database, not the system database, by GetRsvFlds; of its columns
		/// only SYSFELDID and LANGTEXT are used here.
		/// </summary>
		private const string cSQLRsvFld = "Select SYSFELDID, LANGTEXT, TITEL1, TITEL2, BREITE from RESERVEFelder";

		public CTFFlds()
		{
			mSelItem = null;
			mstrResDisp = "";
		}

		public CTFFld SelectedItem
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

		internal string DispRestriction
		{
			get
			{
				return mstrResDisp;
			}
		}

		/// <summary>
		/// Turns the restriction flags into a string of terms that each start with ' and ', so it
		/// can be appended directly after an existing WHERE clause. With no flags set it returns an
		/// empty string, and an exception is logged to the debug console and also yields an empty
		/// string.
		/// </summary>
		private string MakeRestr(DrataTec.Function.CTFSysObj.RestrFieldList intRestr)
		{
			string functionReturnValue = null;

			const string cDuplManTrue = "DUPLMAN = true";

			const string cDuplManFalse = "DUPLMAN = False";

			const string cSubstManTrue = "SUBSTMAN = true";

			const string cSubstManFalse = "SUBSTMAN = False";

			const string cRsvFldTrue = "RsvFld = true";

			const string cRsvFldFalse = "RsvFld = False";
			try
			{


				functionReturnValue = "";

				// Each flag is tested on its own, so the Only and Not flags of one pair can both
				// be set, and then both terms are appended; for example FldOnlyDuplMan plus
				// FldNotRsvFld gives ' and DUPLMAN = true and RsvFld = False'.
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyDuplMan) != 0)
					functionReturnValue = functionReturnValue + " and " + cDuplManTrue;
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldNotDuplMan) != 0)
					functionReturnValue = functionReturnValue + " and " + cDuplManFalse;
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlySubstMan) != 0)
					functionReturnValue = functionReturnValue + " and " + cSubstManTrue;
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldNotSubstMan) != 0)
					functionReturnValue = functionReturnValue + " and " + cSubstManFalse;
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld) != 0)
					functionReturnValue = functionReturnValue + " and " + cRsvFldTrue;
				if ((intRestr & DrataTec.Function.CTFSysObj.RestrFieldList.FldNotRsvFld) != 0)
					functionReturnValue = functionReturnValue + " and " + cRsvFldFalse;

				return functionReturnValue;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
				functionReturnValue = "";
			}
			return functionReturnValue;
		}

		/// <summary>
		/// Fills the list with visible fields whose Hilfeverzweigung equals strHlpSec, read from
		/// the system database; unlike Create, it records no reserved fields and sets no
		/// restriction text.
		/// </summary>
		public void CreateHlpLst(string strHlpSec)
		{

			ADODB.Connection objOwn = null;
			ADODB.Recordset rsFld = null;
			DrataTec.Function.CTFSysObj objSys = null;
			CTFFld objFld = null;
			string strSQL = "";

			try
			{

				objSys = new DrataTec.Function.CTFSysObj();
				objSys.Create(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.AktProjekt, DrataTec.Function.MAllgemein.Session.QuelleManager, DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, DrataTec.Function.MAllgemein.Session.ABSErsetzen);

				// Single quotes in the section name are doubled so the value stays inside the
				// quoted literal of cSQLFuerHlp; a null section is passed on as null.
				strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(cSQLFuerHlp, strHlpSec == null ? null : strHlpSec.Replace("'", "''"));
				if (DrataTec.Function.MAllgemein.Session.ABSErsetzen)
					strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemFelder", "ABFelder", 1, -1, false);


				objOwn = DrataTec.Function.MAllgemein.dwObjects.GetSysDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);
				if ((objOwn != null))
				{

					if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsFld, ref objOwn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{

						// Each row becomes one CTFFld, initialised from the current record before
						// MoveNext advances.
						while (!(rsFld.EOF))
						{
							objFld = new CTFFld();
							objFld.Init(rsFld);
							Add(objFld);

							rsFld.MoveNext();
						}

						rsFld.Close();
						rsFld = null;
					}


					objOwn.Close();
					objOwn = null;
				}


			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Loads visible fields limited by intBzg: all fields, or those tied to the form, query
		/// (data area) or table with ID lngKeyID. It then narrows them by the intRestr flags and
		/// resolves reserved-field names for the selected or active project.
		/// </summary>
		public void Create(DrataTec.Function.CTFSysObj.Bezuege intBzg, int lngKeyID, DrataTec.Function.CTFSysObj.RestrFieldList intRestr)
		{

			ADODB.Connection objOwn = null;
			ADODB.Recordset rsFld = null;
			DrataTec.Function.CTFSysObj objSys = null;
			CTFFld objFld = null;
			CTFRsvFld objRsvFld = null;
			string strSQL = "";
			string strRestr = "";

			try
			{

				// Replaced on every call so that GetRsvFlds sees only reserved fields from this
				// load.
				mcolRsvFlds = new Collection();

				objSys = new DrataTec.Function.CTFSysObj();
				objSys.Create(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.AktProjekt, DrataTec.Function.MAllgemein.Session.QuelleManager, DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, DrataTec.Function.MAllgemein.Session.ABSErsetzen);

				// A Bezuege value outside these four cases leaves strSQL empty and mstrResDisp
				// unchanged.
				switch (intBzg)
				{
					case DrataTec.Function.CTFSysObj.Bezuege.KeinBzg:
						strSQL = cSQLFuerAlle;
						break;
					case DrataTec.Function.CTFSysObj.Bezuege.BzgFrm:
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(cSQLFuerFrm, lngKeyID);
						mstrResDisp = "Formular: '" + objSys.get_Formular(lngKeyID).DispName + "'";
						break;
					case DrataTec.Function.CTFSysObj.Bezuege.bzgdat:
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(cSQLFuerDat, lngKeyID);
						mstrResDisp = "Datenbereich: '" + objSys.get_Datenbereich(lngKeyID).DispName + "'";
						break;
					case DrataTec.Function.CTFSysObj.Bezuege.BzgTab:
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzeArgs(cSQLFuerTab, lngKeyID);
						mstrResDisp = "Tabelle: '" + objSys.get_Tabelle(lngKeyID).DispName + "'";
						break;
				}

				// With no flags set, MakeRestr is skipped and the base query is used unchanged.
				if (intRestr != 0)
				{
					strRestr = MakeRestr(intRestr);
					if (!string.IsNullOrEmpty(strRestr))
					{
						// Each of the four base queries already contains ' WHERE ', so normally
						// the ' and ...' terms are simply appended. Otherwise the leading 'and' is
						// cut off: ' and DUPLMAN = true' trims to 'and DUPLMAN = true', Mid from
						// position 4 gives ' DUPLMAN = true', and the appended text is ' where
						// DUPLMAN = true'.
						if (Strings.InStr(Strings.UCase(strSQL), " WHERE ", CompareMethod.Binary) == 0)
							strRestr = " where " + Strings.Mid(Strings.Trim(strRestr), 4);
						strSQL = strSQL + strRestr;
					}
				}

				// SystemFelder and SystemTabellen are replaced in every case; the form and query
				// link tables appear only in their own queries, so they are replaced only for
				// those cases.
				if (DrataTec.Function.MAllgemein.Session.ABSErsetzen)
				{

					strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemFelder", "ABFelder", 1, -1, false);
					strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemTabellen", "ABTabellen", 1, -1, false);
					if (intBzg == DrataTec.Function.CTFSysObj.Bezuege.BzgFrm)
					{
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemFormulare", "ABFormulare", 1, -1, false);
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemFormularZuFelder", "ABFormularZuFelder", 1, -1, false);
					}
					else if (intBzg == DrataTec.Function.CTFSysObj.Bezuege.bzgdat)
					{
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemAbfragen", "ABAbfragen", 1, -1, false);
						strSQL = DrataTec.Function.MAllgemein.dwString.glErsetzen(strSQL, "SystemAbfrageZuTabelle", "ABAbfrageZuTabelle", 1, -1, false);
					}
				}

				objOwn = DrataTec.Function.MAllgemein.dwObjects.GetSysDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.QuelleSystemdaten, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);
				if ((objOwn != null))
				{

					if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsFld, ref objOwn, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{

						while (!(rsFld.EOF))
						{

							objFld = new CTFFld();
							objFld.Init(rsFld);
							Add(objFld);

							// Rows flagged RsvFld are recorded by SYSFELDID for GetRsvFlds;
							// Collection.Add throws on a repeated key, which would end the load in
							// the catch block and keep the fields read so far.
							if (Conversions.ToBoolean(rsFld.Fields["RsvFld"].Value))
							{
								objRsvFld = new CTFRsvFld();
								objRsvFld.ID = Conversions.ToInteger(rsFld.Fields["SYSFELDID"].Value);
								mcolRsvFlds.Add(objRsvFld, objRsvFld.ID.ToString());
							}

							rsFld.MoveNext();
						}

						rsFld.Close();
						rsFld = null;
					}


					objOwn.Close();
					objOwn = null;
				}

				// The selected project takes priority over the active one; if both are empty,
				// reserved fields keep the names read from the system database.
				if (Operators.CompareString(DrataTec.Function.MAllgemein.Session.SelProjekt, "", false) != 0)
					GetRsvFlds(DrataTec.Function.MAllgemein.Session.SelProjekt);
				else if (Operators.CompareString(DrataTec.Function.MAllgemein.Session.AktProjekt, "", false) != 0)
					GetRsvFlds(DrataTec.Function.MAllgemein.Session.AktProjekt);

			}

			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Overwrites DispName of reserved fields in this list with LANGTEXT from RESERVEFelder in
		/// the given project's database. It returns at once for an empty project name or when the
		/// last Create found no reserved fields.
		/// </summary>
		public void GetRsvFlds(string strProjekt)
		{

			ADODB.Connection objOwn;
			ADODB.Recordset rsFld;
			CTFRsvFld objRsvFld;

			try
			{

				objOwn = null;
				rsFld = null;
				objRsvFld = null;

				if ((Operators.CompareString(strProjekt, "", false) == 0) | mcolRsvFlds.Count == 0)
					return;

				objOwn = DrataTec.Function.MAllgemein.dwObjects.GetProjDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, strProjekt, "");
				if ((objOwn != null))
				{

					if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rsFld, ref objOwn, cSQLRsvFld, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
					{

						foreach (CTFRsvFld currentObjRsvFld in mcolRsvFlds)
						{
							objRsvFld = currentObjRsvFld;
							// Find searches forward from the current row, so the cursor is rewound
							// before each lookup; without this, a field whose row lies before the
							// previous match would not be found. EOF after Find means the ID has
							// no entry in this project.
							if (!(rsFld.BOF))
								rsFld.MoveFirst();
							rsFld.Find("SYSFELDID=" + objRsvFld.ID, 0, ADODB.SearchDirectionEnum.adSearchForward, Type.Missing);
							if (!(rsFld.EOF))
							{
								// Linear scan of the list; only the first item with a matching ID
								// is renamed.
								for (int i = 0; i <= Count - 1; i++)
								{
									if (this[i].ID == objRsvFld.ID)
									{
										this[i].DispName = DrataTec.Function.MAllgemein.dwSQL.glDBValueToString(rsFld.Fields["LANGTEXT"]);
										break;
									}
								}
							}
						}

						rsFld.Close();
						rsFld = null;
					}


					objOwn.Close();
					objOwn = null;
				}

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Opens the field-list dialog on this list; the dialog is shown only if its Init accepts
		/// the list and flags, and the call blocks until the dialog closes.
		/// </summary>
		public void ShowLst(bool FuerAuswahl, bool AllowChngProjekt)
		{
			try
			{

				Formulare.frmFldLst frmFldLst = new Formulare.frmFldLst();
				if (frmFldLst.Init(this, FuerAuswahl, AllowChngProjekt))
					frmFldLst.ShowDialog();

			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

		/// <summary>
		/// Same pattern as ShowLst, for the reserved-field dialog, with AllowEdits passed to its
		/// Init.
		/// </summary>
		public void ShowRsvFldLst(bool AllowEdits)
		{
			try
			{
				Formulare.frmRsvFldLst frmRsvFldLst = new Formulare.frmRsvFldLst();
				if (frmRsvFldLst.Init(this, AllowEdits))
					frmRsvFldLst.ShowDialog();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-App");
				ProjectData.ClearProjectError();
			}

		}

	}
}
