/*
 * Loads table descriptors from the system database and shows them in a list dialog. Create opens a
 * CTFSysObj with the session credentials and builds the SQL, either for all visible tables or for
 * the tables joined to one data-area query. Its restriction flags only apply in the data-area
 * case. It also swaps in AB-prefixed table names when the session asks for it, then adds one
 * CTFTab per record. Create never clears the list, so a second call appends. Errors are reported
 * through ErrorF and never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;
using ADODB;

namespace DrataTec.Components
{
	internal class CTFTabs : List<CTFTab>
	{
		#region Fields

		/// <summary>
		/// Set only from outside or reset to null here; nothing in this class reads it otherwise.
		/// </summary>
		private CTFTab mSelItem;
		//Anzeigeeinschraenkung (z.B. Datenbereich: Mitarbeiter)
		private string mstrResDisp;

		#endregion Fields

		#region Properties

		public CTFTab SelectedItem
		{
			get { return mSelItem; }
			set { mSelItem = value; }
		}

		/// <summary>
		/// Anzeigebereich: z.B. Datenbereich: Mitarbeiter
		/// </summary>
		internal string DispRestriction
		{
			// Empty until Create runs with bzgdat, after which it reads "Datenbereich: '" plus the
			// data area's DispName and a closing quote.
			get { return mstrResDisp; }
		}


		#endregion Properties

		#region Private Consts.

		private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "CTFTabs";
		private const string cMessageBoxAppKey = "MELNOLIO-EVRATIX";
		private const string cSQLSelect = "Select SYSTEMTABELLEN.*";
		private const string cSQLFuerAlle = "Select SYSTEMTABELLEN.* from SYSTEMTABELLEN where SYSTEMTABELLEN.SICHTBAR = true ";
		/// <summary>
		/// %1 is replaced with the key ID in Create; the upper-case WHERE is what the where/and
		/// check in Create finds.
		/// </summary>
		private const string cSQLFuerDat = "Select SYSTEMTABELLEN.* " +
			" FROM SYSTEMTabellen INNER JOIN (SYSTEMAbfragen INNER JOIN SYSTEMAbfrageZuTabelle" +
			" ON SYSTEMAbfragen.SYSABFID = SYSTEMAbfrageZuTabelle.ZUAbfrage) ON SYSTEMTabellen.SYSTABID =" +
			" SYSTEMAbfrageZuTabelle.ZUTabelle WHERE SYSTEMAbfragen.SYSABFID=%1 ";


		#endregion Private Consts.

		#region Constructor

		public CTFTabs()
		{
			mSelItem = null;
			mstrResDisp = "";
		}

		#endregion Constructor

		#region Private Methods
		/// <summary>
		/// Empties the list and drops the selection; failures only go to the debug console.
		/// </summary>
		private void Class_Terminate_Renamed()
		{
			try
			{
				Clear();
				mSelItem = null;
			}
			catch (Exception exc)
			{
				ErrorF.Show(
					MessageTyp.DebugConsole, cProjectName, cClassName,
					ErrorF.GetCalledMethod(cClassName, 1),
					exc, cMessageBoxAppKey);
			}
		}

		//zusaetzliche Einschraenkung fuer Tabellen
		private string MakeRestr(CTFSysObj.RestrTabList intRestr)
		{
			try
			{
				// Every set flag appends its own clause beginning with " and ", so setting both
				// flags yields both clauses; setting neither yields "".
				string Restr = "";
				if ((intRestr & CTFSysObj.RestrTabList.tabonlysubstman) != 0) Restr = Restr + " and SYSTEMAbfrageZuTabelle.SUBSTMAN = true";
				if ((intRestr & CTFSysObj.RestrTabList.TabNotSubstMan) != 0) Restr = Restr + " and SYSTEMAbfrageZuTabelle.SUBSTMAN = False";
				return Restr;
			}
			catch (Exception exc)
			{
				ErrorF.Show(
					MessageTyp.DebugConsole, cProjectName, cClassName,
					ErrorF.GetCalledMethod(cClassName, 1),
					exc, cMessageBoxAppKey);
			}
			// Reached only after an exception, so callers then see no restriction at all.
			return "";
		}

		#endregion Private Methods

		public void Create(CTFSysObj.Bezuege intBzg, int lngKeyID, CTFSysObj.RestrTabList intRestr)
		{
            try
            {
                ADODB.Connection conSys = null;
                ADODB.Recordset rstSys = null;
                CTFSysObj SysObj = null;
                CTFTab Tab = null;
                string strSQLAll = "";
                string strRestr = "";

                SysObj = new CTFSysObj();
                SysObj.Create(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.AktProjekt, MAllgemein.Session.QuelleManager, MAllgemein.Session.QuelleSystemdaten, MAllgemein.Session.Arbeitsgruppendatei, MAllgemein.Session.ABSErsetzen);
                // Any other Bezuege value leaves strSQLAll empty.
                switch (intBzg)
                {
                    case CTFSysObj.Bezuege.KeinBzg: //Alle
                        strSQLAll = cSQLFuerAlle;
                        break;
                    case CTFSysObj.Bezuege.bzgdat: //nach Datenbereich
                        strSQLAll = MAllgemein.dwString.glErsetzeArgs(cSQLFuerDat, lngKeyID);
                        mstrResDisp = "Datenbereich: '" + SysObj.get_Datenbereich(lngKeyID).DispName + "'";
                        break;

                }
                //Einschraenkung
                if (intRestr != 0 && intBzg == CTFSysObj.Bezuege.bzgdat)
                {
                    strRestr = MakeRestr(intRestr);
                    if (strRestr != "")
                    {
                        //And/where
                        strRestr = Strings.Trim(strRestr);
                        // Only the bzgdat query reaches this point, and it already has WHERE, so
                        // the trimmed "and ..." is appended as is. Without a where clause, Right
                        // drops the leading "and", giving "where SYSTEMAbfrageZuTabelle.SUBSTMAN =
                        // true".
                        if (strSQLAll.IndexOf(" where ", StringComparison.Ordinal) == -1 && strSQLAll.IndexOf(" WHERE ", StringComparison.Ordinal) == -1)
                            strRestr = "where " + Strings.Right(strRestr, strRestr.Length - 3);
                        strSQLAll = strSQLAll + strRestr;
                    }
                }

                conSys = MAllgemein.dwObjects.GetSysDB(MAllgemein.Session.User, MAllgemein.Session.Password, MAllgemein.Session.QuelleSystemdaten, MAllgemein.Session.Arbeitsgruppendatei);

                if (MAllgemein.Session.ABSErsetzen)
                {

                    // The SQL spells these names in other letter cases, so the rename only takes
                    // effect if glErsetzen matches without regard to case.
                    strSQLAll = MAllgemein.dwString.glErsetzen(strSQLAll, "SystemTabellen", "ABTabellen", 1, -1, false);
                    // Only the data-area query joins the query tables, so only it needs those two
                    // renames.
                    if (intBzg == CTFSysObj.Bezuege.bzgdat)
                    {
                        strSQLAll = MAllgemein.dwString.glErsetzen(strSQLAll, "SystemAbfragen", "ABAbfragen", 1, -1, false);
                        strSQLAll = MAllgemein.dwString.glErsetzen(strSQLAll, "SystemAbfrageZuTabelle", "ABAbfrageZuTabelle", 1, -1, false);
                    }
                }

                if (MAllgemein.dwDB.OeffneRecordset(ref rstSys, ref conSys, strSQLAll, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                {

                    while (!rstSys.EOF)
                    {
                        Tab = new CTFTab();
                        // Init reads the fields of the recordset's current row before MoveNext
                        // advances.
                        Tab.Init(rstSys);
                        Add(Tab);
                        rstSys.MoveNext();
                    }
                    // The recordset is closed only when OeffneRecordset reported success.
                    rstSys.Close();
                    rstSys = null;
                }
                // The connection is closed even when the recordset failed to open, but not when an
                // exception skips here; any tables already added stay in the list.
                if (conSys != null)
                {
                    conSys.Close();
                    conSys = null;
                }
            }
            catch (Exception exc)
            {
                ErrorF.Show(
                    MessageTyp.MessageBox, cProjectName, cClassName,
                    ErrorF.GetCalledMethod(cClassName, 1),
                    exc, cMessageBoxAppKey);
            }
		}

		/// <summary>
		/// FuerAuswahl goes to the form's Init; the dialog opens only if Init returns true.
		/// </summary>
		public void ShowLst(bool FuerAuswahl = false)
		{
			try
			{
				frmTabLst frmLst = new frmTabLst();
				var _with1 = frmLst;
				if (_with1.Init(this, FuerAuswahl))
					_with1.ShowDialog();
			}
			catch (Exception exc)
			{
				ErrorF.Show(
					MessageTyp.MessageBox, cProjectName, cClassName,
					ErrorF.GetCalledMethod(cClassName, 1),
					exc, cMessageBoxAppKey);
			}
		}
	}
}
