using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Function;
using DrataTec.Constants;
using DrataTec.Formulare;
using ADODB;
using static DrataTec.Function.MAllgemein;

namespace DrataTec.Components
{
    /// <summary>
    /// Class for managing Evratix Datasets.
    /// </summary>
	internal class CTFDat
	{
		/// <summary>
		/// Holds one row of SYSTEMABFRAGEN, or of the AB table when Session.ABSErsetzen is set. All
		/// values are read-only from outside, and only Init changes them.
		/// </summary>
		private int mlngID;
		private string mstrIntName;
		private string mstrBesond;
		private string mstrDispName;
		private string mstrSelect;
		private string mstrFrom;
		private bool mbFilt;
		private bool mbSubst;
        private string mProgramm;

		//Standard-Konstruktor
		public CTFDat() : base()
		{
			// These defaults remain until Init reads a row, including when Create finds no match.
			mlngID = 0;
			mstrIntName = "";
			mstrBesond = "";
			mstrDispName = "";
			mstrSelect = "";
			mstrFrom = "";
			mbFilt = false;
			mbSubst = false;
            mProgramm = "";
				
		}

        #region Properties
		/// <summary>
		/// Returns the ID (Primary Key) of the Dataset.
		/// </summary>
        /// <returns>Int.</returns>
		public int ID
		{
			get
			{
				return mlngID;
			}
		}

        /// <summary>
        /// Returns the internal Name of the Dataset.
        /// </summary>
        /// <returns>String</returns>
		public string IntName
		{
			get
			{
				return mstrIntName;
			}
		}

        /// <summary>
        /// Returns extra information on Dataset.
        /// </summary>
        /// <returns>String</returns>
		public string Besonderheiten
		{
			get
			{
				return mstrBesond;
			}
		}

        /// <summary>
        /// Returns Display Name of Dataset.
        /// </summary>
        /// <returns>String</returns>
		public string DispName
		{
			get
			{
				return mstrDispName;
			}
		}

        /// <summary>
        /// Returns the SQL Select statement of this dataset.
        /// </summary>
        /// <returns>String</returns>
		public string SelectAnweisung
		{
			get
			{
				return mstrSelect;
			}
		}

        /// <summary>
        /// Returns the SQL From statement of this dataset.
        /// </summary>
        /// <returns>String</returns>
		public string FromAnweisung
		{
			get
			{
				return mstrFrom;
			}
		}

        /// <summary>
        /// Returns info on whether Dataset is for filters or not.
        /// </summary>
        /// <returns>True or False.</returns>
		public bool FuerFilter
		{
			get
			{
				return mbFilt;
			}
		}

        /// <summary>
        /// Returns info on whether Dataset is for search/replace or not.
        /// </summary>
        /// <returns>True or False.</returns>
		public bool FuerSuchenErsetzen
		{
			get
			{
				return mbSubst;
			}
		}

        /// <summary>
        /// Returns name of the using Program.
        /// </summary>
        /// <returns>String</returns>
		public string Programm
		{
			get
			{
				return mProgramm;
			}
		}
        #endregion
        #region Local Functions

        /// <summary>
        /// The private helpers open lists related to this query. Their errors go to the debug
        /// console, not to a message box, so the user sees nothing.
        /// </summary>
        private void ShowForms()
		{
			try
			{
				CTFSysObj oSys = new CTFSysObj();        //Class holding all evratix Meta Data
				// bzgdat asks for the forms related to this dataset's ID.
				CTFFrms oFrms = oSys.GetFrmLst(CTFSysObj.Bezuege.bzgdat, mlngID);

				oFrms.ShowLst();
			}
			catch (Exception e)
			{
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
			}
		}

        private void ShowTabs()
        {
            try
            {
                CTFSysObj oSys = new CTFSysObj();        //Class holding all evratix Meta Data
                CTFTabs oTabs =
                    oSys.GetTabLst(CTFSysObj.Bezuege.bzgdat, mlngID);

                oTabs.ShowLst();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        } 

        private void ShowFields()
        {
            try
            {
                CTFSysObj oSys = new CTFSysObj();        //Class holding all evratix Meta Data
                CTFFlds oFlds =
                    oSys.GetFldLst(CTFSysObj.Bezuege.bzgdat, mlngID);

                oFlds.ShowLst(false, true);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        } 
        #endregion
        #region Public

        /// <summary>
        /// Creates a Dataset with the given Primary Key.
        /// </summary>
        /// <param name="lngKeyID">Primary Key to be used.</param>
        /// <returns>True if successful, means the Dataset can be found.</returns>
        internal bool Create(int lngKeyID)
        {
            // The method returns true once the query has opened, even if no row matches. In that
            // case Init leaves every value at its default.
            Connection dbSys = null;            //Connection to Evratix Database
            try
            {
                Recordset mrsDatObj = null;         //Recordset with all datasets

                string strSQL = "";

                dbSys = dwObjects.GetSysDB(Session.User, Session.Password, Session.QuelleSystemdaten, Session.Arbeitsgruppendatei);

                if (dbSys != null)
                {
                    // %1 is filled with the key. For example, 42 gives "Select * from
                    // SYSTEMABFRAGEN where SYSABFID = 42".
                    strSQL = dwString.glErsetzeArgs(cSQLBasis, lngKeyID);

                    // With ABSErsetzen, glErsetzen is asked to swap SystemAbfragen for ABAbfragen
                    // in the SQL text.
                    if (Session.ABSErsetzen) strSQL = dwString.glErsetzen(strSQL, "SystemAbfragen", "ABAbfragen");

                    if (dwDB.OeffneRecordset(ref mrsDatObj, ref dbSys, strSQL, CursorTypeEnum.adOpenKeyset,
                                             LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        // Only the current, first row is read. SYSABFID is the key, so at most one
                        // row is expected.
                        Init(mrsDatObj);

                        // Init never closes the recordset, so the caller closes it here.
                        mrsDatObj.Close();
                        mrsDatObj = null;

                        return true;
                    }
                    else return false;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
            finally
            {
                if (dbSys != null && dbSys.State != (int)ObjectStateEnum.adStateClosed) dbSys.Close();
                dbSys = null;
            }

            return false;
        }

        /// <summary>
        /// Initializes a Dataset with values from given Recordset.
        /// </summary>
        /// <param name="rsDat">Recordset used for initialization, must be of the right type.</param>
        internal void Init(Recordset rsDat)
        {
            try
            {
                // A null or empty recordset leaves all values unchanged.
                if (rsDat == null) return;
                if (rsDat.EOF) return;

                Recordset rsD = rsDat;

                // The ID is read first and outside the inner try. A missing or null SYSABFID
                // therefore aborts the whole Init.
                mlngID = Conversions.ToInteger(rsD.Fields["SYSABFID"].Value);
                
                // ABFRAGENAME has its own try, so a missing or unreadable column gives an empty
                // name instead of stopping the remaining fields.
                try
                {
                    if (Information.IsDBNull(rsD.Fields["ABFRAGENAME"].Value))
                        mstrIntName = "";
                    else
                    {
                        mstrIntName = dwSQL.glDBValueToString(rsD.Fields["ABFRAGENAME"]);
                    }
                }
                catch (Exception)
                {
                    mstrIntName = "";
                }
                
                // Any failure from here on stops Init at that field. Later fields keep their
                // previous values, and the error appears in a message box.
                mstrBesond = dwSQL.glDBValueToString(rsD.Fields["Besonderheiten"]);
                mstrDispName = dwSQL.glDBValueToString(rsD.Fields["ABFRDISPLAY"]);
                mstrSelect = dwSQL.glDBValueToString(rsD.Fields["SelectAnweisung"]);
                mstrFrom = dwSQL.glDBValueToString(rsD.Fields["FromAnweisung"]);
                // Conversions.ToBoolean throws on a database null, so a null FILT or SUBSTMAN ends
                // Init here.
                mbFilt = Conversions.ToBoolean(rsD.Fields["FILT"].Value);
                mbSubst = Conversions.ToBoolean(rsD.Fields["SUBSTMAN"].Value);

                // Only the local alias is dropped. The caller still owns the recordset, closes it
                // and moves to the next row.
                rsD = null;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
		}

        /// <summary>
        /// Shows the Property Form.
        /// </summary>
        public void ShowProperties()
        {
            try
            {
                // The dialog is modal and opens only if the form's Init accepts this dataset.
                frmDatProp fForm = new frmDatProp();      //Class for handling of the Dataset Property Form

                //Create Property Form
                if (fForm.Init(this)) fForm.ShowDialog();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        } 
        #endregion

        /// <summary>
        /// Error values for this class.
        /// </summary>
        public enum eeErrorCTFDat
        {
            eeBaseCTFDat = 15220
        } 

        #region private Constants

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "TFDat";

        /// <summary>
        /// SQL String for one dataset.
        /// </summary>
		private const string cSQLBasis = "Select * from SYSTEMABFRAGEN where SYSABFID = %1"; 

        #endregion
    }

    /// <summary>
    /// This is the list of datasets filled by Create. Create appends and never clears, so calling
    /// it twice on one instance adds the rows again.
    /// </summary>
    internal class CTFDats : List<CTFDat>
	{
		//Objektvariablen
		private CTFDat mSelItem;
		/// <summary>
		/// This text names the form, table or field the list was limited to. It stays empty for an
		/// unrestricted list, because only those three branches set it.
		/// </summary>
		private string mstrResDisp;
		private string mStrBearb;

        #region Private Constants

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "CTFDats";

        /// <summary>
        /// SQL String for all datasets.
        /// </summary>
		private const string cSQLSelect = "Select DISTINCTROW SYSTEMABFRAGEN.*";
        /// <summary>
        /// SQL String for a list of all datasets.
        /// </summary>
		private const string cSQLFuerAlle = "Select DISTINCTROW SYSTEMABFRAGEN.* from SYSTEMABFRAGEN where SYSTEMABFRAGEN.SICHTBAR = true"; 
        /// <summary>
        /// SQL String for all datasets based on a form.
        /// </summary>
        private const string cSQLFuerFrm = "Select DISTINCTROW SYSTEMABFRAGEN.* FROM SYSTEMAbfragen INNER JOIN (SYSTEMFormulare INNER JOIN SYSTEMFormularZuAbfrage ON SYSTEMFormulare.SYSFORMID = SYSTEMFormularZuAbfrage.ZUFormular) ON SYSTEMAbfragen.SYSABFID = SYSTEMFormularZuAbfrage.ZUAbfrage WHERE SYSTEMFormulare.SYSFORMID=%1";
        /// <summary>
        /// SQL String for all datasets based on a field.
        /// </summary>
        private const string cSQLFuerFld = "Select DISTINCTROW SYSTEMABFRAGEN.* FROM SYSTEMAbfragen INNER JOIN ((SYSTEMTabellen INNER JOIN SYSTEMFelder ON SYSTEMTabellen.SYSTABID = SYSTEMFelder.RELZUTAB) INNER JOIN SYSTEMAbfrageZuTabelle ON SYSTEMTabellen.SYSTABID = SYSTEMAbfrageZuTabelle.ZUTabelle) ON SYSTEMAbfragen.SYSABFID = SYSTEMAbfrageZuTabelle.ZUAbfrage WHERE Not SYSTEMAbfragen.ABFRDisplay Is Null AND SYSTEMFelder.SYSFELDID=%1";
        /// <summary>
        /// SQL String for all datasets based on a table.
        /// </summary>
        private const string cSQLFuerTab = "Select DISTINCTROW SYSTEMABFRAGEN.* FROM SYSTEMTabellen INNER JOIN (SYSTEMAbfragen INNER JOIN SYSTEMAbfrageZuTabelle ON SYSTEMAbfragen.SYSABFID = SYSTEMAbfrageZuTabelle.ZUAbfrage) ON SYSTEMTabellen.SYSTABID = SYSTEMAbfrageZuTabelle.ZUTabelle WHERE Not SYSTEMAbfragen.ABFRDisplay Is Null AND SYSTEMTabellen.SYSTABID=%1";

        #endregion

        #region Standard

        /// <summary>
        /// Standard Constructor.
        /// </summary>
        public CTFDats()
        {
            mSelItem = null;
            mstrResDisp = "";
            mStrBearb = "";
        }

        #endregion
        #region Properties
        /// <summary>
        /// Returns the selected Dataset from the current List.
        /// </summary>
        /// <returns>CTFDat or Nothing.</returns>
        public CTFDat SelectedItem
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

        /// <summary>
        /// Returns text on current restriction of list.
        /// </summary>
        /// <returns>String.</returns>
        internal string DispRestriction
        {
            get
            {
                return mstrResDisp;
            }
        } 

        #endregion
        #region Local functions

        //Create SQL Statement with Parameters
		private string MakeRestr(CTFSysObj.RestrDatList intRestr)
		{
			//String holding Return value
			string strTmp;

			try
			{
				strTmp = "";
				// Each set flag adds one condition with a leading " and ", so the result can
				// follow an existing WHERE. For example, DatOnlyFiltMan | DatNotSubstMan gives "
				// and FILT = true and SUBSTMAN = False". Setting both flags of a pair adds both
				// conditions, which then match no row.
				if ((intRestr & CTFSysObj.RestrDatList.DatOnlyFiltMan) != 0) strTmp = strTmp + " and FILT = true";
				if ((intRestr & CTFSysObj.RestrDatList.DatNotFiltMan) != 0) strTmp = strTmp + " and FILT = False";
				if ((intRestr & CTFSysObj.RestrDatList.DatOnlySubstMan) != 0) strTmp = strTmp + " and SUBSTMAN = true";
				if ((intRestr & CTFSysObj.RestrDatList.DatNotSubstMan) != 0) strTmp = strTmp + " and SUBSTMAN = False";

				return strTmp;
			}
			catch (Exception e)
			{
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
			}
            // This is reached only after an error, and the list is then built without the extra
            // conditions.
            return "";
		} 
        #endregion
        #region Public
        /// <summary>
        /// Creates a List of Datasets, restricted through ANY param.
        /// </summary>
        /// <param name="intBzg">Relation to be restricted to.</param>
        /// <param name="lngKeyID">Primary Key.</param>
        /// <param name="intRestr">Additional Restrictions.</param>
        public void Create(CTFSysObj.Bezuege intBzg, int lngKeyID, CTFSysObj.RestrDatList intRestr)
        {
            try
            {
                Connection dbSys = null;        //Connection to Evratix Database
                Recordset mrsList = null;       //Recordset for list.
                CTFSysObj oSys = null;         //Class holding all evratix Meta Data
                CTFDat oDat = null;            //temp. Class 

                string strSQL = "";     //temp. SQL
                string strSQLRest = ""; //resctricting SQL

                // The metadata object is used here only to look up the display name for
                // DispRestriction.
                oSys = new CTFSysObj();
                //Create Metadata
                oSys.Create(Session.User,
                            Session.Password,
                            Session.AktProjekt,
                            Session.QuelleManager,
                            Session.QuelleSystemdaten,
                            Session.Arbeitsgruppendatei,
                            Session.ABSErsetzen);

                //Check for restriction and create SQL statement
                switch (intBzg)
                {
                    // Unrestricted lists include only visible queries (SICHTBAR = true). A Bezuege
                    // value outside these four cases leaves strSQL empty.
                    case CTFSysObj.Bezuege.KeinBzg: strSQL = cSQLFuerAlle; break;
                    case CTFSysObj.Bezuege.BzgFrm:
                        // For example, key 12 turns "SYSFORMID=%1" into "SYSFORMID=12". The form
                        // query does not filter on SICHTBAR or ABFRDisplay.
                        strSQL = dwString.glErsetzeArgs(cSQLFuerFrm, lngKeyID);
                        mstrResDisp = "Formular: '" + oSys.get_Formular(lngKeyID).DispName + "'";
                        break;
                    case CTFSysObj.Bezuege.BzgTab:
                        // Table and field lists skip queries without ABFRDisplay. DISTINCTROW
                        // stops a query from appearing once per joined row.
                        strSQL = dwString.glErsetzeArgs(cSQLFuerTab, lngKeyID);
                        mstrResDisp = "Tabelle: '" + oSys.get_Tabelle(lngKeyID).DispName + "'";
                        break;
                    case CTFSysObj.Bezuege.BzgFld:
                        // A field is matched through the table it belongs to, so every query tied
                        // to that table is listed.
                        strSQL = dwString.glErsetzeArgs(cSQLFuerFld, lngKeyID);
                        mstrResDisp = "Feld: '" + oSys[lngKeyID].DispName + "'";
                        break;
                }

                //Check for node restriction
                if (intRestr != 0)
                {
                    strSQLRest = MakeRestr(intRestr);
                    if (strSQLRest != "")
                    {
                        strSQLRest = Strings.Trim(strSQLRest);
                        // Every base query already contains a WHERE, found without regard to case,
                        // so the conditions are appended as they are. Without one, Mid from
                        // position 4 drops the leading "and". For example, "and FILT = true"
                        // becomes "where  FILT = true".
                        if (Strings.InStr(strSQL, " where ", CompareMethod.Text) == 0)
                            strSQLRest = "where " + Strings.Mid(strSQLRest, 4);
                        strSQL = strSQL + " " + strSQLRest;
                    }
                }

                //Create List
                dbSys = dwObjects.GetSysDB(Session.User, Session.Password, Session.QuelleSystemdaten, Session.Arbeitsgruppendatei);
                if (dbSys != null)
                {
                    // Table names are swapped after the restriction has been added, so the whole
                    // statement is handled at once. Only the form query uses the form tables,
                    // which explains the BzgFrm check.
                    if (Session.ABSErsetzen)
                    {
                        if (intBzg == CTFSysObj.Bezuege.BzgFrm)
                        {
                            strSQL = dwString.glErsetzen(strSQL, "SystemFormulare", "ABFormulare");
                            strSQL = dwString.glErsetzen(strSQL, "SystemFormularZuAbfrage", "ABFormularZuAbfrage");
                        }
                        strSQL = dwString.glErsetzen(strSQL, "SystemAbfragen", "ABAbfragen");
                        strSQL = dwString.glErsetzen(strSQL, "SystemAbfrageZuTabelle", "ABAbfrageZuTabelle");
                        strSQL = dwString.glErsetzen(strSQL, "SystemFelder", "ABFelder");
                        strSQL = dwString.glErsetzen(strSQL, "SystemTabellen", "ABTabellen");
                    }

                    if (dwDB.OeffneRecordset(ref mrsList, ref dbSys, strSQL, CursorTypeEnum.adOpenKeyset,
                                             LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        // An empty result adds nothing and does not clear entries already in the
                        // list.
                        if (!(mrsList.EOF))
                        {
                            while (!mrsList.EOF)
                            {
                                oDat = new CTFDat();
                                // Init reads only the current row, and MoveNext advances the
                                // shared cursor.
                                oDat.Init(mrsList);
                                this.Add(oDat);
                                mrsList.MoveNext();
                            }
                        }
                        mrsList.Close();
                        mrsList = null;
                    }
                    dbSys.Close();
                    dbSys = null;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }

        /// <summary>
        /// Shows the List of Datasets in a form.
        /// </summary>
        /// <param name="FuerAuswahl">True for choosing one Dataset.</param>
        public void ShowLst(bool FuerAuswahl)
        {
            try
            {
                frmDatLst fFrm = new frmDatLst();

                // The dialog opens modally, and only when the form's Init accepts the list.
                if (fFrm.Init(this, FuerAuswahl)) fFrm.ShowDialog();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        } 
        #endregion
	}
}
