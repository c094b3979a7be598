/*
 * Loads per-user proxy settings from a text file, turns them into an explicit WebProxy or the
 * Windows system proxy, and applies that proxy to WebClient, HttpWebRequest or DownloadClient
 * objects. The constructor and Read both run Initialize, which first restores every default
 * through ResetData. It then parses either the older pipe-separated proxy_ file or the newer
 * key:=value proxyv2_ file, and falls back to the Internet Settings registry values when neither
 * file exists. Initialize sets at most one of ProxyObj and IProxyObj, which the SetProxyToObject
 * overloads then hand to the client. Save writes the current properties back in the key:=value
 * format under the proxyv2_ name, which Initialize then finds before any old proxy_ file. Errors
 * in the constructor and every method are caught and passed to ErrorF.Show rather than rethrown.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using DrataTec.Constants;
using DrataTec.Components;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Function
{
    class Proxy2
    {
        /// <summary>
        /// The numeric values matter: the v2 file stores Typ as these integers and Initialize casts
        /// the parsed number straight back to the enum. Save writes 0 for Fehler, and Fehler marks
        /// a settings file that could not be parsed.
        /// </summary>
        public enum ProxyTyp { Automatisch = 0, KeinProxy = 1, SystemProxy = 2, Manuell = 3, Fehler = 4 };

        private string _Server;
        /// <summary>
        /// Kept as text. It defaults to 8080, and Initialize substitutes 8080 when a file gives an
        /// empty port.
        /// </summary>
        private string _Port;
        private string _Username;
        /// <summary>
        /// Holds the decrypted plain text. Only the files hold the encrypted, Base64-encoded form.
        /// </summary>
        private string _Password;
        private ProxyTyp _Typ;
        /// <summary>
        /// Receives the system proxy from WebRequest.GetSystemWebProxy when ProxyEnable is "1". The
        /// SetProxyToObject overloads use it only when _ProxyObj is null.
        /// </summary>
        private IWebProxy _IProxyObj;
        /// <summary>
        /// An explicit proxy built from Server, Port and optional credentials. It takes priority
        /// over _IProxyObj whenever it is set.
        /// </summary>
        private WebProxy _ProxyObj;
        /// <summary>
        /// Link prefixes that bypass the proxy. The old file separates them with ';', while the new
        /// file and Save use '|'.
        /// </summary>
        private List<string> _Exceptions;
        /// <summary>
        /// The raw ProxyServer text from Internet Settings, filled only when ProxyEnable reads "1".
        /// No proxy object is built from it in this class.
        /// </summary>
        private string _ServerDefault;
        /// <summary>
        /// Filled only from a numeric file value; any other text becomes 0.
        /// </summary>
        private int _VersTypen;

        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "Proxy2";

        /// <summary>
        /// Both values are read under HKEY_CURRENT_USER. ProxyEnable equal to "1" means the Windows
        /// proxy is switched on, and ProxyServer holds its address.
        /// </summary>
        private const string cRegInternetSettingsPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        private const string cRegProxyEnabledValue = "ProxyEnable";
        private const string cRegProxyServerValue = "ProxyServer";



        public string Server { get { return this._Server; } set { this._Server = value; } }

        public string Port { get { return this._Port; } set { _Port = value; } }
        public string Username { get { return this._Username; } set { this._Username = value; } }
        public string Password { get { return this._Password; } set { this._Password = value; } }
        public ProxyTyp Typ { get { return this._Typ; } set { this._Typ = value; } }
        public IWebProxy IProxyObj { get { return this._IProxyObj; } set { this._IProxyObj = value; } }
        public WebProxy ProxyObj { get { return this._ProxyObj; } set { this._ProxyObj = value; } }
        public int VersTypen { get { return this._VersTypen; } set { this._VersTypen = value; } }
        /// <summary>
        /// There is no setter, so the list instance never changes. ResetData therefore clears it in
        /// place, and callers may edit it directly before calling Save.
        /// </summary>
        public List<string> Exceptions { get { return this._Exceptions; } }
        public string ServerDefault { get { return this._ServerDefault; } set { this._ServerDefault = value; } }

        /// <summary>
        /// Fields get their defaults before Initialize runs, so the object is usable even if
        /// loading fails.
        /// </summary>
        public Proxy2()
        {
            this._Server = "";
            this._Port = "8080";
            this._Username = "";
            this._Password = "";
            this._Typ = ProxyTyp.Automatisch;
            this._IProxyObj = null;
            this._ProxyObj = null;
            this._Exceptions = new List<string>();
            this._ServerDefault = "";
            this._VersTypen = 0;

            try
            {
                Initialize();
            }
            catch (Exception e)
            {
                // A failure during construction is shown in a message box, while the same failure
                // through Read only goes to the debug console.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }

        /// <summary>
        /// Restores the constructor defaults through the properties. Initialize calls this first,
        /// so a repeated Read never keeps values from an earlier load, such as old exception
        /// entries or a proxy object.
        /// </summary>
        private void ResetData()
        {
            try
            {
                Server = "";
                Port = "8080";
                Username = "";
                Password = "";
                Typ = ProxyTyp.Automatisch;
                IProxyObj = null;
                ProxyObj = null;
                // Cleared rather than replaced, because Exceptions has no setter.
                Exceptions.Clear();
                ServerDefault = "";
                VersTypen = 0;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }


        //Öffnet die Einstellungsdatei (proxyv2_*.txt bzw. proxy_*.txt).
        //Mit dem usernamen im Dateinamen, über den sich Windows angemeldet hat.
        private void Initialize()
        {
            try
            {
                // Becomes true only when the old proxy_ file is the one to read, and it then
                // selects the pipe-separated parser below.
                bool cFullFileName = false;

                // Standardwerten setzen
                ResetData();
                // If the program folder is missing, the settings live in a IxlaVia folder
                // under the user's AppData, the same place Save writes to.
                string myFile = MAllgemein.dwRP.tfProgPfad;
                if (!System.IO.Directory.Exists(myFile))
                {
                    // Environment.UserName is the Windows login name, so each user sharing a
                    // folder gets a separate settings file.
                    myFile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IxlaVia";
                    if (!System.IO.Directory.Exists(myFile)) System.IO.Directory.CreateDirectory(myFile);
                    myFile = myFile + "\\";
                    myFile = myFile + "proxyv2_" + Environment.UserName + ".txt";
                }
                else
                {
                    // When the program folder exists, its proxyv2_ file wins, and the old proxy_
                    // file is tried only when the proxyv2_ file is absent.
                    cFullFileName = false;
                    myFile = MAllgemein.dwRP.tfProgPfad;
                    if (!myFile.EndsWith(@"\")) myFile = myFile + @"\";
                    myFile = myFile + "proxyv2_" + Environment.UserName + ".txt";
                    // Prüfen, ob Datei vorhanden --> sonst V1
                    if (!System.IO.File.Exists(myFile))
                    {
                        // If neither file exists, myFile is left at the missing proxy_ name, and
                        // the File.Exists check below sends control to the registry fallback.
                        myFile = MAllgemein.dwRP.tfProgPfad;
                        myFile = myFile + "proxy_" + Environment.UserName + ".txt";
                        // Prüfen, ob die V1-Datei da ist, dann auf True setzen
                        if (System.IO.File.Exists(myFile)) cFullFileName = true;
                    }
                }

                string mText;
                // Three outcomes follow: the old format, the new format, or no file at all, which
                // falls back to the registry.
                if (System.IO.File.Exists(myFile))
                {
                    if (cFullFileName)
                    {
                        // The old format is one line of at least five '|'-separated fields:
                        // server, port, user, encrypted password and ';'-separated exceptions,
                        // optionally followed by a VersTypen number.
                        mText = System.IO.File.ReadAllText(myFile, Encoding.Default);
                        if (mText.Contains("|"))
                        {
                            string[] mPara = mText.Split(new[] { "|" }, StringSplitOptions.None);
                            // UBound returns the highest index, so fewer than five fields (index
                            // below 4) marks the file as Fehler. For example, "host|8080|u|p|"
                            // splits into five fields with UBound 4 and is accepted.
                            if (Information.UBound(mPara, 1) < 4)
                            {
                                Typ = ProxyTyp.Fehler;
                                ProxyObj = null;
                                IProxyObj = null;
                            }
                            else
                            {
                                // An empty server field also marks Fehler, but the VersTypen step
                                // further down still runs for it.
                                if (mPara[0] != "")
                                {
                                    if (!mPara[0].StartsWith("http"))
                                        mPara[0] = "http://" + mPara[0];
                                    Server = mPara[0];
                                    Uri proxy;
                                    if (mPara[1] == "")
                                    {
                                        proxy = new Uri(mPara[0] + ":8080");
                                        Port = "8080";
                                    }
                                    else
                                    {
                                        // The Uri constructor throws on text it cannot parse. That
                                        // exception reaches the outer catch, leaving whatever
                                        // fields were already set.
                                        proxy = new Uri(mPara[0] + ":" + mPara[1]);
                                        Port = mPara[1];
                                    }
                                     
                                    // The old format carries no type field, so Typ stays
                                    // Automatisch from ResetData while ProxyObj is built directly.
                                    ProxyObj = new WebProxy();
                                    ProxyObj.Address = proxy;

                                    // Credentials are attached only when a user name is given. An
                                    // empty password field then produces a credential with an
                                    // empty password.
                                    if (mPara[2] != "")
                                    {
                                        string aesPassw;
                                        if (mPara[3] == "")
                                        {
                                            aesPassw = "";
                                            Password = "";
                                        }
                                        else
                                        {
                                            // The stored password is Base64 text of encrypted
                                            // bytes, and Security.DecryptUTF8 turns it back into
                                            // the plain text kept in Password.
                                            byte[] mInByteTempB = Convert.FromBase64String(mPara[3]);
                                            aesPassw = Security.DecryptUTF8(mInByteTempB);
                                            Password = aesPassw;
                                        }
                                        Username = mPara[2];
                                        ProxyObj.Credentials = new NetworkCredential(mPara[2], aesPassw);
                                    }

                                    // Ausnahmen zuordnen
                                    string[] m2Para = mPara[4].Split(new[] { ";" }, StringSplitOptions.None);
                                    // Empty pieces, such as the one after a trailing ';', are
                                    // skipped.
                                    for (int i = 0, loopTo = m2Para.Length - 1; i <= loopTo; i++)
                                    {
                                        if (m2Para[i] != "")
                                            Exceptions.Add(m2Para[i]);
                                    }
                                }
                                else
                                {
                                    Typ = ProxyTyp.Fehler;
                                    ProxyObj = null;
                                    IProxyObj = null;
                                }

                                // Versionstypen je nach Parameteranzahl setzen
                                if (mPara.Length >= 6)
                                {
                                    // Text that is not numeric counts as 0.
                                    if (Versioned.IsNumeric(mPara[5]))
                                        VersTypen = Conversions.ToInteger(mPara[5]);
                                    else
                                    {
                                        VersTypen = Conversions.ToInteger("0");
                                    }
                                }
                                else
                                {
                                    VersTypen = Conversions.ToInteger("0");
                                }
                            }
                        }
                        else
                        {
                            // Text without any '|' is not the old format and is rejected as
                            // Fehler.
                            Typ = ProxyTyp.Fehler;
                            ProxyObj = null;
                            IProxyObj = null;
                        }
                    }
                    else
                    {
                        // The new format holds one key:=value line per setting, as written by
                        // Save. A file with no ':=' anywhere is marked Fehler.
                        mText = System.IO.File.ReadAllText(myFile, Encoding.Default);
                        if (mText.Contains(":="))
                        {
                            // Lines are split on CRLF, the separator Save writes, and empty lines
                            // are dropped.
                            string[] mPara = mText.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            // Keys are matched regardless of case by upper-casing the line.
                            // Because of the if/else chain, each line feeds only the first key it
                            // contains, checked in the order Typ, Server, Port, Username,
                            // Password, VersTypen, Exceptions. The Typ number is cast to ProxyTyp
                            // without a range check.
                            for (int i = 0, loopTo1 = mPara.Length - 1; i <= loopTo1; i++)
                            {
                                // String bearbeiten:
                                if (Strings.UCase(mPara[i]).Contains("TYP:="))
                                    Typ = (ProxyTyp) Conversions.ToInteger(MAllgemein.dwString.glGetParameter(mPara[i], "Typ", ":=", ";"));
                                else if (Strings.UCase(mPara[i]).Contains("SERVER:="))
                                {
                                    Server = MAllgemein.dwString.glGetParameter(mPara[i], "Server", ":=", ";");
                                    if (!Server.StartsWith("http"))
                                        Server = "http://" + Server;
                                }
                                else if (Strings.UCase(mPara[i]).Contains("PORT:="))
                                {
                                    // An empty Port line falls back to the 8080 default rather
                                    // than leaving Port blank.
                                    Port = MAllgemein.dwString.glGetParameter(mPara[i], "Port", ":=", ";");
                                    if (Port == "")
                                        Port = "8080";
                                }
                                else if (Strings.UCase(mPara[i]).Contains("USERNAME:="))
                                    Username = MAllgemein.dwString.glGetParameter(mPara[i], "Username", ":=", ";");
                                else if (Strings.UCase(mPara[i]).Contains("PASSWORD:="))
                                {
                                    string mPasswTemp;
                                    mPasswTemp = MAllgemein.dwString.glGetParameter(mPara[i], "Password", ":=", ";");
                                    // An empty Password value skips decryption and leaves Password
                                    // empty.
                                    if (mPasswTemp != "")
                                    {
                                        string aesPassw;
                                        // This reverses Save: Base64 decoding gives the encrypted
                                        // bytes, and DecryptUTF8 gives the plain text.
                                        byte[] mInByteTempB = Convert.FromBase64String(mPasswTemp);
                                        aesPassw = Security.DecryptUTF8(mInByteTempB);
                                        mPasswTemp = aesPassw;
                                    }

                                    Password = mPasswTemp;
                                }
                                else if (Strings.UCase(mPara[i]).Contains("VERSTYPEN:="))
                                {
                                    // mText is reused as scratch here because the whole file text
                                    // is no longer needed after the split.
                                    mText = MAllgemein.dwString.glGetParameter(mPara[i], "VersTypen", ":=", ";");
                                    if (mText == "")
                                        VersTypen = 0;
                                    else
                                    {
                                        if (Versioned.IsNumeric(mText))
                                            VersTypen = Conversions.ToInteger(mText);
                                        else
                                        {
                                            VersTypen = 0;
                                        }
                                    }
                                }
                                else if (Strings.UCase(mPara[i]).Contains("EXCEPTIONS:="))
                                {
                                    mText = MAllgemein.dwString.glGetParameter(mPara[i], "Exceptions", ":=", ";");
                                    if (mText.Contains("|"))
                                    {
                                        string[] mArr = mText.Split(new[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                                        for (int j = 0, loopTo2 = mArr.Length - 1; j <= loopTo2; j++)
                                            Exceptions.Add(mArr[j]);
                                    }
                                    else
                                    {
                                        if (mText != "")
                                            Exceptions.Add(mText);
                                    }
                                }
                            }

                            // Once every line is read, Typ decides which proxy object to build.
                            // Fehler, or any number outside the enum, matches no case and leaves
                            // both proxy objects null from ResetData.
                            switch (Typ)
                            {
                                case ProxyTyp.Automatisch:
                                    {
                                        if (Server!="" & Port!="" & Server!="http://")
                                        {
                                            Uri proxy;
                                            proxy = new Uri(Server + ":" + Port);
                                            ProxyObj = new WebProxy();
                                            ProxyObj.Address = proxy;
                                            if (Username != "")
                                                ProxyObj.Credentials = new NetworkCredential(Username, Password);
                                        }
                                        else
                                        {
                                            mText = Conversions.ToString(Registry.GetRegData(RegistryHive.CurrentUser, cRegInternetSettingsPath, cRegProxyEnabledValue));
                                            if (mText == "1")
                                                IProxyObj = WebRequest.GetSystemWebProxy();
                                            else
                                            {
                                                Typ = ProxyTyp.KeinProxy;
                                                ProxyObj = null;
                                                IProxyObj = null;
                                            }
                                        }

                                        break;
                                    }

                                // No proxy object is kept, so every SetProxyToObject call sets the
                                // client's Proxy to null.
                                case ProxyTyp.KeinProxy:
                                    {
                                        // IWebProxy -> null
                                        ProxyObj = null;
                                        IProxyObj = null;
                                        break;
                                    }

                                case ProxyTyp.Manuell:
                                    {
                                        // Manuell never falls back to the system proxy. Without a
                                        // server or port it becomes KeinProxy.
                                        if (Server != "" & Port != "")
                                        {
                                            Uri proxy;
                                            proxy = new Uri(Server + ":" + Port);
                                            ProxyObj = new WebProxy();
                                            ProxyObj.Address = proxy;
                                            if (Username != "")
                                                ProxyObj.Credentials = new NetworkCredential(Username, Password);
                                        }
                                        else
                                        {
                                            Typ = ProxyTyp.KeinProxy;
                                            ProxyObj = null;
                                            IProxyObj = null;
                                        }

                                        break;
                                    }

                                case ProxyTyp.SystemProxy:
                                    {
                                        // SystemProxy ignores Server and Port and depends only on
                                        // ProxyEnable. A disabled setting turns Typ into
                                        // KeinProxy.
                                        mText = Conversions.ToString(Registry.GetRegData(RegistryHive.CurrentUser, cRegInternetSettingsPath, cRegProxyEnabledValue));
                                        if (mText == "1")
                                            IProxyObj = WebRequest.GetSystemWebProxy();
                                        else
                                        {
                                            Typ = ProxyTyp.KeinProxy;
                                            ProxyObj = null;
                                            IProxyObj = null;
                                        }

                                        break;
                                    }
                            }
                        }
                        else
                        {
                            // Text lacking ':=' is neither format, so the object reports Fehler
                            // and no proxy is applied.
                            Typ = ProxyTyp.Fehler;
                            ProxyObj = null;
                            IProxyObj = null;
                        }
                    }
                }
                else
                {
                    // With no settings file, Typ stays Automatisch and the system proxy is used
                    // only when enabled. Unlike the v2 path, Typ is not downgraded to KeinProxy
                    // when the system proxy is off.
                    Typ = ProxyTyp.Automatisch;
                    mText = Conversions.ToString(Registry.GetRegData(RegistryHive.CurrentUser, cRegInternetSettingsPath, cRegProxyEnabledValue));
                    if (mText == "1")
                        IProxyObj = WebRequest.GetSystemWebProxy();
                }

                // This runs after every branch above, so ServerDefault shows the Windows proxy
                // address even when a manual proxy from the file is active.
                mText = Conversions.ToString(Registry.GetRegData(RegistryHive.CurrentUser, cRegInternetSettingsPath, cRegProxyEnabledValue));
                if (mText == "1")
                    ServerDefault = Conversions.ToString(Registry.GetRegData(RegistryHive.CurrentUser, cRegInternetSettingsPath, cRegProxyServerValue));
            }
            catch (Exception e)
            {
                // Initialize errors only reach the debug console, so a damaged file can leave
                // fields partly filled without any visible message.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }

        public void SetProxyToObject(ref WebClient WC, string strLink)
        {
            // Proxy setzen
            try
            {
                // strLink --> Wird beim Download übergeben, müsste die Zieladresse sein... Damit man bestimmte Verzeichnisse
                // ausnehmen kann
                bool cException = false;
                // strLink is read only when Exceptions has entries. A null link therefore works
                // with an empty list, but with entries it throws into the catch, leaving the
                // client's Proxy unchanged.
                if (WC == null)
                    return;
                else if (ProxyObj == null & IProxyObj == null)
                    WC.Proxy = null;
                else if (Exceptions.Count == 0)
                {
                    // Keine Ausnahmen gefunden, 
                    if (ProxyObj != null)
                        WC.Proxy = ProxyObj;
                    else
                    {
                        WC.Proxy = IProxyObj;
                    }
                }
                else
                {
                    cException = false;
                    // The first matching prefix ends the search; the order of entries does not
                    // change the result.
                    for (int i = 0, loopTo = Exceptions.Count - 1; i <= loopTo; i++)
                    {
                        if (strLink.StartsWith(Exceptions[i]))
                        {
                            cException = true;
                            break;
                        }
                    }

                    if (!cException)
                    {
                        if (ProxyObj != null)
                            WC.Proxy = ProxyObj;
                        else
                        {
                            WC.Proxy = IProxyObj;
                        }
                    }
                    else
                        WC.Proxy = null;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }


        /// <summary>
        /// Makes the same decision as the WebClient overload for an HttpWebRequest. It must be
        /// called before the request starts, because HttpWebRequest refuses a Proxy change after
        /// that.
        /// </summary>
        public void SetProxyToObject(ref HttpWebRequest req, string strLink)
        {
            // Proxy setzen
            try
            {
                bool cException = false;
                if (req == null)
                    return;
                else if (ProxyObj == null & IProxyObj == null)
                    req.Proxy = null;
                else if (Exceptions.Count == 0)
                {
                    // Keine Ausnahmen gefunden, 
                    if (ProxyObj != null)
                        req.Proxy = ProxyObj;
                    else
                    {
                        req.Proxy = IProxyObj;
                    }
                }
                else
                {
                    cException = false;
                    for (int i = 0, loopTo = Exceptions.Count - 1; i <= loopTo; i++)
                    {
                        if (strLink.StartsWith(Exceptions[i]))
                        {
                            cException = true;
                            break;
                        }
                    }

                    if (!cException)
                    {
                        if (ProxyObj != null)
                            req.Proxy = ProxyObj;
                        else
                        {
                            req.Proxy = IProxyObj;
                        }
                    }
                    else
                        req.Proxy = null;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }

        /// <summary>
        /// Makes the same decision for a DownloadClient, whose Proxy property receives ProxyObj,
        /// IProxyObj or null by the same rules.
        /// </summary>
        public void SetProxyToObject(ref DownloadClient WC, string strLink)
        {
            // Proxy setzen
            try
            {
                bool cException = false;
                if (WC == null)
                    return;
                else if (ProxyObj == null & IProxyObj == null)
                    WC.Proxy = null;
                else if (Exceptions.Count == 0)
                {
                    // Keine Ausnahmen gefunden, 
                    if (ProxyObj != null)
                        WC.Proxy = ProxyObj;
                    else
                    {
                        WC.Proxy = IProxyObj;
                    }
                }
                else
                {
                    cException = false;
                    for (int i = 0, loopTo = Exceptions.Count - 1; i <= loopTo; i++)
                    {
                        if (strLink.StartsWith(Exceptions[i]))
                        {
                            cException = true;
                            break;
                        }
                    }

                    if (!cException)
                    {
                        if (ProxyObj != null)
                            WC.Proxy = ProxyObj;
                        else
                        {
                            WC.Proxy = IProxyObj;
                        }
                    }
                    else
                        WC.Proxy = null;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }


        /// <summary>
        /// Always writes the v2 format, using the same folder choice as Initialize and the same
        /// Encoding.Default it reads with, so a saved file is what the next Read picks up.
        /// </summary>
        public void Save()
        {
            // Datei speichern, je Parameter eine Zeile
            // Parameter:
            // Typ:=***                     Proxytyp
            // Server:=***                  Servername
            // Port:=***                    Port
            // Username:=***                Username
            // Password:=***                Passwort, verschlüsselt!
            // VersTypen:=***               Versionstypen
            // Exceptions:=***|***|***|***  Ausnahmen, getrennt mit |
            try
            {
                // Filename ermitteln
                string fileName = MAllgemein.dwRP.tfProgPfad;
                if (!System.IO.Directory.Exists(fileName))
                {
                    fileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\IxlaVia";
                    if (!System.IO.Directory.Exists(fileName))
                        System.IO.Directory.CreateDirectory(fileName);
                    fileName = fileName + "\\";
                }

                // The AppData path already ends in a backslash, while the program folder path may
                // not, so the separator is added only when missing.
                if (!fileName.EndsWith(@"\")) fileName = fileName + @"\";
                fileName = fileName + "proxyv2_" + Environment.UserName + ".txt";

                // Wenn Datei vorhanden, löschen
                if (System.IO.File.Exists(fileName))
                {
                    // The old file is deleted before the new text is built. An exception while
                    // building it therefore leaves no proxyv2_ file, and the next Initialize falls
                    // back to the proxy_ file or the registry.
                    System.IO.File.Delete(fileName);
                }

                string mText;
                // The written numbers match the enum values. Fehler falls to default and is saved
                // as 0, so it reads back as Automatisch.
                switch (Typ)
                {
                    case ProxyTyp.Automatisch:
                        {
                            mText = "Typ:=0\r\n";
                            break;
                        }

                    case ProxyTyp.KeinProxy:
                        {
                            mText = "Typ:=1\r\n";
                            break;
                        }

                    case ProxyTyp.Manuell:
                        {
                            mText = "Typ:=3\r\n";
                            break;
                        }

                    case ProxyTyp.SystemProxy:
                        {
                            mText = "Typ:=2\r\n";
                            break;
                        }

                    default:
                        {
                            mText = "Typ:=0\r\n";
                            break;
                        }
                }

                // Server is saved as held, normally with its http prefix, which Initialize keeps
                // unchanged when reading it back.
                mText = mText + "Server:=" + Server.ToString() + "\r\n";
                mText = mText + "Port:=" + Port.ToString() + "\r\n";
                mText = mText + "Username:=" + Username.ToString() + "\r\n";

                if (Password == "")
                    mText = mText + "Password:=\r\n";
                else
                {
                    byte[] mInByteTempB;
                    string aesPassw;
                    // The password is encrypted and then Base64-encoded so it fits on one text
                    // line; Initialize reverses both steps.
                    mInByteTempB = Security.EncryptUTF8(Password);
                    aesPassw = Convert.ToBase64String(mInByteTempB);
                    mText = mText + "Password:=" + aesPassw + "\r\n";
                }

                mText = mText + "VersTypen:=" + VersTypen.ToString() + "\r\n";
                string strTemp = "";
                // Entries are joined with '|', so ["a", "b"] becomes "a|b". An empty list writes
                // an empty value, which reads back as no entries.
                for (int i = 0, loopTo = Exceptions.Count - 1; i <= loopTo; i++)
                {
                    if (strTemp == "")
                        strTemp = Exceptions[i];
                    else
                    {
                        strTemp = strTemp + "|" + Exceptions[i];
                    }
                }

                mText = mText + "Exceptions:=" + strTemp + "\r\n";
                // All lines are written in one call, each ending in CRLF, the separator Initialize
                // splits on.
                System.IO.File.WriteAllText(fileName, mText, Encoding.Default);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }

        /// <summary>
        /// Reloads from disk through Initialize, which starts with ResetData, so property changes
        /// that were not saved are discarded.
        /// </summary>
        public void Read()
        {
            try
            {
                Initialize();
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "WS-DEV01");
            }
        }
    }
}
