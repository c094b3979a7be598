/*
 * Turns a settings file into an unattended install in one method that runs top to bottom. The
 * lines are parsed into locals, and the cache folder, program drive and data drive are required.
 * The download stage runs when DOWNLOAD is J, and the install stage runs unless INSTALL says
 * otherwise. Both stages share mVariablen.gKunde, mVariablen.gErrorMessage, ErrorList and two file
 * lists. CheckSystemFiles and CheckFiles build those lists, and DownloadFiles or the install
 * helpers then receive them, so the check calls must come before the calls that use the lists.
 */
using DrataTec;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;
using IxlaVia.Components;
using IxlaVia.Constants;
using ServerStatus = DrataTec.Function.Update.ServerStatus;

namespace IxlaVia.Function
{
    internal static partial class mAllgemein
    {
        /// <summary>
        /// Runs the unattended installation from a settings file of KEY:=value lines. An optional
        /// download stage checks the product key online and fills the cache. The install stage then
        /// installs runtimes and product files from the cache. Returns false after logging the
        /// reason. bAdmin gates runtime checks, shortcuts, cleanup and machine-wide registry
        /// entries.
        /// </summary>
        public static bool InstallSilent(string strPath, bool bAdmin)
        {
            bool InstallSilent;
            // The try spans both stages. An exception thrown while parsing, talking to the server,
            // copying files or writing the registry skips every later step, the logout included,
            // and lands in the catch at the end.
            try
            {
                // Carries over from the download stage into the install stage. After a download
                // that got through GetProductInfo it is true. When the install stage finds gKunde
                // already set, it skips the cache reads and relies on this value. When gKunde is
                // null there, GetProductFromCache sets it instead.
                bool bResult = false;
                // Set only by a name match or, in the install stage, by taking the single cached
                // product. Each stage tests it for null and stops with a logged error when nothing
                // was picked.
                Product product = null;
                // Interaction.Command returns the process's command-line arguments, not the
                // settings file. Only SERVERHASH is read from it, with := before the value and ;
                // after it.
                string strParameter = Interaction.Command();
                // Holds the raw settings file text until the split. After that it is scratch space
                // for each extracted value, the chosen product name, the cleanup folder and the
                // per-user registry values.
                string strConfigFileContent = "";
                // strRuntimes is filled from RUNTIMEC, strRuntimeV from RUNTIMEV and strRuntimeA
                // from RUNTIMEA. CheckSystemFiles receives them in the order A, V, C, so the
                // variable names and key names do not line up one to one. An absent key leaves the
                // value empty, while a present but empty key becomes "A".
                string strRuntimes = "";
                string strRuntimeV = "";
                string strRuntimeA = "";
                // Read from PRODUCT and already upper-cased, then compared case-insensitively with
                // the product names that belong to the key or the cache.
                string strProduct = "";
                // From INSTALLLW and used as the cache folder by both stages. A trailing backslash
                // is added before any path is built from it, and restoring the x64 path depends on
                // its final length.
                string strCache = "";
                // From PROGRAMMLW. It starts as a bare drive letter and later becomes the drive
                // form of the program folder, such as "D:\PROG\". The registry steps and
                // InstallationRest receive that form.
                string strProgrammLW = "";
                // From DATENLW. It starts as a bare drive letter and later gets ":\" plus a fixed
                // folder name appended, with no trailing backslash.
                string strDatenLW = "";
                // From CLIENT. When true, missing rights on the data folder no longer stop the
                // run. It is also handed to InstallSilentFiles.
                bool bClient = false;
                // Reused for three separate checks: a matching entry in AccessList, a DLL of the
                // other bitness, and the open-program test. It is reset to false before the second
                // and third, so one check's result never carries into the next.
                bool bCheck = false;
                // From VERKNUEPFUNG. Together with bAdmin it decides whether CreateSilentShellLink
                // runs, and it is passed to InstallationVLC.
                bool bMigration = false;
                // From BEREINIGUNG. Only together with bAdmin does it unregister and delete a
                // folder below the 32-bit program files directory.
                bool bCleanUp = false;
                // Both lists are filled by reference through CheckSystemFiles and CheckFiles. They
                // are cleared after the download stage and refilled by the install stage.
                List<File> fileSystemDownloadList = new List<File>();
                List<File> fileDownloadList = new List<File>();
                // Filled by Version.CheckIsOpen through ref and shown in the log when the program
                // is still open.
                string strOpenInfo = "";
                // First holds product.CheckFile for the DisplayIcon value, then is reused for the
                // install date text.
                string strVerweisDatei = "";
                // Copies of product.Name and product.Version, taken just before the registry
                // writes.
                string strProgrammName = "";
                string strProduktVersion = "";
                // From PROGRAMMUNC and DATENUNC. When set, these UNC paths are where files are
                // copied. The drive-letter forms are still built, because the registry steps need
                // them.
                string strProgrammPath = "";
                string strDatenPath = "";
                // From X64. It selects DVDPathx64 over DVDPath, the x64 or x86 engine, and the
                // bitness required of AccessList and of an existing DLL. It is also passed to the
                // uninstall and app-path registry calls as their last argument.
                bool bx64 = false;
                // From DOWNLOAD. It defaults to false, so without the key only the install stage
                // runs, using what the cache already holds.
                bool bDownload = false;
                // An INSTALL key that is absent keeps the install stage on. One present with any
                // value other than J turns it off.
                bool bInstall = true;
                // From PRODUCTKEY and upper-cased like every other value. The download stage
                // requires it, and the install stage never reads it.
                string strProductKey = "";

                // WriteProtLine takes a category tag and a message. This method uses INSTALL for
                // progress, FEHLER for errors and PROGRAM for the closing lines.
                WriteProtLine("INSTALL", "Funktion zur Stillen-Installation wird ausgeführt...");
                WriteProtLine("INSTALL", "Konfigurationsdatei wird eingelesen");
                // When the file is missing, nothing is parsed. The else at the end logs the path
                // and returns false.
                if (System.IO.File.Exists(strPath))
                {
                    // Encoding.Default is the platform default encoding, so umlauts in values are
                    // decoded according to it rather than to any marker in the file.
                    strConfigFileContent = System.IO.File.ReadAllText(strPath, Encoding.Default);
                    // The product key is masked before the settings file is logged. Everything
                    // after "PRODUCTKEY :=" up to a bar or line break becomes ***,
                    // case-insensitively, so "productkey:=AB12|X" is logged as
                    // "productkey:=***|X". Raw file text must never reach the log ahead of this
                    // line.
                    WriteProtLine("INSTALL", "Konfigurationsdatei: \r\n" + Regex.Replace(strConfigFileContent, "(PRODUCTKEY\\s*:=)[^|\\r\\n]*", "$1***", RegexOptions.IgnoreCase));
                    // The split is on CRLF only. A file with bare LF line endings is read as one
                    // line, and only the key at its very start can match.
                    string[] strLines = strConfigFileContent.Split(new[] { "\r\n" }, StringSplitOptions.None);
                    // Every line is tested against the keys in turn. A line that matches none,
                    // such as a blank line, is skipped without a message.
                    for (int i = 0, loopTo = strLines.Length - 1; i <= loopTo; i++)
                    {
                        // Keys are matched by prefix on the upper-cased line, so the order of
                        // these branches matters. A key whose name starts with another key's name
                        // must be excluded explicitly, as PRODUCT excludes PRODUCTKEY and INSTALL
                        // excludes INSTALLLW. Leading blanks stop a line from matching, and a
                        // repeated key keeps its last value.
                        if (Strings.UCase(strLines[i]).StartsWith("RUNTIMEA"))
                        {
                            // The value is taken from the upper-cased line, so paths, the product
                            // name and the product key all arrive in upper case.
                            // strConfigFileContent is reused from here on as scratch space, since
                            // the raw file text is no longer needed after the split.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "RUNTIMEA", ":=", "|").Replace("\t", "").Trim();
                            // Only emptiness is tested here. Any other text, valid or not, is kept
                            // and later passed to CheckSystemFiles.
                            if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                                strRuntimeA = strConfigFileContent;
                            else
                            {
                                // An empty runtime value falls back to "A". The same holds for
                                // RUNTIMEC and RUNTIMEV.
                                strRuntimeA = "A";
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("RUNTIMEC"))
                        {
                            // Same handling as RUNTIMEA, but the value goes to strRuntimes.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "RUNTIMEC", ":=", "|").Replace("\t", "").Trim();
                            if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                                strRuntimes = strConfigFileContent;
                            else
                            {
                                strRuntimes = "A";
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("RUNTIMEV"))
                        {
                            // Same handling as RUNTIMEA, but the value goes to strRuntimeV.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "RUNTIMEV", ":=", "|").Replace("\t", "").Trim();
                            if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                                strRuntimeV = strConfigFileContent;
                            else
                            {
                                strRuntimeV = "A";
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("INSTALLLW"))
                            strCache = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "INSTALLLW", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("PROGRAMMLW"))
                            strProgrammLW = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "PROGRAMMLW", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("CLIENT"))
                        {
                            // Yes/no keys are true only for exactly "J". "JA", an empty value or
                            // any other text yields false.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "CLIENT", ":=", "|").Replace("\t", "").Trim();
                            // The comparison is case-sensitive, but the line was upper-cased
                            // before the value was extracted, so a lower-case j in the file also
                            // counts as J.
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bClient = true;
                            else
                            {
                                bClient = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("DATENLW"))
                            strDatenLW = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "DATENLW", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("VERKNUEPFUNG"))
                        {
                            // VERKNUEPFUNG drives shortcut creation and is also passed on to the
                            // VLC installation.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "VERKNUEPFUNG", ":=", "|").Replace("\t", "").Trim();
                            // Because the value arrives upper-cased, VERKNUEPFUNG:=j turns
                            // shortcuts on just as J does.
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bMigration = true;
                            else
                            {
                                bMigration = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("BEREINIGUNG"))
                        {
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "BEREINIGUNG", ":=", "|").Replace("\t", "").Trim();
                            // Sets bCleanUp. A run without bAdmin ignores it later.
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bCleanUp = true;
                            else
                            {
                                bCleanUp = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("PROGRAMMUNC"))
                            strProgrammPath = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "PROGRAMMUNC", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("DATENUNC"))
                            strDatenPath = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "DATENUNC", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("PRODUCT") & !Strings.UCase(strLines[i]).StartsWith("PRODUCTKEY"))
                            strProduct = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "PRODUCT", ":=", "|").Replace("\t", "").Trim();
                        else if (Strings.UCase(strLines[i]).StartsWith("X64"))
                        {
                            // The same J rule applies here. A repeated X64 line overrides an
                            // earlier one, so the last one decides the bitness for both stages.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "X64", ":=", "|").Replace("\t", "").Trim();
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bx64 = true;
                            else
                            {
                                bx64 = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("DOWNLOAD"))
                        {
                            // DOWNLOAD is read here but acted on only after all lines are parsed,
                            // so its position in the file does not matter.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "DOWNLOAD", ":=", "|").Replace("\t", "").Trim();
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bDownload = true;
                            else
                            {
                                bDownload = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("INSTALL") & !Strings.UCase(strLines[i]).StartsWith("INSTALLLW"))
                        {
                            // Reaching this branch means the line starts with INSTALL but not with
                            // INSTALLLW. INSTALL:=N, or even INSTALL:= with nothing after it,
                            // turns the install stage off.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "INSTALL", ":=", "|").Replace("\t", "").Trim();
                            if (Operators.CompareString(strConfigFileContent, "J", false) == 0)
                                bInstall = true;
                            else
                            {
                                bInstall = false;
                            }
                        }
                        else if (Strings.UCase(strLines[i]).StartsWith("PRODUCTKEY"))
                            strProductKey = mVariablen.gDWString.glGetParameter(Strings.UCase(strLines[i]), "PRODUCTKEY", ":=", "|").Replace("\t", "").Trim();
                    }
                    // All three values are required before any stage runs. The non-short-circuit &
                    // evaluates every test. The else branch reports only the first missing value,
                    // in the order cache, program drive, data drive.
                    if (Operators.CompareString(strCache, "", false) != 0 & Operators.CompareString(strProgrammLW, "", false) != 0 & Operators.CompareString(strDatenLW, "", false) != 0)
                    {
                        // This stage needs a server session and a valid key. A failed key check,
                        // product lookup or download returns false before the install stage could
                        // run.
                        if (bDownload)
                        {
                            // A SERVERHASH value reuses an existing session. Without one, a new
                            // login is made.
                            strConfigFileContent = mVariablen.gDWString.glGetParameter(strParameter, "SERVERHASH", ":=", ";");
                            // An empty result means no SERVERHASH was passed on the command line,
                            // so a fresh login follows.
                            if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                            {
                                // The hash is handed to mDatabase before IsServerHashValidated
                                // checks it.
                                mDatabase.SetServerHash(strConfigFileContent);
                                // A session that fails validation aborts only a non-admin run.
                                // That run shows a message box, closes the protocol file and
                                // returns. An admin run continues with the key check.
                                if (!mDatabase.IsServerHashValidated())
                                {
                                    // bAdmin decides the outcome here. An admin run goes on to
                                    // CheckKey with the unvalidated hash still stored.
                                    if (!bAdmin)
                                    {
                                        WriteProtLine("FEHLER", "Sitzung ist abgelaufen. ServerHash:" + strConfigFileContent);
                                        Interaction.MsgBox("Die aktuelle Sitzung ist abgelaufen.\r\nDer Vorgang wurde daher abgebrochen.", MsgBoxStyle.Exclamation, "IxlaVia");
                                        WriteProtLine("PROGRAM", "Programm wird beendet");
                                        WriteProtLine("PROGRAM", "==================================");
                                        // No other return in this method calls CloseProtFile.
                                        CloseProtFile();
                                        InstallSilent = false;
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // Each login status below is only logged. Control falls through to
                                // the product key check in every case.
                                ServerStatus serverStatus = mDatabase.LoginToServer();
                                // A status not listed below matches no case and logs nothing.
                                switch (serverStatus)
                                {
                                    // Empty, NoDatabaseConnection, WrongHash, WrongRequest and
                                    // SQLError log the same general transfer-error text and differ
                                    // only in the Fehlernummer inside it. The last three also
                                    // append mDatabase.ErrorText.
                                    case ServerStatus.Empty:
                                        {
                                            WriteProtLine("FEHLER", "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 1)\r\n" + "\r\n" + "Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.Error:
                                        {
                                            // The text that mDatabase holds in ErrorText is
                                            // appended so that it reaches the log.
                                            WriteProtLine("FEHLER", "Es wurde ein Programmfehler gemeldet. \r\nFehler: " + mDatabase.ErrorText + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.NoDatabaseConnection:
                                        {
                                            WriteProtLine("FEHLER", "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 2)\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.NoInternetConnection:
                                        {
                                            // This is the only status whose text points at the
                                            // network or a proxy setting.
                                            WriteProtLine("FEHLER", "Zurzeit kann keine Verbindung zum Internet hergestellt werden. Prüfen Sie ihre Internetverbindung (eventuell fehlt eine Konfiguration zum Proxy-Server) und versuchen Sie es erneut.");
                                            break;
                                        }

                                    case ServerStatus.ServerOffline:
                                        {
                                            // After logging, control still falls through to
                                            // CheckKey, as it does for every other status.
                                            WriteProtLine("FEHLER", "Der Beispielsoft-Server ist momentan nicht erreichbar.\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.SQLError:
                                        {
                                            WriteProtLine("FEHLER", "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 3)\r\nFehler: " + mDatabase.ErrorText + ")\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.WrongHash:
                                        {
                                            WriteProtLine("FEHLER", "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 4)\r\nFehler: " + mDatabase.ErrorText + ")\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.WrongRequest:
                                        {
                                            WriteProtLine("FEHLER", "Es wurde ein Fehler bei der Übertragung der Daten gefunden. (Fehlernummer: 5)\r\nFehler: " + mDatabase.ErrorText + ")\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }

                                    case ServerStatus.UnknownError:
                                        {
                                            WriteProtLine("FEHLER", "Unbekannter Fehler entdeckt.\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.");
                                            break;
                                        }
                                }
                            }

                            // Status der Produkte ermitteln
                            int Status = -1;
                            // An empty PRODUCTKEY stops this stage at the else below, before
                            // CheckKey is ever called.
                            if (Operators.CompareString(strProductKey, "", false) != 0)
                            {
                                // CheckKey returns an int, and 1, 0 and -1 are handled below. Any
                                // other value matches no case, so nothing is downloaded and
                                // control goes straight on to the logout.
                                Status = mDatabase.CheckKey(strProductKey);
                                switch (Status)
                                {
                                    case 1: // Key ist gültig
                                        {
                                            // A valid key must leave gKunde set. Otherwise it is
                                            // reported as a failed key check.
                                            if (mVariablen.gKunde is object)
                                            {
                                                // GetProductList is called with the customer's
                                                // ProductKeyID and 1. gKunde.ProductList is read
                                                // right after it.
                                                bResult = mDatabase.GetProductList(mVariablen.gKunde.ProductKeyID, 1);
                                                // PRODUCT is required here even when the key has a
                                                // single product. An empty value ends in the error
                                                // further down.
                                                if (Operators.CompareString(strProduct, "", false) != 0)
                                                {
                                                    // Produkt suchen und aufbauen
                                                    if (mVariablen.gKunde.ProductList.Count > 0)
                                                    {
                                                        // In the download stage the product must match by
                                                        // name even when the key lists only one product.
                                                        // With several, the first case-insensitive name
                                                        // match wins. No match leaves product null and ends
                                                        // in the error below.
                                                        if (mVariablen.gKunde.ProductList.Count > 1)
                                                        {
                                                            strConfigFileContent = strProduct;
                                                            if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                                                            {
                                                                // The loop stops at the first match, so if two
                                                                // products share a name, the earlier one in
                                                                // ProductList is used.
                                                                for (int i = 0, loopTo = mVariablen.gKunde.ProductList.Count - 1; i <= loopTo; i++)
                                                                {
                                                                    // Both sides are upper-cased, and strProduct already
                                                                    // is. A list name "Alpha 7" and PRODUCT:=alpha 7
                                                                    // both compare as "ALPHA 7".
                                                                    if (Operators.CompareString(Strings.UCase(mVariablen.gKunde.ProductList[i].Name), Strings.UCase(strConfigFileContent), false) == 0)
                                                                    {
                                                                        product = mVariablen.gKunde.ProductList[i];
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else if (Operators.CompareString(Strings.UCase(mVariablen.gKunde.ProductList[0].Name), Strings.UCase(strProduct), false) == 0)
                                                            product = mVariablen.gKunde.ProductList[0];
                                                    }

                                                    // A null product here means no name matched. That
                                                    // includes a single product listed under another
                                                    // name.
                                                    if (product is object)
                                                    {
                                                        // Produktinformationen besorgen
                                                        bResult = mDatabase.GetProductInfo(mVariablen.gKunde.ProductList, mVariablen.gKunde);
                                                        if (!bResult)
                                                        {
                                                            // The method returns here without calling
                                                            // LogoutFromServer. The same holds for every later
                                                            // return in this stage.
                                                            WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                                            InstallSilent = false;
                                                            return false;
                                                        }

                                                        // Cache-Ordner aufbereiten
                                                        if (!strCache.EndsWith("\\"))
                                                            strCache += "\\";

                                                        // von DVD temporär bis AccessInstallation ersetzen --------------------------------------------
                                                        strConfigFileContent = product.DVDPath;
                                                        // Filled with the size details for the chosen path
                                                        // and passed to CheckFiles together with the
                                                        // download flag.
                                                        List<File> folderSizeDetails;
                                                        // bx64 selects which stored path is downloaded:
                                                        // DVDPath for 32-bit, DVDPathx64 for 64-bit.
                                                        if (!bx64)
                                                        {
                                                            // Infos zum Filesystem sammeln
                                                            folderSizeDetails = mDatabase.GetFolderSizeDetails(product.DVDPath, true);

                                                            // The cache prefix is in place only while the two
                                                            // checks run. With strCache "D:\CACHE\" and DVDPath
                                                            // "PROD\", the checks see "D:\CACHE\PROD\", and
                                                            // "PROD\" is restored right after.
                                                            product.DVDPath = strCache + product.DVDPath;
                                                            // The last argument is true in the download stage
                                                            // and false in the install stage.
                                                            CheckSystemFiles(product, ref fileSystemDownloadList, strRuntimeA, strRuntimeV, strRuntimes, strCache, false, true);
                                                            // CheckFiles gets the size details and true here.
                                                            // The install stage later passes null and false
                                                            // instead.
                                                            CheckFiles(product, folderSizeDetails, ref fileDownloadList, false, true, bAdmin);
                                                            // The relative path is restored before DownloadFiles
                                                            // and PrepareOfflineInstallation run, and both
                                                            // receive strCache separately.
                                                            product.DVDPath = strConfigFileContent;

                                                            // DownloadFiles gets both lists built above and
                                                            // false as its last argument. A failure returns
                                                            // false with nothing logged at this point.
                                                            if (!DownloadFiles(product, strCache, fileDownloadList, fileSystemDownloadList, false))
                                                            {
                                                                InstallSilent = false;
                                                                return false;
                                                            }
                                                            // The lists and ErrorList are cleared so the install
                                                            // stage starts from empty lists.
                                                            fileSystemDownloadList.Clear();
                                                            fileDownloadList.Clear();
                                                            ErrorList.Clear();
                                                            // GetFolderSizeDetails may have returned null, hence
                                                            // the test before Clear.
                                                            if (folderSizeDetails is object)
                                                                folderSizeDetails.Clear();
                                                        }
                                                        else
                                                        {
                                                            // Both path fields point at the cache copy of the
                                                            // x64 path while the checks run. Afterwards DVDPath gets
                                                            // the value saved above and DVDPathx64 its own again.
                                                            folderSizeDetails = mDatabase.GetFolderSizeDetails(product.DVDPathx64, true);

                                                            // Both fields get the cache prefix. With strCache
                                                            // "D:\CACHE\" and DVDPathx64 "PRODX64\", both read
                                                            // "D:\CACHE\PRODX64\" during the checks.
                                                            product.DVDPath = strCache + product.DVDPathx64;
                                                            product.DVDPathx64 = strCache + product.DVDPathx64;
                                                            // The x64 flag goes in as true, and the download
                                                            // flag stays true.
                                                            CheckSystemFiles(product, ref fileSystemDownloadList, strRuntimeA, strRuntimeV, strRuntimes, strCache, true, true);
                                                            CheckFiles(product, folderSizeDetails, ref fileDownloadList, true, true, bAdmin);
                                                            product.DVDPath = strConfigFileContent;
                                                            // Substring removes exactly strCache.Length
                                                            // characters. That undoes the prefix added above
                                                            // only because strCache does not change in between.
                                                            // "D:\CACHE\PRODX64\" minus its first 9 characters
                                                            // gives "PRODX64\".
                                                            product.DVDPathx64 = product.DVDPathx64.Substring(strCache.Length);

                                                            // This is the same call as in the 32-bit branch,
                                                            // with true as the last argument.
                                                            if (!DownloadFiles(product, strCache, fileDownloadList, fileSystemDownloadList, true))
                                                            {
                                                                InstallSilent = false;
                                                                return false;
                                                            }
                                                            // The lists are cleared for the install stage, as in
                                                            // the 32-bit branch.
                                                            fileSystemDownloadList.Clear();
                                                            fileDownloadList.Clear();
                                                            ErrorList.Clear();
                                                        }
                                                        // Festplattenstruktur herstellen
                                                        PrepareOfflineInstallation(product, strCache, bx64);
                                                    }
                                                    else
                                                    {
                                                        // The logged name is the upper-cased value from the
                                                        // settings file.
                                                        WriteProtLine("FEHLER", "Das angegebene Produkt \"" + strProduct + "\" konnte in Verbindung zu dem angegebenen Produktschlüssel nicht gefunden werden.");
                                                        InstallSilent = false;
                                                        return false;
                                                    }
                                                }
                                                else
                                                {
                                                    WriteProtLine("FEHLER", "Es wurde kein Produkt angegeben.");
                                                    InstallSilent = false;
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                // Reached when CheckKey reports a valid key but
                                                // gKunde was not set.
                                                WriteProtLine("FEHLER", "Fehler bei der Überprüfung des Produkt-Keys.");
                                                InstallSilent = false;
                                                return false;
                                            }

                                            break;
                                        }

                                    case 0: // Key ist ungültig
                                        {
                                            // An invalid key ends the run. The install stage does
                                            // not run either, even if the cache already holds a
                                            // product.
                                            WriteProtLine("FEHLER", "Produkt-Key ist ungültig.");
                                            InstallSilent = false;
                                            return false;
                                        }

                                    case -1: // Fehler bei der Überprüfung
                                        {
                                            WriteProtLine("FEHLER", "Fehler bei der Überprüfung des Produkt-Keys.");
                                            InstallSilent = false;
                                            return false;
                                        }
                                }
                            }
                            else
                            {
                                // Without a key, the run ends before any product call to the
                                // server.
                                WriteProtLine("FEHLER", "Kein Produktschlüssel angegeben.");
                                InstallSilent = false;
                                return false;
                            }
                            // The logout is reached only after a successful download or an unknown
                            // key status. Every other branch returns earlier.
                            mDatabase.LogoutFromServer();
                        }

                        // EVRATIX installieren
                        if (bInstall)
                        {
                            // alle notwending Produktinformationen besorgen
                            mVariablen.gOfflineInstallPath = strCache;
                            // When gKunde is already set, as after a download stage, the cache is
                            // not read, and bResult keeps its value from that stage.
                            if (mVariablen.gKunde is null)
                            {
                                // The customer is loaded first, then the products. Both are read
                                // from strCache, which may still lack its trailing backslash at
                                // this point.
                                mVariablen.gKunde = GetKundeFromCache(strCache);
                                bResult = GetProductFromCache(strCache);
                            }

                            // A false bResult stops the install stage, and whatever gErrorMessage
                            // holds is logged.
                            if (!bResult)
                            {
                                WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                InstallSilent = false;
                                return false;
                            }

                            // Produkt suchen
                            if (mVariablen.gKunde.ProductList.Count > 0)
                            {
                                // Unlike the download stage, a single cached product is taken
                                // without comparing names. With several, PRODUCT must be given and
                                // must match one of them.
                                if (mVariablen.gKunde.ProductList.Count > 1)
                                {
                                    // The name is copied into the scratch variable, where it stays
                                    // for the error message if no cached product matches.
                                    strConfigFileContent = strProduct;
                                    if (Operators.CompareString(strConfigFileContent, "", false) != 0)
                                    {
                                        // The first match wins, as in the download stage.
                                        for (int i = 0, loopTo1 = mVariablen.gKunde.ProductList.Count - 1; i <= loopTo1; i++)
                                        {
                                            if (Operators.CompareString(Strings.UCase(mVariablen.gKunde.ProductList[i].Name), Strings.UCase(strConfigFileContent), false) == 0)
                                            {
                                                product = mVariablen.gKunde.ProductList[i];
                                                break;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When there are several cached products and no PRODUCT
                                        // value, the run ends here instead of picking one.
                                        WriteProtLine("FEHLER", "Es stehen mehrere Produkte zur Auswahl. Bitte geben Sie bei den Startparametern den Produktnamen an.\r\n\r\nBeispiel für EVRATIX:  \";PRODUCT:=Muster-EVRATIX 2021\"" + "\r\n\r\nDer Vorgang wurde daher abgebrochen!");
                                        InstallSilent = false;
                                        return false;
                                    }
                                }
                                else
                                {
                                    // The single cached product is used whatever PRODUCT says,
                                    // even if it names something else.
                                    product = mVariablen.gKunde.ProductList[0];
                                }
                            }
                            else
                            {
                                // An empty product list in the cache ends the run with a hint to
                                // download first.
                                WriteProtLine("FEHLER", "Es stehen keine Produkte zur Auswahl. Bitte Laden Sie sich das Produkte vorher über die Schaltfläche \"Herunterladen\" herunter und geben Sie beim Start das Verzeichnis an.");
                                InstallSilent = false;
                                return false;
                            }

                            if (product is object)
                            {
                                // Produktinformationen besorgen
                                bResult = GetProductInfoFromCache(product, strCache, false);
                                if (!bResult)
                                {
                                    WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                    InstallSilent = false;
                                    return false;
                                }

                                // Cache-Ordner aufbereiten
                                if (!strCache.EndsWith("\\"))
                                    strCache += "\\";
                                // System files are checked only with bAdmin. Without it,
                                // fileSystemDownloadList stays empty after the clears above, and
                                // the whole runtime block further down is skipped.
                                if (bAdmin)
                                    CheckSystemFiles(product, ref fileSystemDownloadList, strRuntimeA, strRuntimeV, strRuntimes, strCache, bx64, false);
                                // After a download in this run, the product holds relative paths,
                                // so the cache folder is prefixed here. Without a download, the
                                // paths from GetProductInfoFromCache are used as they are.
                                if (bDownload)
                                {
                                    if (bx64)
                                    {
                                        // With strCache "D:\CACHE\" and DVDPathx64 "PRODX64\",
                                        // both DVDPath and DVDPathx64 become "D:\CACHE\PRODX64\"
                                        // and stay so for the rest of the install.
                                        product.DVDPath = strCache + product.DVDPathx64;
                                        product.DVDPathx64 = strCache + product.DVDPathx64;
                                    }
                                    else
                                    {
                                        // In the 32-bit case only DVDPath gets the prefix, and
                                        // DVDPathx64 is left as it was.
                                        product.DVDPath = strCache + product.DVDPath;
                                    }
                                }
                                // A null for the size details and false select install mode. The
                                // list built here is what InstallSilentFiles and the later steps
                                // receive.
                                CheckFiles(product, null, ref fileDownloadList, bx64, false, bAdmin);
                                // The 32-bit OS check comes after CheckFiles, so the file list is
                                // already built when the run aborts.
                                if ((!Environment.Is64BitOperatingSystem) && bx64)
                                {
                                    // This is logged under INSTALL, not FEHLER, even though the
                                    // run ends with false.
                                    WriteProtLine("INSTALL", "Es ist nicht möglich ein 64-Bit-Anwendung auf einem 32-Bit-Betriebssystem zu installieren.");
                                    InstallSilent = false;
                                    return false;
                                }

                                // Access prüfen
                                if (Operators.CompareString(product.AccessRequired, "", false) != 0)
                                {
                                    // GetInstalledAccessList fills AccessList. When it returns
                                    // false, or the list is null or empty, the bitness check is
                                    // skipped and the install goes on.
                                    if (GetInstalledAccessList())
                                    {
                                        if (AccessList is object)
                                        {
                                            if (AccessList.Count > 0)
                                            {
                                                // An entry passes when its X64 flag equals bx64, or
                                                // else when its X86 flag equals the opposite of
                                                // bx64. The first passing entry ends the loop, and
                                                // if none passes, the run stops below. For example,
                                                // with bx64 true, an entry whose X64 is true passes
                                                // at the first test.
                                                for (int i = 0, loopTo2 = AccessList.Count - 1; i <= loopTo2; i++)
                                                {
                                                    if (AccessList[i].X64 == bx64)
                                                    {
                                                        bCheck = true;
                                                        break;
                                                    }
                                                    else if (AccessList[i].X86 == (bx64 == false))
                                                    {
                                                        bCheck = true;
                                                        break;
                                                    }
                                                }

                                                // bCheck is still false from its declaration here,
                                                // since this is the first of its three uses.
                                                if (!bCheck)
                                                {
                                                    WriteProtLine("INSTALL", "Für die Installation wird ein Microsoft Access in " + Interaction.IIf(bx64, "64-Bit", "32-Bit") + " benötigt. Es ist aber bereits eine " + Interaction.IIf(bx64 == false, "64-Bit", "32-Bit") + " Version von Access vorhanden. Eine Vermischung der beiden Versionen wird von Microsoft nicht zugelassen. Damit die Installation fortgesetzt werden kann, wird eine Deinstallation von Access empfohlen, die jedoch manuell erledigt werden sollte." + "\r\n" + "\r\n" + "Die Installation kann daher nicht fortgesetzt werden.");
                                                    InstallSilent = false;
                                                    return false;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Lauffähigkeit anderer Produktteile prüfen
                                bCheck = false;
                                // The parameter strPath is reused here, since the settings file
                                // path is no longer needed. A ProgPath of exactly "TIFF32\"
                                // selects tfProgPfad; any other value, including empty, selects
                                // tfCloudPfad. The DLL found there is used for both the bitness
                                // check and the open-program check.
                                if (Operators.CompareString(product.ProgPath, "TIFF32\\", false) == 0)
                                {
                                    // EVRATIX
                                    strPath = tfProgPfad;
                                    // The DLL path is built from tfProgPfad with a trailing
                                    // backslash and a fixed file name, so "C:\PROG" becomes
                                    // "C:\PROG\" followed by that name.
                                    if (!strPath.EndsWith("\\"))
                                        strPath += "\\";
                                    if (Operators.CompareString(strPath, "", false) != 0)
                                        strPath += "DrataTec.dll";
                                }
                                else
                                {
                                    // EVRATIX Cloud
                                    strPath = tfCloudPfad;
                                    // The same construction from tfCloudPfad applies to any
                                    // ProgPath other than the fixed folder.
                                    if (!strPath.EndsWith("\\"))
                                        strPath += "\\";
                                    if (Operators.CompareString(strPath, "", false) != 0)
                                        strPath += "DrataTec.dll";
                                }

                                // Without the DLL nothing is compared, so an empty target passes
                                // the bitness check.
                                if (System.IO.File.Exists(strPath))
                                {
                                    // An existing DLL whose bitness differs from the requested one
                                    // blocks the installation. Mixing 32- and 64-bit parts in one
                                    // program folder is refused.
                                    if (IsExe64Bit(strPath) != bx64)
                                    {
                                        // Set only when the existing DLL's bitness, as IsExe64Bit
                                        // reports it, differs from bx64.
                                        bCheck = true;
                                    }
                                }

                                // A bitness mismatch stops the run before any rights check or
                                // copy.
                                if (bCheck)
                                {
                                    WriteProtLine("INSTALL", "Es befinden sich bereits Programmteile von EVRATIX in " + Interaction.IIf(bx64, "32-Bit", "64-Bit") + " Fassung, wodurch die Installation des Produktes in " + Interaction.IIf(bx64, "64-Bit", "32-Bit") + " nicht möglich ist. Installieren Sie bitte die " + Interaction.IIf(bx64, "32-Bit,", "64-Bit") + " Version um fortzufahren.");
                                    InstallSilent = false;
                                    return false;
                                }

                                // geöffnetes Programm prüfen
                                bCheck = false;
                                // The same DLL path decides whether the open-program check runs.
                                if (System.IO.File.Exists(strPath))
                                {
                                    // The open check runs only when the DLL exists. A fresh target
                                    // cannot have the program running.
                                    if (DrataTec.Function.Version.CheckIsOpen(ref strOpenInfo, ConvertProduct(product)))
                                    {
                                        // strOpenInfo, filled by CheckIsOpen, names in the log
                                        // what is still open.
                                        WriteProtLine("FEHLER", "EVRATIX (" + strOpenInfo + ") noch geöffnet.");
                                        InstallSilent = false;
                                        return false;
                                    }
                                    else
                                    {
                                        bCheck = true;
                                    }
                                }
                                else
                                {
                                    bCheck = true;
                                }

                                if (!bCheck)
                                {
                                    InstallSilent = false;
                                    return false;
                                }

                                // Pfad anpassen
                                string strFullProPath;
                                // A UNC path from PROGRAMMUNC takes precedence for copying files.
                                // strProgrammLW is still built as the drive-letter form, because
                                // the registry entries below use it. With PROGRAMMLW "C" and
                                // ProgPath "APP\", the drive form is "C:\APP\". PROGRAMMLW must
                                // therefore hold a bare drive letter.
                                if (Operators.CompareString(strProgrammPath, "", false) != 0)
                                {
                                    // A separator is ensured before the product folder is
                                    // appended. "\\SRV\APPS" becomes "\\SRV\APPS\" and then
                                    // "\\SRV\APPS\TIFF32\" when ProgPath is empty.
                                    if (!strProgrammPath.EndsWith("\\"))
                                        strProgrammPath += "\\";
                                    if (Operators.CompareString(product.ProgPath, "", false) == 0)
                                        strProgrammPath += "TIFF32\\";
                                    else
                                    {
                                        strProgrammPath += product.ProgPath;
                                    }
                                    // The program folder's rights are checked before anything is
                                    // copied. Missing rights stop the run here.
                                    if (!CheckRights(strProgrammPath))
                                    {
                                        // On this branch only the UNC program folder is checked
                                        // for rights. The drive-letter form built next is not.
                                        WriteProtLine("INSTALL", "Keine Rechte für das Programme-Verzeichnis \"" + strProgrammPath + "\"");
                                        InstallSilent = false;
                                        return false;
                                    }
                                    // strFullProPath is what InstallSilentFiles,
                                    // CreateSilentShellLink and ExecuteSilentFiles receive. The
                                    // registry steps get strProgrammLW instead.
                                    strFullProPath = strProgrammPath;
                                    // PROGRAMMLW "D" with an empty ProgPath gives "D:\TIFF32\",
                                    // and with ProgPath "APP\" it gives "D:\APP\". ProgPath needs
                                    // a trailing backslash, because CheckFile and the uninstall
                                    // file name are later joined to this form directly.
                                    if (Operators.CompareString(product.ProgPath, "", false) == 0)
                                        strProgrammLW += ":\\TIFF32\\";
                                    else
                                    {
                                        strProgrammLW = strProgrammLW + ":\\" + product.ProgPath;
                                    }
                                }
                                else
                                {
                                    if (Operators.CompareString(product.ProgPath, "", false) == 0)
                                        strProgrammLW += ":\\TIFF32\\";
                                    else
                                    {
                                        strProgrammLW = strProgrammLW + ":\\" + product.ProgPath;
                                    }
                                    // Without a UNC path, both the rights check and all copying
                                    // use the drive-letter form.
                                    if (!CheckRights(strProgrammLW))
                                    {
                                        WriteProtLine("INSTALL", "Keine Rechte für das Programme-Verzeichnis \"" + strProgrammLW + "\"");
                                        InstallSilent = false;
                                        return false;
                                    }
                                    strFullProPath = strProgrammLW;
                                }

                                string strFullDatPath;
                                // Missing data-folder rights are ignored when CLIENT is J.
                                // CheckRights still runs, because & does not short-circuit. The
                                // drive-letter form always gets the fixed folder suffix, whatever
                                // DatPath holds.
                                if (Operators.CompareString(strDatenPath, "", false) != 0)
                                {
                                    // DATENUNC "\\SRV\DATA" with an empty DatPath becomes
                                    // "\\SRV\DATA\" followed by the fixed data folder name.
                                    if (!strDatenPath.EndsWith("\\"))
                                        strDatenPath += "\\";
                                    if (Operators.CompareString(product.DatPath, "", false) == 0)
                                        strDatenPath += "EVRATIX\\";
                                    else
                                    {
                                        strDatenPath += product.DatPath;
                                    }
                                    if (!CheckRights(strDatenPath) & (bClient == false))
                                    {
                                        WriteProtLine("INSTALL", "Keine Rechte für das Daten-Verzeichnis \"" + strDatenPath + "\"");
                                        InstallSilent = false;
                                        return false;
                                    }
                                    // The UNC data path becomes strFullDatPath. strDatenLW still
                                    // gets only the fixed folder suffix, not DatPath.
                                    strFullDatPath = strDatenPath;
                                    // DATENLW "E" becomes "E:\" followed by the fixed folder name,
                                    // with no trailing backslash. This form goes to
                                    // SetSilentRegister.
                                    strDatenLW += ":\\EVRATIX";
                                }
                                else
                                {
                                    strDatenLW += ":\\EVRATIX";
                                    if (!CheckRights(strDatenLW) & (bClient == false))
                                    {
                                        WriteProtLine("INSTALL", "Keine Rechte für das Daten-Verzeichnis \"" + strDatenLW + "\"");
                                        InstallSilent = false;
                                        return false;
                                    }
                                    // Without a UNC path, the drive form with its fixed folder is
                                    // also where data files go.
                                    strFullDatPath = strDatenLW;
                                }

                                // The runtimes are installed in a fixed order: Access, VLC, VC
                                // redistributable, then the remaining engines. After each step its
                                // error message is logged and cleared, so the next step starts
                                // with an empty message. A failed runtime does not stop the
                                // product installation.
                                if (fileSystemDownloadList.Count > 0)
                                {
                                    // Every runtime step receives fileSystemDownloadList, which
                                    // CheckSystemFiles filled only in an admin run.
                                    InstallationAccess(fileSystemDownloadList, bx64, strCache);
                                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                        WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                    mVariablen.gErrorMessage = "";

                                    // nach VLC suchen
                                    InstallationVLC(fileSystemDownloadList, strCache, bx64, bMigration);
                                    // InstallationVLC also receives bMigration, the VERKNUEPFUNG
                                    // flag.
                                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                        WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                    mVariablen.gErrorMessage = "";

                                    // nach vcredist suchen
                                    InstallationVCRedist(fileSystemDownloadList, strCache, bx64);
                                    // The redistributable step gets no program path, unlike
                                    // InstallationRest below.
                                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                        WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                    mVariablen.gErrorMessage = "";

                                    // rest der Systemfile (Datenbankmaschinen; Officemaschinen)
                                    if (bx64)
                                    {
                                        // The engine passed on follows the chosen bitness.
                                        InstallationRest(fileSystemDownloadList, strCache, bx64, product.EngineRequiredx64, strProgrammLW);
                                    }
                                    else
                                    {
                                        // InstallationRest gets the engine for the chosen bitness
                                        // and the drive form of the program folder.
                                        InstallationRest(fileSystemDownloadList, strCache, bx64, product.EngineRequiredx86, strProgrammLW);
                                    }

                                    // This message is logged but, unlike the three before it, not
                                    // cleared here.
                                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                        WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                                }

                                // Produkt installieren
                                InstallSilentFiles(product, fileDownloadList, strFullProPath, strFullDatPath, bClient, bx64, bAdmin);
                                // From here on each step's message is logged but not cleared in
                                // this method. A message one step leaves behind is therefore seen
                                // again at the next check, unless a later call resets it.
                                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                    WriteProtLine("FEHLER", mVariablen.gErrorMessage);

                                // Verknüpfungen
                                if (bMigration & bAdmin)
                                    CreateSilentShellLink(product, fileDownloadList, strFullProPath, strFullDatPath);
                                // This check runs whether or not CreateSilentShellLink was called.
                                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                    WriteProtLine("FEHLER", mVariablen.gErrorMessage);

                                // Produkt evt. ausführen
                                ExecuteSilentFiles(product, fileDownloadList, strFullProPath, strFullDatPath);
                                // The shown code puts no condition on ExecuteSilentFiles, so it
                                // runs in admin and non-admin runs alike.
                                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                    WriteProtLine("FEHLER", mVariablen.gErrorMessage);

                                // Registry
                                SetSilentRegister(product, fileDownloadList, strProgrammLW, strDatenLW, bx64, bAdmin);
                                // SetSilentRegister receives the drive forms, not the UNC paths,
                                // together with bAdmin.
                                if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                                    WriteProtLine("FEHLER", mVariablen.gErrorMessage);

                                // Bereinigung
                                if (bCleanUp & bAdmin)
                                {
                                    // Installationsverzeichnis
                                    strConfigFileContent = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\Beispielsoft";
                                    // The folder is looked up under the 32-bit program files
                                    // directory whatever bx64 says. A missing folder skips the
                                    // whole cleanup without a message.
                                    if (System.IO.Directory.Exists(strConfigFileContent))
                                    {
                                        // COM DLL's wieder austragen
                                        List<string> sLaden = DrataTec.Function.Datei.GetAllAccessibleFiles(strConfigFileContent, "*.*", null, System.IO.SearchOption.AllDirectories);
                                        // regsvr32 -u is started for every file in the folder tree
                                        // and is not awaited. A file that fails to start is
                                        // ignored, so the remaining files are still processed.
                                        for (int i = 0, loopTo3 = sLaden.Count - 1; i <= loopTo3; i++)
                                        {
                                            try
                                            {
                                                // Every file is passed regardless of its extension.
                                                // The path is quoted so that names with spaces stay
                                                // one argument.
                                                Process.Start("regsvr32", "-u \"" + sLaden[i] + "\"");
                                            }
                                            catch (Exception ex)
                                            {
                                            }
                                        }

                                        // Ordner löschen
                                        try
                                        {
                                            // The delete is recursive and runs right after the
                                            // unregister processes are started.
                                            System.IO.Directory.Delete(strConfigFileContent, true);
                                            // Only a delete that completed is logged.
                                            WriteProtLine("INSTALL", "Beispielsoft-Verzeichnis wurde gelöscht");
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed delete is only stored in gErrorMessage, and
                                            // any earlier message is overwritten. The method still
                                            // goes on to the registry step.
                                            mVariablen.gErrorMessage = ex.Message.ToString() + "\r\n";
                                        }
                                    }
                                }

                                // Verweise in Registry setzen
                                strVerweisDatei = product.CheckFile;
                                // Name and version are read from the product after
                                // InstallSilentFiles and the other steps have run.
                                strProgrammName = product.Name;
                                strProduktVersion = product.Version;
                                // Machine-wide registry entries are written only with admin
                                // rights. Each value is written only when it differs from the
                                // stored one. The two app-path values are set only while empty, so
                                // existing entries are kept.
                                if (bAdmin)
                                {
                                    // The app-path default value is written only while the stored
                                    // value compares equal to an empty string. With CheckFile
                                    // "APP.EXE" and the drive form "C:\PROG\", it becomes
                                    // "C:\PROG\APP.EXE".
                                    if (Operators.ConditionalCompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegAppPath + product.CheckFile, "", bx64), "", false))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegAppPath + product.CheckFile, "", strProgrammLW + product.CheckFile, bx64);
                                    // The cAccessRegPathValue entry gets the folder alone,
                                    // "C:\PROG\" in the same example. It too is written only while
                                    // empty.
                                    if (Operators.ConditionalCompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegAppPath + product.CheckFile, cAccessRegPathValue, bx64), "", false))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegAppPath + product.CheckFile, cAccessRegPathValue, strProgrammLW, bx64);
                                    // Comments and DisplayName both receive the product name.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "Comments", bx64), strProgrammName, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "Comments", strProgrammName, bx64);
                                    // DisplayIcon joins the drive form and CheckFile, for example
                                    // "C:\PROG\APP.EXE".
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayIcon", bx64), strProgrammLW + strVerweisDatei, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayIcon", strProgrammLW + strVerweisDatei, bx64);
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayName", bx64), strProgrammName, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayName", strProgrammName, bx64);
                                    // DisplayVersion is rewritten whenever the product version
                                    // differs from the stored one, so a lower version overwrites a
                                    // higher one too.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayVersion", bx64), strProduktVersion, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "DisplayVersion", strProduktVersion, bx64);
                                    // EstimatedSize is stored as a DWord, divided by 1024 and
                                    // rounded to the nearest whole number, with ties to even. For
                                    // example 1536 becomes 2, 2560 becomes 2 and 5,242,880 becomes
                                    // 5120. A size of 0 or less is stored unchanged.
                                    long lSize = GetMaxSize(fileSystemDownloadList, fileDownloadList);
                                    if (lSize > 0L)
                                    {
                                        lSize = (long)Math.Round(lSize / 1024.0d);
                                    }
                                    // The stored value is compared against lSize.ToString(), but
                                    // the new value is written as a DWord number.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "EstimatedSize", bx64), lSize.ToString(), false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "EstimatedSize", lSize, Microsoft.Win32.RegistryValueKind.DWord, bx64);
                                    // strVerweisDatei is reused for the install date.
                                    // DateTime.Now.ToString() follows the current culture and
                                    // changes on every run, so this value is always rewritten.
                                    strVerweisDatei = DateTime.Now.ToString();
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "InstallDate", bx64), strVerweisDatei, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "InstallDate", strVerweisDatei, bx64);
                                    // InstallLocation takes the drive form, so an install to a UNC
                                    // path still records a drive letter.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "InstallLocation", bx64), strProgrammLW, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "InstallLocation", strProgrammLW, bx64);
                                    // ModifyPath is set to an empty string whenever it holds
                                    // anything else.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "ModifyPath", bx64), "", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "ModifyPath", "", bx64);
                                    // NoModify and NoRepair are compared with the string "1" but
                                    // written as DWord 1.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "NoModify", bx64), "1", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "NoModify", 1, Microsoft.Win32.RegistryValueKind.DWord, bx64);
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "NoRepair", bx64), "1", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "NoRepair", 1, Microsoft.Win32.RegistryValueKind.DWord, bx64);
                                    // The publisher is a fixed text, written whenever the stored
                                    // value differs.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "Publisher", bx64), "Beispielsoft GmbH", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "Publisher", "Beispielsoft GmbH", bx64);
                                    // UninstallString joins the drive form and a fixed file name,
                                    // so "C:\PROG\" gives "C:\PROG\Uninstall.exe".
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "UninstallString", bx64), strProgrammLW + "Uninstall.exe", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "UninstallString", strProgrammLW + "Uninstall.exe", bx64);
                                    // UrlInfoAbout is a fixed address, written whenever the stored
                                    // value differs.
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "UrlInfoAbout", bx64), "https://www.beispielsoft.example", false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegUninstallPath, "UrlInfoAbout", "https://www.beispielsoft.example", bx64);
                                }

                                // weitere Informationen aus Registry besorgen
                                strConfigFileContent = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegInstallPath, cRegInstallProductKeyValue));
                                // The value is always read from the current user's key. Only an
                                // admin run copies it to the machine-wide key, and only when the
                                // two differ. A non-admin run reads it and does nothing with it.
                                if (bAdmin)
                                {
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallProductKeyValue), strConfigFileContent, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallProductKeyValue, strConfigFileContent);
                                }

                                // The same copy is made for the download path value.
                                strConfigFileContent = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegInstallPath, cRegInstallDownloadPathValue));
                                if (bAdmin)
                                {
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallDownloadPathValue), strConfigFileContent, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallDownloadPathValue, strConfigFileContent);
                                }

                                // The same copy is made for the shortcut path value.
                                strConfigFileContent = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegInstallPath, cRegInstallShortcutPathValue));
                                if (bAdmin)
                                {
                                    if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallShortcutPathValue), strConfigFileContent, false))))
                                        Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, cRegInstallPath, cRegInstallShortcutPathValue, strConfigFileContent);
                                }
                            }
                            else
                            {
                                // Reaching this branch means several products were cached and none
                                // matched by name. strConfigFileContent still holds the PRODUCT
                                // value at this point.
                                WriteProtLine("FEHLER", "Das angegebene Produkt \"" + strConfigFileContent + "\" konnte nicht gefunden werden. Bitte Laden Sie sich das Produkt vorher über die Schaltfläche \"Herunterladen\" herunter und geben Sie beim Start das Verzeichnis an.");
                                // The run ends with false, and nothing was installed.
                                InstallSilent = false;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (Operators.CompareString(strCache, "", false) == 0)
                        {
                            WriteProtLine("FEHLER", "Es wurde kein Cache-Verzeichnis in der Konfigurationsdatei angegeben.\r\nDer Vorgang wurde daher abgebrochen!");
                            InstallSilent = false;
                            return false;
                        }
                        else if (Operators.CompareString(strProgrammLW, "", false) == 0)
                        {
                            // Reached only when a cache folder was given but no program drive.
                            WriteProtLine("FEHLER", "Es wurde kein Programmlaufwerk in der Konfigurationsdatei angegeben.\r\nDer Vorgang wurde daher abgebrochen!");
                            InstallSilent = false;
                            return false;
                        }
                        else if (Operators.CompareString(strDatenLW, "", false) == 0)
                        {
                            WriteProtLine("FEHLER", "Es wurde kein Datenlaufwerk in der Konfigurationsdatei angegeben.\r\nDer Vorgang wurde daher abgebrochen!");
                            InstallSilent = false;
                            return false;
                        }
                    }
                }
                else
                {
                    // The message quotes the path as passed in, which is still unchanged at this
                    // point.
                    WriteProtLine("FEHLER", "Die Konfigurationsdatei \"" + strPath + "\" konnte nicht gefunden werden. \r\nDer Vorgang wurde daher abgebrochen!");
                    InstallSilent = false;
                    return false;
                }
                // This line is also reached when the settings file asks for neither download nor
                // install. True then means nothing failed, not that anything was installed.
                InstallSilent = true;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown through ErrorF and ends in false, so callers cannot tell
                // it apart from a logged failure.
                ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-EVRATIX");
                // The catch returns false directly.
                return false;
            }
        }
    }
}
