/*
 * Reads products and customer data from an offline folder or from the DVD beside the program, and
 * queries the registry and helper components for what is already installed. Loading runs
 * GetKundeFromCache first, then GetProductFromCache or GetAllProductListFromCache, which both
 * group product folders through ReadCacheProduct and SetCacheFolders, and then
 * GetProductInfoFromCache, which resolves relative folders and fills in the file paths and icons.
 * The methods share static state in mVariablen: gKunde must be set before GetProductFromCache,
 * gOfflineInstallPath is the default root, and many failures leave a German message in
 * gErrorMessage for the caller. AccessList and CPPRedistributableVersion are replaced each time
 * their query runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RegistryHive = Microsoft.Win32.RegistryHive;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Components;
using File = IxlaVia.Components.File;
using Image = System.Drawing.Image;

namespace IxlaVia.Function
{
    /// <summary>
    /// Die Produktquellen ohne Server (ein Offline-Ordner oder die DVD neben dem Programm, beide so,
    /// wie FrameInstallDownload.PrepareOfflineInstallation sie schreibt) und die Abfragen des
    /// installierten Zustands (Access, Datenbank-Engine, ADO, VLC, Visual C++).
    /// </summary>
    internal static partial class mAllgemein
    {
        // Der Aufbau eines Offline-Ordners: Setup32.003 (alle Produkte, eine Zeile je Produkt),
        // Setup32.004 (der Kunde) und ICONS im Ordner selbst, je Produkt- und Bitversion ein Ordner
        // mit Setup32.001 (PCH-Datei), Setup32.002 (das Produkt) und TF0003.dll.
        private const string cCachePCHFile = "Setup32.001";
        private const string cCacheProductFile = "Setup32.002";
        private const string cCacheProductListFile = "Setup32.003";
        private const string cCacheKundeFile = "Setup32.004";
        /// <summary>
        /// Looked up in each product folder; GetProductInfoFromCache keeps the first folder that
        /// has it, checking x86 before x64.
        /// </summary>
        private const string cCacheTF0003File = "TF0003.dll";
        /// <summary>
        /// Icons are searched under this folder of the cache root, not inside the product folders.
        /// </summary>
        private const string cCacheIconFolder = "ICONS";
        // Der Ordner der 64-Bit-Fassung endet auf 64 (wie "_64" bei Update, "64" beim Server).
        private const string cCacheFolderx64 = "64";

        /// <summary>Die gefundenen Access-Installationen (GetInstalledAccessList).</summary>
        public static List<Access> AccessList = new List<Access>();

        /// <summary>Die installierten Visual C++ Redistributables (GetRedistributableVersion), durch "; " getrennt.</summary>
        public static string CPPRedistributableVersion = "";

        /// <summary>Die Fehler des letzten Downloads der stillen Installation.</summary>
        public static List<string> ErrorList = new List<string>();

        #region Offline-Ordner und DVD

        /// <summary>
        /// The DVD has the same layout as an offline folder, so the DVD readers only forward to the
        /// cache readers.
        /// </summary>
        public static Kunde GetKundeFromDVD(string strPath)
        {
            return GetKundeFromCache(strPath);
        }

        public static bool GetProductFromDVD(string strPath)
        {
            return GetProductFromCache(strPath);
        }

        public static bool GetProductInfoFromDVD(List<Product> Products)
        {
            // On the DVD, relative product folders resolve against the program's own directory,
            // and icons are always loaded.
            return GetProductInfoFromCache(Products, AppDomain.CurrentDomain.BaseDirectory, true);
        }

        /// <summary>Die Liste aller Produkte liegt im Ordner über dem Produktordner.</summary>
        public static List<Product> GetAllProductListFromDVD(Product Product)
        {
            // The x86 folder is used when it is set; only a product without one falls back to
            // DVDPathx64.
            string strFolder = Product.DVDPath != "" ? Product.DVDPath : Product.DVDPathx64;
            // Trailing separators are trimmed first so that GetDirectoryName returns the parent:
            // C:\Cache\ProdA\ would give C:\Cache\ProdA, but C:\Cache\ProdA gives C:\Cache.
            return GetAllProductListFromCache(Path.GetDirectoryName(strFolder.TrimEnd('\\', '/')));
        }

        /// <summary>Der Kunde aus Setup32.004 ("ID:=..;KDNR:=..;NAME:=.."); null, wenn er fehlt.</summary>
        public static Kunde GetKundeFromCache(string strPath)
        {
            try
            {
                string strFile = Path.Combine(strPath, cCacheKundeFile);
                // A missing file is an expected outcome, not an exception: the caller gets null
                // and gErrorMessage asks the user to download again.
                if (!System.IO.File.Exists(strFile))
                {
                    mVariablen.gErrorMessage = "Im Verzeichnis \"" + strPath + "\" wurden keine Kundendaten (" + cCacheKundeFile + ") gefunden.\r\n\r\nLaden Sie das Produkt erneut über die Schaltfläche \"Herunterladen\" herunter.";
                    return null;
                }

                // Line breaks are removed so that a file written over several lines still parses
                // as one run of key:=value; pairs.
                string strText = System.IO.File.ReadAllText(strFile, Encoding.Default).Replace("\r\n", "");
                var Kunde = new Kunde();
                // Conversions.ToInteger throws on non-numeric text, and the catch below then
                // returns null, so a half-filled Kunde is never returned.
                Kunde.ID = Conversions.ToInteger(mVariablen.gDWString.glGetParameter(strText, "ID", ":=", ";"));
                Kunde.KDNR = mVariablen.gDWString.glGetParameter(strText, "KDNR", ":=", ";");
                Kunde.Name = mVariablen.gDWString.glGetParameter(strText, "NAME", ":=", ";");
                return Kunde;
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Die Kundendaten im Verzeichnis \"" + strPath + "\" konnten nicht gelesen werden. Fehler: " + ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return null;
        }

        /// <summary>
        /// Füllt gKunde.ProductList mit den Produkten, deren Ordner (mit Setup32.002) im Verzeichnis
        /// liegen. Die beiden Ordner eines Produktes mit x86 und x64 ergeben ein Produkt.
        /// </summary>
        public static bool GetProductFromCache(string strPath)
        {
            try
            {
                // Without a loaded customer there is nowhere to store the list, so the method
                // fails without setting gErrorMessage.
                if (mVariablen.gKunde is null)
                    return false;
                var Products = new List<Product>();
                // The list starts empty, so every product here comes from a product file found on
                // disk.
                SetCacheFolders(Products, strPath);
                // The customer's list is replaced even when it ends up empty.
                mVariablen.gKunde.ProductList = Products;
                if (Products.Count == 0)
                    mVariablen.gErrorMessage = "Im Verzeichnis \"" + strPath + "\" wurden keine Produkte gefunden.\r\n\r\nLaden Sie das Produkt erneut über die Schaltfläche \"Herunterladen\" herunter.";
                return Products.Count > 0;
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Die Produkte im Verzeichnis \"" + strPath + "\" konnten nicht gelesen werden. Fehler: " + ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Gibt den Produkten ihre Ordner (mit Setup32.002) im Verzeichnis; ein Produkt, das noch nicht
        /// in der Liste steht, kommt hinzu. Die beiden Ordner eines Produktes mit x86 und x64 ergeben ein Produkt.
        /// </summary>
        private static void SetCacheFolders(List<Product> Products, string strPath)
        {
            // A missing directory adds nothing instead of throwing.
            if (!Directory.Exists(strPath))
                return;
            // Each Setup32.002 found below strPath, at any depth, marks one product folder.
            foreach (string strFile in Datei.GetAllAccessibleFiles(strPath, cCacheProductFile, null, SearchOption.AllDirectories))
            {
                // The content is parsed to get the name and bit flags; when a product with that
                // name is already in the list, tmpProduct is dropped and only its folder is used.
                var tmpProduct = ReadCacheProduct(System.IO.File.ReadAllText(strFile, Encoding.Default).Replace("\r\n", ""));
                string strFolder = Path.GetDirectoryName(strFile);
                // Names are compared in upper case, so the x86 and x64 folders of one product meet
                // in a single entry.
                Product Found = Products.Find(p => Strings.UCase(p.Name) == Strings.UCase(tmpProduct.Name));
                if (Found is null)
                {
                    Found = tmpProduct;
                    Products.Add(Found);
                }

                // Mit beiden Bitversionen gibt der Ordnername den Ausschlag: der 64-Bit-Ordner endet auf "64".
                if (!Found.Bitx86 || (Found.BitX64 && strFolder.EndsWith(cCacheFolderx64, StringComparison.OrdinalIgnoreCase)))
                {
                    // Worked cases: an x64-only product always lands here; a product with both
                    // bits lands here only when its folder ends in 64, so ...\ProdA64 goes here
                    // and ...\ProdA goes to DVDPath; an x86-only product always goes to DVDPath.
                    Found.DVDPathx64 = strFolder;
                    // Only the file name is stored; GetProductInfoFromCache sets the full path
                    // separately as PCHFilex64Path.
                    Found.PCHFilex64 = cCachePCHFile;
                }
                else
                {
                    Found.DVDPath = strFolder;
                    Found.PCHFile = cCachePCHFile;
                }
            }
        }

        public static bool GetProductInfoFromCache(List<Product> Products, bool bIcons)
        {
            // The offline overload resolves relative folders against gOfflineInstallPath.
            return GetProductInfoFromCache(Products, mVariablen.gOfflineInstallPath, bIcons);
        }

        private static bool GetProductInfoFromCache(List<Product> Products, string strCache, bool bIcons)
        {
            // One product without an installer file makes the whole result false, but the loop
            // goes on, so every other product still gets its paths and icon.
            bool bResult = true;
            foreach (var tmpProduct in Products)
            {
                // Produkte ohne Ordner (aus Setup32.003) bekommen nur ihr Symbol.
                if (tmpProduct.DVDPath == "" && tmpProduct.DVDPathx64 == "")
                {
                    // A product that appears only in the list has no folder to check, so it cannot
                    // turn the result false.
                    if (bIcons)
                        SetCacheIcon(tmpProduct, strCache);
                }
                else if (!GetProductInfoFromCache(tmpProduct, strCache, bIcons))
                    bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Setzt die Pfade der PCH-Dateien und der TF0003.dll in den Ordnern des Produktes (ein
        /// relativer Ordner gilt im Verzeichnis strCache) und mit bIcons sein Symbol aus ICONS.
        /// </summary>
        public static bool GetProductInfoFromCache(Product Product, string strCache, bool bIcons)
        {
            try
            {
                // Rooted paths are kept as they are; a relative one such as ProdA with strCache
                // C:\Cache becomes C:\Cache\ProdA.
                if (Product.DVDPath != "" && !Path.IsPathRooted(Product.DVDPath))
                    Product.DVDPath = Path.Combine(strCache, Product.DVDPath);
                if (Product.DVDPathx64 != "" && !Path.IsPathRooted(Product.DVDPathx64))
                    Product.DVDPathx64 = Path.Combine(strCache, Product.DVDPathx64);
                // A path is set only when the file exists; otherwise the value already held stays.
                if (Product.DVDPath != "" && System.IO.File.Exists(Path.Combine(Product.DVDPath, cCachePCHFile)))
                    Product.PCHFilePath = Path.Combine(Product.DVDPath, cCachePCHFile);
                if (Product.DVDPathx64 != "" && System.IO.File.Exists(Path.Combine(Product.DVDPathx64, cCachePCHFile)))
                    Product.PCHFilex64Path = Path.Combine(Product.DVDPathx64, cCachePCHFile);
                // x86 is tried before x64, and a TF0003Path that is already set is never replaced,
                // so with both folders present the x86 copy wins.
                foreach (string strFolder in new[] { Product.DVDPath, Product.DVDPathx64 })
                {
                    if (strFolder != "" && Product.TF0003Path == "" && System.IO.File.Exists(Path.Combine(strFolder, cCacheTF0003File)))
                        Product.TF0003Path = Path.Combine(strFolder, cCacheTF0003File);
                }

                if (bIcons)
                    SetCacheIcon(Product, strCache);
                // The product counts as usable when at least one bit version has its installer
                // file; the icon was set before this check, so it is shown even on failure.
                if (Product.PCHFilePath == "" && Product.PCHFilex64Path == "")
                {
                    mVariablen.gErrorMessage = "Die Installationsdatei (" + cCachePCHFile + ") des Produktes \"" + Product.Name + "\" wurde nicht gefunden.\r\n\r\nLaden Sie das Produkt erneut über die Schaltfläche \"Herunterladen\" herunter.";
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Die Informationen zum Produkt \"" + Product.Name + "\" konnten nicht gelesen werden. Fehler: " + ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>Alle Produkte aus Setup32.003 mit ihren Ordnern im Verzeichnis (Reparieren, Aktualisieren); null, wenn die Datei fehlt.</summary>
        public static List<Product> GetAllProductListFromCache(string strPath)
        {
            try
            {
                string strFile = Path.Combine(strPath, cCacheProductListFile);
                // Unlike the other readers, a missing list returns null without setting
                // gErrorMessage.
                if (!System.IO.File.Exists(strFile))
                    return null;
                var Products = new List<Product>();
                // Each line is one product; RemoveEmptyEntries skips blank lines.
                foreach (string strLine in System.IO.File.ReadAllText(strFile, Encoding.Default).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    Products.Add(ReadCacheProduct(strLine));
                // Listed products are matched by name to the folders on disk; a folder whose
                // product is not listed is appended, and listed products without a folder get no
                // path.
                SetCacheFolders(Products, strPath);
                return Products;
            }
            catch (Exception ex)
            {
                // No user message is set here; the caller only sees null.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return null;
        }

        /// <summary>Ein Produkt aus "Name:=..|Beschreibung:=..|..", den Namen, die PrepareOfflineInstallation schreibt.</summary>
        private static Product ReadCacheProduct(string strText)
        {
            var s = mVariablen.gDWString;
            var tmpProduct = new Product();
            // Each value is read from a list of key:=value pairs separated by "|"; the key names
            // have to match the writer's spelling exactly, for example Iconname and Bitx64.
            tmpProduct.Name = s.glGetParameter(strText, "Name", ":=", "|");
            tmpProduct.Beschreibung = s.glGetParameter(strText, "Beschreibung", ":=", "|");
            tmpProduct.Version = s.glGetParameter(strText, "Version", ":=", "|");
            tmpProduct.Link = s.glGetParameter(strText, "Link", ":=", "|");
            tmpProduct.IconName = s.glGetParameter(strText, "Iconname", ":=", "|");
            tmpProduct.TF0003File = s.glGetParameter(strText, "TF0003File", ":=", "|");
            tmpProduct.AccessRequired = s.glGetParameter(strText, "AccessRequired", ":=", "|");
            tmpProduct.VLCRequired = s.glGetParameter(strText, "VLCRequired", ":=", "|");
            tmpProduct.CPPRequired = s.glGetParameter(strText, "CPPRequired", ":=", "|");
            tmpProduct.NETRequired = s.glGetParameter(strText, "NETRequired", ":=", "|");
            tmpProduct.CheckFile = s.glGetParameter(strText, "CheckFile", ":=", "|");
            tmpProduct.EngineRequiredx64 = s.glGetParameter(strText, "EngineRequiredx64", ":=", "|");
            tmpProduct.EngineRequiredx86 = s.glGetParameter(strText, "EngineRequiredx86", ":=", "|");
            // Only the exact text "1" sets a bit flag; anything else, including an absent key,
            // leaves it false.
            tmpProduct.BitX64 = s.glGetParameter(strText, "Bitx64", ":=", "|") == "1";
            tmpProduct.Bitx86 = s.glGetParameter(strText, "Bitx86", ":=", "|") == "1";
            // A product that declares neither bit version is treated as x86-only, so
            // SetCacheFolders always has a target for its folder.
            if (!tmpProduct.BitX64 & !tmpProduct.Bitx86)
                tmpProduct.Bitx86 = true;
            tmpProduct.CheckArchitecture = s.glGetParameter(strText, "CheckArchitecture", ":=", "|") == "1";
            // ProgPath and DatPath are written only when the key has a value, so an absent key
            // leaves whatever the new Product already holds.
            if (s.glGetParameter(strText, "ProgPath", ":=", "|") != "")
                tmpProduct.ProgPath = s.glGetParameter(strText, "ProgPath", ":=", "|");
            if (s.glGetParameter(strText, "DatPath", ":=", "|") != "")
                tmpProduct.DatPath = s.glGetParameter(strText, "DatPath", ":=", "|");
            return tmpProduct;
        }

        private static void SetCacheIcon(Product Product, string strCache)
        {
            // Without an icon name there is no lookup, and Product.Icon stays unchanged.
            if (Product.IconName == "")
                return;
            // The name is tried as given, then with .png appended: ProdA, then ProdA.png.
            foreach (string strFile in new[] { Product.IconName, Product.IconName + ".png" })
            {
                string strIcon = Path.Combine(Path.Combine(strCache, cCacheIconFolder), strFile);
                if (System.IO.File.Exists(strIcon))
                {
                    // The loaded image is copied into a new Bitmap and then disposed, which
                    // releases the lock Image.FromFile holds on the file.
                    using (var tmpImage = Image.FromFile(strIcon))
                        Product.Icon = new Bitmap(tmpImage);
                    return;
                }
            }
        }

        #endregion

        #region Installierter Zustand

        /// <summary>
        /// Füllt AccessList mit den Access-Installationen (2010, 2013, 2016/2019/365) in der 32- und
        /// 64-Bit-Ansicht der Registrierung; false, wenn sie nicht gelesen werden konnte.
        /// </summary>
        public static bool GetInstalledAccessList()
        {
            try
            {
                // Results are collected in a local list and swapped into AccessList only after
                // every version has been read, so an exception leaves the previous list in place.
                var tmpList = new List<Access>();
                // Each entry gives the registry base path, the display name and the major version
                // stored on the Access it finds.
                var Versionen = new[] { new { RegPath = Access.cRegPath2010, Name = "Microsoft Access 2010", Major = Constants.AccessVersion.Access2010 }, new { RegPath = Access.cRegPath2013, Name = "Microsoft Access 2013", Major = Constants.AccessVersion.Access2010 }, new { RegPath = Access.cRegPath20162019O365, Name = "Microsoft Access 2016", Major = Constants.AccessVersion.Access2016 } };
                foreach (var Version in Versionen)
                {
                    Access tmpAccess = null;
                    // A 32-bit system reads only the 32-bit registry view; a 64-bit system reads
                    // both views, 32-bit first.
                    foreach (bool bx64 in Environment.Is64BitOperatingSystem ? new[] { false, true } : new[] { false })
                    {
                        string strPfad = Conversions.ToString(Registry.GetRegData(RegistryHive.LocalMachine, Version.RegPath + @"\Access\InstallRoot", "Path", bx64));
                        // No InstallRoot path in this view means this version is not installed in
                        // this bitness.
                        if (strPfad == "")
                            continue;
                        if (tmpAccess is null)
                        {
                            // The entry is created on the first view that has a path, so one
                            // version installed in both bitnesses gives one Access with both X86
                            // and X64 set; X86 starts false because that first match can be the
                            // 64-bit view.
                            tmpAccess = new Access() { RegPath = Version.RegPath, Name = Version.Name, MajorVersion = Version.Major, X86 = false };
                            tmpList.Add(tmpAccess);
                        }

                        string strExe = Path.Combine(strPfad, "MSACCESS.EXE");
                        // The file version is "" when MSACCESS.EXE is missing from the registered
                        // folder.
                        string strFileVersion = System.IO.File.Exists(strExe) ? FileVersionInfo.GetVersionInfo(strExe).FileVersion : "";
                        // Records, separately for each view, whether the named profile key exists
                        // under this version.
                        bool bProfile = Registry.RegPathExists(RegistryHive.LocalMachine, Version.RegPath + @"\Access\Profiles\OBRODEX", bx64);
                        if (bx64)
                        {
                            tmpAccess.X64 = true;
                            tmpAccess.Pathx64 = strExe;
                            tmpAccess.FileVersionx64 = strFileVersion;
                            tmpAccess.OBRODEXProfilesX64 = bProfile;
                        }
                        else
                        {
                            tmpAccess.X86 = true;
                            tmpAccess.Pathx86 = strExe;
                            tmpAccess.FileVersionx86 = strFileVersion;
                            tmpAccess.OBRODEXProfilesx86 = bProfile;
                        }
                    }
                }

                AccessList = tmpList;
                return true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Die Datenbank-Engines aus strRequired (durch Komma getrennt: RUNTIME2013, ENGINE2016,
        /// ENGINE2016ACCESS), die in dieser Bitversion nicht installiert sind; "" wenn keine fehlt.
        /// </summary>
        public static string GetDBEngineVersion(bool bx64, string strRequired)
        {
            string strResult = "";
            try
            {
                // A null list counts as empty, and entries are trimmed with blanks skipped: "
                // RUNTIME2013, ,ENGINE2016" checks two engines.
                foreach (string strEngine in (strRequired ?? "").Split(','))
                {
                    if (strEngine.Trim() == "")
                        continue;
                    // Only RUNTIME2013 maps to the 15.0 key; every other name, unknown ones
                    // included, is checked against the 16.0 key, so ENGINE2016 and
                    // ENGINE2016ACCESS test the same key.
                    string strRegPath = Strings.UCase(strEngine.Trim()) == "RUNTIME2013" ? @"SOFTWARE\Microsoft\Office\15.0\Access Connectivity Engine" : @"SOFTWARE\Microsoft\Office\16.0\Access Connectivity Engine";
                    // Missing names are joined with commas in input order, so two missing engines
                    // give "RUNTIME2013,ENGINE2016"; after an exception the names collected so far
                    // are returned.
                    if (!Registry.RegPathExists(RegistryHive.LocalMachine, strRegPath, bx64))
                        strResult += (strResult == "" ? "" : ",") + strEngine.Trim();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return strResult;
        }

        /// <summary>Die installierte Version der Microsoft Data Access Components; "" ohne.</summary>
        public static string GetADOVersion()
        {
            return Conversions.ToString(Registry.GetRegData(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\DataAccess", "FullInstallVer"));
        }

        /// <summary>Die installierte VLC-Version (wie DrataTec's UcInfo sie liest); "" ohne.</summary>
        public static string GetVLCVersion(bool bx64)
        {
            // A new UcInfo is created for each call and disposed as soon as the version has been
            // read.
            using (var Info = new DrataTec.UcInfo())
                return Info.GetVLCVersion(bx64);
        }

        /// <summary>Liest die installierten Visual C++ Redistributables (wie DrataTec's UcInfo) nach CPPRedistributableVersion.</summary>
        public static string GetRedistributableVersion(bool bx64, string strVersion)
        {
            // The result is also kept in the static CPPRedistributableVersion, so later reads see
            // the last query, whatever bitness and version it asked for.
            using (var Info = new DrataTec.UcInfo())
                CPPRedistributableVersion = Info.GetRedistributableVersion(bx64, strVersion);
            return CPPRedistributableVersion;
        }

        /// <summary>
        /// InstallAllowed uses this to compare the bitness of an existing library with the one
        /// being installed.
        /// </summary>
        public static bool IsExe64Bit(string strFile)
        {
            return Datei.IsExe64Bit(strFile);
        }

        public static int CompareDate(DateTime tmpDate, DateTime tmpDate2)
        {
            return Datum.CompareDate(tmpDate, tmpDate2);
        }

        #endregion

        #region Prüfungen

        /// <summary>
        /// Ein Produkt im Programmpfad (TIFF32\) lässt sich nur in der Bitversion installieren, in der
        /// die vorhandenen Programmteile (DrataTec.dll) dort schon stehen; sonst sagt strToolTip warum.
        /// </summary>
        public static bool InstallAllowed(int intIndex, bool bx64, ref string strToolTip)
        {
            try
            {
                // With no program path there is nothing installed that could conflict, so either
                // bitness is allowed.
                if (tfProgPfad == "")
                    return true;
                string strFile = Path.Combine(tfProgPfad, "DrataTec.dll");
                // Only a mismatch blocks: installing 64-bit over an existing 32-bit library makes
                // the tooltip ask for the 32-bit version; a missing file allows either bitness.
                if (System.IO.File.Exists(strFile) && IsExe64Bit(strFile) != bx64)
                {
                    strToolTip = "Es befinden sich bereits Programmteile von EVRATIX in " + (bx64 ? "32-Bit" : "64-Bit") + " Fassung auf diesem Rechner. Installieren Sie bitte die " + (bx64 ? "32-Bit" : "64-Bit") + "-Version.";
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            // Errors during the check are logged, and the installation is still allowed.
            return true;
        }

        /// <summary>IxlaVia's Produkt als DrataTec's Produkt (für Version.CheckIsOpen).</summary>
        public static DrataTec.Components.Product ConvertProduct(Product Product)
        {
            // Each listed property is assigned one to one with no conversion; a property left out
            // of this list keeps the target's default.
            return new DrataTec.Components.Product()
            {
                ID = Product.ID, Name = Product.Name, DVDPath = Product.DVDPath, DVDPathx64 = Product.DVDPathx64, Beschreibung = Product.Beschreibung,
                Version = Product.Version, Link = Product.Link, ErstDate = Product.ErstDate, IconName = Product.IconName, Icon = Product.Icon,
                PCHFile = Product.PCHFile, PCHFilex64 = Product.PCHFilex64, PCHFilePath = Product.PCHFilePath, PCHFilex64Path = Product.PCHFilex64Path,
                Installed = Product.Installed, AccessVersion = Product.AccessVersion, ADOVersion = Product.ADOVersion, CurrentVersion = Product.CurrentVersion,
                RepairNeeded = Product.RepairNeeded, UpdateNeeded = Product.UpdateNeeded, VLCVersion = Product.VLCVersion, ExecutableFile = Product.ExecutableFile,
                AccessPath = Product.AccessPath, CPPRedistributableVersion = Product.CPPRedistributableVersion, CPPRepairNeeded = Product.CPPRepairNeeded,
                AccessRequired = Product.AccessRequired, CPPRequired = Product.CPPRequired, VLCRequired = Product.VLCRequired, NETRequired = Product.NETRequired,
                TF0003Path = Product.TF0003Path, TF0003File = Product.TF0003File, CheckFile = Product.CheckFile, NewModule = Product.NewModule,
                BitX64 = Product.BitX64, Bitx86 = Product.Bitx86, EngineRequiredx86 = Product.EngineRequiredx86, EngineRequiredx64 = Product.EngineRequiredx64,
                EngineRepairNeeded = Product.EngineRepairNeeded, ActiveX64 = Product.ActiveX64, CheckArchitecture = Product.CheckArchitecture,
                ProgPath = Product.ProgPath, DatPath = Product.DatPath
            };
        }

        /// <summary>Ob in den Ordner geschrieben werden kann; ein fehlender Ordner gilt wie sein nächster vorhandener übergeordneter.</summary>
        public static bool CheckRights(string strPath)
        {
            try
            {
                // Trailing separators are trimmed so that the walk upward starts at the named
                // folder itself.
                string strFolder = strPath.TrimEnd('\\', '/');
                // Walks up to the nearest existing folder: C:\Data\New\Sub, with only C:\Data
                // existing, checks C:\Data; on a missing drive GetDirectoryName returns null at
                // the root, the walk ends with "" and the method returns false.
                while (strFolder != "" && !Directory.Exists(strFolder))
                    strFolder = Path.GetDirectoryName(strFolder) ?? "";
                return strFolder != "" && Datei.HasWritePermissionOnFolder(strFolder);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>Die Größe aller Dateien beider Listen (mit ihren Unterdateien) in Bytes.</summary>
        public static long GetMaxSize(List<File> SystemFiles, List<File> Files)
        {
            long lSize = 0L;
            // Either list may be null and is then skipped, but each file's SubFiles is enumerated
            // without a null check.
            foreach (var Liste in new[] { SystemFiles, Files })
            {
                if (Liste is null)
                    continue;
                foreach (var tmpFile in Liste)
                {
                    lSize += tmpFile.FileSize;
                    // Sub-files are counted one level deep only: a 10-byte file with two 5-byte
                    // sub-files adds 20 bytes, and their own SubFiles are not added.
                    foreach (var tmpSubFile in tmpFile.SubFiles)
                        lSize += tmpSubFile.FileSize;
                }
            }

            return lSize;
        }

        #endregion
    }
}
