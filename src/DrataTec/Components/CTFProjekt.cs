/*
 * Loads one project's record from the TIFF_PROJEKT table into read-only fields and shows them in a
 * properties dialog. Create opens the TIFF database with the session's user, password, source and
 * workgroup file, builds a query from cSQLBasis for the given name, and hands the first row to
 * Init. Init copies each column into a field and builds the project's .mdb path, then reads that
 * file's size and last write time from disk. ShowProperties passes the filled object to
 * frmProjProp. Each public method reports its exceptions through ErrorF.Show and does not rethrow,
 * so a failed load leaves the constructor's defaults or a partly filled object.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Formulare;

namespace DrataTec.Components
{
    internal class CTFProjekt
    {
        /// <summary>
        /// Name, full path and folder are derived from the record, while size and last change come
        /// from the .mdb file itself at the end of Init.
        /// </summary>
        private string mstrName;
        private string mstrFullName;
        private string mstrFullPath;
        private string mstrPath;
        private double mdblGroesse;
        private DateTime mdatLstChng;

        /// <summary>
        /// Raw column values from the project row, kept as strings exactly as glDBValueToString
        /// returns them.
        /// </summary>
        private string mstrProjektLW;
        private string mstrVHilfe;
        private string mstrVStab;
        private string mstrVSTRASE;
        private string mstrPHILFE;
        private string mstrPSTAB;
        private string mstrPSTRASE;
        private string mstrUHILFE;
        private string mstrUSTAB;
        private string mstrLBILDER;
        private string mstrLTOPO;

        private int mlngID;
        private string mstrFlieri;
        private string mstrBeschreibung;
        private string mstrBildPath;
        private string mstrTopoPath;
        private string mstrAnlageVon;
        private string mstrPW;
        private DateTime mdatAnlageAm;
        private DateTime mdatAnlageUm;
        private string mstrReorgVon;
        private DateTime mdatReorgAm;
        private DateTime mdatReorgUm;

        #region "Constants"
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "TFProjekt";
        /// <summary>
        /// %1 is replaced by the project name, and the constant FAVORIT column supplies the value
        /// Init reads as Favorit, so rows loaded through Create count as favourites.
        /// </summary>
        private const string cSQLBasis = "Select *, true as FAVORIT from TIFF_PROJEKT where P_NAME='%1'";
        private const string cSQLZugang = "Select ZUGANG from TIFF_PB where PNR =%1 and BENUTZER ='%2'";
        #endregion

        #region "Members Media / Properties"

        public string Name
        {
            get => mstrName;
        }

        public string NameLang
        {
            get => mstrFullName;
        }

        public string Beschreibung
        {
            get => mstrBeschreibung;
        }

        public string FullPath
        {
            get => mstrFullPath;
        }

        public string NurPath
        {
            get => mstrPath;
        }

        public DateTime LastChange
        {
            get => mdatLstChng;
        }

        public double FileSize
        {
            get => mdblGroesse;
        }

        public string Fliessrichtung
        {
            get => mstrFlieri;
        }

        public int ID
        {
            get => mlngID;
        }

        public string BildPfad
        {
            get => mstrBildPath;
        }

        public string TopoPfad
        {
            get => mstrTopoPath;
        }

        public string AnlageVon
        {
            get => mstrAnlageVon;
        }

        public DateTime AnlageAm
        {
            get => mdatAnlageAm;
        }

        public DateTime AnlageUm
        {
            get => mdatAnlageUm;
        }

        public string ReorgVon
        {
            get => mstrReorgVon;
        }

        public DateTime ReorgAm
        {
            get => mdatReorgAm;
        }

        public DateTime ReorgUm
        {
            get => mdatReorgUm;
        }

        public string Password
        {
            get => mstrPW;
        }

        public string ProjektLW
        {
            get => mstrProjektLW;
        }

        public string VHilfe
        {
            get => mstrVHilfe;
        }

        public string VStab
        {
            get => mstrVStab;
        }

        public string VStrase
        {
            get => mstrVSTRASE;
        }

        public string PHilfe
        {
            get => mstrPHILFE;
        }

        public string PStab
        {
            get => mstrPSTAB;
        }

        public string PStrase
        {
            get => mstrPSTRASE;
        }

        public string UHilfe
        {
            get => mstrUHILFE;
        }

        /// <summary>
        /// Only property with a setter; Init always overwrites it with J or N.
        /// </summary>
        public string ustab
        {
            get => mstrUSTAB;
            set => mstrUSTAB = value;
        }

        public string LBilder
        {
            get => mstrLBILDER;
        }

        public string LTopo
        {
            get => mstrLTOPO;
        }
        #endregion

        #region "Standard Methods"

        /// <summary>
        /// Strings start empty so the getters do not return null before Create or Init runs; the
        /// DateTime fields keep their default, DateTime.MinValue.
        /// </summary>
        public CTFProjekt()
        {
            // Nicht initialisierte Strings
            mstrName = "";
            mstrFullName = "";
            mstrFullPath = "";
            mstrPath = "";
            mdblGroesse = 0;
            mstrProjektLW = "";
            mstrVHilfe = "";
            mstrVStab = "";
            mstrVSTRASE = "";
            mstrPHILFE = "";
            mstrPSTAB = "";
            mstrPSTRASE = "";
            mstrUHILFE = "";
            mstrUSTAB = "";
            mstrLBILDER = "";
            mstrLTOPO = "";
            mlngID = 0;
            mstrFlieri = "";
            mstrBeschreibung = "";
            mstrBildPath = "";
            mstrTopoPath = "";
            mstrAnlageVon = "";
            mstrPW = "";
            mstrReorgVon = "";
        }

        #endregion

        #region "Public Methods"

        /// <summary>
        ///     Erzeugt das Projektobjekt aus der Tabelle in der System.mdb
        /// </summary>
        /// <param name="ProjektName">Name des Projekts (ohne .mdb!)</param>
        /// <remarks></remarks>
        public void Create(string ProjektName)
        {
            try
            {
                // Both objects are declared inside the try, so the catch cannot close them when a
                // call fails part way.
                ADODB.Connection dbTIFF = null;
                ADODB.Recordset rstTiff = null;
                string strSQL = "";

                // Projektliste aufmachen
                dbTIFF = Function.MAllgemein.dwObjects.GetTiffDB(Function.MAllgemein.Session.User, Function.MAllgemein.Session.Password, Function.MAllgemein.Session.QuelleManager, Function.MAllgemein.Session.Arbeitsgruppendatei);
                // Single quotes are doubled so a name like O'Brien stays inside the SQL string
                // literal as O''Brien; a null name is passed on as null.
                strSQL = Function.MAllgemein.dwString.glErsetzeArgs(cSQLBasis, ProjektName?.Replace("'", "''"));

                // The recordset is closed only when OeffneRecordset reports success.
                if (Function.MAllgemein.dwDB.OeffneRecordset(ref rstTiff, ref dbTIFF, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
                {
                    // Only the first matching row is used; with no match Init is skipped and the
                    // object keeps its previous values.
                    if (!rstTiff.EOF)
                        Init(rstTiff);

                    rstTiff.Close();
                    rstTiff = null;
                }

                // Schliessen
                if (dbTIFF != null)
                {
                    // The connection is closed after the recordset, in the reverse order of
                    // opening.
                    dbTIFF.Close();
                    dbTIFF = null;
                }
            }
            catch (Exception ex)
            {
                // Standard error pattern: record the error, show a message box naming class and
                // calling method, then clear it, so the caller sees no exception.
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads the row the recordset is currently positioned on, so the caller must check EOF
        /// first. The row needs every column named below, including Favorit unless bBerlin is set.
        /// </summary>
        public void Init(ADODB.Recordset rsProjekt)
        {
            try
            {
                ADODB.Recordset rstTiff = rsProjekt;

                // A failing conversion here or further down jumps to the catch and leaves all
                // later fields at their earlier values.
                mlngID = Conversions.ToInteger(rstTiff.Fields["PNR"].Value);
                mstrFullName = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_LANG"]);
                mstrFlieri = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["FlieRi"]);
                mstrBildPath = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["VBilder"]);
                mstrTopoPath = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["VTOPO"]);
                mstrAnlageVon = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["B_ERST"]);
                // A DB null date becomes DateTime.MinValue, so a project with no D_ERST shows
                // MinValue rather than failing the conversion. Both IIf branches are evaluated,
                // which is harmless here because both are plain values.
                mdatAnlageAm = Conversions.ToDate(Interaction.IIf(!Information.IsDBNull(rstTiff.Fields["D_ERST"].Value), rstTiff.Fields["D_ERST"].Value, DateTime.MinValue));
                mdatAnlageUm = Conversions.ToDate(Interaction.IIf(!Information.IsDBNull(rstTiff.Fields["Z_ERST"].Value), rstTiff.Fields["Z_ERST"].Value, DateTime.MinValue));
                mstrReorgVon = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["B_KOMP"]);
                mdatReorgAm = Conversions.ToDate(Interaction.IIf(!Information.IsDBNull(rstTiff.Fields["D_KOMP"].Value), rstTiff.Fields["D_KOMP"].Value, DateTime.MinValue));
                mdatReorgUm = Conversions.ToDate(Interaction.IIf(!Information.IsDBNull(rstTiff.Fields["Z_KOMP"].Value), rstTiff.Fields["Z_KOMP"].Value, DateTime.MinValue));
                mstrBeschreibung = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["BESCHREIB"]);
                mstrPW = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_PASS"]);

                // P_VERZ is joined directly without a separator, so folder C:\Proj\ and name Kanal
                // give C:\Proj\Kanal.mdb, while C:\Proj would give C:\ProjKanal.mdb.
                mstrFullPath = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_VERZ"]) + Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_NAME"]) + ".mdb";
                mstrPath = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_VERZ"]);
                mstrProjektLW = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["P_LAUF"]);
                mstrVHilfe = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["VHilfe"]);
                mstrVStab = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["VStab"]);
                mstrVSTRASE = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["VStrase"]);
                mstrPHILFE = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["PHilfe"]);
                mstrPSTAB = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["PStab"]);
                mstrPSTRASE = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["PStrase"]);
                mstrUHILFE = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["UHilfe"]);

                // When bBerlin is set, ustab is always J and the Favorit column is not read.
                if (Function.MAllgemein.bBerlin)
                {
                    mstrUSTAB = "J";
                }
                else
                {
                    // Any value Conversions.ToBoolean accepts as true maps to J; everything else
                    // maps to N.
                    if (Conversions.ToBoolean(rstTiff.Fields["Favorit"].Value))
                        mstrUSTAB = "J";
                    else
                    {
                        mstrUSTAB = "N";
                    }
                }

                mstrLBILDER = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["LBilder"]);
                mstrLTOPO = Function.MAllgemein.dwSQL.glDBValueToString(rstTiff.Fields["LTopo"]);
                // Only the local reference is cleared; the recordset belongs to the caller, who
                // closes it.
                rstTiff = null;
                

                // The name is taken from the built path rather than from P_NAME, so
                // C:\Proj\Kanal.mdb gives Kanal.
                mstrName = System.IO.Path.GetFileNameWithoutExtension(mstrFullPath);
                // FileInfo.Length throws FileNotFoundException when the .mdb is missing. The catch
                // then reports it, Name is already set, and size and last change keep their old
                // values.
                var projFile = new System.IO.FileInfo(mstrFullPath);
                mdblGroesse = projFile.Length;
                mdatLstChng = projFile.LastWriteTime;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The dialog is shown modally and only when frmProjProp.Init accepts this object.
        /// </summary>
        public void ShowProperties()
        {
            try
            {
                var propDlg = new frmProjProp();

                if (propDlg.Init(this))
                {
                    propDlg.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
        #endregion

        /// <summary>
        /// Error codes for this class start at 15310. Following members count up implicitly, so
        /// eeProjTabNoMatch is 15311 and eeFileNotExist is 15312.
        /// </summary>
        public enum eeErrorCTFProjekt : int
        {
            /// <summary>
            /// Fehlercode Klasse TFProjekt (15.310)
            /// </summary>
            /// <remarks></remarks>
            eeBaseCTFProjekt = 15310,

            eeProjTabNoMatch,

            eeFileNotExist
        }
    }
}
