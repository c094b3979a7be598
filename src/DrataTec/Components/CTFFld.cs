using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Formulare;
using ADODB;
using static DrataTec.Function.MAllgemein;

namespace DrataTec.Components
{
    /// <summary>
    /// Class for handling Evratix Field.
    /// </summary>
    internal class CTFFld
    {
        public enum eeErrorCTFFld
        {
            eeBaseCTFFld = 15200,
        }

        #region Private Constants

        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "CTFFld";

        /// <summary>
        /// SQL String for one field.
        /// </summary>
        private const string cSQLBasis = "Select SYSTEMFELDER.* from SYSTEMFELDER where SYSFELDID=%1";
        /// <summary>
        /// SQL String for fields with Reservation Field property.
        /// </summary>
        private const string cSQLRsvFld = "Select SYSFELDID, LANGTEXT, TITEL1, TITEL2, BREITE from RESERVEFelder where SYSFELDID = %1";
        
        #endregion

        #region Private Variables

        //Objektvariablen
        private CTFTab mtfTab;
        /// <summary>
        /// Holds one row of SYSTEMFELDER, or of ABFelder when Session.ABSErsetzen is set. DispName
        /// may be replaced by the project's reserve field text, while DefaultDispName keeps the
        /// system text.
        /// </summary>
        private string mstrIntName;
        private string mstrDispName;
        private string mstrDefDispName;
        private string mstrTyp;
        private string mstrBesond;
        private string mstrEing;
        private string mstrTabKurzText;
        //Integer
        private int mlngID;
        private int mlngTabID;
        private short mintStellen;
        private short mintNK;

        //Flags
        private bool mbDupl;
        private bool mbSubst;
        private bool mbRsvFld;
        #endregion

        #region Standard

        //Standard-Konstruktor
        public CTFFld() : base()
        {
            // mtfTab stays null until Tabelle is first read.
            mtfTab = null;
            mstrIntName = "";
            mstrDispName = "";
            mstrDefDispName = "";
            mstrTyp = "";
            mstrBesond = "";
            mstrEing = "";
            mstrTabKurzText = "";
            mlngID = 0;
            mlngTabID = 0;
            mintStellen = 0;
            mintNK = 0;
            mbDupl = false;
            mbSubst = false;
            mbRsvFld = false;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns Table of Field.
        /// </summary>
        /// <returns>CTFTab.</returns>
        public CTFTab Tabelle
        {
            get
            {
                // The table is loaded on first access and cached whatever Create returns, so the
                // database is queried once per field. Init does not reset this cache, so a field
                // initialised again keeps the table it loaded earlier.
                if (mtfTab == null)
                {
                    mtfTab = new CTFTab();
                    mtfTab.Create(mlngTabID);
                }

                return mtfTab;
            }
        }

        /// <summary>
        /// Returns ID (Primary Key) of Field.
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
        /// Returns ID of Table of Field.
        /// </summary>
        /// <returns>Int.</returns>
        public int TabellenID
        {
            get
            {
                return mlngTabID;
            }
        }
        
        /// <summary>
        /// Returns Code Name of this Field.
        /// </summary>
        /// <returns>String.</returns>
        public string IntName
        {
            get
            {
                return mstrIntName;
            }
        }
        
        /// <summary>
        /// Returns Default Display Name of this Field.
        /// </summary>
        /// <returns>String.</returns>
        public string DefaultDispName
        {
            get
            {
                return mstrDefDispName;
            }
        }

        /// <summary>
        /// Returns or sets Display Name of this Field.
        /// </summary>
        /// <returns>String.</returns>
        public string DispName
        {
            get
            {
                return mstrDispName;
            }
            // Setting this changes only the shown name, and DefaultDispName is unaffected.
            set
            {
                mstrDispName = value;
            }
        }
        
        /// <summary>
        /// Returns data Type of this Field.
        /// </summary>
        /// <returns>String.</returns>
        public string Typ
        {
            get
            {
                return mstrTyp;
            }
        }

        /// <summary>
        /// Returns length in characters of field.
        /// </summary>
        /// <returns>String.</returns>
        public short Stellen
        {
            get
            {
                return mintStellen;
            }
        }

        /// <summary>
        /// Returns decimal values of field.
        /// </summary>
        /// <returns>String.</returns>
        public short Nachkomma
        {
            get
            {
                return mintNK;
            }
        }

        /// <summary>
        /// Returns info on whether Field is for duplicating or not.
        /// </summary>
        /// <returns>True or False.</returns>
        public bool FuerDuplizieren
        {
            get
            {
                return mbDupl;
            }
        }
        
        /// <summary>
        /// Returns info on whether Field is for search/replace or not.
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
        /// Returns extra information on Field.
        /// </summary>
        /// <returns>String.</returns>
        public string Besonderheiten
        {
            get
            {
                return mstrBesond;
            }
        }

        /// <summary>
        /// Returns Eingabeunterstützung string of Field.
        /// </summary>
        /// <returns>String.</returns>
        public string Eingabeunterstuetzung
        {
            get
            {
                return mstrEing;
            }
        }
        
        /// <summary>
        /// Returns Short Name of corresponding table.
        /// </summary>
        /// <returns>String.</returns>
        public string TabKurzText
        {
            get
            {
                return mstrTabKurzText;
            }
        }
        
        /// <summary>
        /// Returns info on whether Field is a Reservation Field.
        /// </summary>
        /// <returns>True or False.</returns>
        public bool Reservefeld
        {
            get
            {
                return mbRsvFld;
            }
        }
        #endregion
        #region Private

        //Load Reservation Field Name
        private void GetRsvFld(string strProjekt, int lngID)
        {
            try
            {
                Connection dbProj = null;       //Connection to Project Database
                Recordset mrsFld = null;        //Recordset with field
                string strSQL = "";     //temp. SQL string

                // Without a project there is nothing to look up, so DispName keeps the system
                // text.
                if (strProjekt == "") return;

                //Create Connection
                dbProj = dwObjects.GetProjDB(Session.User, Session.Password, strProjekt);
                // This reads from the project database, not the system database used by Create.
                if (dbProj != null)
                {
                    // Reserve fields share the SYSFELDID of the system field. If no reserve row
                    // exists, DispName stays as Init set it.
                    strSQL = dwString.glErsetzeArgs(cSQLRsvFld, lngID);

                    //Create Recordset with data needed
                    if (dwDB.OeffneRecordset(ref mrsFld, ref dbProj, strSQL, CursorTypeEnum.adOpenKeyset,
                                    LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        //Check for type of Reservation Field and get DisplayName
                        if (!(mrsFld.EOF)) mstrDispName = mrsFld.Fields["LANGTEXT"].Value.ToString();

                        mrsFld.Close();
                        mrsFld = null;
                    }
                    dbProj.Close();
                    dbProj = null;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }

        //Show List of this Fields Datasets
        private void ShowDats()
        {
            try
            {
                CTFSysObj oSys = new CTFSysObj();        //Class holding all evratix Meta Data
                // BzgFld lists the queries tied to this field's table, as built in CTFDats.Create.
                CTFDats oDats =
                    oSys.GetDatLst(CTFSysObj.Bezuege.BzgFld, mlngID);

                oDats.ShowLst(false);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }

        //Show List of this Fields Forms
        private void ShowForms()
        {
            try
            {
                CTFSysObj oSys = new CTFSysObj();        //Class holding all evratix Meta Data
                CTFFrms oFrms =
                    oSys.GetFrmLst(CTFSysObj.Bezuege.BzgFld, mlngID);

                oFrms.ShowLst();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }

        //Show Table-Properties of Fields Table
        private void ShowTab()
        {
            try
            {
                // Reading Tabelle may load the table from the database on first use.
                Tabelle.ShowProperties();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }
        #endregion
        #region Public

        /// <summary>
        /// Creates Field from given Primary Key.
        /// </summary>
        /// <param name="lngKeyID">Primary Key to be used.</param>
        /// <returns>True is Field is found</returns>
        public bool Create(int lngKeyID)
        {
            // The field is loaded from the system database, and the project database may then
            // override its display name.
            try
            {
                Connection dbSys = null;        //Connection to Evratix Database
                Recordset mrsFld = null;        //Recordset with choosen field
                string strSQL = "";     //temp. SQL string


                dbSys = dwObjects.GetSysDB(Session.User, Session.Password, Session.QuelleSystemdaten, Session.Arbeitsgruppendatei);

                if (dbSys != null)
                {
                    strSQL = dwString.glErsetzeArgs(cSQLBasis, lngKeyID);

                    // Only SystemFelder is renamed, the one table this query uses.
                    if (Session.ABSErsetzen) strSQL = dwString.glErsetzen(strSQL, "SystemFelder", "ABFelder");

                    //Create Recordset with choosen field
                    if (dwDB.OeffneRecordset(ref mrsFld, ref dbSys, strSQL, CursorTypeEnum.adOpenKeyset,
                              LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                    {
                        //Initialize Class with data
                        Init(mrsFld);

                        // The reserve lookup below has to run after Init, because Init writes
                        // DispName from LANGTEXT and would overwrite the reserve text. SelProjekt
                        // is preferred over AktProjekt, and with both empty no lookup happens.
                        mrsFld.Close();
                        mrsFld = null;
                    }
                    //Get Info on Reservation Fields
                    if (Session.SelProjekt != "")
                        GetRsvFld(Session.SelProjekt, lngKeyID);
                    else if (Session.AktProjekt != "")
                        GetRsvFld(Session.AktProjekt, lngKeyID);

                    dbSys.Close();
                    dbSys = null;

                }
                // This is reached whenever nothing throws, including when no connection or no
                // matching row was found. Only an exception leads to false.
                return true;    //Exit Function
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
            return false;
        }

        /// <summary>
        /// Initializes Field from given Recordset.
        /// </summary>
        /// <param name="rsFld">Recordset holding a Field.</param>
        public void Init(Recordset rsFld)
        {
            try
            {
                // A null or empty recordset leaves all values unchanged.
                if (rsFld == null) return;
                if (rsFld.EOF) return;

                Recordset rsF = rsFld;

                // RELZUTAB is read first because Tabelle later loads the table by this ID.
                mlngTabID = Conversions.ToInteger(rsF.Fields["RELZUTAB"].Value);
                mlngID = Conversions.ToInteger(rsF.Fields["SYSFELDID"].Value);
                mstrIntName = dwSQL.glDBValueToString(rsF.Fields["FELDNAME"]);
                mstrDispName = dwSQL.glDBValueToString(rsF.Fields["LANGTEXT"]);
                // Both names start from LANGTEXT, and only DispName may be replaced later.
                mstrDefDispName = dwSQL.glDBValueToString(rsF.Fields["LANGTEXT"]);
                mstrTyp = dwSQL.glDBValueToString(rsF.Fields["Feldtyp"]);
                // The checked casts throw OverflowException outside -32768..32767, for example for
                // a size of 40000. Init then stops, and the flags and texts after this line keep
                // their previous values.
                mintStellen = checked((short)dwSQL.glDBValueToNum(rsF.Fields["Feldgröße"]));
                mintNK = checked((short)dwSQL.glDBValueToNum(rsF.Fields["NACH"]));
                mbDupl = Conversions.ToBoolean(rsF.Fields["DUPLMAN"].Value);
                mbSubst = Conversions.ToBoolean(rsF.Fields["SUBSTMAN"].Value);
                mbRsvFld = Conversions.ToBoolean(rsF.Fields["RsvFld"].Value);
                mstrTabKurzText = dwSQL.glDBValueToString(rsF.Fields["KURZTEXT"]);
                mstrBesond = dwSQL.glDBValueToString(rsF.Fields["Besonderheiten"]);

                //Check if Eingabeunterstützung is used
                if ((dwSQL.glDBValueToString(rsF.Fields["HILFEVERZWEIGUNG"]) != "") && (dwSQL.glDBValueToString(rsF.Fields["HILFEVERZWEIGUNG"]) != "%"))
                    mstrEing = rsF.Fields["HILFEVERZWEIGUNG"].Value.ToString();

                // Input support above is kept only when HILFEVERZWEIGUNG is neither empty nor "%",
                // otherwise mstrEing keeps its previous value. Only the local alias is dropped,
                // and the caller closes the recordset.
                rsF = null;

            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }

        /// <summary>
        /// Displays properties of Field.
        /// </summary>
        public void ShowProperties()
        {
            try
            {
                // The dialog is modal and opens only if the form's Init accepts this field.
                frmFldProp fForm = new frmFldProp();      //Class for handling of the Field Property Form

                //Create Property Form
                if (fForm.Init(this)) fForm.ShowDialog();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "Fabrikam-EVRATIX");
            }
        }
        #endregion
    }
}
