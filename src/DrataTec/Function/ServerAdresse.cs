using System;
using DrataTec.Constants;

namespace DrataTec.Function
{
    /// <summary>
    /// The vendor server's address as one setting: registry HKEY_CURRENT_USER\SOFTWARE\EvreRel\Installation,
    /// value "Server" (for example "http://127.0.0.1:8765/"). When it is absent, the addresses written in
    /// the code stand.
    /// </summary>
    internal static class ServerAdresse
    {
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "ServerAdresse";
        private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
        private const string cRegValue = "Server";

        /// <summary>The setting, read on every call; "" when it is not set.</summary>
        public static string Wert => Lesen(cRegValue);

        /// <summary>
        /// A setting of the same key, read on every call; "" when it is not set. Beside "Server" there is
        /// "Location", the address that stands for the IP, place and weather services of Location.
        /// </summary>
        public static string Lesen(string strValue)
        {
            try
            {
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(cRegPath))
                    return Convert.ToString(key?.GetValue(strValue, "") ?? "").Trim();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return "";
        }

        /// <summary>
        /// The code's address with its scheme and host replaced by the setting (by default "Server"), when it is set:
        /// "https://www.vendor.example/api/api.php" becomes "http://127.0.0.1:8765/api/api.php".
        /// </summary>
        public static string URL(string strURL, string strValue = cRegValue)
        {
            string strServer = Lesen(strValue);
            if (strServer == "")
                return strURL;
            int intHost = strURL.IndexOf("://");
            int intPath = strURL.IndexOf('/', intHost < 0 ? 0 : intHost + 3);
            return strServer.TrimEnd('/') + (intPath < 0 ? "/" : strURL.Substring(intPath));
        }

        /// <summary>The address a reachability probe asks: the setting when it is set, else the code's own.</summary>
        public static string Probe(string strURL)
        {
            string strServer = Wert;
            return strServer == "" ? strURL : strServer;
        }
    }
}
