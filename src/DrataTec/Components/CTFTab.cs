/*
 * Loads one table description from the system database by its SYSTABID and exposes it through
 * read-only properties. Create builds the query, opens the system database and passes the
 * recordset to Init, which copies the columns into fields. ShowProperties shows frmTabProp for
 * this instance, and ShowFields and cmdDat_Click list this table's fields or data entries through
 * CTFSysObj using the loaded ID. Errors are written to the debug console instead of being shown to
 * the user.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;
using System.Windows.Forms;
namespace DrataTec.Components
{
	internal class CTFTab
	{
		private int mlngID;
		private string mstrIntName;
		private string mstrDispName;
		private string mstrBesond;
		private string mstrLkUp;
		private string mstrLkUpFld;
		private string mstrLkUpID;

		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "TFTab";
		private const string cAppTitle = "Beispiel-EVRATIX";
		/// <summary>
		/// %1 is replaced by the requested SYSTABID, e.g. 42 gives "Select * from SYSTEMTABELLEN
		/// where SYSTABID = 42".
		/// </summary>
		private const string cSQLBasis = "Select * from SYSTEMTABELLEN where SYSTABID = %1";

		public enum eeErrorCTFTab
		{
			eeBaseCTFTab = 15210
		}


		#region "Construktor"

		public CTFTab()
		{
				mlngID = 0;
				mstrIntName = "";
				mstrDispName = "";
				mstrBesond = "";
				mstrLkUp = "";
				mstrLkUpFld = "";
				mstrLkUpID = "";
		}
		#endregion

		#region "Properties"

		public int ID
		{
				get
				{
						return mlngID;
				}
		}


		public string IntName
		{

				get
				{
						return mstrIntName;
				}
		}


		public string DispName
		{

				get
				{
						return mstrDispName;
				}
		}


		public string Besonderheiten
		{

				get
				{
						return mstrBesond;
				}
		}


		internal string TabLookUp
		{

				get
				{
						return mstrLkUp;
				}
		}


		internal string TabLookUpFld
		{

				get
				{
						return mstrLkUpFld;
				}
		}


		internal string TabLookUpID
		{

				get
				{
						return mstrLkUpID;
				}
		}
		#endregion

		#region "Private Functions..."

		/// <summary>
		/// Returns true whenever the recordset could be opened; if no row matches, Init leaves the
		/// defaults in place, so the result is still true with ID 0.
		/// </summary>
		internal bool Create(int lngKeyID)
		{
				bool Create = default;
				try {
						Connection dbTiff = null;
						Recordset rsTab = null;
						string strSQL = "";


						dbTiff = MAllgemein.dwObjects.GetSysDB(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.QuelleSystemdaten, MAllgemein.Session.Arbeitsgruppendatei);
						strSQL = MAllgemein.dwString.glErsetzeArgs(cSQLBasis, lngKeyID);
						// With the session flag ABSErsetzen set, the query reads ABTabellen
						// instead of SystemTabellen.
						if (MAllgemein.Session.ABSErsetzen)
								strSQL = MAllgemein.dwString.glErsetzen(strSQL, "SystemTabellen", "ABTabellen");

						if (MAllgemein.dwDB.OeffneRecordset(ref rsTab, ref dbTiff, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText)) {
								Init(rsTab);
								rsTab.Close();
								dbTiff.Close();
								Create = true;
								return Create;
						}

						// On the failure path the connection is closed only if it is still open.
						if (dbTiff != null && dbTiff.State == (int)ObjectStateEnum.adStateOpen)
								dbTiff.Close();
						Create = false;
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
				return Create;
		}


		/// <summary>
		/// Copies the current row into the fields; a null recordset or one at EOF leaves all values
		/// unchanged.
		/// </summary>
		internal void Init(Recordset rsTab)
		{
				try {
						if (rsTab == null)
								return;
						if (rsTab.EOF)
								return;
						Recordset with_1 = rsTab;
						// SYSTABID is converted directly, while the text columns go through
						// glDBValueToString.
						mlngID = Conversions.ToInteger(with_1.Fields["SYSTABID"].Value);
						mstrIntName = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["TABELLENNAME"]);
						mstrDispName = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["TABDISPLAYNAME"]);
						mstrBesond = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["Besonderheiten"]);
						mstrLkUp = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["TFLOOKUP"]);
						mstrLkUpFld = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["TFLOOKUPFLD"]);
						mstrLkUpID = MAllgemein.dwSQL.glDBValueToString(with_1.Fields["TFLOOKUPID"]);
						with_1 = null;
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}


		/// <summary>
		/// Lists all fields linked to this table, so Create or Init must have set the ID first.
		/// </summary>
		private void ShowFields()
		{
				try {
						CTFSysObj tfSysObj = new CTFSysObj();
						CTFFlds tfSysList = tfSysObj.GetFldLst(CTFSysObj.Bezuege.BzgTab, mlngID, CTFSysObj.RestrFieldList.restAlleFlds);
						tfSysList.ShowLst(false, true);
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}


		/// <summary>
		/// Lists all data entries linked to this table, again keyed by the ID loaded through Init.
		/// </summary>
		private void cmdDat_Click()
		{
				try {
						CTFSysObj tfSysObj = new CTFSysObj();
						CTFDats tfSysList = tfSysObj.GetDatLst(CTFSysObj.Bezuege.BzgTab, mlngID, CTFSysObj.RestrDatList.restAlleDats);
						tfSysList.ShowLst(false);
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}

		#endregion

		#region "Public Functions..."

		/// <summary>
		/// The dialog is shown only when its Init accepts this instance.
		/// </summary>
		public void ShowProperties()
		{
				try {
						frmTabProp frmDlg = new frmTabProp();
						if (frmDlg.Init(this))
								frmDlg.ShowDialog();
				} catch (Exception exc) {
						ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), exc, cAppTitle);
				}
		}
		#endregion
	}
}
