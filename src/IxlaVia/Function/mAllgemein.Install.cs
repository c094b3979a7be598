/*
 * Implements the install steps as static helpers that read and write shared state in mVariablen,
 * above all gErrorMessage. ReadInstallationLists fills the install window's lists from the
 * product's install file (CheckFiles) and its runtime requirements (CheckSystemFiles).
 * DownloadFiles mirrors the listed files into the cache folder, and PrepareOfflineInstallation
 * adds the descriptor files that make that folder an offline source. The Install* and Silent*
 * methods run runtimes, copy files, create shortcuts, run programs and write registry values.
 * Targets are resolved through ResolvePath, folders come from GetProductFolder and GetCacheFolder,
 * and errors are caught and collected in gErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Components;
using IxlaVia.Formulare;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using File = IxlaVia.Components.File;

namespace IxlaVia.Function
{
    /// <summary>
    /// Die Schritte einer Installation, die das Installationsfenster (FrameInstallDownload) und die
    /// stille Installation (InstallSilent) gemeinsam gehen: Dateilisten aus der Installationsdatei des
    /// Produkts (Setup32.001), Laufzeitumgebungen, Download, Kopieren, Verknüpfungen, Ausführen,
    /// Registrierung und der Offline-Ordner.
    ///
    /// Die Installationsdatei: die erste Zeile trägt die Signatur "setcdromid", jede weitere Zeile
    /// "'Quelle' --> 'Ziel' ABSCHNITT". Abschnitte: OV_ALWAYS, OV_EXISTS, OV_NEVER (kopieren: immer, nur
    /// wenn vorhanden, nur wenn nicht vorhanden), OV_OPTIONAL (Datei der zuletzt genannten optionalen
    /// Komponente), OV_EXECUTE (Quelle ausführen, Ziel sind die Argumente), OV_SHORTCUT (Verknüpfung
    /// auf dem Desktop: Quelle das Ziel der Verknüpfung, Ziel ihr Name), OV_REGISTRY (Quelle
    /// "HKCU|HKLM\Schlüssel|Wert", Ziel der Inhalt). Eine Zeile "[OPTIONAL] Titel|Beschreibung" (oder
    /// "[OPTIONALEXIST]", die vorhandene Dateien überschreibt) beginnt eine optionale Komponente. In den
    /// Zielen steht %3 für den Programm-, %5 und %6 für den Datenpfad, %4 für Datenlaufwerk:\EVRATIX,
    /// %e und %f für die Laufwerke von Programm- und Datenpfad.
    /// </summary>
    internal static partial class mAllgemein
    {
        /// <summary>
        /// Compared against the lower-cased first line, so it has to stay in lower case.
        /// </summary>
        private const string cSignatur = "setcdromid";
        /// <summary>
        /// Subfolder of the cache folder that holds the runtime setup programs, both for
        /// downloading them and for starting them.
        /// </summary>
        private const string cSystemFolder = "SYSTEM";

        /// <summary>
        /// Füllt die Listen des Installationsfensters: die Dateien und optionalen Komponenten der
        /// Bitversionen, die installiert (die aktive) oder heruntergeladen (alle des Produkts) werden,
        /// und die Laufzeitumgebungen. Ein Fehler steht danach in gErrorMessage.
        /// </summary>
        public static void ReadInstallationLists(frmMainInstall frm)
        {
            try
            {
                // Cleared first so the caller can judge success by an empty message alone.
                mVariablen.gErrorMessage = "";
                Product product = frm.Product;
                if (product is null)
                {
                    mVariablen.gErrorMessage = "Es wurde kein Produkt ausgewählt.";
                    return;
                }

                // Online means neither an offline source nor the DVD; only then are the server
                // lookups below made.
                bool bOnline = !mVariablen.gOfflineInstallation & !mVariablen.gDVD;
                // Set in every mode, so the form's DownloadPath points at the cache folder before
                // any frame reads it.
                frm.DownloadPath = GetCacheFolder();
                if (bOnline)
                {
                    // Product info is fetched from the server only when neither install file is
                    // already present locally.
                    if (!System.IO.File.Exists(product.PCHFilePath) & !System.IO.File.Exists(product.PCHFilex64Path))
                    {
                        if (!mDatabase.GetProductInfo(new List<Product>() { product }, mVariablen.gKunde))
                            return;
                    }
                }
                else if (!GetProductInfoFromCache(product, frm.DownloadPath, false))
                {
                    // Offline, the product info must come from the cache; a failure that left no
                    // message of its own gets a generic not-found message.
                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) == 0)
                        mVariablen.gErrorMessage = "Die Dateien des Produkts \"" + product.Name + "\" wurden in \"" + frm.DownloadPath + "\" nicht gefunden.";
                    return;
                }

                // i = 0 is x86 and i = 1 is x64. A version is skipped if the product lacks it, or
                // if it is not the active one and this is not a download: with Download false,
                // Activex64 false and a product offering both, only x86 is read.
                for (int i = 0; i <= 1; i++)
                {
                    bool bx64 = i == 1;
                    if (!(bx64 ? product.BitX64 : product.Bitx86) || !(frm.Download || frm.Activex64 == bx64))
                        continue;
                    List<File> folderSizeDetails = null;
                    if (bOnline)
                    {
                        // Online, sizes, versions and dates come from the server listing of the
                        // product folder; offline the list stays null and CheckFiles measures the
                        // local files instead.
                        folderSizeDetails = mDatabase.GetFolderSizeDetails(bx64 ? product.DVDPathx64 : product.DVDPath, true);
                        if (folderSizeDetails is null)
                        {
                            mVariablen.gErrorMessage = "Die Dateiliste des Produkts \"" + product.Name + "\" konnte nicht abgerufen werden.\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                            return;
                        }
                    }

                    var Files = new List<File>();
                    // bAdmin true keeps the entries whose target is the system path.
                    CheckFiles(product, folderSizeDetails, ref Files, bx64, bOnline, true);
                    if (Operators.CompareString(mVariablen.gErrorMessage, "", false) != 0)
                        return;
                    foreach (File tmpFile in Files)
                    {
                        // Optional component headers, which carry their files in SubFiles, go to
                        // the optional lists and every other entry to the plain list of its bit
                        // version. The lists are only appended to.
                        bool bOptional = tmpFile.Method == File.Methods.OPTIONAL | tmpFile.Method == File.Methods.OPTIONALEXIST;
                        if (bx64)
                            (bOptional ? frm.OptionalFilesListx64 : frm.FilesListx64).Add(tmpFile);
                        else
                            (bOptional ? frm.OptionalFilesList : frm.FilesList).Add(tmpFile);
                    }

                    // All three switches are "A" rather than "N", so every required group is
                    // listed. Both passes share SystemFilesList, and AddSystemFile drops
                    // duplicates by file name.
                    CheckSystemFiles(product, ref frm.SystemFilesList, "A", "A", "A", frm.DownloadPath, bx64, bOnline);
                }

                WriteProtLine("INSTALL", "Dateien ermittelt: " + (frm.FilesList.Count + frm.FilesListx64.Count) + ", optionale Komponenten: " + (frm.OptionalFilesList.Count + frm.OptionalFilesListx64.Count) + ", Laufzeitumgebungen: " + frm.SystemFilesList.Count);
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Der Ordner der Installationsdateien: die Offline-Quelle, der Ordner des Programms (DVD) oder
        /// der Download-Ordner im temporären Ordner des Installers (endet mit \).
        /// </summary>
        public static string GetCacheFolder()
        {
            string strPfad;
            // Order of precedence: an offline path, then the program's own folder for a DVD, then
            // a DOWNLOAD subfolder of the installer's temp folder. Either slash counts as a
            // trailing separator; otherwise a backslash is added.
            if (Operators.CompareString(mVariablen.gOfflineInstallPath, "", false) != 0)
                strPfad = mVariablen.gOfflineInstallPath;
            else if (mVariablen.gDVD)
                strPfad = AppDomain.CurrentDomain.BaseDirectory;
            else
                strPfad = mVariablen.gstrTempInstaller + "DOWNLOAD\\";
            return strPfad.EndsWith("\\") || strPfad.EndsWith("/") ? strPfad : strPfad + "\\";
        }

        /// <summary>Ein Produktordner (DVDPath): wie er ist, wenn er vollständig ist, sonst im Cache-Ordner.</summary>
        private static string GetProductFolder(Product product, bool bx64)
        {
            string strPfad = bx64 ? product.DVDPathx64 : product.DVDPath;
            // A rooted DVDPath is used as it is; a relative one such as Prod\x64 with cache
            // C:\Cache\ becomes C:\Cache\Prod\x64\.
            if (!Path.IsPathRooted(strPfad))
                strPfad = GetCacheFolder() + strPfad;
            return strPfad.TrimEnd('\\', '/') + "\\";
        }

        /// <summary>
        /// Liest die Installationsdatei der Bitversion (die heruntergeladene PCH-Datei, sonst Setup32.001
        /// im Produktordner) in Files. Die Größen kommen aus folderSizeDetails (Server), sonst aus den
        /// Dateien im Produktordner. Ohne bAdmin entfallen Ziele im Systempfad (%6).
        /// </summary>
        public static void CheckFiles(Product product, List<File> folderSizeDetails, ref List<File> Files, bool bx64, bool bDownload, bool bAdmin)
        {
            try
            {
                string strFolder = GetProductFolder(product, bx64);
                // A downloaded install file takes precedence over Setup32.001 in the product
                // folder.
                string strPCH = bx64 ? product.PCHFilex64Path : product.PCHFilePath;
                if (!System.IO.File.Exists(strPCH))
                    strPCH = strFolder + "Setup32.001";
                if (!System.IO.File.Exists(strPCH))
                {
                    mVariablen.gErrorMessage = "Die Installationsdatei des Produkts \"" + product.Name + "\" (" + (bx64 ? "64-Bit" : "32-Bit") + ") wurde nicht gefunden.";
                    return;
                }

                string[] strLines = System.IO.File.ReadAllLines(strPCH, Encoding.Default);
                // Only the first line is checked for the signature, and it is never parsed as an
                // entry; an empty file is invalid as well.
                if (strLines.Length == 0 || !Strings.LCase(strLines[0]).Contains(cSignatur))
                {
                    mVariablen.gErrorMessage = "Die Installationsdatei \"" + strPCH + "\" ist ungültig.";
                    return;
                }

                // The header of the current optional component; OV_OPTIONAL lines attach to the
                // most recent one.
                File Optional = null;
                for (int i = 1; i < strLines.Length; i++)
                {
                    string strLine = strLines[i].Trim();
                    if (strLine == "")
                        continue;
                    // A bracketed line starts an optional component. The text after ']' splits at
                    // '|' into title and description, so "[OPTIONAL] A|B" gives title A and
                    // description B, and without '|' the description is empty. The header itself
                    // is added to Files.
                    if (strLine.StartsWith("["))
                    {
                        string[] strTeile = strLine.Substring(strLine.IndexOf(']') + 1).Split('|');
                        Optional = new File() { Title = strTeile[0].Trim(), Description = strTeile.Length > 1 ? strTeile[1].Trim() : "" };
                        Optional.Method = Strings.UCase(strLine).StartsWith("[OPTIONALEXIST]") ? File.Methods.OPTIONALEXIST : File.Methods.OPTIONAL;
                        Files.Add(Optional);
                        continue;
                    }

                    // The section is the text after the last space, and everything before it
                    // splits at "-->". For example "'bin\a.exe' --> '%3\a.exe' OV_ALWAYS" gives
                    // section OV_ALWAYS, source bin\a.exe and destination %3\a.exe, with the
                    // quotes removed.
                    int iSection = strLine.LastIndexOf(' ');
                    string strSection = Strings.UCase(strLine.Substring(iSection + 1));
                    string[] strPath = strLine.Substring(0, iSection + 1).Split(new[] { "-->" }, StringSplitOptions.None);
                    var fileItem = new File();
                    fileItem.SourceObj = strPath[0].Replace("'", "").Trim();
                    if (strPath.Length > 1)
                        fileItem.DestinationObj = strPath[1].Replace("'", "").Trim();
                    switch (strSection)
                    {
                        case "OV_ALWAYS": fileItem.Method = File.Methods.ALWAYS; break;
                        case "OV_EXISTS": fileItem.Method = File.Methods.EXISTS; break;
                        case "OV_NEVER": fileItem.Method = File.Methods.NEVER; break;
                        case "OV_OPTIONAL": fileItem.Method = File.Methods.OPTIONAL; break;
                        case "OV_EXECUTE": fileItem.Action = File.Actions.Execute; break;
                        case "OV_SHORTCUT": fileItem.Action = File.Actions.AddShourtcutDesktop; break;
                        case "OV_REGISTRY": fileItem.Action = File.Actions.AddRegistry; break;
                        // Lines with an unknown section are skipped.
                        default: continue;
                    }

                    if (!bAdmin & fileItem.DestinationObj.Contains("%6"))
                        continue;
                    // Only copied and executed entries get size data. Matching ignores case and
                    // slash direction, the first match wins, and an entry with no match keeps its
                    // default size.
                    if (fileItem.Action == File.Actions.Copy | fileItem.Action == File.Actions.Execute)
                    {
                        string strSource = fileItem.SourceObj.Replace("\\", "/");
                        if (folderSizeDetails is object)
                        {
                            foreach (File tmpDetail in folderSizeDetails)
                            {
                                if (string.Equals(tmpDetail.SourceObj.Replace("\\", "/"), strSource, StringComparison.OrdinalIgnoreCase))
                                {
                                    fileItem.FileSize = tmpDetail.FileSize;
                                    fileItem.Version = tmpDetail.Version;
                                    fileItem.FileDate = tmpDetail.FileDate;
                                    break;
                                }
                            }
                        }
                        else if (System.IO.File.Exists(strFolder + fileItem.SourceObj))
                        {
                            // Offline, size and date come from the file in the product folder when
                            // it is there.
                            var fi = new FileInfo(strFolder + fileItem.SourceObj);
                            fileItem.FileSize = fi.Length;
                            fileItem.FileDate = fi.LastWriteTime;
                        }
                    }

                    // OV_OPTIONAL lines go into the current component's SubFiles and take on its
                    // overwrite mode; one that comes before any component header is dropped.
                    if (fileItem.Method == File.Methods.OPTIONAL & Optional is object)
                    {
                        if (Optional.Method == File.Methods.OPTIONALEXIST)
                            fileItem.Method = File.Methods.OPTIONALEXIST;
                        Optional.SubFiles.Add(fileItem);
                    }
                    else if (fileItem.Method != File.Methods.OPTIONAL)
                        Files.Add(fileItem);
                }
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Die Installationsdatei konnte nicht gelesen werden. Fehler: " + ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Die Setup-Programme der Laufzeitumgebungen, die das Produkt verlangt (Access-Runtime, VLC,
        /// Visual C++, Datenbankmaschinen), als Execute-Einträge mit Methode SYSTEM. Die Schalter RUNTIMEA,
        /// RUNTIMEV und RUNTIMEC ("N" lässt die Gruppe weg) kommen aus der Konfigurationsdatei der stillen
        /// Installation. Ohne bDownload zählen nur Setup-Programme, die im Cache-Ordner (SYSTEM\) liegen.
        /// </summary>
        public static void CheckSystemFiles(Product product, ref List<File> SystemFiles, string strRuntimeA, string strRuntimeV, string strRuntimes, string strCache, bool bx64, bool bDownload)
        {
            try
            {
                string strBit = bx64 ? "64-Bit" : "32-Bit";
                string strArch = bx64 ? "x64" : "x86";
                // Only the exact switch "N" (in any case) leaves a group out. Of AccessRequired
                // only the last comma-separated entry counts, so "2010, 2016" gives 2016, and the
                // file name is built from that entry and the architecture.
                if (Strings.UCase(strRuntimeA) != "N" & Operators.CompareString(product.AccessRequired ?? "", "", false) != 0)
                {
                    string[] strVersionen = product.AccessRequired.Split(',');
                    string strVersion = strVersionen[strVersionen.Length - 1].Trim();
                    AddSystemFile(ref SystemFiles, "accessruntime" + strVersion + "_" + strArch + ".exe", "Microsoft Access " + strVersion + " " + strBit, strCache, bDownload);
                }

                // A non-empty VLCRequired adds one fixed setup per architecture.
                if (Strings.UCase(strRuntimeV) != "N" & Operators.CompareString(product.VLCRequired ?? "", "", false) != 0)
                    AddSystemFile(ref SystemFiles, bx64 ? "vlc-3.0.11-win64.exe" : "vlc-3.0.11-win32.exe", "VLC Media Player (3.0.11)", strCache, bDownload);

                // This single switch covers both the CPPRequired setups and the database engines.
                if (Strings.UCase(strRuntimes) != "N")
                {
                    // Each non-empty comma-separated entry of CPPRequired adds a setup of its own.
                    foreach (string strVersion in (product.CPPRequired ?? "").Split(','))
                    {
                        if (strVersion.Trim() != "")
                            AddSystemFile(ref SystemFiles, "vcredist" + strVersion.Trim() + "_" + strArch + ".exe", "Visual C++ Redistributable " + strVersion.Trim() + " " + strBit, strCache, bDownload);
                    }

                    // The name RUNTIME2013 maps to one setup and any other non-empty name to
                    // another. Because duplicates are dropped, several such names add that setup
                    // only once.
                    foreach (string strEngine in ((bx64 ? product.EngineRequiredx64 : product.EngineRequiredx86) ?? "").Split(','))
                    {
                        string strName = Strings.UCase(strEngine.Trim());
                        if (strName == "RUNTIME2013")
                            AddSystemFile(ref SystemFiles, "accessruntime2013_" + strArch + ".exe", "Access Runtime 2013 " + strBit, strCache, bDownload);
                        else if (strName != "")
                            AddSystemFile(ref SystemFiles, "accessdatabaseengine2016_" + strArch + ".exe", "Database Engine 2016 " + strBit, strCache, bDownload);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private static void AddSystemFile(ref List<File> SystemFiles, string strSource, string strName, string strCache, bool bDownload)
        {
            // A file name already in the list, compared without regard to case, is not added
            // again.
            foreach (File tmpFile in SystemFiles)
            {
                if (string.Equals(tmpFile.SourceObj, strSource, StringComparison.OrdinalIgnoreCase))
                    return;
            }

            string strFile = strCache + cSystemFolder + "\\" + strSource;
            long lSize;
            // The size comes from a copy in the cache if there is one, otherwise from the server
            // when downloading. Offline without a local copy, the runtime is not listed at all.
            if (System.IO.File.Exists(strFile))
                lSize = new FileInfo(strFile).Length;
            else if (bDownload)
                lSize = mDatabase.GetSystemFileSize(strSource);
            else
                return;
            // DestinationObj holds the display name; the install helpers choose groups by
            // searching it.
            SystemFiles.Add(new File() { Action = File.Actions.Execute, Method = File.Methods.SYSTEM, SourceObj = strSource, DestinationObj = strName, FileSize = lSize });
        }

        /// <summary>
        /// Lädt die Dateien der Bitversion in strCache\DVDPath\ und die Setup-Programme in strCache\SYSTEM\.
        /// Was dort schon in derselben Größe liegt, bleibt. False, wenn eine Datei fehlt (gErrorMessage).
        /// </summary>
        public static bool DownloadFiles(Product product, string strCache, List<File> Files, List<File> SystemFiles, bool bx64)
        {
            try
            {
                // Remote paths use the product folder name with forward slashes and local paths
                // use cache plus folder with backslashes: folder Prod and source bin\a.dll give
                // Prod/bin/a.dll and cache + Prod\bin\a.dll.
                string strFolder = (bx64 ? product.DVDPathx64 : product.DVDPath).TrimEnd('\\', '/');
                var Downloads = new List<string[]>();
                foreach (File tmpFile in Files)
                {
                    // An entry with SubFiles (an optional component) stands for its files, and any
                    // other entry stands for itself.
                    foreach (File tmpItem in tmpFile.SubFiles.Count > 0 ? tmpFile.SubFiles : new List<File>() { tmpFile })
                    {
                        if (tmpItem.Action == File.Actions.Copy | tmpItem.Action == File.Actions.Execute)
                            Downloads.Add(new[] { strFolder.Replace("\\", "/") + "/" + tmpItem.SourceObj.Replace("\\", "/"), strCache + strFolder + "\\" + tmpItem.SourceObj, tmpItem.FileSize.ToString() });
                    }
                }

                foreach (File tmpFile in SystemFiles)
                    Downloads.Add(new[] { cSystemFolder + "/" + tmpFile.SourceObj, strCache + cSystemFolder + "\\" + tmpFile.SourceObj, tmpFile.FileSize.ToString() });
                // Start and end status are reported to the server only when not running from a
                // DVD.
                if (!mVariablen.gDVD)
                    Update.SetProductDownloadStartStatus(product.ID.ToString(), bx64, mDatabase.GetServerHash());
                foreach (string[] strDownload in Downloads)
                {
                    // A file already present with exactly the listed size, compared as decimal
                    // text (listed 1024, local 1024), is not fetched again.
                    if (System.IO.File.Exists(strDownload[1]) && new FileInfo(strDownload[1]).Length.ToString() == strDownload[2])
                        continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(strDownload[1]));
                    // The first failure stops the whole download: the end status is not reported,
                    // and files already fetched stay for the size check of a later attempt.
                    if (!Update.DownloadFile(Update.DownloadMethod.DLDVD, strDownload[0], strDownload[1], mDatabase.GetServerHash(), mVariablen.gProxy))
                    {
                        mVariablen.gErrorMessage = "Die Datei \"" + strDownload[0] + "\" konnte nicht heruntergeladen werden. Fehler: " + Update.ErrorMessage + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                        WriteProtLine("FEHLER", mVariablen.gErrorMessage);
                        return false;
                    }

                    WriteProtLine("DOWNLOAD", "\"" + strDownload[0] + "\" heruntergeladen.");
                }

                if (!mVariablen.gDVD)
                    Update.SetProductDownloadEndStatus(product.ID.ToString(), bx64, mDatabase.GetServerHash());
                return true;
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }

            return false;
        }

        /// <summary>
        /// Schreibt den Offline-Ordner wie FrameInstallDownload.PrepareOfflineInstallation, für die
        /// heruntergeladene Bitversion: Setup32.001 (Installationsdatei), TF0003.dll und Setup32.002
        /// (Produkt) im Produktordner, Setup32.003 (alle Produkte), Setup32.004 (Kunde) und ICONS.
        /// </summary>
        public static void PrepareOfflineInstallation(Product product, string strCache, bool bx64)
        {
            try
            {
                // Everything goes below strCache: the product folder for this bit version, plus
                // the shared descriptor files and ICONS at its top level.
                string strFolder = strCache + (bx64 ? product.DVDPathx64 : product.DVDPath).TrimEnd('\\', '/') + "\\";
                Directory.CreateDirectory(strFolder);
                string strPCH = bx64 ? product.PCHFilex64Path : product.PCHFilePath;
                if (System.IO.File.Exists(strPCH))
                    System.IO.File.Copy(strPCH, strFolder + "Setup32.001", true);
                if (System.IO.File.Exists(product.TF0003Path))
                    System.IO.File.Copy(product.TF0003Path, strFolder + "TF0003.dll", true);
                // Fields are joined by '|' plus a line break and a final '|' is appended, so each
                // field sits on its own line ending in '|'.
                System.IO.File.WriteAllText(strFolder + "Setup32.002", GetProductText(product, "|\r\n") + "|", Encoding.Default);

                // If the product list cannot be fetched, only this product is written.
                var Products = mDatabase.GetAllProductList(mVariablen.gKunde.ID.ToString()) ?? new List<Product>() { product };
                var Texte = new List<string>();
                foreach (Product tmpProduct in Products)
                    Texte.Add(GetProductText(tmpProduct, "|") + "|");
                // One line per product, with fields separated by '|' and a trailing '|'.
                System.IO.File.WriteAllText(strCache + "Setup32.003", string.Join("\r\n", Texte), Encoding.Default);
                System.IO.File.WriteAllText(strCache + "Setup32.004", "ID:=" + mVariablen.gKunde.ID + ";KDNR:=" + mVariablen.gKunde.KDNR + ";NAME:=" + mVariablen.gKunde.Name, Encoding.Default);
                Directory.CreateDirectory(strCache + "ICONS");
                // PNG files at the top of the installer's temp folder become the offline icon set,
                // overwriting existing copies.
                foreach (string strIcon in Datei.GetAllAccessibleFiles(mVariablen.gstrTempInstaller, "*.png", null, SearchOption.TopDirectoryOnly))
                    System.IO.File.Copy(strIcon, strCache + "ICONS\\" + Path.GetFileName(strIcon), true);
                WriteProtLine("INSTALL", "Offline-Installation in \"" + strCache + "\" vorbereitet.");
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message + "\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>Die Zeilen von Setup32.002 und Setup32.003 in der Reihenfolge von PrepareOfflineInstallation.</summary>
        private static string GetProductText(Product p, string strTrenner)
        {
            // Fields come in this fixed order as name:=value; the three flags are written as 1 or
            // 0.
            return string.Join(strTrenner, new[] { "Name:=" + p.Name, "Beschreibung:=" + p.Beschreibung, "Version:=" + p.Version, "Link:=" + p.Link, "Iconname:=" + p.IconName, "TF0003File:=" + p.TF0003File, "AccessRequired:=" + p.AccessRequired, "VLCRequired:=" + p.VLCRequired, "CPPRequired:=" + p.CPPRequired, "NETRequired:=" + p.NETRequired, "CheckFile:=" + p.CheckFile, "EngineRequiredx64:=" + p.EngineRequiredx64, "EngineRequiredx86:=" + p.EngineRequiredx86, "Bitx64:=" + (p.BitX64 ? "1" : "0"), "Bitx86:=" + (p.Bitx86 ? "1" : "0"), "CheckArchitecture:=" + (p.CheckArchitecture ? "1" : "0"), "ProgPath:=" + p.ProgPath, "DatPath:=" + p.DatPath });
        }

        public static void InstallationAccess(List<File> SystemFiles, bool bx64, string strCache)
        {
            // Runs, quietly and elevated, the setups whose display name (set by CheckSystemFiles)
            // contains the group text.
            InstallSystemFiles(SystemFiles, strCache, "microsoft access", "/quiet", true);
        }

        /// <summary>bMigration (VERKNUEPFUNG) lässt die Verknüpfungen des VLC-Setups zu.</summary>
        public static void InstallationVLC(List<File> SystemFiles, string strCache, bool bx64, bool bMigration)
        {
            InstallSystemFiles(SystemFiles, strCache, "vlc", bMigration ? "/S" : "/S /NoDesktopShortcut", true);
        }

        public static void InstallationVCRedist(List<File> SystemFiles, string strCache, bool bx64)
        {
            InstallSystemFiles(SystemFiles, strCache, "visual c++", "/install /quiet /norestart", true);
        }

        /// <summary>Die übrigen Setup-Programme (Datenbankmaschinen der Bitversion).</summary>
        public static void InstallationRest(List<File> SystemFiles, string strCache, bool bx64, string strEngine, string strProgrammLW)
        {
            // Runs only when an engine is required; the empty filter takes every setup outside the
            // other three groups.
            if (Operators.CompareString(strEngine ?? "", "", false) != 0)
                InstallSystemFiles(SystemFiles, strCache, "", "/quiet", true);
        }

        /// <summary>
        /// Startet die Setup-Programme aus strCache\SYSTEM\, deren Name strFilter enthält ("" nimmt die,
        /// die keine der anderen Gruppen trifft), und wartet auf sie. Das Starten braucht Windows;
        /// jeder Fehler steht danach in gErrorMessage.
        /// </summary>
        public static void InstallSystemFiles(List<File> SystemFiles, string strCache, string strFilter, string strArguments, bool bAdmin)
        {
            foreach (File tmpFile in SystemFiles)
            {
                string strName = Strings.LCase(tmpFile.DestinationObj);
                // A database engine setup's display name contains none of the three group texts,
                // so only the empty filter selects it.
                bool bGruppe = strFilter != "" ? strName.Contains(strFilter) : !(strName.Contains("microsoft access") | strName.Contains("vlc") | strName.Contains("visual c++"));
                if (!bGruppe)
                    continue;
                string strSetup = strCache + cSystemFolder + "\\" + tmpFile.SourceObj;
                try
                {
                    WriteProtLine("INSTALL", "Setup \"" + tmpFile.DestinationObj + "\" wird gestartet.");
                    var psInfo = new ProcessStartInfo(strSetup, strArguments) { UseShellExecute = true };
                    // Shell execution is needed for the runas verb, which asks for elevation for
                    // each setup.
                    if (bAdmin)
                        psInfo.Verb = "runas";
                    // Setups run one after another, and each must exit before the next one starts.
                    using (Process p = Process.Start(psInfo))
                        p.WaitForExit();
                }
                catch (Exception ex)
                {
                    // Messages are appended, not reset, so earlier errors in gErrorMessage stay.
                    mVariablen.gErrorMessage += "Das Setup \"" + tmpFile.DestinationObj + "\" konnte nicht ausgeführt werden. Fehler: " + ex.Message + "\r\n";
                }
            }
        }

        /// <summary>Ersetzt die Platzhalter eines Ziels (siehe oben) durch Programm- und Datenpfad.</summary>
        private static string ResolvePath(string strZiel, string strProgramm, string strDaten)
        {
            // Trailing separators are removed first so the placeholders never double them. With
            // program C:\P\ and data D:\Daten\, "%3\x" becomes C:\P\x, "%5\y" becomes D:\Daten\y,
            // and "%f" becomes D; %4 also takes the first character of the data path.
            strProgramm = strProgramm.TrimEnd('\\', '/');
            strDaten = strDaten.TrimEnd('\\', '/');
            return strZiel.Replace("%3", strProgramm).Replace("%5", strDaten).Replace("%6", strDaten).Replace("%4", Strings.Left(strDaten, 1) + ":\\EVRATIX").Replace("%e", Strings.Left(strProgramm, 1)).Replace("%f", Strings.Left(strDaten, 1));
        }

        /// <summary>
        /// Kopiert die Dateien (Copy) aus dem Produktordner an ihre Ziele: OV_EXISTS nur über vorhandene,
        /// OV_NEVER nur wenn noch keine da ist. Eine Client-Installation (bClient) lässt die Daten (%4,
        /// %5, %6) aus. Fehler sammelt gErrorMessage.
        /// </summary>
        public static void InstallSilentFiles(Product product, List<File> Files, string strProgrammPath, string strDatenPath, bool bClient, bool bx64, bool bAdmin)
        {
            string strFolder = GetProductFolder(product, bx64);
            WriteProtLine("INSTALL", "Dateien werden nach \"" + strProgrammPath + "\" und \"" + strDatenPath + "\" kopiert.");
            foreach (File tmpFile in Files)
            {
                // Die Zeile "[OPTIONAL] Titel|Beschreibung" (mit Title) ist keine Datei.
                if (tmpFile.Action != File.Actions.Copy | tmpFile.Method == File.Methods.SYSTEM | tmpFile.Title != "")
                    continue;
                if (bClient & (tmpFile.DestinationObj.Contains("%4") | tmpFile.DestinationObj.Contains("%5") | tmpFile.DestinationObj.Contains("%6")))
                    continue;
                string strZiel = ResolvePath(tmpFile.DestinationObj, strProgrammPath, strDatenPath);
                // The existence check uses the resolved target: OV_EXISTS needs it, OV_NEVER
                // forbids it, and any other method overwrites.
                bool bExists = System.IO.File.Exists(strZiel);
                if ((tmpFile.Method == File.Methods.EXISTS & !bExists) | (tmpFile.Method == File.Methods.NEVER & bExists))
                    continue;
                try
                {
                    // Missing target folders are created; a failed copy is recorded and the loop
                    // moves on to the next file.
                    Directory.CreateDirectory(Path.GetDirectoryName(strZiel));
                    System.IO.File.Copy(strFolder + tmpFile.SourceObj, strZiel, true);
                }
                catch (Exception ex)
                {
                    mVariablen.gErrorMessage += "Die Datei \"" + tmpFile.SourceObj + "\" konnte nicht nach \"" + strZiel + "\" kopiert werden. Fehler: " + ex.Message + "\r\n";
                }
            }
        }

        /// <summary>
        /// Die Verknüpfung des Produkts (CheckFile) und die OV_SHORTCUT-Einträge auf dem Desktop aller
        /// Benutzer; der Ordner steht danach unter ShortcutPath. Eine Verknüpfung braucht Windows (WScript):
        /// misslingt sie, wird das protokolliert.
        /// </summary>
        public static void CreateSilentShellLink(Product product, List<File> Files, string strProgrammPath, string strDatenPath)
        {
            string strDesktop = Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory);
            // Falls back to the user's own desktop when the all-users desktop is not available.
            if (strDesktop == "")
                strDesktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // The product's own link comes first, pointing at CheckFile in the program path and
            // named after the product; OV_SHORTCUT entries follow, with the source as target and
            // the destination as name.
            var Links = new List<string[]>() { new[] { "%3\\" + product.CheckFile, product.Name } };
            foreach (File tmpFile in Files)
            {
                if (tmpFile.Action == File.Actions.AddShourtcutDesktop)
                    Links.Add(new[] { tmpFile.SourceObj, tmpFile.DestinationObj });
            }

            foreach (string[] strLink in Links)
            {
                string strZiel = ResolvePath(strLink[0], strProgrammPath, strDatenPath);
                // The working folder is the target's folder; a failure is only logged and does not
                // touch gErrorMessage.
                if (Computer.CreateShortcut(strDesktop + "\\" + strLink[1] + ".lnk", strZiel, "", Path.GetDirectoryName(strZiel)))
                    WriteProtLine("INSTALL", "Verknüpfung \"" + strLink[1] + "\" erstellt.");
                else
                    WriteProtLine("FEHLER", "Verknüpfung \"" + strLink[1] + "\" konnte nicht erstellt werden.");
            }

            // The desktop used is stored under the current user's install key.
            Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, cRegInstallPath, cRegInstallShortcutPathValue, strDesktop);
        }

        /// <summary>Führt die OV_EXECUTE-Einträge aus (Quelle mit Platzhaltern oder im Produktordner) und wartet auf sie.</summary>
        public static void ExecuteSilentFiles(Product product, List<File> Files, string strProgrammPath, string strDatenPath)
        {
            foreach (File tmpFile in Files)
            {
                if (tmpFile.Action != File.Actions.Execute | tmpFile.Method == File.Methods.SYSTEM)
                    continue;
                // A source containing '%' is resolved like a destination; any other source is
                // taken from the product folder of the product's active bit version. The resolved
                // destination becomes the argument string.
                string strDatei = tmpFile.SourceObj.Contains("%") ? ResolvePath(tmpFile.SourceObj, strProgrammPath, strDatenPath) : GetProductFolder(product, product.ActiveX64) + tmpFile.SourceObj;
                try
                {
                    WriteProtLine("INSTALL", "\"" + strDatei + "\" wird ausgeführt.");
                    // Each program is awaited before the next one starts, and failures are
                    // appended to gErrorMessage.
                    using (Process p = Process.Start(new ProcessStartInfo(strDatei, ResolvePath(tmpFile.DestinationObj, strProgrammPath, strDatenPath)) { UseShellExecute = true }))
                        p.WaitForExit();
                }
                catch (Exception ex)
                {
                    mVariablen.gErrorMessage += "\"" + strDatei + "\" konnte nicht ausgeführt werden. Fehler: " + ex.Message + "\r\n";
                }
            }
        }

        /// <summary>
        /// Schreibt die OV_REGISTRY-Einträge ("HKLM\Schlüssel|Wert" --> Inhalt, Platzhalter wie oben);
        /// Einträge unter HKLM nur mit bAdmin.
        /// </summary>
        public static void SetSilentRegister(Product product, List<File> Files, string strProgrammLW, string strDatenLW, bool bx64, bool bAdmin)
        {
            foreach (File tmpFile in Files)
            {
                if (tmpFile.Action != File.Actions.AddRegistry)
                    continue;
                try
                {
                    // "HKLM\Software\X|Pfad" gives the machine hive, key Software\X and value name
                    // Pfad. Any root other than HKLM goes to the current user, and a missing '|'
                    // gives an empty value name.
                    string[] strTeile = tmpFile.SourceObj.Split('|');
                    bool bMachine = Strings.UCase(strTeile[0]).StartsWith("HKLM");
                    // Machine-wide values are skipped without bAdmin, and no message is recorded.
                    if (bMachine & !bAdmin)
                        continue;
                    string strKey = strTeile[0].Substring(strTeile[0].IndexOf('\\') + 1);
                    // The value is the destination with its placeholders resolved against the two
                    // given paths.
                    Registry.SetRegData(bMachine ? Microsoft.Win32.RegistryHive.LocalMachine : Microsoft.Win32.RegistryHive.CurrentUser, strKey, strTeile.Length > 1 ? strTeile[1] : "", ResolvePath(tmpFile.DestinationObj, strProgrammLW, strDatenLW), bx64);
                }
                catch (Exception ex)
                {
                    mVariablen.gErrorMessage += "Der Registrierungseintrag \"" + tmpFile.SourceObj + "\" konnte nicht gesetzt werden. Fehler: " + ex.Message + "\r\n";
                }
            }
        }
    }
}
