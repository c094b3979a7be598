/*
 * Opens connections to Access database files, as ADODB and as ADO.NET OLE DB objects, and shows a
 * few modal forms. The pool, system and project getters fill an empty file argument from the
 * settings in MAllgemein.dwRP and then hand off to GetDB or GetDBAdoNet. Those two try one OLE DB
 * provider and fall back to a second. The project getters first open a pool connection, read the
 * project's folder and name from TIFF_PROJEKT, close that connection, and then open the resulting
 * .mdb path. Each public method catches its own exceptions, reports them through ErrorF.Show, and
 * returns null, false or nothing instead of throwing.
 */
using System;
using System.Data.OleDb;
using ADODB;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Formulare;

namespace DrataTec.Function
{
    // ************************************************************
    // Function: TFObjects
    // ************************************************************
    internal class TFObjects
    {
        /// <summary>
        /// Holds the path last passed to SetzeRegPfad; nothing else in this class reads it.
        /// </summary>
        public string gstrRegOBRODEXRoot;
        /// <summary>
        /// Set by SetzeRegPfad when the path contains "BWB". Nothing in this class ever sets it
        /// back to false.
        /// </summary>
        public bool bBerlin;

        /// <summary>
        /// This constant and cClassName are passed to every ErrorF.Show call, so reported errors
        /// name this project and class.
        /// </summary>
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "TFObjects";

        // ************************************************************
        // Prozedur: SetzeRegPfad()
        // Parameter: strRegPfad (String)
        // Merkt sich den Registry-Pfad und lädt die benötigten DLLs.
        // ************************************************************
        public void SetzeRegPfad(string strRegPfad)
        {
            try
            {
                // The path is stored before anything that can throw, so it is kept even if loading
                // a DLL fails later.
                gstrRegOBRODEXRoot = strRegPfad;

                // InStr with CompareMethod.Binary is case-sensitive and matches anywhere in the
                // path, so "…\BWB\…" sets the flag but "…\bwb\…" does not. A later call with a
                // path lacking the substring leaves an earlier true in place.
                if (Strings.InStr(strRegPfad, "BWB", Microsoft.VisualBasic.CompareMethod.Binary) != 0)
                {
                    bBerlin = true;
                }

                // The DLLs load in order, tf0001.dll first. If the first load throws, control
                // jumps to the catch and tfkunde.dll is not attempted.
                long lngRet = Convert.ToInt64(MAllgemein.dwDB.LadeDLL("tf0001.dll"));
                lngRet = Convert.ToInt64(MAllgemein.dwDB.LadeDLL("tfkunde.dll"));
            }
            catch (Exception ex)
            {
                // A failure here shows a message box, while the pool getters only write to the
                // debug console.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }
        }

        // ************************************************************
        // Prozedur: GetTiffDB
        // Parameter: User (String), Password (String), strFile (String), strMDAFile (String)
        // Liefert die Datenbankverbindung zum TIF-Pool (w10)
        // ************************************************************
        public Connection GetTiffDB(string User, string Password, string strFile = "", string strMDAFile = "")
        {
            string strMessage;

            try
            {
                // VB string comparison treats null like "", so a null strFile also falls back to
                // MAllgemein.dwRP.tfTIFFDatei.
                if (Operators.CompareString(strFile, "", false) == 0)
                {
                    strFile = MAllgemein.dwRP.tfTIFFDatei;
                    strMessage = "Anwendungs-DB (aus Reg.): " + strFile;
                }
                else
                {
                    strMessage = "Anwendungs-DB: " + strFile;
                }

                // An empty access file falls back to tfSystemDBDatei. If that value is empty too,
                // GetDB returns null without trying to open anything.
                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    strMDAFile = MAllgemein.dwRP.tfSystemDBDatei;
                    strMessage += "\r\nDB-Zugangsdatei (aus Reg.): " + strMDAFile;
                }
                else
                {
                    strMessage += "\r\nDB-Zugangsdatei: " + strMDAFile;
                }

                strMessage += "\r\nBenutzer: " + User;

                // Returns whatever GetDB returns, so null here means either no access file was
                // available or both providers failed.
                return GetDB(strFile, User, Password, strMDAFile);
            }
            catch (Exception ex)
            {
                // Errors go to the debug console, not a message box, so a failed pool open is
                // silent for the user and shows up only as a null result.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: GetTiffDBAdoNet
        // Parameter: User (String), Password (String), strFile (String), strMDAFile (String)
        // Liefert die Datenbankverbindung zum TIF-Pool (w10)
        // ************************************************************
        public OleDbConnection GetTiffDBAdoNet(string User, string Password, string strFile = "", string strMDAFile = "")
        {
            string strMessage;

            try
            {
                // Same defaulting as GetTiffDB, for ADO.NET callers; null and "" both pick up the
                // default file.
                if (Operators.CompareString(strFile, "", false) == 0)
                {
                    strFile = MAllgemein.dwRP.tfTIFFDatei;
                    strMessage = "Anwendungs-DB (aus Reg.): " + strFile;
                }
                else
                {
                    strMessage = "Anwendungs-DB: " + strFile;
                }

                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    strMDAFile = MAllgemein.dwRP.tfSystemDBDatei;
                    strMessage += "\r\nDB-Zugangsdatei (aus Reg.): " + strMDAFile;
                }
                else
                {
                    strMessage += "\r\nDB-Zugangsdatei: " + strMDAFile;
                }

                strMessage += "\r\nBenutzer: " + User;

                // Delegates to the ADO.NET opener, which tries the Jet 4.0 provider and then ACE
                // 12.
                return GetDBAdoNet(strFile, User, Password, strMDAFile);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: GetSysDB()
        // Parameter: User (String), Password (String), strFile (String), strMDAFile (String)
        // Liefert die Datenbankverbindung zum TIF-System (apw)
        // ************************************************************
        public Connection GetSysDB(string User, string Password, String strFile = "", String strMDAFile = "")
        {
            string strMessage;

            try
            {
                if (Operators.CompareString(strFile, "", false) == 0)
                {
                    // The file default here is tfSYSDatei, but the access file default is the same
                    // tfSystemDBDatei used by the pool getters.
                    strFile = MAllgemein.dwRP.tfSYSDatei;
                    strMessage = "System-DB (aus Reg.): " + strFile;
                }
                else
                {
                    strMessage = "System-DB: " + strFile;
                }

                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    strMDAFile = MAllgemein.dwRP.tfSystemDBDatei;
                    strMessage += "\r\nDB-Zugangsdatei (aus Reg.): " + strMDAFile;
                }
                else
                {
                    strMessage += "\r\nDB-Zugangsdatei: " + strMDAFile;
                }

                strMessage += "\r\nBenutzer: " + User;

                return GetDB(strFile, User, Password, strMDAFile);
            }
            catch (Exception ex)
            {
                // Unlike the pool getters, this method reports its errors in a message box.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: GetProjDB()
        // Parameter: User (String), Password (String), ProjName (String), strMDAFile (String)
        // Liefert die Datenbankverbindung zum Projekt mit dem Projektnamen (Projektverzeichnis muss bekannt sein), wenn ProjName kein Dateiname ist
        // ************************************************************
        public Connection GetProjDB(string User, string Password, string ProjName, string strMDAFile = "")
        {
            Connection mConn;
            Recordset mRst;
            string strSQL;
            string strDBFile;
            string strMessage;
            bool bforce;
            Connection objConnection;

            try
            {
                mConn = null;
                mRst = null;
                strSQL = "";
                strDBFile = "";
                bforce = false;

                // The direct-file branch is chosen only if ProjName is an existing file whose
                // upper-cased path contains ".MDB" somewhere. For example, an existing
                // "D:\x.MDB.bak" qualifies, while an existing ".accdb" file does not and is looked
                // up as a project name instead.
                if (System.IO.File.Exists(ProjName))
                {
                    if (Strings.InStr(Strings.UCase(ProjName), ".MDB", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        bforce = true;
                    }
                }

                if (!bforce)
                {
                    // The lookup uses the default pool file but the caller's access file, so a
                    // custom strMDAFile must also be valid for the pool database. A null pool
                    // connection ends the method with null before any query runs.
                    mConn = GetTiffDB(User, Password, "", strMDAFile);
                    if (mConn == null)
                        return null;

                    // Doubling apostrophes keeps the name inside a single SQL literal. For
                    // example, O'Neil becomes 'O''Neil'.
                    strSQL = "SELECT P_VERZ, P_NAME FROM TIFF_PROJEKT WHERE P_NAME='" + Strings.Replace(ProjName, "'", "''") + "'";

                    // If the recordset cannot be opened or finds no row, strDBFile stays "" and
                    // execution still reaches GetDB with that empty path.
                    if (!MAllgemein.dwDB.OeffneRecordset(ref mRst, ref mConn, strSQL, CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
                        strMessage = "Tabelle mit Projekteinträgen konnte nicht geöffnet werden!\r\n";
                    else
                    {
                        if (mRst.EOF)
                            strMessage = "Projekteintrag für " + ProjName + " nicht gefunden!\r\n";
                        else
                        {
                            // Only the first matching row is used. Folder and name are joined
                            // without a separator, so P_VERZ must end in one. For example,
                            // "C:\Proj\" plus "Nord" gives "C:\Proj\Nord.mdb".
                            strDBFile = MAllgemein.dwSQL.glDBValueToString(mRst.Fields["P_VERZ"]) +
                                        MAllgemein.dwSQL.glDBValueToString(mRst.Fields["P_NAME"]) + ".mdb";
                            strMessage = "Projekt-DB: " + strDBFile;
                        }
                        mRst.Close();
                        mRst = null;
                    }
                    // The pool connection is only used for the lookup and is closed before the
                    // project database is opened. The caller receives a separate connection.
                    mConn.Close();
                    mConn = null;
                }
                else
                {
                    strDBFile = ProjName;
                    strMessage = "Projekt-DB: " + strDBFile;
                }

                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    strMDAFile = MAllgemein.dwRP.tfSystemDBDatei;
                    strMessage += "\r\nDB-Zugangsdatei (aus Reg.): " + strMDAFile;
                }
                else
                {
                    strMessage += "\r\nDB-Zugangsdatei: " + strMDAFile;
                }

                strMessage += "\r\nBenutzer: " + User + "\r\n";
                // The access file default is applied after the lookup, so an empty strMDAFile was
                // passed to GetTiffDB as empty and defaulted there on its own.
                objConnection = GetDB(strDBFile, User, Password, strMDAFile);

                return objConnection;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: GetProjDBAdoNet()
        // Parameter: User (String), Password (String), ProjName (String), strMDAFile (String)
        // Liefert die Datenbankverbindung zum Projekt mit dem Projektnamen (Projektverzeichnis muss bekannt sein), wenn ProjName kein Dateiname ist
        // ************************************************************
        public OleDbConnection GetProjDBAdoNet(string User, string Password, string ProjName, string strMDAFile = "")
        {
            string strError = null;
            string strValue = null;
            OleDbConnection objConnection;
            OleDbDataReader objDataReader;
            OleDbCommand objSQLCommand;
            string strSQL;
            string strDBFile;
            string strMessage;
            bool bforce;
            OleDbConnection objOleConnection;
            object objCommandRef;
            object objReaderRef;
            object objValue;
            bool bOpened;

            try
            {
                objConnection = null;
                objDataReader = null;
                objSQLCommand = null;
                strSQL = "";
                strDBFile = "";
                bforce = false;

                // Same rule as GetProjDB: an existing file whose path contains ".MDB" is opened
                // directly, and anything else is treated as a project name.
                if (System.IO.File.Exists(ProjName))
                {
                    if (Strings.InStr(Strings.UCase(ProjName), ".MDB", Microsoft.VisualBasic.CompareMethod.Binary) > 0)
                    {
                        bforce = true;
                    }
                }

                if (!bforce)
                {
                    // A null pool connection ends the method before any query runs.
                    objConnection = GetTiffDBAdoNet(User, Password, "", strMDAFile);
                    if (objConnection == null)
                        return null;

                    strSQL = "SELECT P_VERZ, P_NAME FROM TIFF_PROJEKT WHERE P_NAME='" + Strings.Replace(ProjName, "'", "''") + "'";

                    // Database.OpenRecordset takes its command and reader as ref object, so both
                    // go through object locals and are cast back with as. A result of another type
                    // would become null.
                    objCommandRef = objSQLCommand;
                    objReaderRef = objDataReader;
                    bOpened = Database.OpenRecordset(DatabaseProvider.MSJETOLEDB4100, objConnection, ref objCommandRef, ref objReaderRef, strSQL, ref strError);
                    objDataReader = objReaderRef as OleDbDataReader;
                    objSQLCommand = objCommandRef as OleDbCommand;

                    if (!bOpened)
                        strMessage = "Tabelle mit Projekteinträgen konnte nicht geöffnet werden!\r\n";
                    else
                    {
                        // HasRows is checked before Read, so only the first matching row is read.
                        // With no rows, strDBFile stays "".
                        if (!objDataReader.HasRows)
                            strMessage = "Projekteintrag für " + ProjName + " nicht gefunden!\r\n";
                        else
                        {
                            objDataReader.Read();
                            // Each object local is seeded with the current strValue before
                            // GetFieldValue fills it; the P_NAME read is seeded with the P_VERZ
                            // value.
                            objValue = strValue;
                            Database.GetFieldValue(DatabaseProvider.MSJETOLEDB4100, objDataReader, "P_VERZ", ref objValue, true);
                            strValue = Conversions.ToString(objValue);
                            strDBFile = strValue;
                            objValue = strValue;
                            Database.GetFieldValue(DatabaseProvider.MSJETOLEDB4100, objDataReader, "P_NAME", ref objValue, true);
                            strValue = Conversions.ToString(objValue);
                            // Produces the same folder + name + ".mdb" path as the ADODB version,
                            // with no separator added between the two parts.
                            strDBFile += strValue + ".mdb";
                            strMessage = "Projekt-DB: " + strDBFile;
                        }
                        // The command and reader are released before the connection that they run
                        // on is closed.
                        objSQLCommand.Dispose();
                        objSQLCommand = null;
                        objDataReader.Close();
                        objDataReader.Dispose();
                        objDataReader = null;
                    }
                    objConnection.Close();
                    objConnection.Dispose();
                    objConnection = null;
                }
                else
                {
                    strDBFile = ProjName;
                    strMessage = "Projekt-DB: " + strDBFile;
                }

                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    strMDAFile = MAllgemein.dwRP.tfSystemDBDatei;
                    strMessage += "\r\nDB-Zugangsdatei (aus Reg.): " + strMDAFile;
                }
                else
                {
                    strMessage += "\r\nDB-Zugangsdatei: " + strMDAFile;
                }

                strMessage += "\r\nBenutzer: " + User + "\r\n";
                // Like GetProjDB, this opens a fresh connection to the project file. The pool
                // connection used for the lookup is already closed by now.
                objOleConnection = GetDBAdoNet(strDBFile, User, Password, strMDAFile);

                return objOleConnection;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: tfWirklichLoeschen()
        // Parameter: mConn (Connection), strTabelle (String), lngID (Long), strThema (String), strInfoText (String)
        // Liefert als Bool-Wert zurück, ob gelöscht werden soll (frmLoesch)
        // ************************************************************
        public bool tfWirklichLoeschen(ADODB.Connection mConn, string strTabelle, long lngID, string strThema, string strInfoText)
        {
            frmLoesch frm;

            try
            {
                frm = new frmLoesch();
                // The shared flag is cleared before the dialog opens, so a true left over from an
                // earlier deletion prompt cannot be returned. The form is expected to set it when
                // the user confirms.
                MAllgemein.gLoesch = false;

                // checked narrows the ID to int. An ID above 2147483647, such as 3000000000,
                // throws OverflowException, which the catch reports, and the method returns false.
                frm.Init(mConn, strTabelle, checked((int)lngID), strThema, strInfoText);

                // ShowDialog blocks until the form closes, so gLoesch is read only after the user
                // has answered.
                frm.ShowDialog();

                // The answer comes from the global flag, not the dialog result, so it depends on
                // frmLoesch writing MAllgemein.gLoesch.
                return MAllgemein.gLoesch;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return false;
        }

        // ************************************************************
        // Prozedur: tfGBSZommMass()
        // Ruft das Formular für die GBS-Maße auf.
        // ************************************************************
        public void tfGBSZommMass()
        {
            try
            {
                // Opens a new modal instance on every call; nothing is passed to the form
                // beforehand.
                frmGBSMass frm = new frmGBSMass();
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }
        }

        // ************************************************************
        // Prozedur: GetDB()
        // Parameter: strDB (String), strUser (String), strPassword (String), strMDAFile (String)
        // Liefert die geöffnete Datenbankverbindung zurück
        // ************************************************************
        public Connection GetDB(string strDB, string strUser, string strPassword, string strMDAFile)
        {
            Connection mConn;

            try
            {
                mConn = null;

                // VB string comparison treats a null access file like "", and both end the method
                // with null before any open is attempted.
                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    return null;
                }
                else
                {
                    // The second opener runs only when the first returns false. If both fail, the
                    // method returns null.
                    if (!MAllgemein.dwDB.OpenDBShared(ref mConn, strDB, strUser, strPassword, strMDAFile, ""))
                    {
                        if (!MAllgemein.dwDB.OpenACCDBShared(ref mConn, strDB, strUser, strPassword, strMDAFile, ""))
                        {
                            return null;
                        }
                    }
                }

                // On success the caller receives an open connection from one of the two openers.
                return mConn;
            }
            catch (Exception ex)
            {
                // Errors here go only to the debug console and yield null. The calling getters
                // therefore see a null result, and their own catch blocks do not run.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: GetDBAdoNet()
        // Parameter: strDB (String), strUser (String), strPassword (String), strMDAFile (String)
        // Liefert die geöffnete Datenbankverbindung zurück
        // ************************************************************
        public OleDbConnection GetDBAdoNet(string strDB, string strUser, string strPassword, string strMDAFile)
        {
            string strError = null;
            OleDbConnection objConnection;
            object objConnectionRef;
            bool bOpened;

            try
            {
                objConnection = null;

                // Same precondition as GetDB: without an access file, no provider is tried.
                if (Operators.CompareString(strMDAFile, "", false) == 0)
                {
                    return null;
                }
                else
                {
                    // Database.OpenDBShared fills the connection through a ref object, so it is
                    // wrapped and then cast back with as after each attempt.
                    objConnectionRef = objConnection;
                    bOpened = Database.OpenDBShared(DatabaseProvider.MSJETOLEDB4100, ref objConnectionRef, ref strError, "", strDB, strUser, strPassword, strMDAFile, "");
                    objConnection = objConnectionRef as OleDbConnection;
                    if (!bOpened)
                    {
                        objConnectionRef = objConnection;
                        // The ACE 12 provider is tried only after the Jet 4.0 attempt returns
                        // false. If both fail, the method returns null, and strError is not passed
                        // on to the caller.
                        bOpened = Database.OpenDBShared(DatabaseProvider.ACE12, ref objConnectionRef, ref strError, "", strDB, strUser, strPassword, strMDAFile, "");
                        objConnection = objConnectionRef as OleDbConnection;
                        if (!bOpened)
                        {
                            return null;
                        }
                    }
                }

                return objConnection;
            }
            catch (Exception ex)
            {
                // Exceptions are logged to the debug console and turn into a null return, matching
                // GetDB.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }

            return null;
        }

        // ************************************************************
        // Prozedur: tfBewertungUnters()
        // Parameter: mConn (Connection)
        // Ruft das Formular frmRueck mit der übergebenen Verbindung auf.
        // ************************************************************
        public void tfBewertungUnters(ADODB.Connection mConn)
        {
            try
            {
                // The connection is handed to the form through Init before ShowDialog, so the form
                // already has it when it is displayed.
                frmRueck frm = new frmRueck();
                frm.Init(mConn);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Failures in Init or in the form are reported in a message box, and the method
                // then returns normally.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
            }
        }
    }
}
