/*
 * Reads and writes installation settings kept in the Windows registry, and fetches session values
 * such as project name, user and password from MAllgemein.RetrieveParams or MRetrieveParams. Most
 * path getters read a value under Node + Pfade in LocalMachine, check that it exists on disk,
 * append a trailing backslash and record the outcome in bLetzteAbfragePfadDatei, which
 * tfLastExists exposes. Every such getter overwrites that flag, so callers must read tfLastExists
 * straight after the getter they care about. Some getters try a second lookup when the first one
 * fails. The handle-based methods pass a 255-space buffer to RetrieveParams and trim what comes
 * back, and tfProjektAuswahlFP shows a project list and caches the chosen entry in the
 * strProjektLetzer fields.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.InteropServices;

namespace DrataTec.Function
{
    internal class GRetrieveParams
    {
        // Class variables
        public bool bLetzteAbfragePfadDatei;
        /// <summary>
        /// These three fields are written only by tfProjektAuswahlFP, which empties them first.
        /// They are null until that method runs and stay empty when no project is chosen.
        /// </summary>
        public string strProjektLetzerName;
        public string strProjektLetzerNameLang;
        public string strProjektLetzerPfad;
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "GRetrieveParams";

        // RetrieveParams() constants
        public enum RetrieveParams_Konstanten : int
        {
            /// <summary>
            /// Selector codes for RetrieveParams.
            /// </summary>
            gConRetrieveInit = 2,
            /// <summary>
            /// Each selector is cast to short before it reaches MAllgemein.RetrieveParams, so
            /// values must stay within short range.
            /// </summary>
            gConRetrieveUser = 3,
            gConRetrievePassword = 4,
            gConRetrievePfadTIFF = 6,
            gConRetrieveProjektNr = 11,
            gConRetrieveProjektName = 12,
            gConRetrieveProjektPfad = 13,
            gConRetrieveBenutzerLangname = 14,
            gConRetrieveProjektBezeichnung = 15
        }

        /// <summary>
        /// File names and extensions that are appended to directories read from the registry;
        /// tfSYSDatei and tfTIFFDatei add the database file names, and tfPfadDaten adds DK_MDB to
        /// the project name.
        /// </summary>
        public struct DB_Konst
        {
            public const string SYS_MDB = "SYS.MDB";
            public const string TIF_MDB = "TIFF.MDB";
            public const string DK_MDB = ".MDB";
            public const string DK_MEMO = ".MDB";
        }

        /// <summary>
        /// Registry key and value names. Keys are built as Node plus a subkey such as Pfade,
        /// Install, Update, Cloud or Hauptmenue, and Node ends in a backslash so the joined string
        /// is a valid key path.
        /// </summary>
        public struct RDB_Konst
        {
            public const string Node = @"Software\EvreRel\EVRATIX\5.0\";
            public const string Update = @"Update";
            public const string Install = @"Install";
            public const string Cloud = @"Cloud";
            public const string CloudNetwork = @"NetworkPath";
            public const string CloudServerTyp = @"ServerTyp";
            public const string Sicherung = @"Sicherung";
            public const string OBRODEXProfil11 = @"OBRODEXProfil11";
            public const string RTOptions = @"Run-Time Options";
            public const string JetPfad = @"Jet\4.0\Engines";
            public const string DatenLaufwerk = @"DatenLaufwerk";
            public const string PrivatesLaufwerk = @"PrivatesLaufwerk";

            public const string Pfade = @"Pfade";
            public const string Access = @"ACCESS";
            public const string DatPfad = @"DatPfad";
            public const string ProgPfad = @"ProgPfad";
            public const string SysPfad = @"SysPfad";
            public const string SystemDB = @"SystemDB";
            public const string TiffPfad = @"TiffPfad";
            public const string MDAPfad = @"MDAPfad";
            public const string CloudPfad = @"CloudPfad";

            public const string Hauptmenue = @"Hauptmenü";
            public const string DateiAppHelpFile = @"AppHelpFile";
            public const string DateiIcon = @"Icon";
            public const string DateiStartupScreen = @"StartupScreen";
            public const string UserID = @"ID";
        }

        /// <summary>
        /// LetztesUpdate and UpdateSyncTime are value names read under Node + Update, and Titel is
        /// the last argument of most ErrorF.Show calls in the catch blocks below.
        /// </summary>
        public struct Text_Konstanten
        {
            public const string RegNode = @"Software\EvreRel\EVRATIX\5.0\";
            public const string RegPfade = @"Software\\EvreRel\\EVRATIX\\5.0\\PFADE";
            public const string ProgPfad = @"ProgPfad";
            public const string RegSchlPfade = @"Pfade";
            public const string RegSchlInstall = @"Install";
            public const string TransVerz = "tr";
            public const string TransVorlagen = @"vorlagen";
            public const string TransTMP = @"tmp";
            public const string TransInhalt = @"Inhalt";
            public const string ProgKunden = @"077";
            public const string Titel = @"MELNOLIO-EVRATIX";
            public const string LetztesUpdate = @"LetztesDatum";
            public const string UpdateSyncTime = @"SyncTime";
        }

        public GRetrieveParams()
        {
            bLetzteAbfragePfadDatei = false;
        }

        public string tfUpdateDatum
        {
            get
            {
                // Stored per user under Node + Update; the setter writes the string unchanged and
                // the getter returns the stored text without parsing it.
                return Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Update, Text_Konstanten.LetztesUpdate, Environment.Is64BitProcess).ToString();
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Update, Text_Konstanten.LetztesUpdate, value, Environment.Is64BitProcess);

            }

        }

        public int tfUpdateSyncTime
        {
            get
            {
                string value = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Update, Text_Konstanten.UpdateSyncTime, Environment.Is64BitProcess));
                // A missing or empty value defaults to 1. A value that is not a number makes
                // Conversions.ToInteger throw, and this getter does not catch that.
                if (string.IsNullOrEmpty(value))
                    value = "1";
                return Conversions.ToInteger(value);
            }
            set
            {
                // Written as text, so 30 is stored as "30" and read back through the string
                // conversion in the getter.
                Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Update, Text_Konstanten.UpdateSyncTime, value.ToString(), Environment.Is64BitProcess);
            }
        }

        public string tfUser
        {
            get
            {
                // The user ID is kept per user under Node + Hauptmenue, with no check of its
                // content in either direction.
                return Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Hauptmenue, RDB_Konst.UserID, Environment.Is64BitProcess));
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Hauptmenue, RDB_Konst.UserID, value, Environment.Is64BitProcess);
            }
        }

        public bool tfLastExists
        {
            get
            {
                // Meaningful only directly after one of the path getters, because each of them
                // overwrites the flag.
                return bLetzteAbfragePfadDatei;
            }
        }

        public string tfSYSPfad
        {
            get
            {
                // Looks in LocalMachine first; if that directory does not exist, the block below
                // falls back to the same value under CurrentUser.
                string strPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SysPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strPfad))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    bLetzteAbfragePfadDatei = true;
                    if (!strPfad.EndsWith("\\"))
                        strPfad += "\\";
                }

                if (!bLetzteAbfragePfadDatei)
                {
                    // This CurrentUser lookup passes no Is64BitProcess argument. Example:
                    // LocalMachine holds a missing C:\Old and CurrentUser holds an existing
                    // D:\Sys, so the result is D:\Sys\ with the flag true; if neither exists, the
                    // CurrentUser text comes back unchanged with the flag false.
                    strPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SysPfad));
                    if (System.IO.Directory.Exists(strPfad))
                        if (!strPfad.EndsWith("\\"))
                            strPfad += "\\";
                    bLetzteAbfragePfadDatei = System.IO.Directory.Exists(strPfad);
                }
                else
                {
                    bLetzteAbfragePfadDatei = true;
                }

                return strPfad;
            }
            set
            {
                // Adds a trailing backslash before storing, so C:\Sys is stored as C:\Sys\; a null
                // value throws at EndsWith.
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SysPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfACCESSPfad
        {
            get
            {
                // No fallback here: a missing directory is returned exactly as read, without a
                // backslash added, and the flag is false.
                string strPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.Access, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strPfad))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    bLetzteAbfragePfadDatei = true;
                    if (!strPfad.EndsWith("\\"))
                        strPfad += "\\";
                }

                return strPfad;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.Access, value, Environment.Is64BitProcess);
            }
        }

        public string tfSYSDatei
        {
            get
            {
                // Builds the full path to SYS.MDB inside the SysPfad directory, and the flag is
                // true only when both the directory and the file exist. If the directory is
                // missing, the raw registry text is returned rather than a file path.
                string strLokalSYSDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SysPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalSYSDatei))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    if (!strLokalSYSDatei.EndsWith("\\"))
                        strLokalSYSDatei += "\\";
                    strLokalSYSDatei += DB_Konst.SYS_MDB;
                    if (!System.IO.File.Exists(strLokalSYSDatei))
                        bLetzteAbfragePfadDatei = false;
                    else
                    {
                        bLetzteAbfragePfadDatei = true;
                    }
                }
                return strLokalSYSDatei;
            }
            set
            {
                // Stores the value unchanged under the SysPfad name, with no backslash or file
                // name added.
                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SysPfad, value, Environment.Is64BitProcess);
            }
        }

        /// <summary>
        /// Gibt den aktuellen TIFF-Pfad zurück
        /// </summary>
        public string tfTIFFPfad
        {
            get
            {
                // Single lookup with no fallback; the backslash is added only when the directory
                // exists.
                string strLokalSYSDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.TiffPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalSYSDatei))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    if (!strLokalSYSDatei.EndsWith("\\"))
                        strLokalSYSDatei += "\\";
                    bLetzteAbfragePfadDatei = true;
                }
                return strLokalSYSDatei;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.TiffPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfProgPfad
        {
            get
            {
                // When the first directory is missing, the lookup is repeated with the
                // Is64BitProcess argument inverted. The flag ends up true if either lookup names
                // an existing directory, and in that case the result has a backslash added.
                string strLokalProgPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.ProgPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalProgPfad))
                {
                    bLetzteAbfragePfadDatei = false;
                    strLokalProgPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.ProgPfad, !Environment.Is64BitProcess));
                    if (System.IO.Directory.Exists(strLokalProgPfad))
                    {
                        if (!strLokalProgPfad.EndsWith("\\"))
                            strLokalProgPfad += "\\";
                        bLetzteAbfragePfadDatei = true;
                    }
                }
                else
                {
                    if (!strLokalProgPfad.EndsWith("\\"))
                        strLokalProgPfad += "\\";
                    bLetzteAbfragePfadDatei = true;
                }
                return strLokalProgPfad;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.ProgPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfCloudPfad
        {
            get
            {
                // Uses the same two-lookup order as tfProgPfad but never writes
                // bLetzteAbfragePfadDatei, so tfLastExists still reports the getter called before
                // this one.
                string strLokalCloudPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.CloudPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalCloudPfad))
                {
                    strLokalCloudPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.CloudPfad, !Environment.Is64BitProcess));
                    if (System.IO.Directory.Exists(strLokalCloudPfad))
                        if (!strLokalCloudPfad.EndsWith("\\"))
                            strLokalCloudPfad += "\\";
                }
                else
                {
                    if (!strLokalCloudPfad.EndsWith("\\"))
                        strLokalCloudPfad += "\\";
                }
                return strLokalCloudPfad;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.CloudPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfDatPfad
        {
            get
            {
                // Single lookup: returns the directory with a backslash when it exists, otherwise
                // the raw value with the flag false.
                string strLokalDatPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.DatPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalDatPfad))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    if (!strLokalDatPfad.EndsWith("\\"))
                        strLokalDatPfad += "\\";
                    bLetzteAbfragePfadDatei = true;
                }
                return strLokalDatPfad;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.DatPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfTIFFDatei
        {
            get
            {
                string strLokalTIFFDatei = "";
                // Like tfSYSDatei but for TIFF.MDB, with a second lookup using the inverted
                // Is64BitProcess argument whenever the first directory or file is missing.
                // Example: the first lookup names an existing directory without TIFF.MDB, so the
                // second lookup runs; if its directory is missing, the raw second value is
                // returned with the flag false.
                strLokalTIFFDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.TiffPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalTIFFDatei))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    if (!strLokalTIFFDatei.EndsWith("\\"))
                        strLokalTIFFDatei += "\\";
                    strLokalTIFFDatei += DB_Konst.TIF_MDB;
                    if (System.IO.File.Exists(strLokalTIFFDatei))
                        bLetzteAbfragePfadDatei = true;
                    else
                        bLetzteAbfragePfadDatei = false;
                }
                if (!bLetzteAbfragePfadDatei)
                {
                    strLokalTIFFDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.TiffPfad, !Environment.Is64BitProcess));
                    if (!System.IO.Directory.Exists(strLokalTIFFDatei))
                        bLetzteAbfragePfadDatei = false;
                    else
                    {
                        if (!strLokalTIFFDatei.EndsWith("\\"))
                            strLokalTIFFDatei += "\\";
                        strLokalTIFFDatei += DB_Konst.TIF_MDB;
                        if (System.IO.File.Exists(strLokalTIFFDatei))
                            bLetzteAbfragePfadDatei = true;
                        else
                            bLetzteAbfragePfadDatei = false;
                    }
                }
                return strLokalTIFFDatei;
            }
            set
            {
                // Stores the value unchanged under TiffPfad, with no backslash or file name added.
                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.TiffPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfSystemDBDatei
        {
            get
            {
                // Here the registry value is itself a file path, so it is checked with File.Exists
                // and no separator is added. A second lookup with the inverted Is64BitProcess
                // argument runs when the file is not found.
                string strLokalSystemDBDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SystemDB, Environment.Is64BitProcess));
                if (System.IO.File.Exists(strLokalSystemDBDatei))
                    bLetzteAbfragePfadDatei = true;
                else
                    bLetzteAbfragePfadDatei = false;
                if (!bLetzteAbfragePfadDatei)
                {
                    strLokalSystemDBDatei = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SystemDB, !Environment.Is64BitProcess));
                    if (System.IO.File.Exists(strLokalSystemDBDatei))
                        bLetzteAbfragePfadDatei = true;
                    else
                        bLetzteAbfragePfadDatei = false;
                }
                return strLokalSystemDBDatei;
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.SystemDB, value, Environment.Is64BitProcess);
            }
        }

        public string tfMDAPfad
        {
            get
            {
                string strLokalMDAPfad = "";
                // Single lookup with no fallback; the backslash is added only when the directory
                // exists.
                strLokalMDAPfad = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.MDAPfad, Environment.Is64BitProcess));
                if (!System.IO.Directory.Exists(strLokalMDAPfad))
                    bLetzteAbfragePfadDatei = false;
                else
                {
                    if (!strLokalMDAPfad.EndsWith("\\"))
                        strLokalMDAPfad += "\\";
                    bLetzteAbfragePfadDatei = true;
                }
                return strLokalMDAPfad;
            }
            set
            {
                if (!value.EndsWith("\\"))
                    value += "\\";

                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Pfade, RDB_Konst.MDAPfad, value, Environment.Is64BitProcess);
            }
        }

        public string tfPfadSystemTIFF
        {
            get
            {
                // Forwards to tfTIFFPfad, so reading this also updates bLetzteAbfragePfadDatei.
                return tfTIFFPfad;
            }
            set
            {
                tfTIFFPfad = value;
            }
        }

        public string tfPfadSystemSYS
        {
            get
            {
                // Reads tfSYSDatei first so the flag it sets can be tested. Returns an empty
                // string instead of a partial path when the directory or SYS.MDB is missing.
                string strT = tfSYSDatei;
                if (!bLetzteAbfragePfadDatei)
                    return "";
                else
                {
                    return strT;
                }
            }
            set
            {
                // Forwards to the tfSYSDatei setter, which stores the value under SysPfad
                // unchanged.
                tfSYSDatei = value;
            }
        }

        public string tfProgrammVerzeichnis
        {
            get
            {
                // Forwards to tfProgPfad, including its second lookup and its update of the flag.
                return tfProgPfad;
            }
            set
            {
                tfProgPfad = value;
            }
        }

        public string tfProjektAuswahlLastName
        {
            get
            {
                // Cached by tfProjektAuswahlFP; no registry or host query happens here.
                return strProjektLetzerName;
            }
        }

        public string tfProjektAuswahlLastNurPfad
        {
            get
            {
                return strProjektLetzerPfad;
            }
        }
        public string tfProjektAuswahlLastNameLang
        {
            get
            {
                return strProjektLetzerNameLang;
            }
        }

        /// <summary>
        /// Registry: Aktueller Laufwerksbuchstabe in dem das Daten-Laufwerk gemapt ist
        /// </summary>
        public string tfDatenLaufwerk
        {
            get
            {
                // Read under Node + Install with no existence check and no change to the flag.
                return Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Install, RDB_Konst.DatenLaufwerk, Environment.Is64BitProcess));
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.LocalMachine, RDB_Konst.Node + RDB_Konst.Install, RDB_Konst.DatenLaufwerk, value, Environment.Is64BitProcess);
            }
        }

        /// <summary>
        /// Registry: User-Path aktualisieren, bantragt Einstellung bei den Cloud-Einstellungen
        /// </summary>
        public string CloudNetworkPath
        {
            get
            {
                string _value = "";
                // Read per user without the Is64BitProcess argument. A backslash is added only to
                // non-empty text, so a missing value stays empty rather than becoming a lone
                // separator.
                _value = Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Cloud, RDB_Konst.CloudNetwork));
                if (!string.IsNullOrEmpty(_value))
                    if (!_value.EndsWith("\\"))
                        _value += "\\";
                return _value;
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Cloud, RDB_Konst.CloudNetwork, value);
            }
        }
        /// <summary>
        /// Registry: Debug Cloud-Server-Typ
        /// </summary>
        public string CloudServerTyp
        {
            get
            {
                // Read and written per user as plain text, with no normalisation.
                return Conversions.ToString(Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Cloud, RDB_Konst.CloudServerTyp));
            }
            set
            {
                Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, RDB_Konst.Node + RDB_Konst.Cloud, RDB_Konst.CloudServerTyp, value);
            }
        }

        /// <summary>
        /// Opens a system object with the given user and password, fetches its project list and
        /// shows it only if it has entries. The selected entry's full path is returned and its
        /// name, path and long name are cached. Returns an empty string when the list is empty,
        /// nothing is selected, or an exception is reported.
        /// </summary>
        public string tfProjektAuswahlFP(string strUser, string strPass, string strFlieRi, short iRechte)
        {
            string tfProjektAuswahlFPRet = default;
            try
            {
                CTFSysObj SysObj;
                var strTemp = string.Empty;
                Components.CTFProjekte oProjLst;
                // The cache is cleared first so that values from an earlier choice do not survive
                // an empty list, a cancelled choice or an exception.
                strProjektLetzerName = string.Empty;
                strProjektLetzerPfad = string.Empty;
                strProjektLetzerNameLang = string.Empty;
                SysObj = new CTFSysObj();
                SysObj.Create(strUser, strPass, "", "", "", "", false);
                oProjLst = SysObj.GetProjLst("I", strUser, 4);
                if (oProjLst.Count > 0)
                {
                    oProjLst.ShowLst(true, false, true, false, "", true);
                    if (oProjLst.SelectedItem != null)
                    {
                        strTemp = oProjLst.SelectedItem.FullPath;
                        strProjektLetzerName = oProjLst.SelectedItem.Name;
                        strProjektLetzerPfad = oProjLst.SelectedItem.NurPath;
                        strProjektLetzerNameLang = oProjLst.SelectedItem.NameLang;
                    }
                }
                oProjLst = null;
                oProjLst = null;
                tfProjektAuswahlFPRet = strTemp;
                return tfProjektAuswahlFPRet;
            }
            catch (Exception ex)
            {
                // The error state is cleared before the message is shown, and the method then
                // returns an empty string.
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }

            return "";
        }

        public string tfProjektName(int hwndAccessApp)
        {
            try
            {
                // Delegates to MRetrieveParams.ProjektName; any exception is shown and an empty
                // string is returned instead.
                return MRetrieveParams.ProjektName(hwndAccessApp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return "";
        }

        /// <summary>
        /// Builds the project database path from up to three RetrieveParams queries: project name,
        /// project directory and, when that directory begins with a backslash, the first two
        /// characters of the TIFF path as a drive prefix. Example: name P1, directory \Proj\ and
        /// TIFF path D:\Tiff give D:\Proj\P1.MDB. No separator is inserted, so the directory must
        /// end with one.
        /// </summary>
        public string tfPfadDaten(int hwndAccessApp, [Optional, DefaultParameterValue("")] ref string strProjektname)
        {
            string strPfad;
            short i16;

            try
            {
                // A 255-space buffer is passed by reference and trimmed afterwards, which strips
                // any unused padding.
                strPfad = Strings.Space(255);
                i16 = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveProjektName, ref strPfad);
                strProjektname = Strings.Trim(strPfad);
                // An empty name makes the method return only the directory part.
                if (strProjektname == "")
                    // weiterhin die Sys.mdb verwenden
                    strPfad = "";
                else
                    strPfad = strProjektname + DB_Konst.DK_MDB;

                string strLaufwerk;
                strLaufwerk = Strings.Space(255);
                i16 = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveProjektPfad, ref strLaufwerk);
                strLaufwerk = Strings.Trim(strLaufwerk);
                // A directory without a drive letter gets one from the TIFF path, for example "D:"
                // taken from D:\Tiff.
                if (Strings.Left(strLaufwerk, 1) == @"\")
                {
                    string strPfadSystemTIFF = Strings.Space(255);
                    i16 = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrievePfadTIFF, ref strPfadSystemTIFF);
                    strLaufwerk = Strings.Left(Strings.Trim(strPfadSystemTIFF), 2) + strLaufwerk;
                }

                var argret = strLaufwerk + strPfad;
                return argret;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Error number 2450 is suppressed without a message; any other error is shown. In
                // both cases the method returns an empty string.
                if (Information.Err().Number != 2450)
                    ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Pfad zur Projektdatenbank");
                ProjectData.ClearProjectError();
            }
            return "";
        }

        /// <summary>
        /// Same steps as the int overload, with the handle cast to long for each RetrieveParams
        /// call.
        /// </summary>
        public string tfPfadDaten(IntPtr hwndAccessApp, [Optional, DefaultParameterValue("")] ref string strProjektname)
        {
            string strPfad;
            short i16;

            try
            {
                strPfad = Strings.Space(255);
                // Project name query; an empty trimmed name again means only the directory is
                // returned.
                i16 = MAllgemein.RetrieveParams((long)hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveProjektName, ref strPfad);
                strProjektname = Strings.Trim(strPfad);
                if (strProjektname == "")
                    // weiterhin die Sys.mdb verwenden
                    strPfad = "";
                else
                    strPfad = strProjektname + DB_Konst.DK_MDB;

                string strLaufwerk;
                strLaufwerk = Strings.Space(255);
                // The directory is trimmed before its first character is tested for a leading
                // backslash.
                i16 = MAllgemein.RetrieveParams((long)hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveProjektPfad, ref strLaufwerk);
                strLaufwerk = Strings.Trim(strLaufwerk);
                if (Strings.Left(strLaufwerk, 1) == @"\")
                {
                    string strPfadSystemTIFF = Strings.Space(255);
                    i16 = MAllgemein.RetrieveParams((long)hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrievePfadTIFF, ref strPfadSystemTIFF);
                    strLaufwerk = Strings.Left(Strings.Trim(strPfadSystemTIFF), 2) + strLaufwerk;
                }

                var argret = strLaufwerk + strPfad;
                return argret;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                if (Information.Err().Number != 2450)
                    ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Pfad zur Projektdatenbank");
                ProjectData.ClearProjectError();
            }
            return "";
        }

        /// <summary>
        /// Splits a given file path instead of querying the host: it returns the directory and puts
        /// the file name without its extension into strProjektname. Example: C:\Data\P1.mdb gives
        /// C:\Data, with no trailing backslash, and P1.
        /// </summary>
        public string tfPfadDaten(string strProjektPfad, [Optional, DefaultParameterValue("")] ref string strProjektname)
        {
            try
            {
                string strPfad;
                strPfad = System.IO.Path.GetDirectoryName(strProjektPfad);
                strProjektname = System.IO.Path.GetFileNameWithoutExtension(strProjektPfad);

                return strPfad;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Uses the same error handling as the other overloads: 2450 is suppressed,
                // anything else is shown, and the method returns an empty string.
                if (Information.Err().Number != 2450)
                    ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Pfad zur Projektdatenbank");
                ProjectData.ClearProjectError();
            }
            return "";
        }

        public string tfStrGetPassword(int hwndAccessApp)
        {
            try
            {
                // Delegates to MRetrieveParams.GetPassword; on an exception the error is shown and
                // an empty string is returned.
                return MRetrieveParams.GetPassword(hwndAccessApp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return "";
        }

        public string tfStrGetUser(int hwndAccessApp)
        {
            try
            {
                // Delegates to MRetrieveParams.GetUser, with the same error handling as
                // tfStrGetPassword.
                return MRetrieveParams.GetUser(hwndAccessApp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return "";
        }

        /// <summary>
        /// Queries the selector gConRetrieveProjektBezeichnung into a padded buffer and returns the
        /// trimmed text. On an exception the empty initial value is returned after the error is
        /// shown.
        /// </summary>
        public string tfProjektBezeichnung(int hwndAccessApp)
        {
            var tfProjektBezeichnungRet = string.Empty;
            try
            {
                string strTemp;
                strTemp = Strings.Space(255);
                short iRet = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveProjektBezeichnung, ref strTemp);
                tfProjektBezeichnungRet = Strings.Trim(strTemp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return tfProjektBezeichnungRet ;
        }

        /// <summary>
        /// Uses the same buffer-and-trim pattern as tfProjektBezeichnung with the selector
        /// gConRetrieveBenutzerLangname; an empty string is returned if the call throws.
        /// </summary>
        public string tfBenutzerLangname(int hwndAccessApp)
        {
            var tfBenutzerLangnameRet = string.Empty;
            try
            {
                string strTemp;
                strTemp = Strings.Space(255);
                short iRet = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveBenutzerLangname, ref strTemp);
                tfBenutzerLangnameRet = Strings.Trim(strTemp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return tfBenutzerLangnameRet;
        }

        /// <summary>
        /// Uses the same buffer-and-trim pattern with the selector gConRetrieveInit; the short
        /// return code is stored in iRet, and an exception leaves the result empty.
        /// </summary>
        public string tfRetrieveInit(int hwndAccessApp)
        {
            string tfRetrieveInitRet = string.Empty;
            try
            {
                string strTemp;
                strTemp = Strings.Space(255);
                short iRet = MAllgemein.RetrieveParams(hwndAccessApp, (short)RetrieveParams_Konstanten.gConRetrieveInit, ref strTemp);
                tfRetrieveInitRet = Strings.Trim(strTemp);
            }
            catch (Exception ex)
            {
                Information.Err().Clear();
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, Text_Konstanten.Titel);
            }
            return tfRetrieveInitRet;
        }
    }
}
