using System;
using System.Collections.Generic;
using System.IO;
using System.Management;
using DrataTec;
using DrataTec.Function;

namespace IxlaVia.Function
{
    internal static partial class mAllgemein
    {
        // Löscht alle Lockdateien (LCK) im Verzeichnis von SYSPFAD und liefert die danach noch vorhandenen als angemeldete Benutzer.
        public static List<string> CheckEVRATIXUserOnline(string strSysPath)
        {
            try
            {
                // List to fill with users
                var lstUsers = new List<string>();

                // Path to SYS.INI
                var strPath = Path.GetDirectoryName(strSysPath);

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
