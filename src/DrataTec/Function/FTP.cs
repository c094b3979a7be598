using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrataTec.Constants;
using static DrataTec.Function.ErrorF;

namespace DrataTec.Function
{
    /// <summary>
    /// Verbindung 端ber das FTP-Protokoll zu einem externen Server
    /// Eine ausschlie遝ich passive Verbindung wird aufgebaut
    /// </summary>
    internal class FTP
    {
        /// <summary>
        /// Username f端r die Verbindung mit dem FTP-Server
        /// </summary>
        private string strUser;

        /// <summary>
        /// Passwort f端r die Verbindung mit dem FTP-Server
        /// </summary>
        private string strPass;

        /// <summary>
        /// Verwendeter Portname f端r die Verbindung an den FTP-Server
        /// </summary>
        private string strPort;

        /// <summary>
        /// Name des externen FTP-Server
        /// </summary>
        private string strServer;

        /// <summary>
        /// Name des EVRATIX File-Zugriffs
        /// </summary>
        private string strTIFFUser;

        /// <summary>
        /// Pfad auf dem entfernten FTP Server
        /// </summary>
        private string strServerPath;

        /// <summary>
        /// Klassenbezeichnung
        /// </summary>
        private const string cClassName = "FTP";

        /// <summary>
        /// Projektbezeichnung
        /// </summary>
        private const string cProjectName = "DrataTec.Function";

        /// <summary>
        /// Initialisiert eine FTP-Verbindung zu einem externen Server mit diesen Parametern
        /// </summary>
        /// <param name="Server">Name des externen FTP-Server</param>
        /// <param name="Port">Verwendeter Portname f端r die Verbindung an den FTP-Server</param>
        /// <param name="User">Username f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="Pass">Passwort f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="ServerPath">Pfad auf dem entfernten FTP Server</param>
        /// <param name="TIFFUser">Name des EVRATIX File-Zugriffs</param>
        public FTP(string Server, string Port, string User, string Pass, string ServerPath, string TIFFUser)
        {
            if (!Server.StartsWith("ftp://"))
            {
                Server = "ftp://" + Server;
            }
            // An empty path becomes "/", so requests then go to the server root.
            if (ServerPath != "")
            {
                if (!ServerPath.StartsWith("/"))
                {
                    ServerPath = "/" + ServerPath;
                }
                if (!ServerPath.EndsWith("/"))
                {
                    ServerPath = ServerPath + "/";
                }
            }
            else
            {
                ServerPath = "/";
            }
            // The password is stored encrypted and is decrypted once here. An empty password stays
            // empty and is sent as it is.
            if (Pass != "")
            {
                Pass = Security.AESDecrypt(Pass, "AES_KEY_PLACEHOLDER");
            }
            strUser = User;
            strPort = Port;
            strServer = Server;
            strPass = Pass;
            strServerPath = ServerPath;
            strTIFFUser = TIFFUser;
        }

        /// <summary>
        /// Name auf zul瓣ssigen inhalt pr端fen
        /// </summary>
        /// <param name="strFile">Zu pr端fender Name</param>
        /// <returns>True in Inhalt ist g端ltig</returns>
        private bool FormatValid(string strFile)
        {
            // Returns true as soon as one character is not a dot. So "." and ".." are rejected,
            // while "a.b" or "..x" pass. An empty name has no characters and yields false.
            try
            {
                string tmp = strFile;
                for (int i = 0; i < tmp.Length; i++)
                    if (tmp[i].ToString() != ".")
                        return true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Datei mit dem angegebenen Inhalt auf den FTP Server hochladen
        /// </summary>
        /// <param name="strFile">Dateiname auf dem FTP Server</param>
        /// <param name="strContent">Dateiinhalt</param>
        /// <returns>True bei keinem Fehler</returns>
        public bool Create(string strFile, string strContent)
        {
            // The password is not part of the check below, so an upload with an empty password is
            // still attempted.
            try
            {
                // If server, user or port is empty, nothing is sent and false is returned.
                if (strServer != "" & strUser != "" & strPort != "")
                {
                    // The content goes through a file in the temp folder with the same name as the
                    // target, because UploadFile takes a local path. A file of that name there is
                    // overwritten.
                    string strPath = System.IO.Path.GetTempPath() + strFile;
                    // Encoding.Default is the system ANSI code page, so the server receives those
                    // bytes, not UTF-8.
                    System.IO.File.WriteAllText(strPath, strContent, System.Text.Encoding.Default);
                    Application.DoEvents();

                    if (System.IO.File.Exists(strPath))
                    {
                        string strAdress = strServer + ":" + strPort + strServerPath + strFile;

                        using (System.Net.WebClient wc = new System.Net.WebClient())
                        {
                            wc.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                            // Caching is turned off so every upload reaches the server.
                            wc.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                            wc.UploadFile(strAdress, strPath);
                        }

                        // The temp copy is removed only after the upload, and a failed delete does
                        // not change the result. When the upload throws, this step is skipped and
                        // the temp file stays.
                        try
                        {
                            System.IO.File.Delete(strPath);
                        }
                        catch (Exception)
                        {
                        }

                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }
        /// <summary>
        /// Eine Datei auf dem FTP Server l旦chen
        /// </summary>
        /// <param name="strFile">Name der Datei</param>
        /// <returns>True bei L旦schvorgang ohne Fehler</returns>
        public bool Delete(string strFile)
        {
            // True means the server accepted DELE. Any FTP error, such as a missing file, arrives
            // as an exception and yields false.
            try
            {
                if (strServer != "" & strUser != "" & strPort != "")
                {
                    System.Net.FtpWebRequest objFTP = (System.Net.FtpWebRequest)(
                        System.Net.WebRequest.Create(strServer + ":" + strPort + strServerPath + strFile));
                    objFTP.Method = "DELE";
                    objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                    System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)
                        objFTP.GetResponse();
                    objResponse.Close();
                    objFTP = null;

                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Eine Datei auf dem FTP Server l旦chen
        /// </summary>
        /// <param name="strURI">Server adresse mit Pfadanteil</param>
        /// <param name="strUser">Username f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="strPass">Passwort f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="strFile">Name der Datei</param>
        /// <returns>True bei L旦schvorgang ohne Fehler</returns>
        public static bool Delete(Uri strURI,
                                  string strUser,
                                  string strPass,
                                  string strFile)
        {
            try
            {
                if (strURI != null)
                {
                    System.Net.FtpWebRequest objFTP = (System.Net.FtpWebRequest)(
                        System.Net.WebRequest.Create(strURI.AbsoluteUri + strFile));
                    objFTP.Method = "DELE";
                    objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                    System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)
                        objFTP.GetResponse();
                    objResponse.Close();
                    objFTP = null;

                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Umbenennen einer Datei auf dem FTP Server
        /// </summary>
        /// <param name="strSourceFile">Name des Originale</param>
        /// <param name="strDestinationFile">Neuer Name des Original</param>
        /// <returns>True bei Umbenennen ohne Fehler</returns>
        public bool Rename(string strSourceFile, string strDestinationFile)
        {
            try
            {
                if (strServer != "" & strUser != "" & strPort != "")
                {
                    System.Net.FtpWebRequest objFTP = (System.Net.FtpWebRequest)(
                        System.Net.WebRequest.Create(strServer + ":" + strPort + strServerPath +
                                                     strSourceFile));
                    objFTP.Method = "RENAME";
                    objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                    // RenameTo is taken relative to the request's directory, so a bare name keeps
                    // the file in strServerPath.
                    objFTP.RenameTo = strDestinationFile;
                    System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)
                        objFTP.GetResponse();
                    objResponse.Close();

                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Verzeichnis Inhalt vom Server holen
        /// </summary>
        /// <returns>Alle Dateien im Verzeichnis.</returns>
        public List<string> GetFileList()
        {
            // Returns an empty list when the settings are incomplete or the directory is empty. It
            // returns null only after an exception, so callers must tell the two cases apart.
            try
            {
                List<string> List = new List<string>();
                const string SplitString = "\r\n";
                System.Net.FtpWebRequest objFTP = null;

                if (strServer != "" & strPort != "" & strUser != "")
                {
                    objFTP = (System.Net.FtpWebRequest)(
                        System.Net.WebRequest.Create(strServer + ":" + strPort + strServerPath));
                    // NLST returns bare names, one per line, separated by CRLF.
                    objFTP.Method = "NLST";
                    objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                    System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)
                        objFTP.GetResponse();

                    if (objResponse is object)
                    {
                        System.IO.Stream objStream = objResponse.GetResponseStream();

                        if (objStream is object)
                        {
                            System.IO.StreamReader objReader = new System.IO.StreamReader(objStream);

                            if (objReader is object)
                            {
                                string Content = objReader.ReadToEnd();

                                if (Content != "")
                                {
                                    // Empty lines drop out here, and FormatValid removes entries
                                    // made only of dots.
                                    string[] Buffer = Content.Split(new string[] { SplitString }, StringSplitOptions.RemoveEmptyEntries);

                                    if (Buffer is object)
                                        for (int i = 0, loopTo = Buffer.Length - 1; i <= loopTo; i++)
                                            if (FormatValid(Buffer[i]))
                                                List.Add(Buffer[i]);
                                }

                                objReader.Close();
                                objReader = null;
                            }

                            objStream.Close();
                            objStream = null;
                        }

                        objResponse.Close();
                        objResponse = null;
                    }
                }

                objFTP = null;

                return List;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return null;
        }

        /// <summary>
        /// Gr旦e einer Datei ermitteln
        /// </summary>
        /// <param name="strFile">Dateipfad mit Namen</param>
        /// <returns>Dateigr旦e in Bytes</returns>
        public long GetSize(string strFile)
        {
            // 0 is returned for a missing file, incomplete settings and any error alike. It cannot
            // be told apart from a file of zero bytes.
            try
            {
                long lngReturn = 0L;
                const string SplitString = "\r\n";
                System.Net.FtpWebRequest objFTP = null;

                if (strServer != "" & strPort != "" & strUser != "")
                {
                    objFTP = (System.Net.FtpWebRequest)(
                        System.Net.WebRequest.Create(strServer + ":" + strPort + strServerPath));
                    // LIST is sent for the whole directory, and the file is then looked up in the
                    // listing text.
                    objFTP.Method = "LIST";
                    objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                    System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)
                        objFTP.GetResponse();

                    if (objResponse is object)
                    {
                        System.IO.Stream objStream = objResponse.GetResponseStream();

                        if (objStream is object)
                        {
                            System.IO.StreamReader objReader = new System.IO.StreamReader(objStream);

                            if (objReader is object)
                            {
                                string Content = objReader.ReadToEnd();

                                if (Content != "")
                                {
                                    string[] Buffer = Content.Split(new string[] { SplitString }, StringSplitOptions.RemoveEmptyEntries);

                                    if (Buffer is object)
                                    {
                                        for (int i = 0, loopTo = Buffer.Length - 1; i <= loopTo; i++)
                                        {
                                            // The name part (from the ninth field on) must equal
                                            // strFile. The first such line is used, and the loop
                                            // stops there.
                                            // Expects the Unix ls layout, where the size is the
                                            // fifth field: "-rw-r--r-- 1 owner group 1234 Jan 01
                                            // 10:00 a.txt" gives 1234. Shorter lines do not match;
                                            // a size that fails to parse ends in the catch with 0.
                                            string[] Info = Buffer[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                            if (Info.Length > 8 && string.Join(" ", Info, 8, Info.Length - 8) == strFile)
                                            {

                                                lngReturn = long.Parse(Info[4]);

                                                break;
                                            }
                                        }
                                    }
                                }

                                objReader.Close();
                                objReader = null;
                            }

                            objStream.Close();
                            objStream = null;
                        }

                        objResponse.Close();
                        objResponse = null;
                    }
                }

                objFTP = null;

                return lngReturn;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return 0L;
        }

        /// <summary>
        /// Gr旦e einer Datei ermitteln
        /// </summary>
        /// <param name="strURI">Server adresse mit Pfadanteil</param>
        /// <param name="strUser">Username f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="strPass">Passwort f端r die Verbindung mit dem FTP-Server</param>
        /// <param name="strFile">Dateipfad mit Namen</param>
        /// <returns>Dateigr旦e in Bytes</returns>
        public static long GetSize(Uri strURI,
                                   string strUser,
                                   string strPass,
                                   string strFile)
        {
            // LIST goes to strURI itself, and strFile only selects the line. The static Delete, by
            // contrast, appends the name to the URI. A null strURI throws in Create and ends in
            // the catch with 0.
            try
            {
                long lngReturn = 0L;
                const string SplitString = "\r\n";

                System.Net.FtpWebRequest objFTP = (System.Net.FtpWebRequest)(System.Net.WebRequest.Create(strURI));
                objFTP.Method = "LIST";
                objFTP.Credentials = new System.Net.NetworkCredential(strUser, strPass);
                System.Net.FtpWebResponse objResponse = (System.Net.FtpWebResponse)objFTP.GetResponse();

                if (objResponse is object)
                {
                    System.IO.Stream objStream = objResponse.GetResponseStream();

                    if (objStream is object)
                    {
                        System.IO.StreamReader objReader = new System.IO.StreamReader(objStream);

                        if (objReader is object)
                        {
                            string Content = objReader.ReadToEnd();

                            if (Content != "")
                            {
                                string[] Buffer = Content.Split(new string[] { SplitString }, StringSplitOptions.RemoveEmptyEntries);

                                if (Buffer is object)
                                {
                                    for (int i = 0, loopTo = Buffer.Length - 1; i <= loopTo; i++)
                                    {
                                        string[] Info = Buffer[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                                        if (Info.Length > 8 && string.Join(" ", Info, 8, Info.Length - 8) == strFile)
                                        {

                                            lngReturn = long.Parse(Info[4]);

                                            break;
                                        }
                                    }
                                }
                            }

                            objReader.Close();
                            objReader = null;
                        }

                        objStream.Close();
                        objStream = null;
                    }

                    objResponse.Close();
                    objResponse = null;
                }

                objFTP = null;

                return lngReturn;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return 0L;
        }
    }
}
