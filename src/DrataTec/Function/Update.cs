/*
 * Checks installed programs against an update server, or against a local download folder as a
 * fallback, then fetches update packages and file lists and hands unpacked packages to external
 * updater executables. Server calls all go through ConnectDB, which builds a query with a Base64
 * action word and value. GetResult and CheckResult then turn the reply text into a ServerStatus.
 * Most public methods first call IsDatabaseAvaiable, and a session hash comes from GetServerHash.
 * Downloads run asynchronously on a WebClient while the caller pumps Application.DoEvents until
 * WebClientUpdate_Completed moves the shared static UpdateState field off Downloading, so that
 * field must be set to Downloading before each wait. Status text, error text and progress reach
 * the UI through the static Status, ErrorMessage, StatusChanged and ProgessChanged members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static DrataTec.Function.MAllgemein;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Registry = DrataTec.Function.Registry;
using File = System.IO.File;
using Datei = DrataTec.Function.Datei;
using DrataTec.Components;
using DrataTec.Constants;

namespace DrataTec.Function
{
    /// <summary>
    /// Has only static members, so every caller shares one download state, one status text and one
    /// error text. The DoEvents wait loops pump the message queue of the thread they run on, so the
    /// download methods run on the UI thread. A second update run started from an event handler
    /// during such a wait would see the same shared fields.
    /// </summary>
    class Update
    {
        /// <summary>
        /// Progress flag shared by the download methods and WebClientUpdate_Completed. Callers set
        /// it to Downloading, start an asynchronous download, then spin until the handler replaces
        /// it with Downloaded, NoUpdateAvailable, NoInternet, ProxyAuthentification or
        /// UnknownError. The field shares its name with the Constants.UpdateState type. Because its
        /// type is that same enum, a bare UpdateState in an expression means the field, while
        /// member access such as UpdateState.Downloading still resolves to the enum member.
        /// </summary>
        static Constants.UpdateState UpdateState;
        /// <summary>
        /// Latest progress text for the UI. Every raise of StatusChanged in this class comes right
        /// after an assignment here, and subscribers read the text from this field because the
        /// event carries only a null sender and an empty EventArgs.
        /// </summary>
        public static string Status;

        /// <summary>
        /// Raised with a null sender because the class has no instance. Handlers run synchronously
        /// on the thread that changed Status, often inside one of the DoEvents wait loops, so a
        /// slow handler delays the download bookkeeping.
        /// </summary>
        public static event EventHandler StatusChanged;

        /// <summary>
        /// Relays progress from every WebClient download started here, including the info PDF, with
        /// the WebClient as sender. Subscribers cannot tell a package download from a PDF download
        /// except by the order of calls.
        /// </summary>
        public static event DownloadProgressChangedEventHandler ProgessChanged;

        /// <summary>
        /// The values are implicit and sequential starting from Error = 0. The code casts
        /// ServerStatus to APIServerStatus in LogoutFromServer and to UpdateState in
        /// CheckUpdateProject, so inserting or reordering members changes what those casts produce.
        /// </summary>
        public enum ServerStatus
        {
            Error = 0,
            NoInternetConnection,
            ServerOffline,
            NoDatabaseConnection,
            WrongRequest,
            Success,
            Empty,
            SQLError,
            WrongHash,
            UnknownError,
            HashInactive
        }

        /// <summary>
        /// ConnectDB translates each member into the action word sent to the server and decides
        /// whether the session hash is appended. Status, Login and ServerHashValidated go without a
        /// hash, all others with it. The explicit numbers keep the values stable if members are
        /// reordered, and any value not handled there is sent as the action word error.
        /// </summary>
        public enum DBAction
        {
            Status = 0,
            Login = 1,
            InstallerVersion = 2,
            Logout = 3,
            IxlaViaDownload = 4,
            ServerHashValidated = 5,
            LatestNews = 6,
            CheckKey = 7,
            Products = 8,
            FileSize = 9,
            FolderSizeDetails = 10,
            ProductDownloadStart = 11,
            ProductDownloadEnd = 12,
            ProductInstallStart = 13,
            ProductInstallEnd = 14,
            AllProducts = 15,
            ProductDownloadStartx64 = 16,
            ProductDownloadEndx64 = 17,
            ProductInstallStartx64 = 18,
            ProductInstallEndx64 = 19,
            ProductInfo = 20
        }

        /// <summary>
        /// Passed to ErrorF.Show together with the calling method's name, so console and message
        /// box reports say where an error arose.
        /// </summary>
        const string cProjectName = "DrataTec.Function";
        const string cClassName = "Update";
        /// <summary>
        /// Extension of downloadable update packages. DownloadEVRATIXPackage and
        /// DownloadMOBILPackage append it to the bare package name. They also search a lower-cased
        /// strURL for it to decide whether strURL already ends in a file name that must be cut off.
        /// </summary>
        const string cFileEXTENSION = ".dwz";
        /// <summary>
        /// Expression-bodied, so ServerAdresse.URL runs on every access rather than once. The
        /// 32-bit package folder is the base for both default package URLs and for the info PDF of
        /// a 32-bit process.
        /// </summary>
        static string cURL => ServerAdresse.URL("https://www.vendor.example/patch2024/");
        /// <summary>
        /// 64-bit counterpart, used in the shown code only for the info PDF when
        /// Environment.Is64BitProcess is true and the module is not one of the TFCLOUD modules.
        /// </summary>
        static string cURL64 => ServerAdresse.URL("https://www.vendor.example/patch2024_64/");
        /// <summary>
        /// Base for the info PDF of the two TFCLOUD modules, used for both process bitnesses.
        /// </summary>
        static string cURLTFCloud => ServerAdresse.URL("https://www.vendor.example/patchTFCloud/");

        /// <summary>
        /// Executable in the program folder whose ProductVersion counts as the installed version in
        /// CheckEVRATIXLocalVersion and CheckEVRATIXServerVersion. When it is missing, both methods
        /// assume 24.0.0.0.
        /// </summary>
        public const string cCheckEVRATIXInfoFile = "InfoCD.exe";
        public const string cCheckDVDInfoFile = @"TIFF32\InfoCD.exe";
        const string cRegEVRATIXUPDATEPath = @"Software\EvreRel\EVRATIX\5.0\Update";
        const string cRegEVRATIXUPDATELastDateValue = "LetztesDatum";
        /// <summary>
        /// Endpoint for every ConnectDB query. IsDatabaseAvaiable probes it with a HEAD request
        /// before asking for the server status, so an endpoint that rejects HEAD reports
        /// ServerOffline.
        /// </summary>
        static string cAPIURL => ServerAdresse.URL("https://www.vendor.example/api/api.php");
        /// <summary>
        /// Registry key under HKEY_CURRENT_USER whose DownloadPath value names the local download
        /// folder. CheckUpdateProjectLocal, CheckFilesOfProductLocal and GetProductInfoLocal read
        /// package files from that folder.
        /// </summary>
        const string cRegEVRATIXInstallationPath = @"SOFTWARE\EvreRel\Installation\";
        const string cRegEVRATIXDownloadValue = "DownloadPath";
        /// <summary>
        /// Endpoint used by DownloadFile. Unlike the package URLs, it takes the wanted server path
        /// as a Base64 query value plus an action word, not as part of the URL path.
        /// </summary>
        static string cDOWNLOADAPIURL => ServerAdresse.URL("https://www.vendor.example/api/download.php");
        /// <summary>
        /// Passed to the proxy setup in DownloadFile, so the proxy is chosen for the site root
        /// rather than for the full download query string.
        /// </summary>
        static string cGLOBALURL => ServerAdresse.URL("https://www.vendor.example/");
        /// <summary>
        /// Server-side folder prefixes. GetFolderSizeDetails prepends CDVDFolder when bDVD is true
        /// and strips it again from the returned names. GetProductInfo prepends cPCHFolder when
        /// asking for the folder that holds the TF0003 file.
        /// </summary>
        const string cPCHFolder = "KUNDE/";
        const string CDVDFolder = "DVD/";

        /// <summary>
        /// When Logging is true and SWLogging is not null, ConnectDB writes each request URL with
        /// the token masked, each raw reply, a completion line and any error message. Nothing in
        /// this class opens, flushes or closes the writer.
        /// </summary>
        public static bool Logging = false;
        public static StreamWriter SWLogging = null;

        /// <summary>
        /// Last error text for the UI. Download, check and status methods overwrite it, and so does
        /// the completion handler. Several methods clear it at their start, so it must be read
        /// right after the call that failed.
        /// </summary>
        public static string ErrorMessage = "";

        /// <summary>
        /// Selects the action word that DownloadFile appends to the download query.
        /// </summary>
        public enum DownloadMethod
        {
            DLDVD = 0,
            DLKunde = 1,
            DLIcon = 2
        }

        /// <summary>
        /// Looks up one entry of a server file list by source path and returns its size. It returns
        /// 0 when the list is null or empty, when nothing matches, or on an error. Only the search
        /// key has backslashes turned into slashes, so the list entries must already use slashes.
        /// LCase on both sides makes the match case-insensitive. Example: the key sub\a.dll matches
        /// an entry SUB/A.DLL. The checked cast throws for sizes above int.MaxValue, and the catch
        /// turns that into 0.
        /// </summary>
        private static int GetSizeOfList(List<Components.File> List, string strFile)
        {
            int functionReturnValue = 0;
            try
            {
                int i = default;
                strFile = strFile.Replace(@"\", "/");
                if (List is object)
                {
                    if (List.Count > 0)
                    {
                        var loopTo = List.Count - 1;
                        for (i = 0; i <= loopTo; i++)
                        {
                            if (Operators.CompareString(Strings.LCase(List[i].SourceObj), Strings.LCase(strFile), false) == 0)
                            {
                                // The first matching entry wins, so duplicate source names in the
                                // list resolve to the earliest one.
                                functionReturnValue = checked((int)List[i].FileSize);
                                return functionReturnValue;
                            }
                        }
                    }
                }
                functionReturnValue = 0;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
                functionReturnValue = 0;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Same lookup as GetSizeOfList, but returns the entry's version with embedded NUL
        /// characters removed before the text reaches CompareVersion. An empty result means no
        /// version is known, which makes CheckFilesOfProduct skip the version checks for that file
        /// and rely on date and size.
        /// </summary>
        private static string GetVersionOfList(List<Components.File> List, string strFile)
        {
            string functionReturnValue = "";
            try
            {
                int i = default;
                strFile = strFile.Replace(@"\", "/");
                if (List is object)
                {
                    if (List.Count > 0)
                    {
                        var loopTo = List.Count - 1;
                        for (i = 0; i <= loopTo; i++)
                        {
                            if (Operators.CompareString(Strings.LCase(List[i].SourceObj), Strings.LCase(strFile), false) == 0)
                            {
                                functionReturnValue = List[i].Version.Replace("\0", "");
                                return functionReturnValue;
                            }
                        }
                    }
                }
                functionReturnValue = "";
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
                functionReturnValue = "";
            }

            return functionReturnValue;
        }

        private static int CompareVersion(string strAVersion, string strVersion)
        {
            // Versionen nach ihren Zahlen vergleichen (10.0 nach 9.0), sonst als Text
            System.Version tmpAVersion;
            System.Version tmpVersion;
            if (System.Version.TryParse(strAVersion, out tmpAVersion) && System.Version.TryParse(strVersion, out tmpVersion))
                return tmpAVersion.CompareTo(tmpVersion);
            // Text fallback: here 10.0 sorts before 9.0, so mixed strings such as version text
            // with a suffix are ordered by characters only.
            return strAVersion.CompareTo(strVersion);
        }

        /// <summary>
        /// Returns the matching entry's date as text, or DateTime.MinValue as text when nothing
        /// matches or on error. CheckFilesOfProduct converts it back with Conversions.ToDate, and
        /// DateTime.MinValue then stands for an unknown source date in the date comparison.
        /// </summary>
        private static string GetFileDateOfList(List<Components.File> List, string strFile)
        {
            string functionReturnValue = Conversions.ToString(DateTime.MinValue);
            try
            {
                int i = default;
                strFile = strFile.Replace(@"\", "/");
                if (List is object)
                {
                    if (List.Count > 0)
                    {
                        var loopTo = List.Count - 1;
                        for (i = 0; i <= loopTo; i++)
                        {
                            if (Operators.CompareString(Strings.LCase(List[i].SourceObj), Strings.LCase(strFile), false) == 0)
                            {
                                functionReturnValue = Conversions.ToString(List[i].FileDate);
                                return functionReturnValue;
                            }
                        }
                    }
                }
                functionReturnValue = Conversions.ToString(DateTime.MinValue);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
                functionReturnValue = Conversions.ToString(DateTime.MinValue);
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Downloads one file through the download endpoint into strDestPath and returns whether
        /// DownloadClient reported success. The query carries the API token, the session hash, the
        /// Base64 UTF-8 path and a Base64 action word chosen from Method. A proxy is applied only
        /// when one is passed. On failure ErrorMessage takes the client's message. An exception
        /// also shows a message box and gives false.
        /// </summary>
        internal static bool DownloadFile(DownloadMethod Method, string strPath, string strDestPath, string ServerHash, Proxy2 Proxy)
        {
            DownloadClient Client = null;
            string strToken;
            try
            {
                strToken = "YOUR_API_TOKEN";
                string darurl;
                darurl = cDOWNLOADAPIURL + "?hash=" + strToken + "&hashserver=" + ServerHash + "&value=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strPath));
                Client = new DownloadClient();
                if (Proxy is object)
                    Proxy.SetProxyToObject(ref Client, cGLOBALURL);
                // Each method adds exactly one action parameter. An out-of-range Method value adds
                // none, and the request then goes out without an action.
                switch (Method)
                {
                    case DownloadMethod.DLDVD:
                        {
                            darurl += "&action=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("DLDVD"));
                            break;
                        }

                    case DownloadMethod.DLIcon:
                        {
                            darurl += "&action=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("DLICON"));
                            break;
                        }

                    case DownloadMethod.DLKunde:
                        {
                            darurl += "&action=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("DLKUNDE"));
                            break;
                        }
                }

                // DownloadClient.DownloadFile returns a success flag, so this method needs no
                // UpdateState wait loop and leaves the shared UpdateState field untouched.
                if (Client.DownloadFile(new Uri(darurl), strDestPath))
                {
                    return true;
                }

                ErrorMessage = Client.ErrorMessage;
                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                if (Client is object)
                    ErrorMessage = Client.ErrorMessage;
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Asks the server for the files under a folder and returns them as File items with name,
        /// size, version and date. It returns null when the server is unavailable, when the reply
        /// is not a success, or when parsing throws. The reply payload is Base64 UTF-8 text of
        /// records separated by '|', each holding File, Size, Version and Date as key:=value; pairs
        /// read with glGetParameter. With bDVD the folder is looked up under the DVD/ prefix;
        /// callers pass false for paths outside it.
        /// </summary>
        internal static List<Components.File> GetFolderSizeDetails(string strPath, Proxy2 Proxy, string ServerHash, bool bDVD = true)
        {
            try
            {
                string result = "";
                List<Components.File> tmpList = new List<Components.File>();
                ServerStatus State;
                State = IsDatabaseAvaiable(Proxy);
                if (State == ServerStatus.Success)
                {
                    // Backslashes become slashes because server paths use '/'. The lookup helpers
                    // above rely on the same form for their keys.
                    strPath = strPath.Replace(@"\", "/");
                    if (bDVD)
                    {
                        result = GetResult(DBAction.FolderSizeDetails, CDVDFolder + strPath, ServerHash, Proxy);
                    }
                    else
                    {
                        result = GetResult(DBAction.FolderSizeDetails, strPath, ServerHash, Proxy);
                    }

                    // CheckResult treats any text that is not a known code as Success, so the
                    // Base64 payload itself passes here and is decoded only afterwards.
                    State = CheckResult(result, ref ErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        string[] strResult;
                        {
                            var tmpItem = result;
                            strResult = Encoding.UTF8.GetString(Convert.FromBase64String(tmpItem)).Split('|');
                        }

                        foreach (string tmpResult in strResult)
                        {
                            {
                                var tmpItem = new Components.File();
                                // Strips the DVD folder prefix so SourceObj becomes relative to
                                // strPath, matching the relative source names in the installation
                                // scripts. Example: folder x with an entry DVD/x/sub/a.dll gives
                                // sub/a.dll. The prefix is built from CDVDFolder whatever bDVD is,
                                // so with bDVD false the names normally stay as the server sent
                                // them.
                                tmpItem.SourceObj = dwString.glGetParameter(tmpResult, "File", ":=", ";").Replace(CDVDFolder + strPath + "/", "");
                                // Any dot is turned into a comma before conversion. A size that
                                // fails to convert throws, and the catch then discards the whole
                                // list and returns null rather than skipping one record.
                                tmpItem.FileSize = Conversions.ToLong(dwString.glGetParameter(tmpResult, "Size", ":=", ";").Replace(".", ","));
                                tmpItem.Version = dwString.glGetParameter(tmpResult, "Version", ":=", ";");
                                // Convert.ToDateTime parses with the current culture, so the
                                // server's date text must match it. An unparsable date also
                                // discards the whole list.
                                tmpItem.FileDate = Convert.ToDateTime(dwString.glGetParameter(tmpResult, "Date", ":=", ";"));
                                tmpList.Add(tmpItem);
                            }
                        }

                        return tmpList;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return null;
        }

        /// <summary>
        /// Checks general internet reachability, then the API endpoint, then asks the server for
        /// its status. It returns NoInternetConnection when the probe address fails, and
        /// ServerOffline when the API endpoint does not answer HEAD with 200. Otherwise it returns
        /// the mapped status reply. Unlike CheckResult, any reply not listed here maps to Error
        /// rather than Success, and the codes 201, 202 and 501 have no entry.
        /// </summary>
        internal static ServerStatus IsDatabaseAvaiable(Proxy2 Proxy)
        {
            string strResult;
            ServerStatus functionReturnValue = default;
            try
            {
                if (IsInternetSiteAvaiable(Proxy, ServerAdresse.Probe("https://www.google.de")))
                {
                    if (IsInternetSiteAvaiable(Proxy, cAPIURL))
                    {
                        // The status call sends an empty value and no hash. GetResult strips the
                        // Errorcode: or Result: prefix, so the reply Errorcode: 300 arrives as 300
                        // and becomes NoDatabaseConnection, and Result: Success becomes Success. A
                        // reply with neither prefix, including the empty text ConnectDB returns on
                        // failure, arrives as 600 and becomes UnknownError.
                        strResult = GetResult(DBAction.Status, "", "", Proxy);
                        switch (strResult)
                        {
                            case "Success":
                                {
                                    functionReturnValue = ServerStatus.Success;
                                    break;
                                }

                            case "100":
                                {
                                    functionReturnValue = ServerStatus.Empty;
                                    break;
                                }

                            case "200":
                                {
                                    functionReturnValue = ServerStatus.WrongHash;
                                    break;
                                }

                            case "300":
                                {
                                    functionReturnValue = ServerStatus.NoDatabaseConnection;
                                    break;
                                }

                            case "400":
                                {
                                    functionReturnValue = ServerStatus.WrongRequest;
                                    break;
                                }

                            case "500":
                                {
                                    functionReturnValue = ServerStatus.SQLError;
                                    break;
                                }

                            case "600":
                                {
                                    functionReturnValue = ServerStatus.UnknownError;
                                    break;
                                }

                            case "ServerOffline":
                                {
                                    functionReturnValue = ServerStatus.ServerOffline;
                                    break;
                                }

                            default:
                                {
                                    functionReturnValue = ServerStatus.Error;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        functionReturnValue = ServerStatus.ServerOffline;
                    }
                }
                else
                {
                    functionReturnValue = ServerStatus.NoInternetConnection;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
                functionReturnValue = ServerStatus.Error;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Sends one GET request to the API endpoint and returns the raw reply body. The action
        /// word and the value are UTF-8 encoded, then Base64 encoded, and the value is wrapped in
        /// literal double quotes in the query. The session hash is appended only for actions whose
        /// bHash is true. It returns ServerOffline for one specific error number and an empty
        /// string for any other failure; GetResult turns the empty string into 600.
        /// </summary>
        private static string ConnectDB(DBAction Action, string Value, string ServerHash, Proxy2 Proxy)
        {
            string strToken;
            string strAction;
            bool bHash;
            string url;
            string strResult;
            try
            {
                switch (Action)
                {
                    case DBAction.Status:
                        {
                            strAction = "status";
                            bHash = false;
                            break;
                        }

                    case DBAction.Login:
                        {
                            strAction = "opensession";
                            bHash = false;
                            break;
                        }

                    case DBAction.InstallerVersion:
                        {
                            strAction = "installerversion";
                            bHash = true;
                            break;
                        }

                    case DBAction.Logout:
                        {
                            strAction = "closesession";
                            bHash = true;
                            break;
                        }

                    case DBAction.IxlaViaDownload:
                        {
                            strAction = "ixlaviadownload";
                            bHash = true;
                            break;
                        }

                    case DBAction.ServerHashValidated:
                        {
                            strAction = "serverhashvalidated";
                            bHash = false;
                            break;
                        }

                    case DBAction.LatestNews:
                        {
                            strAction = "latestnews";
                            bHash = true;
                            break;
                        }

                    case DBAction.CheckKey:
                        {
                            strAction = "checkkey";
                            bHash = true;
                            break;
                        }

                    case DBAction.Products:
                        {
                            strAction = "productlist";
                            bHash = true;
                            break;
                        }

                    case DBAction.FileSize:
                        {
                            strAction = "filesize";
                            bHash = true;
                            break;
                        }

                    case DBAction.FolderSizeDetails:
                        {
                            strAction = "foldersizedetail";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductDownloadStart:
                        {
                            strAction = "productdownloadstart";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductDownloadEnd:
                        {
                            strAction = "productdownloadend";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductInstallStart:
                        {
                            strAction = "productinstallstart";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductInstallEnd:
                        {
                            strAction = "productinstallend";
                            bHash = true;
                            break;
                        }

                    case DBAction.AllProducts:
                        {
                            strAction = "allproductlist";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductDownloadStartx64:
                        {
                            strAction = "productdownloadstartx64";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductDownloadEndx64:
                        {
                            strAction = "productdownloadendx64";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductInstallStartx64:
                        {
                            strAction = "productinstallstartx64";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductInstallEndx64:
                        {
                            strAction = "productinstallendx64";
                            bHash = true;
                            break;
                        }

                    case DBAction.ProductInfo:
                        {
                            strAction = "productinfo";
                            bHash = true;
                            break;
                        }

                    default:
                        {
                            strAction = "error";
                            bHash = false;
                            break;
                        }
                }

                // The same token is replaced by *** in the logged URL, so the logged request line
                // does not show it; the reply line is logged unmasked.
                strToken = "YOUR_API_TOKEN";
                url = cAPIURL + "?hash=" + strToken + "&action=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(strAction)) + "&value=\"" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(Value)) + "\"";
                // For actions without the hash, an empty or stale ServerHash argument has no
                // effect, which is why Status and Login calls pass an empty string.
                if (bHash)
                    url += "&hashserver=" + ServerHash;
                if (Logging)
                {
                    if (SWLogging is object)
                        SWLogging.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " [SERVER] URL: " + url.Replace(strToken, "***"));
                }

                // Proxy settings must be applied before GetResponse. GetResponse throws a
                // WebException for HTTP error statuses and for network failures, and both land in
                // the catch below.
                var _HttpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));
                if (Proxy is object)
                    Proxy.SetProxyToObject(ref _HttpWebRequest, url);
                if (_HttpWebRequest is object)
                {
                    // The using blocks close the response and the reader even when reading fails,
                    // so repeated checks do not exhaust the connection limit of the request
                    // pipeline.
                    using (var httpWebResponse = (HttpWebResponse)_HttpWebRequest.GetResponse())
                    {
                        if (httpWebResponse is object)
                        {
                            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8))
                            {
                                if (streamReader is object)
                                {
                                    strResult = streamReader.ReadToEnd();
                                    if (Logging)
                                    {
                                        if (SWLogging is object)
                                            SWLogging.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " [SERVER] RESULT: " + Conversions.ToString(strResult));
                                    }
                                }
                                else
                                {
                                    throw new IOException();
                                }
                            }
                        }
                        else
                        {
                            throw new WebException();
                        }
                    }
                }
                else
                {
                    throw new WebException();
                }

                if (Logging)
                {
                    if (SWLogging is object)
                        SWLogging.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " [SERVER] Serveranfrage beendet.");
                }

                return strResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                // ErrorF.ErrorNumber reads the error recorded by SetProjectError just above. This
                // one number is reported as ServerOffline without showing an error; all other
                // errors are reported to the console and logged.
                if (ErrorF.ErrorNumber() == -532462766)
                {
                    ProjectData.ClearProjectError();
                    return "ServerOffline";
                }
                else
                {
                    ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                    if (Logging)
                    {
                        if (SWLogging is object)
                            SWLogging.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + " [FEHLER] " + e.Message.ToString());
                    }
                }

                ProjectData.ClearProjectError();
            }

            return "";
        }

        /// <summary>
        /// Calls ConnectDB and, unless bForce is set, normalises the reply. The Errorcode: and
        /// Result: prefixes are removed, a reply starting with ServerOffline becomes exactly
        /// ServerOffline, and anything else becomes 600, including the empty string ConnectDB
        /// returns on errors. Example: Errorcode: 201 becomes 201, which CheckResult maps to
        /// WrongHash. With bForce the reply is returned exactly as received.
        /// </summary>
        internal static string GetResult(DBAction Action, string Value, string ServerHash, Proxy2 Proxy, bool bForce = false)
        {
            string strResult;
            try
            {
                strResult = ConnectDB(Action, Value, ServerHash, Proxy);
                if (!bForce)
                {
                    if (strResult.StartsWith("Errorcode"))
                    {
                        // Replace also removes the space after the colon, so the remaining text is
                        // the bare code or payload that CheckResult and the Base64 decoders
                        // expect.
                        strResult = strResult.Replace("Errorcode: ", "");
                    }
                    else if (strResult.StartsWith("Result:"))
                    {
                        strResult = strResult.Replace("Result: ", "");
                    }
                    else if (strResult.StartsWith("ServerOffline"))
                    {
                        strResult = "ServerOffline";
                    }
                    else
                    {
                        strResult = "600";
                    }
                }

                return strResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return "";
        }

        /// <summary>
        /// Sends a HEAD request with a 5000 ms timeout and returns true only for status 200. Any
        /// failure gives false after a console report: the WebException that GetResponse throws for
        /// 4xx and 5xx statuses, a timeout, a proxy error or a malformed address.
        /// </summary>
        internal static bool IsInternetSiteAvaiable(Proxy2 Proxy, string strAddress = "https://www.google.de")
        {
            HttpWebRequest _HttpWebRequest;
            HttpWebResponse _HttpWebResponse;
            try
            {
                _HttpWebRequest = (HttpWebRequest)WebRequest.Create(strAddress);
                // HEAD avoids transferring the page body, so a site that rejects HEAD counts as
                // unreachable even if a GET would work.
                _HttpWebRequest.Method = "HEAD";
                _HttpWebRequest.Timeout = 5000;
                if (Proxy is object)
                    Proxy.SetProxyToObject(ref _HttpWebRequest, strAddress);
                _HttpWebResponse = (HttpWebResponse)_HttpWebRequest.GetResponse();
                _HttpWebResponse.Close();
                return _HttpWebResponse.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Turns a normalised reply into a ServerStatus. Known codes map to failure states, 600
        /// also sets ErrorText, and ServerOffline maps to ServerOffline. Any other text, such as a
        /// Base64 payload, counts as Success, so callers decode the payload only after this returns
        /// Success. Example: 202 gives HashInactive and 501 gives SQLError. Except for 600 and the
        /// catch, ErrorText is left unchanged.
        /// </summary>
        internal static ServerStatus CheckResult(string strResult, ref string ErrorText)
        {
            ServerStatus functionReturnValue = default;
            try
            {
                string checkResult = strResult;
                switch (checkResult)
                {
                    case "Success":
                        {
                            functionReturnValue = ServerStatus.Success;
                            break;
                        }

                    case "100":
                        {
                            functionReturnValue = ServerStatus.Empty;
                            break;
                        }

                    case "200":
                        {
                            functionReturnValue = ServerStatus.WrongHash;
                            break;
                        }

                    case "201":
                        {
                            functionReturnValue = ServerStatus.WrongHash;
                            break;
                        }

                    case "202":
                        {
                            functionReturnValue = ServerStatus.HashInactive;
                            break;
                        }

                    case "300":
                        {
                            functionReturnValue = ServerStatus.NoDatabaseConnection;
                            break;
                        }

                    case "400":
                        {
                            functionReturnValue = ServerStatus.WrongRequest;
                            break;
                        }

                    case "500":
                        {
                            functionReturnValue = ServerStatus.SQLError;
                            break;
                        }

                    case "501":
                        {
                            functionReturnValue = ServerStatus.SQLError;
                            break;
                        }

                    case "600":
                        {
                            ErrorText = "Unbekannter Fehler";
                            functionReturnValue = ServerStatus.UnknownError;
                            break;
                        }

                    case "ServerOffline":
                        {
                            functionReturnValue = ServerStatus.ServerOffline;
                            break;
                        }

                    default:
                        {
                            functionReturnValue = ServerStatus.Success;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorText = e.Message.ToString();
                ProjectData.ClearProjectError();
                functionReturnValue = ServerStatus.Error;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Runs CheckUpdateProject for each installed module in the fixed order EVRATIX, KBMOBIL,
        /// PROJEKTVIEWER, SKMOBIL, TFCLOUDServer, TFCLOUDClient. It returns the first state that is
        /// NeedUpdateEVRATIX or NeedUpdateMOBIL, together with the version strings and info PDF
        /// path that the checks wrote. Modules checked after that point still run
        /// CheckUpdateProject, but into throwaway locals, so they refresh status text and their
        /// info PDF without changing the returned values. If no module needs an update, the last
        /// checked module's state is returned.
        /// </summary>
        public static UpdateState CheckUpdateAvailable(ref string InfoPDF, ref string OldVersion, ref string NewVersion)
        {
            InstalledModule _Modul = default;
            string strInfoPDF;
            string strOldVersion;
            string strNewVersion;
            Product productEVRATIX;
            Product productPV;
            Product productSKMOBIL;
            Product productKBMOBIL;
            Product productTFClientServer;
            Product productTFClientClient;
            UpdateState tmpUpdateState = default;
            try
            {
                strInfoPDF = "";
                strOldVersion = "";
                strNewVersion = "";
                productEVRATIX = null;
                productKBMOBIL = null;
                productPV = null;
                productSKMOBIL = null;
                productTFClientServer = null;
                productTFClientClient = null;
                // Lets the UI repaint and handle pending input before the first, possibly slow,
                // network checks start.
                Application.DoEvents();

                // CheckModule returns a flag set of installed modules. Each pass of the loop below
                // picks one flag and tests it with a mask, so any combination of installed modules
                // is handled.
                var _Module = Version.CheckModule();
                int i;
                for (i = 1; i <= 6; i++)
                {
                    switch (i)
                    {
                        case 1:
                            {
                                _Modul = InstalledModule.EVRATIX;
                                break;
                            }

                        case 2:
                            {
                                _Modul = InstalledModule.KBMOBIL;
                                break;
                            }

                        case 3:
                            {
                                _Modul = InstalledModule.PROJEKTVIEWER;
                                break;
                            }

                        case 4:
                            {
                                _Modul = InstalledModule.SKMOBIL;
                                break;
                            }

                        case 5:
                            {
                                _Modul = InstalledModule.TFCLOUDServer;
                                break;
                            }

                        case 6:
                            {
                                _Modul = InstalledModule.TFCLOUDClient;
                                break;
                            }
                    }

                    if ((_Module & _Modul) == _Modul)
                    {
                        // Once an earlier module needs an update, the state is frozen. Later
                        // modules go through this branch, whose results are discarded, so the
                        // first module needing an update decides what the caller sees.
                        if (tmpUpdateState == UpdateState.NeedUpdateEVRATIX | tmpUpdateState == UpdateState.NeedUpdateMOBIL)
                        {
                            switch (_Modul)
                            {
                                case InstalledModule.EVRATIX:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpNew = "";
                                        string tmpOld = "";
                                        string tmpFile = "";
                                        CheckUpdateProject(tmpModul, ref tmpOld, ref tmpNew, ref tmpFile, ref productEVRATIX);
                                        break;
                                    }

                                case InstalledModule.SKMOBIL:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpFile = "";
                                        string tmpOld = "";
                                        string tmpNew = "";
                                        CheckUpdateProject(tmpModul, ref tmpFile, ref tmpOld, ref tmpNew, ref productSKMOBIL);
                                        break;
                                    }

                                case InstalledModule.PROJEKTVIEWER:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpNew = "";
                                        string tmpOld = "";
                                        string tmpFile = "";
                                        CheckUpdateProject(tmpModul, ref tmpNew, ref tmpOld, ref tmpFile, ref productPV);
                                        break;
                                    }

                                case InstalledModule.KBMOBIL:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpOld = "";
                                        string tmpNew = "";
                                        string tmpFile = "";
                                        CheckUpdateProject(tmpModul, ref tmpOld, ref tmpNew, ref tmpFile, ref productKBMOBIL);
                                        break;
                                    }

                                case InstalledModule.TFCLOUDServer:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpNew = "";
                                        string tmpOld = "";
                                        string tmpFile = "";
                                        CheckUpdateProject(tmpModul, ref tmpNew, ref tmpOld, ref tmpFile, ref productTFClientServer);
                                        break;
                                    }

                                case InstalledModule.TFCLOUDClient:
                                    {
                                        InstalledModule tmpModul = _Modul;
                                        string tmpOld = "";
                                        string tmpFile = "";
                                        string tmpNew = "";
                                        CheckUpdateProject(tmpModul, ref tmpNew, ref tmpOld, ref tmpFile, ref productTFClientClient);
                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Until an update is found, each installed module overwrites
                            // tmpUpdateState and writes into the shared version and PDF strings,
                            // so a module that reports OK can still leave its versions behind for
                            // the next one to replace.
                            switch (_Modul)
                            {
                                case InstalledModule.EVRATIX:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productEVRATIX);
                                        break;
                                    }

                                case InstalledModule.SKMOBIL:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productSKMOBIL);
                                        break;
                                    }

                                case InstalledModule.PROJEKTVIEWER:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productPV);
                                        break;
                                    }

                                case InstalledModule.KBMOBIL:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productKBMOBIL);
                                        break;
                                    }

                                case InstalledModule.TFCLOUDServer:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productTFClientServer);
                                        break;
                                    }

                                case InstalledModule.TFCLOUDClient:
                                    {
                                        tmpUpdateState = CheckUpdateProject(_Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF, ref productTFClientClient);
                                        break;
                                    }
                            }
                        }
                    }
                }

                // The ref results are written only on the normal path. After an exception they
                // keep the caller's values and UnknownError is returned.
                InfoPDF = strInfoPDF;
                OldVersion = strOldVersion;
                NewVersion = strNewVersion;
                return tmpUpdateState;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return UpdateState.UnknownError;
        }

        /// <summary>
        /// Returns true when the program may write to the SYS folder's strVersion subfolder, or to
        /// the SYS folder itself when that subfolder does not exist yet. Every other case throws
        /// ArgumentException with a German message, so callers must catch rather than test for
        /// false. The SYS path is concatenated directly with strVersion, so it must end with a
        /// separator.
        /// </summary>
        public static bool FolderUpdatePermission(string strVersion)
        {
            string tmpFolder = dwRP.tfSYSPfad;
            if (Operators.CompareString(tmpFolder, "", false) != 0)
            {
                if (Directory.Exists(tmpFolder + strVersion))
                {
                    if (Datei.HasWritePermissionOnFolder(tmpFolder + strVersion))
                    {
                        return true;
                    }
                    else
                    {
                        throw new ArgumentException("Das Programm hat keine Rechte um in das EVRATIX SYS-Verzeichnis zu schreiben.");
                    }
                }
                else 
                {
                    if (Datei.HasWritePermissionOnFolder(tmpFolder))
                    {
                        return true;
                    }
                    else
                    {
                        throw new ArgumentException("Das Programm hat keine Rechte um in das EVRATIX SYS-Verzeichnis zu schreiben.");
                    }
                }
            }
            else
            {
                throw new ArgumentException("EVRATIX SYS-Pfad konnte nicht ermittelt werden.");
            }
        }

        /// <summary>
        /// Same HEAD check as IsInternetSiteAvaiable, but it always builds its own Proxy2, keeps
        /// the request's default timeout and reports nothing on failure. WebClientUpdate_Completed
        /// uses it to tell a lost connection apart from other download errors.
        /// </summary>
        public static bool CheckInternetSiteAvailable(string strAdresse = "http://www.google.de")
        {
            HttpWebRequest _HttpWebRequest;
            Proxy2 _Proxy;
            HttpWebResponse _HttpWebResponse;
            try
            {
                _HttpWebRequest = (HttpWebRequest)WebRequest.Create(strAdresse);
                _Proxy = new Proxy2();
                _Proxy.SetProxyToObject(ref _HttpWebRequest, strAdresse);
                _HttpWebRequest.Method = "HEAD";
                _HttpWebResponse = (HttpWebResponse)_HttpWebRequest.GetResponse();
                _HttpWebResponse.Close();
                return _HttpWebResponse.StatusCode == HttpStatusCode.OK;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Decides whether a target version is newer than the installed program and returns both
        /// versions through the ref parameters. The target is either the version passed in or the
        /// newest updater executable staged in the SYS folder's 2024 subfolder. The method throws
        /// for an empty program or SYS path, and it has no catch, so version parse errors reach the
        /// caller. Both ref strings start as the installed version, so they hold a meaningful pair
        /// even when false is returned.
        /// </summary>
        public static bool CheckEVRATIXLocalVersion(string strVersion, ref string strOldVersion, ref string strNewVersion)
        {
            var tmpVersion = new System.Version("0.0.0.0");
            var tmpDVDVersion = new System.Version("0.0.0.0");
            var tmpFolderVersion = new System.Version("0.0.0.0");
            bool bUpdateAvailable = false;
            string tmpTIFFPfad = dwRP.tfProgPfad;
            string tmpSYSPfad = dwRP.tfSYSPfad;
            string tmpInfo;
            int result;
            if (Operators.CompareString(tmpTIFFPfad, "", false) != 0)
            {
                if (File.Exists(tmpTIFFPfad + cCheckEVRATIXInfoFile))
                {
                    tmpInfo = FileVersionInfo.GetVersionInfo(tmpTIFFPfad + cCheckEVRATIXInfoFile).ProductVersion.ToString();
                }
                else
                {
                    // A missing info executable is treated as the base version 24.0.0.0.
                    tmpInfo = "24.0.0.0";
                }
            }
            else
            {
                throw new ArgumentException("TIFF32-Pfad konnte nicht ermittelt werden.");
            }

            if (Operators.CompareString(tmpSYSPfad, "", false) == 0)
                throw new ArgumentException("SYS-Pfad konnte nicht ermittelt werden.");
            strOldVersion = tmpInfo;
            strNewVersion = tmpInfo;
            if (Operators.CompareString(strVersion, "", false) == 0)
            {
                string tmpFolder = tmpSYSPfad + "2024\\";
                if (Directory.Exists(tmpFolder))
                {
                    if (File.Exists(tmpFolder + "TUPDStart.exe"))
                        tmpVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFolder + "TUPDStart.exe").ProductVersion);
                    if (File.Exists(tmpFolder + "TUPDTIF.exe"))
                        tmpDVDVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFolder + "TUPDTIF.exe").ProductVersion);
                    if (File.Exists(tmpFolder + "TUPDADM.exe"))
                        tmpFolderVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFolder + "TUPDADM.exe").ProductVersion);
                    result = tmpDVDVersion.CompareTo(tmpVersion);
                    if (result > 0)
                        tmpVersion = tmpDVDVersion;
                    result = tmpFolderVersion.CompareTo(tmpVersion);
                    if (result > 0)
                        tmpVersion = tmpFolderVersion;
                }
            }
            else
            {
                // A given version must be parsable by System.Version, otherwise the constructor
                // throws out of the method.
                tmpVersion = new System.Version(strVersion);
            }

            // tmpInfo is parsed here, so a product version that System.Version cannot read throws
            // out of the method.
            tmpDVDVersion = new System.Version(tmpInfo);
            // When none of the three variant info executables exists, only the
            // cCheckEVRATIXInfoFile version loaded above is compared with the target.
            if (!File.Exists(tmpTIFFPfad + "InfoGBS.exe") & !File.Exists(tmpTIFFPfad + "InfoALL.exe") & !File.Exists(tmpTIFFPfad + "InfoADM.exe"))
                bUpdateAvailable = true;
            if (!bUpdateAvailable)
            {
                int i;
                for (i = 1; i <= 3; i++)
                {
                    switch (i)
                    {
                        case 1:
                            {
                                if (File.Exists(tmpTIFFPfad + "InfoGBS.exe"))
                                {
                                    tmpDVDVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpTIFFPfad + "InfoGBS.exe").ProductVersion);
                                }
                                else
                                {
                                    tmpDVDVersion = new System.Version("24.0.0.0");
                                }

                                break;
                            }

                        case 2:
                            {
                                if (File.Exists(tmpTIFFPfad + "InfoALL.exe"))
                                {
                                    tmpDVDVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpTIFFPfad + "InfoALL.exe").ProductVersion);
                                }
                                else
                                {
                                    tmpDVDVersion = new System.Version("24.0.0.0");
                                }

                                break;
                            }

                        case 3:
                            {
                                if (File.Exists(tmpTIFFPfad + "InfoADM.exe"))
                                {
                                    tmpDVDVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpTIFFPfad + "InfoADM.exe").ProductVersion);
                                }
                                else
                                {
                                    tmpDVDVersion = new System.Version("24.0.0.0");
                                }

                                break;
                            }
                    }

                    result = tmpVersion.CompareTo(tmpDVDVersion);
                    if (result > 0)
                    {
                        strOldVersion = tmpDVDVersion.ToString();
                        strNewVersion = tmpVersion.ToString();
                        return true;
                    }
                }
            }
            else
            {
                result = tmpVersion.CompareTo(tmpDVDVersion);
                if (result > 0)
                {
                    strOldVersion = tmpDVDVersion.ToString();
                    strNewVersion = tmpVersion.ToString();
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the Info.txt list in the temp folder UPDATE2024OBRODEX, takes its highest version
        /// and compares it with the updater executables staged in SYS\2024. It returns false when
        /// the temp folder is missing, and throws ArgumentException for a missing, empty or
        /// malformed Info.txt. The temp folder is deleted only after a normal run. strDLFile
        /// receives the third column of the last line.
        /// </summary>
        public static bool CheckEVRATIXServerVersion(ref string strOldVersion, ref string strNewVersion, ref string strDLFile)
        {
            var tmpUpdateVersion = new System.Version("0.0.0.0");
            var tmpProgramVersion = new System.Version("0.0.0.0");
            var tmpEVRATIXVersion = new System.Version("0.0.0.0");
            int result = 0;
            string tmpTIFFPfad = dwRP.tfProgPfad;
            string tmpSYSPfad = dwRP.tfSYSPfad;
            bool bUpdateAvailable = false;
            string tmpInfo;
            if (Operators.CompareString(tmpTIFFPfad, "", false) != 0)
            {
                if (File.Exists(tmpTIFFPfad + cCheckEVRATIXInfoFile))
                {
                    tmpInfo = FileVersionInfo.GetVersionInfo(tmpTIFFPfad + cCheckEVRATIXInfoFile).ProductVersion.ToString();
                }
                else
                {
                    tmpInfo = "24.0.0.0";
                }
            }
            else
            {
                throw new ArgumentException("TIFF32-Pfad konnte nicht ermittelt werden.");
            }

            if (Operators.CompareString(tmpSYSPfad, "", false) == 0)
                throw new ArgumentException("SYS-Pfad konnte nicht ermittelt werden.");
            strOldVersion = tmpInfo;
            strNewVersion = tmpInfo;
            tmpSYSPfad = tmpSYSPfad + "2024\\";
            // Path.GetTempPath ends with a separator, so the folder name is appended directly and
            // the trailing backslash lets file names follow.
            string tmpPath = Path.GetTempPath() + "UPDATE2024OBRODEX\\";
            if (Directory.Exists(tmpPath))
            {
                if (File.Exists(tmpPath + "Info.txt"))
                {
                    string tmpResult = File.ReadAllText(tmpPath + "Info.txt");
                    if (Operators.CompareString(tmpResult, "", false) != 0)
                    {
                        string[] strLines = tmpResult.Split(new[] { "\r\n" }, StringSplitOptions.None);
                        int i;
                        var loopTo = strLines.Length - 1;
                        for (i = 0; i <= loopTo; i++)
                        {
                            if (strLines[i].Contains("\t"))
                            {
                                string[] strData = strLines[i].Split(new[] { "\t" }, StringSplitOptions.None);
                                if (!(strData.Length < 3))
                                {
                                    tmpProgramVersion = new System.Version(strData[1]);
                                    result = tmpProgramVersion.CompareTo(tmpUpdateVersion);
                                    if (result > 0)
                                        tmpUpdateVersion = tmpProgramVersion;
                                    // Assigned on every line, so the last line's file name is the
                                    // one returned, even when that line's version is not the
                                    // highest.
                                    strDLFile = strData[2];
                                }
                                else
                                {
                                    throw new ArgumentException("Die Syntax der Info.txt ist falsch.");
                                }
                            }
                            else
                            {
                                throw new ArgumentException("Die Syntax der Info.txt ist falsch.");
                            }
                        }

                        int j;
                        // Each pass restarts from the installed version and replaces it with one
                        // staged updater's version when that file exists. The first pass in which
                        // the Info.txt maximum is newer sets the ref strings and stops the loop.
                        for (j = 1; j <= 3; j++)
                        {
                            tmpEVRATIXVersion = new System.Version(tmpInfo);
                            switch (j)
                            {
                                case 1:
                                    {
                                        if (File.Exists(tmpSYSPfad + "TUPDStart.exe"))
                                            tmpEVRATIXVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpSYSPfad + "TUPDStart.exe").ProductVersion);
                                        break;
                                    }

                                case 2:
                                    {
                                        if (File.Exists(tmpSYSPfad + "TUPDTIF.exe"))
                                            tmpEVRATIXVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpSYSPfad + "TUPDTIF.exe").ProductVersion);
                                        break;
                                    }

                                case 3:
                                    {
                                        if (File.Exists(tmpSYSPfad + "TUPDADM.exe"))
                                            tmpEVRATIXVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpSYSPfad + "TUPDADM.exe").ProductVersion);
                                        break;
                                    }
                            }

                            result = tmpUpdateVersion.CompareTo(tmpEVRATIXVersion);
                            if (result > 0)
                            {
                                strOldVersion = tmpEVRATIXVersion.ToString();
                                strNewVersion = tmpUpdateVersion.ToString();
                                bUpdateAvailable = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Info.txt ist leer.");
                    }
                }
                else
                {
                    throw new ArgumentException("Info.txt konnte nicht gefunden werden.");
                }
            }
            else
            {
                return false;
            }

            // Removes the temp folder after a normal run, so a later call returns false until a
            // new Info.txt is placed there; the throws above leave it in place.
            if (Directory.Exists(tmpPath))
                Directory.Delete(tmpPath, true);
            return bUpdateAvailable;
        }

        /// <summary>
        /// Runs in two phases selected by State. With NeedUpdateEVRATIX or OK it downloads the
        /// package to the temp folder, unpacks it, copies the contents into the SYS folder's 2024
        /// subfolder and calls itself with UpdateLocalEVRATIX. Any other State runs the second
        /// phase: it copies the 2024 subfolder over the program folder and starts TUPDStart.exe
        /// with DWU2024, waiting for it to exit. A Fehler.dwu file left behind becomes ErrorMessage
        /// and false.
        /// </summary>
        public static bool DownloadEVRATIXPackage(string strURL, string strUpdateFile, UpdateState State)
        {
            try
            {
                var _Proxy = new Proxy2();
                string tmpURL = "";
                ErrorMessage = "";
                string tmpSYSPfad = dwRP.tfSYSPfad;
                string tmpTIFFPfad = dwRP.tfProgPfad;
                if (Operators.CompareString(tmpSYSPfad, "", false) == 0)
                {
                    ErrorMessage = "EVRATIX SYS-Pfad konnte nicht ermittelt werden.";
                    return false;
                }

                if (Operators.CompareString(tmpTIFFPfad, "", false) == 0)
                {
                    ErrorMessage = "EVRATIX TIFF32-Pfad konnte nicht ermittelt werden.";
                    return false;
                }

                // ERRORF in the flag set means the module check itself failed, so nothing is
                // downloaded.
                var UpdateID = Version.CheckModule();
                if ((UpdateID & InstalledModule.ERRORF) == InstalledModule.ERRORF)
                {
                    ErrorMessage = "Fehler bei der Überprüfung der installierten Module.";
                    return false;
                }

                // Only the bare name is kept, so Update.dwz and Update both become Update, and the
                // extension is added back when the URL and temp paths are built.
                strUpdateFile = Path.GetFileNameWithoutExtension(strUpdateFile);
                // Without strURL the default package folder is used, but only when the EVRATIX
                // flag is set. Otherwise tmpURL stays empty, and the first phase returns true
                // without downloading anything.
                if (Operators.CompareString(strURL, "", false) == 0)
                {
                    if ((UpdateID & InstalledModule.EVRATIX) == InstalledModule.EVRATIX)
                        tmpURL = cURL + strUpdateFile + cFileEXTENSION;
                }
                else
                {
                    // A strURL that already names a .dwz file is cut back to its directory.
                    // Example: srv/path/pkg.dwz splits into srv, path and pkg.dwz and is rebuilt
                    // as srv/path/, and the package name plus .dwz is then appended.
                    if (Strings.LCase(strURL).Contains(cFileEXTENSION))
                    {
                        if (strURL.Contains("/"))
                        {
                            string[] strTemp = strURL.Split(new[] { "/" }, StringSplitOptions.None);
                            strURL = "";
                            int i;
                            var loopTo = strTemp.Length - 2;
                            for (i = 0; i <= loopTo; i++)
                                strURL += strTemp[i] + "/";
                        }
                    }

                    if (!strURL.EndsWith("/"))
                        strURL += "/";
                    tmpURL = strURL + strUpdateFile + cFileEXTENSION;
                }

                if (State == UpdateState.NeedUpdateEVRATIX | State == UpdateState.OK)
                {
                    // Any package file and unpack folder left from an earlier run are removed
                    // first, so the unpack below does not mix old and new files.
                    string tmpTemp = Path.GetTempPath() + strUpdateFile + cFileEXTENSION;
                    string tmpFolderPath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(strUpdateFile);
                    if (File.Exists(tmpTemp))
                        File.Delete(tmpTemp);
                    if (Directory.Exists(tmpFolderPath))
                        Directory.Delete(tmpFolderPath, true);
                    if (Operators.CompareString(tmpURL, "", false) != 0)
                    {
                        Status = "Verbindung zum Server wird aufgebaut...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        // Must be set before DownloadFileAsync, so the wait loop below blocks
                        // until WebClientUpdate_Completed replaces it with the outcome.
                        UpdateState = UpdateState.Downloading;
                        var WC = new WebClient();
                        WC.DownloadFileCompleted += WebClientUpdate_Completed;
                        WC.DownloadProgressChanged += WebClientUpdate_ProgressChanged;
                        _Proxy.SetProxyToObject(ref WC, tmpURL);
                        WC.DownloadFileAsync(new Uri(tmpURL), tmpTemp);

                        // Download UpdateFile
                        Status = "Das Update-Paket wird heruntergeladen...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        // Pumps the message queue so the completion and progress events can run on
                        // this thread. The loop ends only when the handler changes the state.
                        while (UpdateState == UpdateState.Downloading)
                            Application.DoEvents();
                        // NoUpdateAvailable, which the handler sets for a server 404, and proxy
                        // failures return false directly. NoInternet and UnknownError fall to the
                        // default and reach the final return false, with ErrorMessage already set
                        // by the handler.
                        switch (UpdateState)
                        {
                            case UpdateState.NoUpdateAvailable:
                            case UpdateState.ProxyAuthentification:
                                {
                                    return false;
                                }

                            case UpdateState.Downloaded:
                                {
                                    // Unpacking
                                    Status = "Das Update-Paket wird entpackt...";
                                    StatusChanged?.Invoke(null, new EventArgs());
                                    List<string> tmpFiles = null;
                                    // Unpacks into tmpFolderPath and then deletes the downloaded
                                    // package, so after this phase only the files staged in the
                                    // 2024 subfolder remain.
                                    ZIP.Entpacken(tmpTemp, tmpFolderPath, "", true, true, tmpFiles);
                                    if (File.Exists(tmpTemp))
                                        File.Delete(tmpTemp);
                                    Status = "Das Update-Paket wird kopiert...";
                                    StatusChanged?.Invoke(null, new EventArgs());
                                    if (!Directory.Exists(tmpSYSPfad + "2024"))
                                        Directory.CreateDirectory(tmpSYSPfad + "2024");
                                    Datei.DirectoryCopy(tmpFolderPath, tmpSYSPfad + "2024", true);
                                    if (Directory.Exists(tmpFolderPath))
                                        Directory.Delete(tmpFolderPath, true);
                                    // Recursion into the second phase. strURL has already been cut
                                    // to its directory; that only affects the recomputed tmpURL,
                                    // which the second phase does not use.
                                    return DownloadEVRATIXPackage(strURL, strUpdateFile, UpdateState.UpdateLocalEVRATIX);
                                }
                            
                            default:
                                {
                                    break;
                                }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    // Second phase. It needs the staging folder from a first phase in this or an
                    // earlier run.
                    if (Directory.Exists(tmpSYSPfad + "2024"))
                    {
                        Status = "Die Update-Dateien werden kopiert...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        // The existence check for TUPDStart.exe runs after this copy, so the
                        // package itself may supply the updater. When neither the package nor the
                        // program folder has it, the copy error text is reported.
                        Datei.DirectoryCopy(tmpSYSPfad + "2024", tmpTIFFPfad, true);
                        Status = "Das Update-Programm wird ausgeführt...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        if (File.Exists(tmpTIFFPfad + "TUPDStart.exe"))
                        {
                            try
                            {
                                // Old marker files are removed so that a Fehler.dwu found
                                // afterwards can only come from this updater run. A failed delete
                                // is ignored.
                                if (File.Exists(tmpTIFFPfad + "Update.dwu"))
                                    File.Delete(tmpTIFFPfad + "Update.dwu");
                                if (File.Exists(tmpTIFFPfad + "Fehler.dwu"))
                                    File.Delete(tmpTIFFPfad + "Fehler.dwu");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                ProjectData.ClearProjectError();
                            }

                            // Blocks until the updater process exits. No messages are pumped
                            // during this wait, so the UI does not repaint.
                            Process.Start(tmpTIFFPfad + "TUPDStart.exe", "DWU2024").WaitForExit();
                            if (File.Exists(tmpTIFFPfad + "Fehler.dwu"))
                            {
                                ErrorMessage = File.ReadAllText(tmpTIFFPfad + "Fehler.dwu");
                                File.Delete(tmpTIFFPfad + "Fehler.dwu");
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            ErrorMessage = "Beim Kopieren der Daten aus dem Update-Verzeichnis ist ein Fehler aufgetreten.";
                            return false;
                        }
                    }
                    else
                    {
                        ErrorMessage = "Es befinden sich keine Dateien im Update-Verzeichnis.";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorMessage = e.Message.ToString();
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Same two-phase flow as DownloadEVRATIXPackage, for the KBMOBIL, PROJEKTVIEWER and
        /// SKMOBIL modules. The first phase runs when State is NeedUpdateMOBIL or OK and stages
        /// into UPDATE\2024 under the program folder. The second phase copies that folder into the
        /// program folder and runs TUPDMOBIL.exe with DWU2024. It needs only the program path, not
        /// the SYS path.
        /// </summary>
        public static bool DownloadMOBILPackage(string strURL, string strUpdateFile, UpdateState State)
        {
            try
            {
                var _Proxy = new Proxy2();
                string tmpURL = "";
                ErrorMessage = "";
                string tmpTIFFPfad = dwRP.tfProgPfad;
                if (Operators.CompareString(tmpTIFFPfad, "", false) == 0)
                {
                    ErrorMessage = "EVRATIX TIFF32-Pfad konnte nicht ermittelt werden.";
                    return false;
                }

                var UpdateID = Version.CheckModule();
                if ((UpdateID & InstalledModule.ERRORF) == InstalledModule.ERRORF)
                {
                    ErrorMessage = "Fehler bei der Überprüfung der installierten Module.";
                    return false;
                }

                strUpdateFile = Path.GetFileNameWithoutExtension(strUpdateFile);
                if (Operators.CompareString(strURL, "", false) == 0)
                {
                    // The default package URL is used when any one of the three module flags is
                    // set.
                    if ((UpdateID & InstalledModule.KBMOBIL) == InstalledModule.KBMOBIL | (UpdateID & InstalledModule.PROJEKTVIEWER) == InstalledModule.PROJEKTVIEWER | (UpdateID & InstalledModule.SKMOBIL) == InstalledModule.SKMOBIL)
                        tmpURL = cURL + strUpdateFile + cFileEXTENSION;
                }
                else
                {
                    if (Strings.LCase(strURL).Contains(cFileEXTENSION))
                    {
                        if (strURL.Contains("/"))
                        {
                            string[] strTemp = strURL.Split(new[] { "/" }, StringSplitOptions.None);
                            strURL = "";
                            int i;
                            var loopTo = strTemp.Length - 2;
                            for (i = 0; i <= loopTo; i++)
                                strURL += strTemp[i] + "/";
                        }
                    }

                    if (!strURL.EndsWith("/"))
                        strURL += "/";
                    tmpURL = strURL + strUpdateFile + cFileEXTENSION;
                }

                if (State == UpdateState.NeedUpdateMOBIL | State == UpdateState.OK)
                {
                    string tmpTemp = Path.GetTempPath() + strUpdateFile + cFileEXTENSION;
                    string tmpFolderPath = Path.GetTempPath() + Path.GetFileNameWithoutExtension(strUpdateFile);
                    if (File.Exists(tmpTemp))
                        File.Delete(tmpTemp);
                    if (Directory.Exists(tmpFolderPath))
                        Directory.Delete(tmpFolderPath, true);
                    if (Operators.CompareString(tmpURL, "", false) != 0)
                    {
                        Status = "Verbindung zum Server wird aufgebaut...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        UpdateState = UpdateState.Downloading;
                        var WC = new WebClient();
                        WC.DownloadFileCompleted += WebClientUpdate_Completed;
                        WC.DownloadProgressChanged += WebClientUpdate_ProgressChanged;
                        _Proxy.SetProxyToObject(ref WC, tmpURL);
                        WC.DownloadFileAsync(new Uri(tmpURL), tmpTemp);

                        // Download UpdateFile        
                        Status = "Das Update-Paket wird heruntergeladen...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        while (UpdateState == UpdateState.Downloading)
                            Application.DoEvents();
                        switch (UpdateState)
                        {
                            case UpdateState.NoUpdateAvailable:
                            case UpdateState.ProxyAuthentification:
                                {
                                    return false;
                                }

                            case UpdateState.Downloaded:
                                {
                                    // Unpacking
                                    Status = "Das Update-Paket wird entpackt...";
                                    StatusChanged?.Invoke(null, new EventArgs());
                                    List<string> tmpFiles = null;
                                    ZIP.Entpacken(tmpTemp, tmpFolderPath, "", true, true, tmpFiles);
                                    if (File.Exists(tmpTemp))
                                        File.Delete(tmpTemp);
                                    Status = "Das Update-Paket wird kopiert...";
                                    StatusChanged?.Invoke(null, new EventArgs());
                                    if (!Directory.Exists(tmpTIFFPfad + "UPDATE\\2024"))
                                        Directory.CreateDirectory(tmpTIFFPfad + "UPDATE\\2024");
                                    Datei.DirectoryCopy(tmpFolderPath, tmpTIFFPfad + "UPDATE\\2024", true);
                                    if (Directory.Exists(tmpFolderPath))
                                        Directory.Delete(tmpFolderPath, true);
                                    // Recursion with UpdateLocalMOBIL switches to the copy-and-run
                                    // phase.
                                    return DownloadMOBILPackage(strURL, strUpdateFile, UpdateState.UpdateLocalMOBIL);
                                }
                            
                            default:
                                {
                                    break;
                                }
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    if (Directory.Exists(tmpTIFFPfad + "UPDATE\\2024"))
                    {
                        Status = "De Update-Dateien werden kopiert...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        // The staging folder lies inside the program folder, so its contents are
                        // copied up into the program folder that contains it.
                        Datei.DirectoryCopy(tmpTIFFPfad + "UPDATE\\2024", tmpTIFFPfad, true);
                        Status = "Das Update-Programm wird ausgeführt...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        if (File.Exists(tmpTIFFPfad + "TUPDMOBIL.exe"))
                        {
                            try
                            {
                                if (File.Exists(tmpTIFFPfad + "Update.dwu"))
                                    File.Delete(tmpTIFFPfad + "Update.dwu");
                                if (File.Exists(tmpTIFFPfad + "Fehler.dwu"))
                                    File.Delete(tmpTIFFPfad + "Fehler.dwu");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                ProjectData.ClearProjectError();
                            }

                            Process.Start(tmpTIFFPfad + "TUPDMOBIL.exe", "DWU2024").WaitForExit();
                            if (File.Exists(tmpTIFFPfad + "Fehler.dwu"))
                            {
                                ErrorMessage = File.ReadAllText(tmpTIFFPfad + "Fehler.dwu");
                                File.Delete(tmpTIFFPfad + "Fehler.dwu");
                                return false;
                            }
                            return true;
                        }
                        else
                        {
                            ErrorMessage = "Beim Kopieren der Daten aus dem Update-Verzeichnis ist ein Fehler aufgetreten.";
                            return false;
                        }
                    }
                    else
                    {
                        ErrorMessage = "Es befinden sich keine Dateien im Update-Verzeichnis.";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorMessage = e.Message.ToString();
                ProjectData.ClearProjectError();
            }

            return false;
        }

        public static UpdateModule IsUpdateEVRATIXSuccessfull(string strVersion)
        {
            bool bDif;
            try
            {
                bDif = false;
                UpdateModule tmpUpdateModul = default;
                string tmpTIFFPath = dwRP.tfProgPfad;
                var tmpCompareVersion = new System.Version(strVersion);
                System.Version tmpFileVersion;
                string tmpFilePath = tmpTIFFPath + "InfoGBS.exe";
                if (File.Exists(tmpFilePath))
                {
                    tmpFileVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFilePath).ProductVersion.ToString());
                    // CompareTo must return exactly 0, so an installed version newer than
                    // strVersion also counts as a difference.
                    if (tmpCompareVersion.CompareTo(tmpFileVersion) != 0)
                    {
                        tmpUpdateModul |= UpdateModule.TUPDStart;
                        bDif = true;
                    }
                }
                else
                {
                    tmpUpdateModul |= UpdateModule.TUPDStart;
                    bDif = true;
                }

                tmpFilePath = tmpTIFFPath + "InfoAll.exe";
                if (File.Exists(tmpFilePath))
                {
                    tmpFileVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFilePath).ProductVersion.ToString());
                    if (tmpCompareVersion.CompareTo(tmpFileVersion) != 0)
                    {
                        tmpUpdateModul |= UpdateModule.TUPDTIF;
                        bDif = true;
                    }
                }
                else
                {
                    tmpUpdateModul |= UpdateModule.TUPDTIF;
                    bDif = true;
                }

                tmpFilePath = tmpTIFFPath + "InfoADM.exe";
                if (File.Exists(tmpFilePath))
                {
                    tmpFileVersion = new System.Version(FileVersionInfo.GetVersionInfo(tmpFilePath).ProductVersion.ToString());
                    if (tmpCompareVersion.CompareTo(tmpFileVersion) != 0)
                    {
                        tmpUpdateModul |= UpdateModule.TUPDADM;
                        bDif = true;
                    }
                }
                else
                {
                    tmpUpdateModul |= UpdateModule.TUPDADM;
                    bDif = true;
                }

                if (!bDif)
                {
                    return UpdateModule.OK;
                }
                else
                {
                    return tmpUpdateModul;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorMessage = e.Message.ToString();
                ProjectData.ClearProjectError();
            }

            // Reached only through the catch, for example when strVersion cannot be parsed;
            // ErrorMessage then holds the exception text.
            return UpdateModule.UnknownError;
        }

        /// <summary>
        /// Opens a server session for this machine and returns the session hash. It returns an
        /// empty string when the server is unavailable, when the reply is an error code, or when
        /// anything throws. The login sends Environment.MachineName without a hash, and the success
        /// payload is Base64 UTF-8 text that is decoded here. CheckUpdateProject treats an empty
        /// result as the signal to check the local download folder instead.
        /// </summary>
        public static string GetServerHash()
        {
            string strResult;
            Proxy2 _Proxy;
            string strErrorMessage;
            ServerStatus State;
            try
            {
                strResult = "";
                _Proxy = new Proxy2();
                strErrorMessage = "";
                State = IsDatabaseAvaiable(_Proxy);
                if (State == ServerStatus.Success)
                {
                    strResult = GetResult(DBAction.Login, Environment.MachineName, "", _Proxy);
                    State = CheckResult(strResult, ref strErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        strResult = Encoding.UTF8.GetString(Convert.FromBase64String(strResult));
                    }
                    else
                    {
                        strResult = "";
                    }
                }

                return strResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return "";
        }

        /// <summary>
        /// Overload that also reports why no hash was obtained. State ends as the
        /// IsDatabaseAvaiable result when the server is not usable, otherwise as the CheckResult of
        /// the login reply. It stays unchanged only when an exception is thrown inside
        /// IsDatabaseAvaiable's caller path before assignment. The returned text follows the same
        /// rules as the parameterless overload.
        /// </summary>
        public static string GetServerHash(ref ServerStatus State)
        {
            string strResult;
            Proxy2 _Proxy;
            string strErrorMessage;
            try
            {
                strResult = "";
                _Proxy = new Proxy2();
                strErrorMessage = "";
                State = IsDatabaseAvaiable(_Proxy);
                if (State == ServerStatus.Success)
                {
                    strResult = GetResult(DBAction.Login, Environment.MachineName, "", _Proxy);
                    State = CheckResult(strResult, ref strErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        strResult = Encoding.UTF8.GetString(Convert.FromBase64String(strResult));
                    }
                    else
                    {
                        strResult = "";
                    }
                }

                return strResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return "";
        }

        /// <summary>
        /// Closes the session named by ServerHash and returns true only when the server is
        /// reachable and the logout reply maps to Success. The statuses are cast from ServerStatus
        /// to APIServerStatus rather than mapped, so the comparisons rely on both enums giving
        /// Success the same numeric value.
        /// </summary>
        public static bool LogoutFromServer(string ServerHash)
        {
            Proxy2 _Proxy;
            string strErrorMessage;
            APIServerStatus State;
            string strResult;
            try
            {
                _Proxy = new Proxy2();
                strErrorMessage = "";
                State = (APIServerStatus)IsDatabaseAvaiable(_Proxy);
                if (State == APIServerStatus.Success)
                {
                    strResult = GetResult(DBAction.Logout, "", ServerHash, _Proxy);
                    State = (APIServerStatus)CheckResult(strResult, ref strErrorMessage);
                    if (State == APIServerStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Builds the list of files from a product's installation script that need copying, taking
        /// source file data from the local download folder. It picks the 32-bit or 64-bit script
        /// path on Product by process bitness and accepts the script only when its first line
        /// contains setcdromid. Every entry whose destination is missing or outdated under its copy
        /// rule is appended to ListFiles. Returns true when ListFiles is non-empty afterwards,
        /// which includes entries the caller passed in, and false on any exception.
        /// </summary>
        public static bool CheckFilesOfProductLocal(Product tmpProduct, ref List<Components.File> ListFiles, ref bool ClientInstallation)
        {
            string strAVersion;
            string strVersion;
            bool bAction;
            string strPFad;
            bool b64;
            string strDownloadPath;
            string strSourceFile;
            string tmpPath;
            DateTime dtDestDate;
            DateTime dtSourceDate;
            try
            {
                strAVersion = "";
                strVersion = "";
                bAction = false;
                strPFad = "";
                b64 = false;
                // Download folder from the registry. Each source file path is built from it, the
                // product's DVD path and the source name from the script.
                strDownloadPath = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegEVRATIXInstallationPath, cRegEVRATIXDownloadValue, false));
                // Bitness of the process, not of the operating system, selects the 64-bit script
                // and DVD path.
                if (Environment.Is64BitProcess)
                {
                    b64 = true;
                }
                else
                {
                    b64 = false;
                }

                string tmpFileData;
                if (tmpProduct is object)
                {
                    if (b64)
                    {
                        tmpFileData = tmpProduct.PCHFilex64Path;
                    }
                    else
                    {
                        tmpFileData = tmpProduct.PCHFilePath;
                    }

                    // Ermitteln der InstallPfade
                    string tmpProgFolder = dwRP.tfProgPfad;
                    // Each configured folder loses its last character, which assumes it ends with
                    // a backslash; the placeholder replacements below add the separator back.
                    // Example: C:\TF\ becomes C:\TF, and %3\a.dll becomes C:\TF\a.dll.
                    tmpProgFolder = tmpProgFolder.Remove(tmpProgFolder.Length - 1, 1);
                    string tmpDatFolder = dwRP.tfDatPfad;
                    tmpDatFolder = tmpDatFolder.Remove(tmpDatFolder.Length - 1, 1);
                    string tmpSysFolder = dwRP.tfSYSPfad;
                    tmpSysFolder = tmpSysFolder.Remove(tmpSysFolder.Length - 1, 1);
                    if (File.Exists(tmpFileData))
                    {
                        // Einlesen der Datei
                        using (var fstr = new FileStream(tmpFileData, FileMode.Open, FileAccess.Read))
                        {
                            using (var withBlock = new StreamReader(fstr, System.Text.Encoding.Default))
                            {
                                strPFad = withBlock.ReadLine();
                                // A script without lines returns null here and yields no entries.
                                // A first line without setcdromid also yields none, so an
                                // unrecognised file never adds anything.
                                if (strPFad is object)
                                {
                                    // Prüfung ob "setcdromid" als Signatur vorhanden...
                                    if (Strings.LCase(strPFad).Contains("setcdromid"))
                                    {
                                        // Nur Dateien mit folgenden Bedingungen werden ab 2024 installiert:
                                        // Dateiname "TF0003.DLL" wird übersprungen
                                        // Die Sektionen "OV_ALWAYS", "OV_EXISTS", "OV_NEVER" sind die einzigen die ab 2024 installiert werden.
                                        strPFad = withBlock.ReadLine();
                                        while (strPFad is object)
                                        {
                                            var fileItem = new Components.File();
                                            if (!Strings.UCase(strPFad).Contains("TF0003.DLL"))
                                            {
                                                if (Strings.UCase(strPFad).Contains("OV_ALWAYS") | Strings.UCase(strPFad).Contains("OV_EXISTS") | Strings.UCase(strPFad).Contains("OV_NEVER"))
                                                {
                                                    fileItem.Action = DrataTec.Components.File.Actions.Copy;
                                                    if (Strings.UCase(strPFad).Contains("OV_ALWAYS"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.ALWAYS;
                                                        strPFad = strPFad.Replace("OV_ALWAYS", "").Trim();
                                                    }
                                                    else if (Strings.UCase(strPFad).Contains("OV_EXISTS"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.EXISTS;
                                                        strPFad = strPFad.Replace("OV_EXISTS", "").Trim();
                                                    }
                                                    else if (Strings.UCase(strPFad).Contains("OV_NEVER"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.NEVER;
                                                        strPFad = strPFad.Replace("OV_NEVER", "").Trim();
                                                    }
                                                    else
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.UNKNOWN;
                                                    }

                                                    // Example line: OV_ALWAYS 'bin\a.dll' -->
                                                    // '%3\a.dll'. After the marker is removed and the
                                                    // text is split on --> with quotes stripped, it
                                                    // gives method ALWAYS, source bin\a.dll and
                                                    // destination %3\a.dll.
                                                    string[] strTmpPath = strPFad.Split(new[] { "-->" }, StringSplitOptions.None);
                                                    fileItem.SourceObj = strTmpPath[0].Replace("'", "").Trim();
                                                    if (strTmpPath.Length > 1)
                                                        fileItem.DestinationObj = strTmpPath[1].Replace("'", "").Trim();

                                                    if (b64)
                                                    {
                                                        strSourceFile = strDownloadPath + tmpProduct.DVDPathx64 + @"\" + fileItem.SourceObj;
                                                    }
                                                    else
                                                    {
                                                        strSourceFile = strDownloadPath + tmpProduct.DVDPath + @"\" + fileItem.SourceObj;
                                                    }

                                                    // Size, file version and write time come from the
                                                    // source file in the download folder.
                                                    // FileInfo.Length throws for a missing source, which
                                                    // ends the whole scan in the catch with false.
                                                    fileItem.FileSize = new FileInfo(strSourceFile).Length;
                                                    fileItem.Version = FileVersionInfo.GetVersionInfo(strSourceFile).FileVersion;
                                                    fileItem.FileDate = new FileInfo(strSourceFile).LastWriteTime;

                                                    // Zielpfad ermitteln
                                                    if (fileItem.DestinationObj.Contains("%3"))
                                                    {
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%3\", tmpProgFolder + @"\");
                                                    }
                                                    else if (fileItem.DestinationObj.Contains("%6"))
                                                    {
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%6\", tmpSysFolder + @"\");
                                                    }
                                                    else if (fileItem.DestinationObj.Contains("%4"))
                                                    {
                                                        // %4 becomes the SYS folder's drive letter plus
                                                        // :\EVRATIX. Example: SYS folder D:\SYS gives
                                                        // %4\x.dat as D:\EVRATIX\x.dat. A destination
                                                        // without a known placeholder yields an empty path,
                                                        // and the entry is skipped.
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%4", Strings.Left(tmpSysFolder, 1) + @":\EVRATIX");
                                                    }
                                                    else
                                                    {
                                                        tmpPath = "";
                                                    }

                                                    if (Operators.CompareString(tmpPath, "", false) != 0)
                                                    {
                                                        bAction = false;
                                                        if (File.Exists(tmpPath))
                                                        {
                                                            dtDestDate = File.GetLastWriteTime(tmpPath);
                                                        }
                                                        else
                                                        {
                                                            dtDestDate = DateTime.MinValue;
                                                        }

                                                        dtSourceDate = fileItem.FileDate;
                                                        // The installed file version is read only when the
                                                        // source has a version. strAVersion becomes empty
                                                        // when the destination is missing or has no version
                                                        // resource, which the equal-or-unknown branch below
                                                        // then treats like equal versions.
                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                        {
                                                            if (File.Exists(tmpPath))
                                                            {
                                                                FileVersionInfo fvers = FileVersionInfo.GetVersionInfo(tmpPath);
                                                                strAVersion = fvers.FileVersion;
                                                                if (strAVersion is null)
                                                                    strAVersion = "";
                                                            }
                                                            else
                                                            {
                                                                strAVersion = "";
                                                            }

                                                            strVersion = fileItem.Version;
                                                        }

                                                        switch (fileItem.Method)
                                                        {
                                                            case DrataTec.Components.File.Methods.ALWAYS:
                                                                {
                                                                    if (File.Exists(tmpPath))
                                                                    {
                                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                                        {
                                                                            if (CompareVersion(strAVersion, strVersion) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (CompareVersion(strAVersion, strVersion) == 0 | Operators.CompareString(strAVersion, "", false) == 0)
                                                                            {
                                                                                long argLength = new FileInfo(tmpPath).Length;
                                                                                long argSize = fileItem.FileSize;
                                                                                if (argLength != argSize)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        if (!bAction)
                                                                        {
                                                                            if (Datum.CompareDate(dtDestDate, dtSourceDate) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (!(Datum.CompareDate(dtDestDate, dtSourceDate) < 0))
                                                                            {
                                                                                long argLength1 = new FileInfo(tmpPath).Length;
                                                                                long argSize1 = fileItem.FileSize;
                                                                                if (argLength1 != argSize1)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        bAction = true;
                                                                    }

                                                                    break;
                                                                }

                                                            // EXISTS applies the same checks as ALWAYS, but only
                                                            // to destinations that already exist; a missing
                                                            // destination is never added.
                                                            case DrataTec.Components.File.Methods.EXISTS:
                                                                {
                                                                    if (File.Exists(tmpPath))
                                                                    {
                                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                                        {
                                                                            if (CompareVersion(strAVersion, strVersion) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (CompareVersion(strAVersion, strVersion) == 0 | Operators.CompareString(strAVersion, "", false) == 0)
                                                                            {
                                                                                long argLength2 = new FileInfo(tmpPath).Length;
                                                                                long argSize2 = fileItem.FileSize;
                                                                                if (argLength2 != argSize2)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        if (!bAction)
                                                                        {
                                                                            if (Datum.CompareDate(dtDestDate, dtSourceDate) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (!(Datum.CompareDate(dtDestDate, dtSourceDate) < 0))
                                                                            {
                                                                                long argLength3 = new FileInfo(tmpPath).Length;
                                                                                long argSize3 = fileItem.FileSize;
                                                                                if (argLength3 != argSize3)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    break;
                                                                }

                                                            // NEVER adds a file only when its destination is
                                                            // missing, so an existing file is never replaced
                                                            // whatever its version or date.
                                                            case DrataTec.Components.File.Methods.NEVER:
                                                                {
                                                                    if (!File.Exists(tmpPath))
                                                                    {
                                                                        bAction = true;
                                                                    }

                                                                    break;
                                                                }
                                                        }

                                                        if (bAction)
                                                        {
                                                            // One added file with a %6 or %4 destination clears
                                                            // ClientInstallation. Nothing here sets the flag
                                                            // back to true, so the caller must initialise it
                                                            // before the call.
                                                            if (fileItem.DestinationObj.Contains("%6") | fileItem.DestinationObj.Contains("%4"))
                                                                ClientInstallation = false;
                                                            ListFiles.Add(fileItem);
                                                        }
                                                        else
                                                        {
                                                            // Aktualisierung der Datei ist nicht notwendig
                                                        }
                                                    }
                                                }
                                            }

                                            strPFad = withBlock.ReadLine();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // ListFiles is appended to and never cleared, so a null list throws into the catch
                // and a pre-filled list makes the result true even when nothing new was added.
                if (ListFiles.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Server-based twin of CheckFilesOfProductLocal. The script is parsed and judged by the
        /// same rules, but source size, version and date come from the server's file list for the
        /// product's DVD path, fetched once through GetFolderSizeDetails. Source names missing from
        /// that list get size 0, an empty version and DateTime.MinValue. Such a file is added when
        /// its destination is missing under ALWAYS or NEVER; an existing destination falls through
        /// to the date and size checks against those defaults.
        /// </summary>
        public static bool CheckFilesOfProduct(Product tmpProduct, ref List<Components.File> ListFiles, string ServerHash, ref bool ClientInstallation)
        {
            string strAVersion;
            string strVersion;
            bool bAction;
            string strPFad;
            Proxy2 _Proxy;
            bool b64;
            List<Components.File> DestFiles;
            string tmpPath;
            DateTime dtDestDate;
            DateTime dtSourceDate;
            string tmpFileData;
            try
            {
                _Proxy = new Proxy2();
                strAVersion = "";
                strVersion = "";
                bAction = false;
                strPFad = "";
                b64 = false;
                if (Environment.Is64BitProcess)
                {
                    b64 = true;
                }
                else
                {
                    b64 = false;
                }

                if (tmpProduct is object)
                {
                    if (b64)
                    {
                        tmpFileData = tmpProduct.PCHFilex64Path;
                    }
                    else
                    {
                        tmpFileData = tmpProduct.PCHFilePath;
                    }

                    // Ermitteln der InstallPfade
                    string tmpProgFolder = dwRP.tfProgPfad;
                    tmpProgFolder = tmpProgFolder.Remove(tmpProgFolder.Length - 1, 1);
                    string tmpDatFolder = dwRP.tfDatPfad;
                    tmpDatFolder = tmpDatFolder.Remove(tmpDatFolder.Length - 1, 1);
                    string tmpSysFolder = dwRP.tfSYSPfad;
                    tmpSysFolder = tmpSysFolder.Remove(tmpSysFolder.Length - 1, 1);
                    if (File.Exists(tmpFileData))
                    {
                        if (b64)
                        {
                            // A null list, when the server is unavailable or the reply cannot be
                            // parsed, is allowed: the lookups below then return their not-found
                            // defaults for every entry.
                            DestFiles = GetFolderSizeDetails(tmpProduct.DVDPathx64, _Proxy, ServerHash);
                        }
                        else
                        {
                            DestFiles = GetFolderSizeDetails(tmpProduct.DVDPath, _Proxy, ServerHash);
                        }

                        // Einlesen der Datei
                        using (var fstr = new FileStream(tmpFileData, FileMode.Open, FileAccess.Read))
                        {
                            using (var withBlock = new StreamReader(fstr, System.Text.Encoding.Default))
                            {
                                strPFad = withBlock.ReadLine();
                                if (strPFad is object)
                                {
                                    // Prüfung ob "setcdromid" als Signatur vorhanden...
                                    if (Strings.LCase(strPFad).Contains("setcdromid"))
                                    {
                                        // Nur Dateien mit folgenden Bedingungen werden ab 2024 installiert:
                                        // Dateiname "TF0003.DLL" wird übersprungen
                                        // Die Sektionen "OV_ALWAYS", "OV_EXISTS", "OV_NEVER" sind die einzigen die ab 2024 installiert werden.
                                        strPFad = withBlock.ReadLine();
                                        while (strPFad is object)
                                        {
                                            var fileItem = new Components.File();
                                            if (!Strings.UCase(strPFad).Contains("TF0003.DLL"))
                                            {
                                                if (Strings.UCase(strPFad).Contains("OV_ALWAYS") | Strings.UCase(strPFad).Contains("OV_EXISTS") | Strings.UCase(strPFad).Contains("OV_NEVER"))
                                                {
                                                    fileItem.Action = DrataTec.Components.File.Actions.Copy;
                                                    if (Strings.UCase(strPFad).Contains("OV_ALWAYS"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.ALWAYS;
                                                        strPFad = strPFad.Replace("OV_ALWAYS", "").Trim();
                                                    }
                                                    else if (Strings.UCase(strPFad).Contains("OV_EXISTS"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.EXISTS;
                                                        strPFad = strPFad.Replace("OV_EXISTS", "").Trim();
                                                    }
                                                    else if (Strings.UCase(strPFad).Contains("OV_NEVER"))
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.NEVER;
                                                        strPFad = strPFad.Replace("OV_NEVER", "").Trim();
                                                    }
                                                    else
                                                    {
                                                        fileItem.Method = DrataTec.Components.File.Methods.UNKNOWN;
                                                    }

                                                    string[] strTmpPath = strPFad.Split(new[] { "-->" }, StringSplitOptions.None);
                                                    fileItem.SourceObj = strTmpPath[0].Replace("'", "").Trim();
                                                    if (strTmpPath.Length > 1)
                                                        fileItem.DestinationObj = strTmpPath[1].Replace("'", "").Trim();

                                                    // Lookups key on SourceObj as written in the script.
                                                    // GetSizeOfList and its siblings normalise the key's
                                                    // backslashes to slashes so that script paths match
                                                    // the server's slash form.
                                                    fileItem.FileSize = GetSizeOfList(DestFiles, fileItem.SourceObj);
                                                    fileItem.Version = GetVersionOfList(DestFiles, fileItem.SourceObj);
                                                    fileItem.FileDate = Conversions.ToDate(GetFileDateOfList(DestFiles, fileItem.SourceObj));

                                                    // Zielpfad ermitteln
                                                    if (fileItem.DestinationObj.Contains("%3"))
                                                    {
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%3\", tmpProgFolder + @"\");
                                                    }
                                                    else if (fileItem.DestinationObj.Contains("%6"))
                                                    {
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%6\", tmpSysFolder + @"\");
                                                    }
                                                    else if (fileItem.DestinationObj.Contains("%4"))
                                                    {
                                                        tmpPath = fileItem.DestinationObj.Replace(@"%4", Strings.Left(tmpSysFolder, 1) + @":\EVRATIX");
                                                    }
                                                    else
                                                    {
                                                        tmpPath = "";
                                                    }

                                                    if (Operators.CompareString(tmpPath, "", false) != 0)
                                                    {
                                                        bAction = false;
                                                        if (File.Exists(tmpPath))
                                                        {
                                                            dtDestDate = File.GetLastWriteTime(tmpPath);
                                                        }
                                                        else
                                                        {
                                                            dtDestDate = DateTime.MinValue;
                                                        }

                                                        dtSourceDate = fileItem.FileDate;
                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                        {
                                                            if (File.Exists(tmpPath))
                                                            {
                                                                FileVersionInfo fvers = FileVersionInfo.GetVersionInfo(tmpPath);
                                                                strAVersion = fvers.FileVersion;
                                                                if (strAVersion is null)
                                                                    strAVersion = "";
                                                            }
                                                            else
                                                            {
                                                                strAVersion = "";
                                                            }

                                                            strVersion = fileItem.Version;
                                                        }

                                                        switch (fileItem.Method)
                                                        {
                                                            case DrataTec.Components.File.Methods.ALWAYS:
                                                                {
                                                                    if (File.Exists(tmpPath))
                                                                    {
                                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                                        {
                                                                            if (CompareVersion(strAVersion, strVersion) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (CompareVersion(strAVersion, strVersion) == 0 | Operators.CompareString(strAVersion, "", false) == 0)
                                                                            {
                                                                                long argLength = new FileInfo(tmpPath).Length;
                                                                                long argSize = fileItem.FileSize;
                                                                                if (argLength != argSize)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        if (!bAction)
                                                                        {
                                                                            if (Datum.CompareDate(dtDestDate, dtSourceDate) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (!(Datum.CompareDate(dtDestDate, dtSourceDate) < 0))
                                                                            {
                                                                                long argLength1 = new FileInfo(tmpPath).Length;
                                                                                long argSize1 = fileItem.FileSize;
                                                                                if (argLength1 != argSize1)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        bAction = true;
                                                                    }

                                                                    break;
                                                                }

                                                            case DrataTec.Components.File.Methods.EXISTS:
                                                                {
                                                                    if (File.Exists(tmpPath))
                                                                    {
                                                                        if (Operators.CompareString(fileItem.Version, "", false) != 0)
                                                                        {
                                                                            if (CompareVersion(strAVersion, strVersion) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (CompareVersion(strAVersion, strVersion) == 0 | Operators.CompareString(strAVersion, "", false) == 0)
                                                                            {
                                                                                long argLength2 = new FileInfo(tmpPath).Length;
                                                                                long argSize2 = fileItem.FileSize;
                                                                                if (argLength2 != argSize2)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        if (!bAction)
                                                                        {
                                                                            if (Datum.CompareDate(dtDestDate, dtSourceDate) < 0)
                                                                            {
                                                                                bAction = true;
                                                                            }
                                                                            else if (!(Datum.CompareDate(dtDestDate, dtSourceDate) < 0))
                                                                            {
                                                                                long argLength3 = new FileInfo(tmpPath).Length;
                                                                                long argSize3 = fileItem.FileSize;
                                                                                if (argLength3 != argSize3)
                                                                                {
                                                                                    bAction = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    break;
                                                                }

                                                            case DrataTec.Components.File.Methods.NEVER:
                                                                {
                                                                    if (!File.Exists(tmpPath))
                                                                    {
                                                                        bAction = true;
                                                                    }

                                                                    break;
                                                                }
                                                        }

                                                        if (bAction)
                                                        {
                                                            if (fileItem.DestinationObj.Contains("%6") | fileItem.DestinationObj.Contains("%4"))
                                                                ClientInstallation = false;
                                                            ListFiles.Add(fileItem);
                                                        }
                                                        else
                                                        {
                                                            // Aktualisierung der Datei ist nicht notwendig
                                                        }
                                                    }
                                                }
                                            }

                                            strPFad = withBlock.ReadLine();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (ListFiles.Count > 0)
                {
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Determines for one module whether the server, or the local download folder as a
        /// fallback, offers a version whose major or minor part differs from the installed one. It
        /// reads the installed executable's major version to pick a product list ID, opens a
        /// session, requests the product info, parses the first record into Product, downloads the
        /// info PDF and compares versions. It returns UnknownError for an unknown module, a missing
        /// executable, a non-numeric major version or any exception, and OK when no product record
        /// comes back.
        /// </summary>
        public static UpdateState CheckUpdateProject(InstalledModule Modul, ref string strOldVersion, ref string strNewVersion, ref string strInfoPDF, ref Product Product)
        {
            string strProductListID = default;
            ServerStatus State = default;
            string strCheckFile;
            Proxy2 _Proxy;
            string strResult;
            string strErrorMessage;
            string strFileProduct;
            string[] strProducts;
            Product tmpProduct;
            string strFile;
            GFreischaltung clsFreischaltung;
            string[] strToken;
            try
            {
                _Proxy = new Proxy2();
                strResult = "";
                strErrorMessage = "";
                strProducts = null;
                tmpProduct = null;
                strFileProduct = "";
                strFile = "";
                clsFreischaltung = new GFreischaltung();
                strToken = null;
                string _ProductToken;
                _ProductToken = clsFreischaltung.GetFreischaltungEintrag(0);
                // The activation entry is padded to five characters: 123 becomes 70123 and 1234
                // becomes 71234. Other lengths are sent unchanged.
                if (_ProductToken.Length == 3)
                {
                    _ProductToken = "70" + _ProductToken;
                }
                else if (_ProductToken.Length == 4)
                {
                    _ProductToken = "7" + _ProductToken;
                }

                clsFreischaltung = null;

                // Datum der letzten Prüfung merken
                dwRP.tfUpdateDatum = DateTime.Now.ToString("HH:mm:ss dd.MM.yyyy");
                // Each branch sets the status text, the folder and executable that give the
                // installed major version, and the array of product list IDs indexed by major
                // version. The two TFCLOUD modules get no array and use fixed IDs later.
                switch (Modul)
                {
                    case InstalledModule.KBMOBIL:
                        {
                            Status = "Es werden nach Updates für KBMOBIL gesucht...";
                            strCheckFile = dwRP.tfProgPfad;
                            strFileProduct = "KBMOBIL.exe";
                            strToken = DrataTec.Constants.Version.gconKBMOBILProductListID;
                            break;
                        }

                    case InstalledModule.PROJEKTVIEWER:
                        {
                            Status = "Es werden nach Updates für Projektviewer gesucht...";
                            strCheckFile = dwRP.tfProgPfad;
                            strFileProduct = "GBSVIEW.exe";
                            strToken = DrataTec.Constants.Version.gconVIEWERProductListID;
                            break;
                        }

                    case InstalledModule.SKMOBIL:
                        {
                            Status = "Es werden nach Updates für SK-MOBIL gesucht...";
                            strCheckFile = dwRP.tfProgPfad;
                            strFileProduct = "HUSKY32.exe";
                            strToken = DrataTec.Constants.Version.gconSKMOBILProductListID;
                            break;
                        }

                    case InstalledModule.EVRATIX:
                        {
                            Status = "Es werden nach Updates für EVRATIX gesucht...";
                            strCheckFile = dwRP.tfProgPfad;
                            strFileProduct = "TFMAIN.exe";
                            strToken = DrataTec.Constants.Version.gconEVRATIXProductListID;
                            break;
                        }

                    case InstalledModule.TFCLOUDServer:
                        {
                            Status = "Es werden nach Updates für TF-Cloud Server gesucht";
                            strCheckFile = dwRP.tfCloudPfad;
                            strFileProduct = "tfcloud_server.exe";
                            break;
                        }

                    case InstalledModule.TFCLOUDClient:
                        {
                            Status = "Es werden nach Updates für TF-Cloud Client gesucht";
                            strCheckFile = dwRP.tfCloudPfad;
                            strFileProduct = "tfcloud_client.exe";
                            break;
                        }

                    default:
                        {
                            return UpdateState.UnknownError;
                        }
                }

                if (!strCheckFile.EndsWith(@"\"))
                    strCheckFile += @"\";
                strCheckFile += strFileProduct;
                if (File.Exists(strCheckFile))
                {
                    string strMajorVersion = FileVersionInfo.GetVersionInfo(strCheckFile).FileVersion;
                    if (strMajorVersion.Contains("."))
                        strMajorVersion = strMajorVersion.Split(new[] { "." }, StringSplitOptions.None)[0];
                    // A numeric major version with a null array, as for the TFCLOUD modules,
                    // leaves the ID unset without error. Only a non-numeric major version stops
                    // the check.
                    if (Information.IsNumeric(strMajorVersion) & strToken is object)
                    {
                        try
                        {
                            strProductListID = strToken[Conversions.ToInteger(strMajorVersion)];
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            var e = ex;
                            ProjectData.ClearProjectError();
                        }
                    }
                    else if (!Information.IsNumeric(strMajorVersion))
                    {
                        return UpdateState.UnknownError;
                    }
                }
                else
                {
                    return UpdateState.UnknownError;
                }

                StatusChanged?.Invoke(null, new EventArgs());
                // Set before the info PDF download, so the wait loop further down blocks until
                // WebClientUpdate_Completed reports a result.
                UpdateState = UpdateState.Downloading;
                string strToken2 = GetServerHash();
                UpdateState strLocalCheck;
                // No session hash means the server was not usable, so the local download folder is
                // checked instead. Only a local result asking for an update is passed on. Anything
                // else returns State cast to UpdateState, and State still holds its default value
                // 0 at this point.
                if (Operators.CompareString(strToken2, "", false) == 0)
                {
                    // Prüfung im lokalen Verzeichnis
                    strLocalCheck = CheckUpdateProjectLocal(Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF);
                    if (!(strLocalCheck == UpdateState.NeedUpdateEVRATIX) & !(strLocalCheck == UpdateState.NeedUpdateMOBIL))
                    {
                        return (UpdateState)State;
                    }
                    else
                    {
                        return strLocalCheck;
                    }
                }
                else
                {
                    switch (Modul)
                    {
                        case InstalledModule.EVRATIX:
                            {
                                // The value sent is the list ID and the padded activation entry
                                // separated by '|'; the server hash identifies the session opened
                                // just before.
                                strResult = GetResult(DBAction.ProductInfo, strProductListID + "|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.SKMOBIL:
                            {
                                strResult = GetResult(DBAction.ProductInfo, strProductListID + "|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.PROJEKTVIEWER:
                            {
                                strResult = GetResult(DBAction.ProductInfo, strProductListID + "|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.KBMOBIL:
                            {
                                strResult = GetResult(DBAction.ProductInfo, strProductListID + "|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.TFCLOUDServer:
                            {
                                // The TFCLOUD modules use fixed list IDs here instead of a
                                // version-indexed array.
                                strResult = GetResult(DBAction.ProductInfo, "29|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.TFCLOUDClient:
                            {
                                strResult = GetResult(DBAction.ProductInfo, "30|" + _ProductToken, strToken2, _Proxy);
                                break;
                            }

                        case InstalledModule.ERRORF:
                            {
                                strLocalCheck = CheckUpdateProjectLocal(Modul, ref strOldVersion, ref strNewVersion, ref strInfoPDF);
                                if (!(strLocalCheck == UpdateState.NeedUpdateMOBIL) & !(strLocalCheck == UpdateState.NeedUpdateEVRATIX))
                                {
                                    return (UpdateState)State;
                                }
                                else
                                {
                                    return strLocalCheck;
                                }
                            }
                    }

                    // On success the payload is Base64 UTF-8 text with products separated by '|',
                    // and only the first record is parsed below. On failure ErrorMessage takes the
                    // CheckResult text and strProducts stays null.
                    State = CheckResult(strResult, ref strErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        strResult = Encoding.UTF8.GetString(Convert.FromBase64String(strResult));
                        if (strResult.Contains("|"))
                        {
                            strProducts = strResult.Split(new[] { "|" }, StringSplitOptions.None);
                        }
                        else
                        {
                            strProducts = new string[1];
                            strProducts[0] = strResult;
                        }
                    }
                    else
                    {
                        ErrorMessage = strErrorMessage;
                        State = ServerStatus.UnknownError;
                    }

                    if (strProducts is object)
                    {
                        if (strProducts.Length > 0)
                        {
                            {
                                // Fields are read as KEY:=value; pairs. ERSTDATE, ID, X86 and X64
                                // are converted and throw on unparsable text, which ends the whole
                                // check as UnknownError.
                                var withBlock = new Product();
                                withBlock.Beschreibung = dwString.glGetParameter(strProducts[0], "BESCHREIBUNG", ":=", ";");
                                withBlock.DVDPath = dwString.glGetParameter(strProducts[0], "DVDPATH", ":=", ";");
                                withBlock.ErstDate = Convert.ToDateTime(dwString.glGetParameter(strProducts[0], "ERSTDATE", ":=", ";"));
                                withBlock.IconName = dwString.glGetParameter(strProducts[0], "ICONNAME", ":=", ";");
                                withBlock.ID = Conversions.ToInteger(dwString.glGetParameter(strProducts[0], "ID", ":=", ";"));
                                withBlock.Link = dwString.glGetParameter(strProducts[0], "LINK", ":=", ";");
                                withBlock.Name = dwString.glGetParameter(strProducts[0], "NAME", ":=", ";");
                                withBlock.PCHFile = dwString.glGetParameter(strProducts[0], "PCHFILE", ":=", ";");
                                withBlock.PCHFilex64 = dwString.glGetParameter(strProducts[0], "PCHFILEx64", ":=", ";");
                                withBlock.TF0003File = dwString.glGetParameter(strProducts[0], "TF0003FILE", ":=", ";");
                                withBlock.Version = dwString.glGetParameter(strProducts[0], "VERSION", ":=", ";");
                                withBlock.AccessRequired = dwString.glGetParameter(strProducts[0], "ACCESSREQUIRED", ":=", ";");
                                withBlock.VLCRequired = dwString.glGetParameter(strProducts[0], "VLCREQUIRED", ":=", ";");
                                withBlock.CPPRequired = dwString.glGetParameter(strProducts[0], "CPPREQUIRED", ":=", ";");
                                withBlock.NETRequired = dwString.glGetParameter(strProducts[0], "NETREQUIRED", ":=", ";");
                                withBlock.CheckFile = dwString.glGetParameter(strProducts[0], "CHECKFILE", ":=", ";");
                                withBlock.Bitx86 = Conversions.ToBoolean(dwString.glGetParameter(strProducts[0], "X86", ":=", ";"));
                                withBlock.BitX64 = Conversions.ToBoolean(dwString.glGetParameter(strProducts[0], "X64", ":=", ";"));
                                withBlock.EngineRequiredx86 = dwString.glGetParameter(strProducts[0], "ENGINEREQUIREDx86", ":=", ";");
                                withBlock.EngineRequiredx64 = dwString.glGetParameter(strProducts[0], "ENGINEREQUIREDx64", ":=", ";");
                                withBlock.DVDPathx64 = dwString.glGetParameter(strProducts[0], "DVDPATHx64", ":=", ";");
                                tmpProduct = withBlock;
                            }
                        }
                    }

                    // Product is replaced even when no record was parsed, so the caller gets null
                    // in that case and the method later returns OK.
                    Product = tmpProduct;
                    string strInfoPDFLink;
                    // The PDF comes from the 64-bit folder in a 64-bit process and from the 32-bit
                    // folder otherwise. The TFCLOUD modules share one folder for both.
                    if (Environment.Is64BitProcess)
                    {
                        switch (Modul)
                        {
                            case InstalledModule.TFCLOUDServer:
                            case InstalledModule.TFCLOUDClient:
                                {
                                    strInfoPDFLink = cURLTFCloud + "Aktinfo_TFCloud.pdf";
                                    break;
                                }

                            default:
                                {
                                    strInfoPDFLink = cURL64 + "Aktinfo.pdf";
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (Modul)
                        {
                            case InstalledModule.TFCLOUDServer:
                            case InstalledModule.TFCLOUDClient:
                                {
                                    strInfoPDFLink = cURLTFCloud + "AktInfo_TFCloud.pdf";
                                    break;
                                }

                            default:
                                {
                                    strInfoPDFLink = cURL + "AktInfo.pdf";
                                    break;
                                }
                        }
                    }

                    // Download Info Update-File
                    string strInfoPDFPath;
                    switch (Modul)
                    {
                        case InstalledModule.TFCLOUDServer:
                        case InstalledModule.TFCLOUDClient:
                            {
                                strInfoPDFPath = dwRP.tfCloudPfad + "AktInfo_TFCloud.pdf";
                                break;
                            }

                        default:
                            {
                                strInfoPDFPath = dwRP.tfProgPfad + "AktInfo.pdf";
                                break;
                            }
                    }

                    // Delete File
                    if (File.Exists(strInfoPDFPath))
                    {
                        // An old PDF is deleted so a fresh copy is fetched. When the delete fails,
                        // the file stays, the download below is skipped, strInfoPDF is not set,
                        // and UpdateState stays Downloading.
                        try
                        {
                            File.Delete(strInfoPDFPath);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            var e = ex;
                            ProjectData.ClearProjectError();
                        }
                    }

                    // Download Info PDF
                    if (!File.Exists(strInfoPDFPath))
                    {
                        // strInfoPDF is set before the download completes, so it names the target
                        // path even when the download later fails and the file never appears.
                        strInfoPDF = strInfoPDFPath;
                        var WC = new WebClient();
                        WC.DownloadFileCompleted += WebClientUpdate_Completed;
                        WC.DownloadProgressChanged += WebClientUpdate_ProgressChanged;
                        if (_Proxy is object)
                            _Proxy.SetProxyToObject(ref WC, strInfoPDFLink);
                        WC.DownloadFileAsync(new Uri(strInfoPDFLink), strInfoPDFPath);
                        Status = "Die Informationen zum Update werden heruntergeladen...";
                        StatusChanged?.Invoke(null, new EventArgs());
                        // Waits on the shared UpdateState set to Downloading earlier. The
                        // completion handler ends the wait whatever the outcome, and a failed PDF
                        // download does not change this method's result.
                        while (UpdateState == UpdateState.Downloading)
                            Application.DoEvents();
                    }

                    // Check Version
                    if (Product is null)
                    {
                        return UpdateState.OK;
                    }
                    else
                    {
                        switch (Modul)
                        {
                            case InstalledModule.TFCLOUDServer:
                            case InstalledModule.TFCLOUDClient:
                                {
                                    // Product.CheckFile names the executable whose file version is
                                    // compared. It is joined to the cloud or program folder, and a
                                    // missing file counts as 24.0.0.0.
                                    strFile = dwRP.tfCloudPfad + Product.CheckFile;
                                    break;
                                }

                            default:
                                {
                                    strFile = dwRP.tfProgPfad + Product.CheckFile;
                                    break;
                                }
                        }

                        System.Version strFileCheck;
                        if (Operators.CompareString(strFile, "", false) == 0)
                        {
                            switch (Modul)
                            {
                                case InstalledModule.TFCLOUDServer:
                                case InstalledModule.TFCLOUDClient:
                                    {
                                        strFileCheck = new System.Version("24.0.0.0");
                                        break;
                                    }

                                default:
                                    {
                                        strFileCheck = new System.Version("24.0.0.0");
                                        break;
                                    }
                            }
                        }
                        else if (File.Exists(strFile))
                        {
                            strFileCheck = new System.Version(FileVersionInfo.GetVersionInfo(strFile).FileVersion);
                        }
                        else
                        {
                            switch (Modul)
                            {
                                case InstalledModule.TFCLOUDServer:
                                case InstalledModule.TFCLOUDClient:
                                    {
                                        strFileCheck = new System.Version("24.0.0.0");
                                        break;
                                    }

                                default:
                                    {
                                        strFileCheck = new System.Version("24.0.0.0");
                                        break;
                                    }
                            }
                        }

                        var serverCheck = new System.Version(Product.Version);
                        strOldVersion = strFileCheck.ToString();
                        strNewVersion = serverCheck.ToString();
                        if (!(strFileCheck.Minor == serverCheck.Minor) | !(strFileCheck.Major == serverCheck.Major))
                        {
                            return UpdateState.NeedUpdateEVRATIX;
                        }
                        else
                        {
                            return UpdateState.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorMessage = e.Message.ToString();
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return UpdateState.UnknownError;
        }

        public static string GetProductVersion(InstalledModule Modul)
        {
            try
            {
                string strFile;
                switch (Modul)
                {
                    case InstalledModule.KBMOBIL:
                        {
                            strFile = "KBMOBIL.exe";
                            break;
                        }

                    case InstalledModule.PROJEKTVIEWER:
                        {
                            strFile = "GBSVIEW.exe";
                            break;
                        }

                    case InstalledModule.SKMOBIL:
                        {
                            strFile = "HUSKY32.exe";
                            break;
                        }

                    case InstalledModule.EVRATIX:
                        {
                            strFile = "TFMAIN.exe";
                            break;
                        }

                    case InstalledModule.TFCLOUDClient:
                        {
                            strFile = "TFCloud_Client.exe";
                            break;
                        }

                    case InstalledModule.TFCLOUDServer:
                        {
                            strFile = "TFCloud_Server.exe";
                            break;
                        }

                    default:
                        {
                            return "24.0.0.0";
                        }
                }

                switch (Modul)
                {
                    case InstalledModule.TFCLOUDServer:
                    case InstalledModule.TFCLOUDClient:
                        {
                            strFile = dwRP.tfCloudPfad + strFile;
                            break;
                        }

                    default:
                        {
                            strFile = dwRP.tfProgPfad + strFile;
                            break;
                        }
                }

                if (File.Exists(strFile))
                {
                    return new System.Version(FileVersionInfo.GetVersionInfo(strFile).FileVersion).ToString();
                }
                else
                {
                    switch (Modul)
                    {
                        case InstalledModule.TFCLOUDServer:
                        case InstalledModule.TFCLOUDClient:
                            {
                                return "24.0.0.0";
                            }

                        default:
                            {
                                return "24.0.0.0";
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return "24.0.0.0";
        }

        /// <summary>
        /// Reports to the server that a product download has started, using the x64 action when b64
        /// is true. It returns false without any request when IsDatabaseAvaiable fails. Otherwise
        /// it returns true only when CheckResult maps the reply to Success, and CheckResult may
        /// also write ErrorMessage.
        /// </summary>
        public static bool SetProductDownloadStartStatus(string ID, bool b64, string ServerHash)
        {
            try
            {
                var _Proxy = new Proxy2();
                ServerStatus State = IsDatabaseAvaiable(_Proxy);
                string strResult;
                if (State == ServerStatus.Success)
                {
                    if (b64)
                    {
                        // bForce makes GetResult return the reply exactly as received, without its
                        // prefix handling, so CheckResult classifies the raw text.
                        strResult = GetResult(DBAction.ProductDownloadStartx64, ID, ServerHash, _Proxy, true);
                    }
                    else
                    {
                        strResult = GetResult(DBAction.ProductDownloadStart, ID, ServerHash, _Proxy, true);
                    }

                    State = CheckResult(strResult, ref ErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Same pattern as SetProductDownloadStartStatus, reporting the end of a download with the
        /// matching 32-bit or x64 action.
        /// </summary>
        public static bool SetProductDownloadEndStatus(string ID, bool b64, string ServerHash)
        {
            try
            {
                var _Proxy = new Proxy2();
                ServerStatus State = IsDatabaseAvaiable(_Proxy);
                string strResult;
                if (State == ServerStatus.Success)
                {
                    if (b64)
                    {
                        strResult = GetResult(DBAction.ProductDownloadEndx64, ID, ServerHash, _Proxy, true);
                    }
                    else
                    {
                        strResult = GetResult(DBAction.ProductDownloadEnd, ID, ServerHash, _Proxy, true);
                    }

                    State = CheckResult(strResult, ref ErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Same pattern as SetProductDownloadStartStatus, reporting the start of an installation.
        /// </summary>
        public static bool SetProductInstallStartStatus(string ID, bool b64, string ServerHash)
        {
            try
            {
                var _Proxy = new Proxy2();
                ServerStatus State = IsDatabaseAvaiable(_Proxy);
                string strResult;
                if (State == ServerStatus.Success)
                {
                    if (b64)
                    {
                        strResult = GetResult(DBAction.ProductInstallStartx64, ID, ServerHash, _Proxy, true);
                    }
                    else
                    {
                        strResult = GetResult(DBAction.ProductInstallStart, ID, ServerHash, _Proxy, true);
                    }

                    State = CheckResult(strResult, ref ErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Same pattern as SetProductDownloadStartStatus, reporting the end of an installation.
        /// </summary>
        public static bool SetProductInstallEndStatus(string ID, bool b64, string ServerHash)
        {
            try
            {
                var _Proxy = new Proxy2();
                ServerStatus State = IsDatabaseAvaiable(_Proxy);
                string strResult;
                if (State == ServerStatus.Success)
                {
                    if (b64)
                    {
                        strResult = GetResult(DBAction.ProductInstallEndx64, ID, ServerHash, _Proxy, true);
                    }
                    else
                    {
                        strResult = GetResult(DBAction.ProductInstallEnd, ID, ServerHash, _Proxy, true);
                    }

                    State = CheckResult(strResult, ref ErrorMessage);
                    if (State == ServerStatus.Success)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Offline counterpart of CheckUpdateProject. It searches the registry download folder
        /// recursively for Setup32.002 files, picks the first whose first line contains the
        /// module's label, builds a Product from that file and compares versions. It also unpacks
        /// TIFF32\Info.zip from the package folder into the program or cloud folder to provide the
        /// info PDF. Returns NeedUpdateMOBIL when major or minor differ and OK otherwise; every
        /// path that finds nothing, and any exception, also returns OK.
        /// </summary>
        public static UpdateState CheckUpdateProjectLocal(InstalledModule Modul, ref string strOldVersion, ref string strNewVersion, ref string strInfoPDF)
        {
            try
            {
                int intPosition = -1;
                string tmpResult = "";
                string strcheckFile = "";
                string strDVDPath = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegEVRATIXInstallationPath, cRegEVRATIXDownloadValue, false));
                // A trailing backslash is added so the folder test and the search work whether or
                // not the registry value ends with one.
                if (!strDVDPath.EndsWith(@"\"))
                    strDVDPath += @"\";
                if (Directory.Exists(strDVDPath))
                {
                    // The search covers all subfolders, and the order of the returned list decides
                    // which package wins when several match.
                    List<string> strFiles = Datei.GetAllAccessibleFiles(strDVDPath, "Setup32.002", null, SearchOption.AllDirectories);
                    if (strFiles.Count > 0)
                    {
                        int i;
                        var loopTo = strFiles.Count - 1;
                        for (i = 0; i <= loopTo; i++)
                        {
                            using (var withBlock = new FileStream(strFiles[i], FileMode.Open, FileAccess.Read))
                            {
                                using (var fstr = new StreamReader(withBlock, System.Text.Encoding.Default))
                                {
                                    string strLine = fstr.ReadLine();
                                    switch (Modul)
                                    {
                                        case InstalledModule.KBMOBIL:
                                            {
                                                tmpResult = "KB-MOBIL " + "2024".ToString();
                                                break;
                                            }

                                        case InstalledModule.PROJEKTVIEWER:
                                            {
                                                tmpResult = "PROJEKTVIEWER " + "2024".ToString();
                                                break;
                                            }

                                        case InstalledModule.SKMOBIL:
                                            {
                                                tmpResult = "S&K-MOBIL " + "2024".ToString();
                                                break;
                                            }

                                        case InstalledModule.EVRATIX:
                                            {
                                                tmpResult = "S&K-EVRATIX " + "2024".ToString();
                                                break;
                                            }

                                        case InstalledModule.TFCLOUDServer:
                                            {
                                                tmpResult = "TF-CLOUD SERVER";
                                                break;
                                            }

                                        case InstalledModule.TFCLOUDClient:
                                            {
                                                tmpResult = "TF-CLOUD CLIENT";
                                                break;
                                            }

                                        default:
                                            {
                                                tmpResult = "";
                                                break;
                                            }
                                    }

                                    // Matching is case-insensitive containment, so a first line
                                    // with extra text around the label still matches. For a module
                                    // outside the listed cases the label is empty, which every
                                    // line contains, so the first file found is taken.
                                    if (Strings.UCase(strLine).Contains(Strings.UCase(tmpResult)))
                                    {
                                        intPosition = i;
                                        break;
                                    }
                                }
                            }
                        }

                        if (intPosition > -1)
                        {
                            tmpResult = File.ReadAllText(strFiles[intPosition], System.Text.Encoding.Default).Replace("\r\n", "");
                            var Product = new Product();
                            Product.Beschreibung = dwString.glGetParameter(tmpResult, "Beschreibung", ":=", "|");
                            if (Operators.CompareString(dwString.glGetParameter(tmpResult, "Bitx86", ":=", "|"), "1", false) == 0)
                            {
                                Product.Bitx86 = true;
                            }
                            else
                            {
                                Product.Bitx86 = false;
                            }

                            if (Operators.CompareString(dwString.glGetParameter(tmpResult, "Bitx64", ":=", "|"), "1", false) == 0)
                            {
                                Product.BitX64 = true;
                            }
                            else
                            {
                                Product.BitX64 = false;
                            }

                            // A package flagged for neither bitness is treated as 32-bit, so
                            // DVDPath is always set in that case.
                            if (!Product.BitX64 & !Product.Bitx86)
                                Product.Bitx86 = true;
                            // DVDPath is the package's own folder, and the 64-bit variant is
                            // expected in a sibling folder named the same with _64 appended.
                            if (Product.Bitx86)
                                Product.DVDPath = Path.GetDirectoryName(strFiles[intPosition]);
                            Product.ErstDate = DateTime.MinValue;
                            Product.IconName = dwString.glGetParameter(tmpResult, "Iconname", ":=", "|");
                            Product.Link = dwString.glGetParameter(tmpResult, "Link", ":=", "|");
                            Product.Name = dwString.glGetParameter(tmpResult, "Name", ":=", "|");
                            // Both script names are fixed to Setup32.001, and GetProductInfoLocal
                            // copies that file from each DVD path.
                            Product.PCHFile = @"Setup32.001";
                            Product.PCHFilex64 = @"Setup32.001";
                            if (Strings.LCase(Product.Name).Contains("s&k-evratix"))
                            {
                                Product.TF0003File = "tf0003.dll";
                            }
                            else
                            {
                                if (Operators.CompareString(dwString.glGetParameter(tmpResult, "TF0003File", ":=", "|"), "", false) != 0)
                                    Product.TF0003File = "tf0003.dll";
                            }

                            Product.Version = dwString.glGetParameter(tmpResult, "Version", ":=", "|");
                            Product.AccessRequired = dwString.glGetParameter(tmpResult, "AccessRequired", ":=", "|");
                            Product.VLCRequired = dwString.glGetParameter(tmpResult, "VLCRequired", ":=", "|");
                            Product.CPPRequired = dwString.glGetParameter(tmpResult, "CPPRequired", ":=", "|");
                            Product.NETRequired = dwString.glGetParameter(tmpResult, "NETRequired", ":=", "|");
                            Product.CheckFile = dwString.glGetParameter(tmpResult, "CheckFile", ":=", "|");
                            Product.EngineRequiredx86 = dwString.glGetParameter(tmpResult, "ENGINEREQUIREDx86", ":=", "|");
                            Product.EngineRequiredx64 = dwString.glGetParameter(tmpResult, "ENGINEREQUIREDx64", ":=", "|");
                            if (Product.BitX64)
                            {
                                Product.DVDPathx64 = Path.GetDirectoryName(strFiles[intPosition]) + "_64";
                            }
                            else
                            {
                                Product.DVDPathx64 = "";
                            }

                            string strInfoPath;
                            if (Environment.Is64BitProcess)
                            {
                                strInfoPath = Product.DVDPathx64 + @"\TIFF32\Info.zip";
                            }
                            else
                            {
                                strInfoPath = Product.DVDPath + @"\TIFF32\Info.zip";
                            }

                            switch (Modul)
                            {
                                case InstalledModule.TFCLOUDServer:
                                case InstalledModule.TFCLOUDClient:
                                    {
                                        tmpResult = dwRP.tfCloudPfad;
                                        break;
                                    }

                                default:
                                    {
                                        tmpResult = dwRP.tfProgPfad;
                                        break;
                                    }
                            }

                            // Update-Info extrahieren
                            if (File.Exists(strInfoPath))
                            {
                                List<string> tmpFiles = null;
                                // strInfoPDF is set only when the unpack succeeds; otherwise the
                                // caller's value stays.
                                if (ZIP.Entpacken(strInfoPath, tmpResult, "", false, true, tmpFiles))
                                {
                                    switch (Modul)
                                    {
                                        case InstalledModule.TFCLOUDServer:
                                        case InstalledModule.TFCLOUDClient:
                                            {
                                                strInfoPDF = tmpResult + "AktInfo_TFCloud.pdf";
                                                break;
                                            }

                                        default:
                                            {
                                                strInfoPDF = tmpResult + "AktInfo.pdf";
                                                break;
                                            }
                                    }
                                }
                            }

                            // Versionen vergleichen
                            switch (Modul)
                            {
                                case InstalledModule.TFCLOUDServer:
                                case InstalledModule.TFCLOUDClient:
                                    {
                                        strcheckFile = dwRP.tfCloudPfad + Product.CheckFile;
                                        break;
                                    }

                                default:
                                    {
                                        strcheckFile = dwRP.tfProgPfad + Product.CheckFile;
                                        break;
                                    }
                            }

                            System.Version strFileVersion;
                            if (Operators.CompareString(strcheckFile, "", false) == 0)
                            {
                                strFileVersion = new System.Version("24.0.0.0");
                            }
                            else if (File.Exists(strcheckFile))
                            {
                                strFileVersion = new System.Version(FileVersionInfo.GetVersionInfo(strcheckFile).FileVersion);
                            }
                            else
                            {
                                strFileVersion = new System.Version("24.0.0.0");
                            }

                            var strTmpVersion = new System.Version(Product.Version);
                            strOldVersion = strFileVersion.ToString();
                            strNewVersion = strTmpVersion.ToString();
                            if (!(strFileVersion.Major == strTmpVersion.Major) | !(strFileVersion.Minor == strTmpVersion.Minor))
                            {
                                return UpdateState.NeedUpdateMOBIL;
                            }
                            else
                            {
                                return UpdateState.OK;
                            }
                        }
                    }
                }
                else
                {
                    return UpdateState.OK;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ProjectData.ClearProjectError();
            }

            return UpdateState.OK;
        }

        /// <summary>
        /// Copies a product's installation scripts and TF0003.dll from the local download folder
        /// into the temp folder IXLAVIA and stores the copied paths on Product. Each file is
        /// handled only when its name field on Product is non-empty, and any missing source returns
        /// false at once. Returns false when the download folder does not exist and true when every
        /// requested file was copied.
        /// </summary>
        public static bool GetProductInfoLocal(Product Product)
        {
            try
            {
                bool bResult = false;
                var clsFreischaltung = new GFreischaltung();
                string strDestPath = Path.GetTempPath() + "IXLAVIA\\";
                string strPath;
                string _ProductToken;
                _ProductToken = clsFreischaltung.GetFreischaltungEintrag(0);
                if (_ProductToken.Length == 3)
                {
                    _ProductToken = "70" + _ProductToken;
                }
                else if (_ProductToken.Length == 4)
                {
                    _ProductToken = "7" + _ProductToken;
                }

                clsFreischaltung = null;
                strPath = strDestPath + _ProductToken;
                if (!Directory.Exists(strDestPath))
                    Directory.CreateDirectory(strDestPath);
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                bResult = true;
                string strDownloadPath = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegEVRATIXInstallationPath, cRegEVRATIXDownloadValue, false));
                if (!strDownloadPath.EndsWith(@"\"))
                    strDownloadPath += @"\";
                if (Directory.Exists(strDownloadPath))
                {
                    // PCH-Datei prüfen 32
                    if (Operators.CompareString(Product.PCHFile, "", false) != 0)
                    {
                        var tmpPath = strDownloadPath + Product.DVDPath + @"\" + @"Setup32.001";
                        // The target name is the product name without ampersands and spaces, with
                        // hyphens turned into underscores. Example: A&B C-D gives ABC_D.001, and
                        // the 64-bit copy is ABC_D_64.001.
                        strPath = strDestPath + Product.Name.Replace("&", "").Replace(" ", "").Replace("-", "_") + ".001";
                        if (File.Exists(tmpPath))
                        {
                            // Datei löschen wenn schon vorhanden
                            try
                            {
                                // An existing copy is deleted first because File.Copy without
                                // overwrite throws when the target exists. A failed delete is
                                // ignored here, and File.Copy then throws into the outer catch,
                                // which returns false.
                                if (File.Exists(strPath))
                                    File.Delete(strPath);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                ProjectData.ClearProjectError();
                            }

                            File.Copy(tmpPath, strPath);
                            if (File.Exists(strPath))
                            {
                                Product.PCHFilePath = strPath;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // PCH-Datei prüfen 64
                    if (Operators.CompareString(Product.PCHFilex64, "", false) != 0)
                    {
                        var tmpPath = strDownloadPath + Product.DVDPathx64 + @"\" + @"Setup32.001";
                        strPath = strDestPath + Product.Name.Replace("&", "").Replace(" ", "").Replace("-", "_") + "_64.001";
                        if (File.Exists(tmpPath))
                        {
                            // Datei löschen wenn schon vorhanden
                            try
                            {
                                if (File.Exists(strPath))
                                    File.Delete(strPath);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                ProjectData.ClearProjectError();
                            }

                            File.Copy(tmpPath, strPath);
                            if (File.Exists(strPath))
                            {
                                Product.PCHFilex64Path = strPath;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if (Operators.CompareString(Product.TF0003File, "", false) != 0)
                    {
                        // The DLL is always taken from the 32-bit DVD path, whatever the process
                        // bitness.
                        var tmpPath = strDownloadPath + Product.DVDPath + @"\" + @"TF0003.dll";
                        strPath = strDestPath + Product.TF0003File;
                        if (File.Exists(tmpPath))
                        {
                            // Datei löschen wenn schon vorhanden
                            try
                            {
                                if (File.Exists(strPath))
                                    File.Delete(strPath);
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                var e = ex;
                                ProjectData.ClearProjectError();
                            }

                            File.Copy(tmpPath, strPath);
                            if (File.Exists(strPath))
                            {
                                Product.TF0003Path = strPath;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    bResult = false;
                }

                return bResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ErrorMessage = "Unbekannter Fehler entdeckt\r\nFehler: " + e.Message.ToString() + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Server counterpart of GetProductInfoLocal. It downloads the 32-bit and 64-bit scripts
        /// and the TF0003 file named on Product into the temp folder IXLAVIA through DownloadFile,
        /// keeping each server-relative path with slashes turned into backslashes, and stores the
        /// local paths on Product. A non-empty name that fails to download returns false at once.
        /// Errors show a message box and set a German ErrorMessage.
        /// </summary>
        public static bool GetProductInfo(string ServerHash, Product Product)
        {
            try
            {
                var _Proxy = new Proxy2();
                bool bResult = false;
                var clsFreischaltung = new GFreischaltung();
                string strDestPath = Path.GetTempPath() + "IXLAVIA\\";
                string strPath;
                string strToken;
                string _ProductToken;
                List<Components.File> SearchFiles;
                _ProductToken = clsFreischaltung.GetFreischaltungEintrag(0);
                if (_ProductToken.Length == 3)
                {
                    _ProductToken = "70" + _ProductToken;
                }
                else if (_ProductToken.Length == 4)
                {
                    _ProductToken = "7" + _ProductToken;
                }

                clsFreischaltung = null;
                strPath = strDestPath + _ProductToken;

                // Erstellen des lokalen Pfades, falls nicht vorhanden
                if (!Directory.Exists(strDestPath))
                    Directory.CreateDirectory(strDestPath);
                if (!Directory.Exists(strPath))
                    Directory.CreateDirectory(strPath);
                bResult = true;

                // PCH-Datei prüfen 32
                if (Operators.CompareString(Product.PCHFile, "", false) != 0)
                {
                    strToken = Product.PCHFile;
                    strPath = strDestPath + Strings.Replace(Product.PCHFile, "/", @"\");
                    try
                    {
                        if (File.Exists(strPath))
                            File.Delete(strPath);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        var e = ex;
                        ProjectData.ClearProjectError();
                    }

                    // DownloadFile requests the path under the customer action, so the server
                    // resolves it relative to its own folder; the local file then mirrors that
                    // relative path under IXLAVIA.
                    if (DownloadFile(DownloadMethod.DLKunde, strToken, strPath, ServerHash, _Proxy))
                    {
                        if (File.Exists(strPath))
                        {
                            Product.PCHFilePath = strPath;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // PCH-Datei prüfen 64
                if (Operators.CompareString(Product.PCHFilex64, "", false) != 0)
                {
                    strToken = Product.PCHFilex64;

                    // Zielpfad
                    strPath = strDestPath + Strings.Replace(Product.PCHFilex64, "/", @"\");
                    try
                    {
                        if (File.Exists(strPath))
                            File.Delete(strPath);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        var e = ex;
                        ProjectData.ClearProjectError();
                    }

                    if (DownloadFile(DownloadMethod.DLKunde, strToken, strPath, ServerHash, _Proxy))
                    {
                        if (File.Exists(strPath))
                        {
                            Product.PCHFilex64Path = strPath;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                // TF0003-Datei prüfen
                if (Operators.CompareString(Product.TF0003File, "", false) != 0)
                {
                    // Fetches the server's file list for the TF0003 file's folder under KUNDE/,
                    // with bDVD false. Path.GetDirectoryName may return backslashes, which the
                    // Replace turns back into slashes. Example: a/b/tf0003.dll asks for KUNDE/a/b.
                    SearchFiles = GetFolderSizeDetails(cPCHFolder + Path.GetDirectoryName(Product.TF0003File).Replace(@"\", "/"), _Proxy, ServerHash, false);
                    strToken = Product.TF0003File;

                    // Zielpfad
                    strPath = strDestPath + Strings.Replace(Product.TF0003File, "/", @"\");
                    try
                    {
                        if (File.Exists(strPath))
                            File.Delete(strPath);
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        var e = ex;
                        ProjectData.ClearProjectError();
                    }

                    try
                    {
                        // The TF0003 file may sit in a subfolder, so its local folder is created
                        // before downloading. A failure here is ignored and then shows up as a
                        // failed download.
                        if (!Directory.Exists(Path.GetDirectoryName(strPath)))
                            Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        var e = ex;
                        ProjectData.ClearProjectError();
                    }

                    if (DownloadFile(DownloadMethod.DLKunde, strToken, strPath, ServerHash, _Proxy))
                    {
                        if (File.Exists(strPath))
                        {
                            Product.TF0003Path = strPath;
                            // When the folder holds exactly one file, its server date becomes the
                            // local write time, so later date comparisons against the server list
                            // see the server's date rather than the download time.
                            if (SearchFiles != null && SearchFiles.Count == 1)
                                File.SetLastWriteTime(strPath, SearchFiles[0].FileDate);
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }

                return bResult;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var e = ex;
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "S&K-EVRATIX");
                ErrorMessage = "Unbekannter Fehler entdeckt\r\nFehler: " + e.Message.ToString() + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ProjectData.ClearProjectError();
            }

            return false;
        }

        /// <summary>
        /// Translates the end of any WebClient download started here into the shared UpdateState
        /// that the wait loops poll. No error, or an error with an empty message, gives Downloaded.
        /// A message containing (404) gives NoUpdateAvailable. Otherwise a failed reachability
        /// check gives NoInternet, a message mentioning proxy gives ProxyAuthentification, and
        /// anything else gives UnknownError; these three also set ErrorMessage. A 404 is classified
        /// before the network probe runs, so a missing package is not reported as a lost
        /// connection.
        /// </summary>
        private static void WebClientUpdate_Completed(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                bool bSuccess = true;
                if (e.Error != null)
                {
                    if (Operators.CompareString(e.Error.Message, "", false) != 0)
                        bSuccess = false;
                }

                if (bSuccess)
                {
                    UpdateState = UpdateState.Downloaded;
                }
                else if (e.Error.Message.Contains("(404)"))
                {
                    UpdateState = UpdateState.NoUpdateAvailable;
                }
                else if (!CheckInternetSiteAvailable(ServerAdresse.URL("http://www.vendor.example")))
                {
                    UpdateState = UpdateState.NoInternet;
                    ErrorMessage = e.Error.Message.ToString();
                }
                else if (Strings.LCase(e.Error.Message).Contains("proxy"))
                {
                    UpdateState = UpdateState.ProxyAuthentification;
                    ErrorMessage = e.Error.Message.ToString();
                }
                else
                {
                    UpdateState = UpdateState.UnknownError;
                    ErrorMessage = e.Error.Message.ToString();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                var ExceptionE = ex;
                ErrorMessage = ExceptionE.Message.ToString();
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Forwards WebClient progress unchanged to ProgessChanged subscribers, with the WebClient
        /// as sender and the original event arguments.
        /// </summary>
        private static void WebClientUpdate_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            ProgessChanged?.Invoke(sender, e);
        }
    }
}
