using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec;
using DrataTec.Function;

namespace IxlaVia.Function
{
    internal static partial class mAllgemein
    {
        private const string cProjectName = "IxlaVia.Function";
        private const string cClassName = "mAllgemein";

        // Registrierung: App Paths und Uninstall-Eintrag des Produkts, die Werte der Installation
        // (FrameMainCode liest dort den zuletzt verwendeten Produkt-Key, frmSelectPath den Download-Pfad).
        public const string cRegAppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";
        public const string cAccessRegPathValue = "Path";
        public const string cRegUninstallPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\EVRATIX";
        public const string cRegInstallPath = @"SOFTWARE\EvreRel\Installation\";
        public const string cRegInstallProductKeyValue = "Produkt-Key";
        public const string cRegInstallDownloadPathValue = "DownloadPath";
        public const string cRegInstallShortcutPathValue = "ShortcutPath";

        // Das Protokoll des Programms: eine Datei im temporären Ordner des Installers, an die jeder
        // Start anhängt. Update schreibt seine Serveranfragen in dieselbe Datei.
        private const string cProtFileName = "IxlaVia.log";
        private static StreamWriter swProt;
        private static readonly object oProtLock = new object();

        // Die Pfade der installierten Programme, wie DrataTec's GRetrieveParams sie liest.
        private static readonly GRetrieveParams dwRP = new GRetrieveParams();

        public static string tfProgPfad
        {
            get { return dwRP.tfProgPfad; }
        }

        public static string tfCloudPfad
        {
            get { return dwRP.tfCloudPfad; }
        }

        public static string tfDatPfad
        {
            get { return dwRP.tfDatPfad; }
        }

        public static string tfSYSPfad
        {
            get { return dwRP.tfSYSPfad; }
        }

        /// <summary>
        /// Der Access-Pfad aus demselben Schlüssel wie GRetrieveParams.tfACCESSPfad, in der
        /// Registrierungsansicht der 64- oder 32-Bit-Programme.
        /// </summary>
        public static string get_tfACCESSPfad(bool bx64)
        {
            string strPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, GRetrieveParams.RDB_Konst.Node + GRetrieveParams.RDB_Konst.Pfade, GRetrieveParams.RDB_Konst.Access, bx64));
            if (Directory.Exists(strPfad) && !strPfad.EndsWith("\\"))
                strPfad += "\\";
            return strPfad;
        }

        /// <summary>
        /// Öffnet das Protokoll (angehängt) und gibt es an Update weiter.
        /// </summary>
        public static void CreateProtFile()
        {
            try
            {
                lock (oProtLock)
                {
                    if (swProt is object)
                        return;
                    swProt = new StreamWriter(mVariablen.gstrTempInstaller + cProtFileName, true, Encoding.UTF8);
                    swProt.AutoFlush = true;
                    Update.SWLogging = swProt;
                    Update.Logging = true;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        public static void CloseProtFile()
        {
            try
            {
                lock (oProtLock)
                {
                    Update.Logging = false;
                    Update.SWLogging = null;
                    if (swProt is object)
                        swProt.Close();
                    swProt = null;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Schreibt eine Zeile "Datum Zeit [TYP] Text"; false, wenn das Protokoll nicht offen ist.
        /// </summary>
        public static bool WriteProtLine(string strTyp, string strText)
        {
            try
            {
                lock (oProtLock)
                {
                    if (swProt is null)
                        return false;
                    swProt.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " [" + strTyp + "] " + strText);
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        // Löscht alle Lockdateien (LCK) im Verzeichnis von SYSPFAD und liefert die danach noch vorhandenen als angemeldete Benutzer.
        public static List<string> CheckEVRATIXUserOnline(string strSysPath)
        {
            try
            {
                // List to fill with users
                var lstUsers = new List<string>();

                // Path to SYS.INI
                var strPath = Path.GetDirectoryName(strSysPath.EndsWith("\\") ? strSysPath : strSysPath + "\\");

                // We search for all LCK-Files with admin privileges
                var lstLockFiles = Datei.GetAllAccessibleFiles(strPath, "*.LCK", null, SearchOption.TopDirectoryOnly);

                if (lstLockFiles.Count > 0)
                    for (var i = 0; i <= lstLockFiles.Count - 1; i++)
                        try
                        {
                            // A failed delete, as on a lock file still in use, is ignored so the
                            // remaining files are still tried; the second search then reports the
                            // ones left.
                            File.Delete(lstLockFiles[i]);
                        }
                        catch (Exception)
                        {
                        }

                // check again
                lstLockFiles = Datei.GetAllAccessibleFiles(strPath, "*.LCK", null, SearchOption.TopDirectoryOnly);

                // Gefunden ?
                if (lstLockFiles.Count > 0)
                    for (var i = 0; i <= lstLockFiles.Count - 1; i++)
                        lstUsers.Add("USER:=" + Path.GetFileName(lstLockFiles[i]) +
                                     "|PATH:=" + lstLockFiles[i]);

                return lstUsers;
            }
            catch (Exception exc)
            {
            }

            // Any error here also yields an empty list, same as no users online.
            return new List<string>();
        }
    }
}
