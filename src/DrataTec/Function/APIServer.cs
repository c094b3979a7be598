/*
 * Talks to a remote HTTP API with GET requests, turning each action into a query string, reading
 * the raw text reply and mapping it to an APIServerStatus. ConnectDB sends the request, GetResult
 * strips the reply's prefix, and CheckResult turns the remaining code into a status. Each public
 * method first calls IsDatabaseAvailable, which probes internet access, then the API, then its
 * status action, before it issues its own action and decodes any Base64 payload. LoginToServer
 * stores the session hash in ServerHash, and later session actions append it to their URL, so a
 * login has to come before them. Failures are reported through ErrorF or ErrorText and turned into
 * fallback return values instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

#nullable disable
namespace DrataTec.Function;

internal class APIServer
{
    private const string cProjectName = "DrataTec.Function";
    private const string cClassName = nameof (APIServer);
    /// <summary>
    /// Expression-bodied, so ServerAdresse.URL is called again on every access rather than once.
    /// </summary>
    private static string cAPIURL => ServerAdresse.URL("https://www.vendor.example/api/api.php");
    /// <summary>
    /// Shared by every request in ConnectDB and by both reachability probes in IsDatabaseAvailable;
    /// it is public and replaceable, and ConnectDB skips proxy setup when it is null.
    /// </summary>
    public static Proxy2 Proxy = new Proxy2();
    /// <summary>
    /// Written by CheckResult for code 600 or an exception, by LoginToServer on an exception, and
    /// by GetDWUpdateVersion with the failing code. Nothing here clears it, so it can still hold a
    /// message from an earlier call.
    /// </summary>
    public static string ErrorText = "";
    /// <summary>
    /// Empty until LoginToServer succeeds. It is appended to every request whose action sets flag
    /// in ConnectDB, and IsServerHashValidated sends it as the value.
    /// </summary>
    private static string ServerHash = "";

    /// <summary>
    /// Returns the raw response body, the sentinel "ServerOffline" for one specific error number,
    /// or "" for any other failure; it never throws to its caller.
    /// </summary>
    private static string ConnectDB(Constants.APIDBAction Action, string Value)
    {
        try
        {
            string str1 = "YOUR_API_HASH";
            string s;
            bool flag;
            // Maps each action to its wire name and to flag, which says whether the session hash
            // is appended. Status, Login and ServerHashValidated send no session hash (login runs
            // before one exists), and any unlisted action is sent as "error".
            switch (Action)
            {
                case Constants.APIDBAction.Status:
                    s = "status";
                    flag = false;
                    break;
                case Constants.APIDBAction.Login:
                    s = "opensession";
                    flag = false;
                    break;
                case Constants.APIDBAction.InstallerVersion:
                    s = "installerversion";
                    flag = true;
                    break;
                case Constants.APIDBAction.Logout:
                    s = "closesession";
                    flag = true;
                    break;
                case Constants.APIDBAction.IxlaViaDownload:
                    s = "ixlaviadownload";
                    flag = true;
                    break;
                case Constants.APIDBAction.ServerHashValidated:
                    s = "serverhashvalidated";
                    flag = false;
                    break;
                case Constants.APIDBAction.LatestNews:
                    s = "latestnews";
                    flag = true;
                    break;
                case Constants.APIDBAction.CheckKey:
                    s = "checkkey";
                    flag = true;
                    break;
                case Constants.APIDBAction.Products:
                    s = "productlist";
                    flag = true;
                    break;
                case Constants.APIDBAction.FileSize:
                    s = "filesize";
                    flag = true;
                    break;
                case Constants.APIDBAction.FolderSizeDetails:
                    s = "foldersizedetail";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductDownloadStart:
                    s = "productdownloadstart";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductDownloadEnd:
                    s = "productdownloadend";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductInstallStart:
                    s = "productinstallstart";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductInstallEnd:
                    s = "productinstallend";
                    flag = true;
                    break;
                case Constants.APIDBAction.AllProducts:
                    s = "allproductlist";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductDownloadStartx64:
                    s = "productdownloadstartx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductDownloadEndx64:
                    s = "productdownloadendx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductInstallStartx64:
                    s = "productinstallstartx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductInstallEndx64:
                    s = "productinstallendx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.DWUVersion:
                    s = "dwuversion";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductUpdateStart:
                    s = "productupdatestart";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductUpdateEnd:
                    s = "productupdateend";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductUpdateStartx64:
                    s = "productupdatestartx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.ProductUpdateEndx64:
                    s = "productupdateendx64";
                    flag = true;
                    break;
                case Constants.APIDBAction.DWUDownload:
                    s = "dwudownload";
                    flag = true;
                    break;
                default:
                    s = "error";
                    flag = false;
                    break;
            }
            // Action and value are both Base64 of their UTF-8 bytes, and the encoded value is
            // wrapped in literal double quotes. For example, machine name "PC1" becomes
            // value="UEMx", and an empty value becomes value="".
            string url = cAPIURL + "?hash=" + str1 + "&action=" + Convert.ToBase64String(Encoding.UTF8.GetBytes(s)) + "&value=\"" + Convert.ToBase64String(Encoding.UTF8.GetBytes(Value)) + "\"";
            if (flag)
                url = url + "&hashserver=" + APIServer.ServerHash;
            HttpWebRequest request = WebRequest.Create(new Uri(url)) as HttpWebRequest;
            string end;
            if (request != null)
            {
                // The proxy must be set before GetResponse sends the request. The request is
                // passed by ref, so SetProxyToObject can replace the object.
                Proxy?.SetProxyToObject(ref request, url);
                // GetResponse throws a WebException for HTTP error statuses and connection
                // failures, so those land in the catch below rather than producing a body.
                using (WebResponse response = request.GetResponse())
                {
                    if (response != null)
                    {
                        using (StreamReader response1 = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                            end = response1 != null ? response1.ReadToEnd() : throw new IOException();
                    }
                    else
                        throw new WebException();
                }
            }
            else
                throw new WebException();
            return end;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            // Only this error number is turned into the "ServerOffline" sentinel that GetResult
            // and CheckResult recognise. Any other failure is shown on the console and falls
            // through to return "".
            if (ErrorF.ErrorNumber() == -532462766)
            {
                ProjectData.ClearProjectError();
                return "ServerOffline";
            }
            ErrorF.Show(Constants.MessageTyp.Console, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        // GetResult does not treat this empty string as a result: without bForce it becomes "600",
        // that is UnknownError.
        return "";
    }

    /// <summary>
    /// Unless bForce is set, normalises the reply: "Errorcode: 300" becomes "300", "Result: abc"
    /// becomes "abc", and "ServerOffline" is kept. Anything else, including "", becomes "600".
    /// Replace removes every occurrence of the prefix text, not only the leading one. With bForce
    /// the raw reply is returned untouched.
    /// </summary>
    private static string GetResult(Constants.APIDBAction Action, string Value, bool bForce = false)
    {
        try
        {
            string str = APIServer.ConnectDB(Action, Value);
            if (!bForce)
            {
                if (str.StartsWith("Errorcode"))
                    str = str.Replace("Errorcode: ", "");
                else if (str.StartsWith("Result:"))
                    str = str.Replace("Result: ", "");
                else
                    str = !str.StartsWith("ServerOffline") ? "600" : "ServerOffline";
            }
            return str;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.Console, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return "";
    }

    /// <summary>
    /// Any string not listed, such as a Base64 payload or "1", counts as Success; this is how data
    /// results pass through to the callers. Codes 200 and 201 both mean WrongHash, 500 and 501 both
    /// mean SQLError, and only 600 sets ErrorText. Error is returned only if the switch itself
    /// throws.
    /// </summary>
    private static Constants.APIServerStatus CheckResult(string strResult)
    {
        try
        {
            switch (strResult)
            {
                case "Success":
                    return Constants.APIServerStatus.Success;
                case "100":
                    return Constants.APIServerStatus.Empty;
                case "200":
                    return Constants.APIServerStatus.WrongHash;
                case "201":
                    return Constants.APIServerStatus.WrongHash;
                case "202":
                    return Constants.APIServerStatus.HashInactive;
                case "300":
                    return Constants.APIServerStatus.NoDatabaseConnection;
                case "400":
                    return Constants.APIServerStatus.WrongRequest;
                case "500":
                case "501":
                    return Constants.APIServerStatus.SQLError;
                case "600":
                    APIServer.ErrorText = "Unbekannter Fehler";
                    return Constants.APIServerStatus.UnknownError;
                case "ServerOffline":
                    return Constants.APIServerStatus.ServerOffline;
                default:
                    return Constants.APIServerStatus.Success;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            APIServer.ErrorText = ex.Message.ToString();
            ProjectData.ClearProjectError();
        }
        return Constants.APIServerStatus.Error;
    }

    /// <summary>
    /// Returns true only when the server answers exactly "1": CompareString with textCompare false
    /// compares the strings as binary values, not as case-insensitive text. A failed availability
    /// check, a non-success code or an exception all yield false.
    /// </summary>
    public static bool IsServerHashValidated()
    {
        try
        {
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success)
            {
                string Result = APIServer.GetResult(Constants.APIDBAction.ServerHashValidated, APIServer.ServerHash);
                if ((status = APIServer.CheckResult(Result)) == Constants.APIServerStatus.Success)
                    return Operators.CompareString(Result, "1", false) == 0;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return false;
    }

    /// <summary>
    /// Sends the machine name as the value. A successful reply is Base64 that is decoded into
    /// ServerHash. If the reply is not valid Base64, FromBase64String throws, the catch records its
    /// message in ErrorText, ServerHash keeps its old value, and the method returns Error.
    /// </summary>
    public static Constants.APIServerStatus LoginToServer()
    {
        try
        {
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success)
            {
                string Result = APIServer.GetResult(Constants.APIDBAction.Login, Environment.MachineName);
                if ((status = APIServer.CheckResult(Result)) != Constants.APIServerStatus.Success)
                    return status;
                // Stored as the decoded text. ConnectDB later appends it to URLs without
                // re-encoding.
                APIServer.ServerHash = Encoding.UTF8.GetString(Convert.FromBase64String(Result));
                return Constants.APIServerStatus.Success;
            }
            // Returns the availability status unchanged, for example NoInternetConnection, so
            // callers can tell the failure stages apart.
            return status;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            APIServer.ErrorText = ex.Message.ToString();
            ProjectData.ClearProjectError();
        }
        return Constants.APIServerStatus.Error;
    }

    /// <summary>
    /// Sends closesession with the current ServerHash appended and returns true only on success.
    /// ServerHash is not cleared afterwards.
    /// </summary>
    public static bool LogoutFromServer()
    {
        try
        {
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success)
            {
                string Result = APIServer.GetResult(Constants.APIDBAction.Logout, "");
                if ((status = APIServer.CheckResult(Result)) == Constants.APIServerStatus.Success)
                    return true;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return false;
    }

    /// <summary>
    /// Returns an empty list when the server is unavailable or reports an error code. Otherwise it
    /// decodes the Base64 payload and splits it on "|", keeping empty entries.
    /// </summary>
    public static List<string> GetLatestNews()
    {
        try
        {
            List<string> latestNews = new List<string>();
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success)
            {
                string str = APIServer.GetResult(Constants.APIDBAction.LatestNews, "");
                if ((status = APIServer.CheckResult(str)) == Constants.APIServerStatus.Success)
                {
                    string Str = Encoding.UTF8.GetString(Convert.FromBase64String(str));
                    string[] strArray;
                    // Splitting keeps empty entries: a decoded "A|B|" yields "A", "B" and "". A
                    // string without "|", including an empty decoded string, gives a single-entry
                    // list.
                    strArray = !Str.Contains("|") ? new string[1]
                    {
                        Str
                    } : Str.Split(new string[1]{ "|" }, StringSplitOptions.None);
                    int num = strArray.Length - 1;
                    for (int index = 0; index <= num; ++index)
                        latestNews.Add(strArray[index]);
                }
            }
            return latestNews;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return new List<string>();
    }

    public static string GetDWUpdateVersion()
    {
        try
        {
            string DWUVersion = "";
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success)
            {
                // The value sent with this request is a fixed string, not read from the running
                // program.
                string Result = APIServer.GetResult(Constants.APIDBAction.DWUVersion, "V2024R01012024");
                if ((status = APIServer.CheckResult(Result)) != Constants.APIServerStatus.Success)
                {
                    // Holds the code left after GetResult stripped the prefix, for example "202"
                    // for an inactive hash, not a readable message.
                    APIServer.ErrorText = Result;
                    return "";
                }
                // A successful reply is Base64 text decoded as UTF-8. An invalid payload throws
                // and is shown through ErrorF, and the method then returns "".
                DWUVersion = Encoding.UTF8.GetString(Convert.FromBase64String(Result));
                return DWUVersion;
            }
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return "";
    }

    /// <summary>
    /// Sends the dwudownload action with an empty value. The &amp;&amp; short-circuits, so the
    /// action is sent only after the availability check succeeds, and true needs both to succeed.
    /// </summary>
    public static bool SetDWUStatus()
    {
        try
        {
            Constants.APIServerStatus status;
            if ((status = APIServer.IsDatabaseAvailable()) == Constants.APIServerStatus.Success && (status = APIServer.CheckResult(APIServer.GetResult(Constants.APIDBAction.DWUDownload, ""))) == Constants.APIServerStatus.Success)
                return true;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return false;
    }

    /// <summary>
    /// Runs in three stages that each cut off the next: a general internet probe
    /// (NoInternetConnection), reachability of the API URL (ServerOffline), then the status action
    /// mapped to a status. Every public method calls this first, so each of their calls makes these
    /// probes plus a status request before its own action.
    /// </summary>
    public static Constants.APIServerStatus IsDatabaseAvailable()
    {
        try
        {
            Constants.APIServerStatus status;
            if (Network.IsInternetAvailable(APIServer.Proxy, ServerAdresse.Probe("https://www.google.de")))
            {
                if (Network.IsInternetAvailable(APIServer.Proxy, cAPIURL))
                {
                    string str = APIServer.GetResult(Constants.APIDBAction.Status, "");
                    // Unlike CheckResult, unlisted strings map to Error here, not Success. Because
                    // GetResult has already normalised the reply, this default is reached for
                    // codes such as "201", "202" or "501", or for any "Result: " payload other
                    // than "Success".
                    switch (str)
                    {
                        case "Success":
                            status = Constants.APIServerStatus.Success;
                            break;
                        case "100":
                            status = Constants.APIServerStatus.Empty;
                            break;
                        case "200":
                            status = Constants.APIServerStatus.WrongHash;
                            break;
                        case "300":
                            status = Constants.APIServerStatus.NoDatabaseConnection;
                            break;
                        case "400":
                            status = Constants.APIServerStatus.WrongRequest;
                            break;
                        case "500":
                            status = Constants.APIServerStatus.SQLError;
                            break;
                        case "600":
                            status = Constants.APIServerStatus.UnknownError;
                            break;
                        case "ServerOffline":
                            status = Constants.APIServerStatus.ServerOffline;
                            break;
                        default:
                            status = Constants.APIServerStatus.Error;
                            break;
                    }
                }
                else
                    status = Constants.APIServerStatus.ServerOffline;
            }
            else
                status = Constants.APIServerStatus.NoInternetConnection;
            return status;
        }
        catch (Exception ex)
        {
            ProjectData.SetProjectError(ex);
            ErrorF.Show(Constants.MessageTyp.MessageBox, "DrataTec.Function", nameof (APIServer), ErrorF.GetCalledMethod(nameof (APIServer), 1), ex, "DEV-WORKSTATION");
            ProjectData.ClearProjectError();
        }
        return Constants.APIServerStatus.Error;
    }
}
