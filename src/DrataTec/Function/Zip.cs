/*
 * Extracts and creates ZIP archives with DotNetZip, turning every unexpected exception into an
 * ErrorF message box and a false result. The two Entpacken overloads read an archive from a file
 * or a MemoryStream and make the destination a folder path ending in a backslash. They optionally
 * delete that folder first, then extract each entry with up to six attempts, skipping any entry
 * that IstImZielverzeichnis finds would resolve outside the folder. The Packen overloads build a
 * new archive from one file, from a list of files, or from a list of files paired by index with
 * folder names inside the archive. Only a non-empty password switches on PkzipWeak encryption, and
 * success is judged by the saved archive file existing.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using Microsoft.VisualBasic;

namespace DrataTec.Function
{
    class ZIP
    {
        /// <summary>
        /// Both names are passed to ErrorF.Show with each reported exception.
        /// </summary>
        private const string cClassName = "ZIP";
        private const string cProjectName = "DrataTec.Function";

        public ZIP()
        {
        }

        /// <summary>
        /// Resolves the entry name against the destination and checks that the full result still
        /// begins with the full destination path, ignoring case. "sub\a.dll" under "C:\App\" gives
        /// "C:\App\sub\a.dll" and is accepted, while "..\x.dll" gives "C:\x.dll" and a rooted name
        /// such as "D:\x.dll" replaces the base in Path.Combine; both are rejected. Any exception
        /// while resolving also yields false, so that entry is skipped.
        /// </summary>
        private static bool IstImZielverzeichnis(string strPfad, string strFileName)
        {
            try
            {
                var strBasis = Path.GetFullPath(strPfad);
                // The trailing separator keeps a sibling such as "C:\App2\a.dll" from matching the
                // prefix "C:\App".
                if (!strBasis.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    strBasis += Path.DirectorySeparatorChar;
                var strZiel = Path.GetFullPath(Path.Combine(strPfad, strFileName));
                return strZiel.StartsWith(strBasis, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        
        /// <summary>
        /// Returns true when the source file is missing or empty, and also when every entry was
        /// handled. It returns false when one entry still fails after its retries, or on an outer
        /// exception. With the defaults, the whole destination folder and each existing target file
        /// are deleted before extracting.
        /// </summary>
        public static bool Entpacken(string strSourcefile, string strDestinationPath, string strPassword, bool bLoeschen = true, bool bLoeschenDatei = true, List<string> List = null)
        {
            try
            {
                // A destination naming an existing file is taken as a file path, and its folder is
                // used instead: "C:\App\setup.exe" becomes "C:\App\". A folder "C:\App\v1.2", new or
                // existing, is used as it is.
                if (Path.GetExtension(strDestinationPath) != "" && File.Exists(strDestinationPath))
                {
                    strDestinationPath = Path.GetDirectoryName(strDestinationPath);
                }

                // Entry names are later appended by plain string concatenation, so without the
                // backslash "C:\App" and "a.dll" would become "C:\Appa.dll".
                if (!strDestinationPath.EndsWith(@"\"))
                    strDestinationPath += @"\";

                // A missing or zero-length source skips all extraction yet still reaches the true
                // return, so true does not mean that anything was written.
                if (File.Exists(strSourcefile))
                {
                    var fi = new FileInfo(strSourcefile);
                    if (fi.Length > 0L)
                    { 
                        var strPfad = strDestinationPath;
                        // The folder delete is best effort: if a locked file makes Delete throw,
                        // the exception is dropped and extraction continues into whatever remains.
                        try 
                        {
                            // Zielverzeichnis löschen
                            if (bLoeschen)
                            {
                                if (Directory.Exists(strPfad))
                                    System.IO.Directory.Delete(strPfad, true);
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        if (!strPfad.EndsWith(@"\"))
                            strPfad += @"\";

                        // Leaving this using block, also through the early return false, disposes
                        // the archive.
                        using (ZipFile zip = ZipFile.Read(strSourcefile))
                        {
                            // no ParalelCompression, da dies leere Folder erstellt oder erstellen kann.
                            zip.ParallelDeflateThreshold = -1;

                            foreach (var e in zip)
                            {
                                // Skipped entries are neither extracted nor added to List.
                                if (!IstImZielverzeichnis(strPfad, e.FileName))
                                    continue;

                                // bRetry becomes true once the entry is finished or given up, and
                                // i counts the seconds waited; both restart for each entry.
                                var bRetry = false;
                                var i = 0;
                                while (bRetry == false)
                                {
                                    try
                                    {
                                        // Leftover .tmp and .PendingOverwrite files at the entry's
                                        // target path are removed before every attempt.
                                        if (System.IO.File.Exists(strPfad + e.FileName + ".tmp"))
                                            System.IO.File.Delete(strPfad + e.FileName + ".tmp");

                                        if (System.IO.File.Exists(strPfad + e.FileName + ".PendingOverwrite"))
                                            System.IO.File.Delete(strPfad + e.FileName + ".PendingOverwrite");

                                        // Datei löschen, wenn möglich (von der letzten Erstellung)
                                        if (bLoeschenDatei)
                                        {
                                            if (System.IO.File.Exists(strPfad + e.FileName))
                                                System.IO.File.Delete(strPfad + e.FileName);
                                        }

                                        // Datei mit Passwort extrahieren, wenn übergeben
                                        if (strPassword != "")
                                        {
                                            // An exception from ExtractWithPassword is only shown
                                            // and swallowed here, so the entry still counts as
                                            // done, is added to List and is never retried.
                                            try
                                            {
                                                e.ExtractWithPassword(strPfad, ExtractExistingFileAction.OverwriteSilently, strPassword);
                                            }
                                            catch (Exception ex)
                                            {
                                                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
                                            }
                                        }
                                        else
                                        {
                                            // Entpacken nach Zielverzeichnis überschreiben, ggfs. bestehende Datei ersetzen
                                            e.Extract(strPfad, ExtractExistingFileAction.OverwriteSilently);
                                        }

                                        // List setzen
                                        if (List != null)
                                            List.Add(strPfad + e.FileName);

                                        // Wenn alles glatt lief ist OK = True
                                        bRetry = true;

                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    // Bei diversen Fehlern 5 Sekunden warten und dann erneut versuchen.
                                    if (bRetry == false)
                                    {
                                        // Each failed attempt waits 5 seconds on the calling
                                        // thread. After the sixth failure i reaches 30, and the
                                        // method returns false after about 30 seconds of waiting.
                                        // Entries extracted earlier stay on disk, and later
                                        // entries are not processed.
                                        Thread.Sleep(5000);
                                        i += 5;
                                        // nach ca. 30 Sekunden den Vorgang allerdings abbrechen
                                        if (i >= 30)
                                        {
                                            bRetry = true;
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-entry loop, such as an unreadable archive in
                // ZipFile.Read or a null destination path.
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
                return false;
            }
        }

        /// <summary>
        /// Follows the same steps as the file overload, with three differences: there is no size
        /// check, bLoeschenDatei defaults to false, and a failure in ExtractWithPassword is not
        /// caught separately.
        /// </summary>
        public static bool Entpacken(MemoryStream Stream, string strDestinationPath, string strPassword, bool bLoeschen = true, bool bLoeschenDatei = false, List<string> List = null)
        {
            try
            {
                if (Path.GetExtension(strDestinationPath) != "" && File.Exists(strDestinationPath))
                {
                    strDestinationPath = Path.GetDirectoryName(strDestinationPath);
                }

                if (!strDestinationPath.EndsWith(@"\"))
                    strDestinationPath += @"\";

                // A null stream skips extraction and still returns true.
                if (Stream != null)
                {
                    var strPfad = strDestinationPath;

                    try
                    {
                        // Zielverzeichnis löschen
                        if (bLoeschen)
                        {
                            if (Directory.Exists(strPfad))
                                System.IO.Directory.Delete(strPfad, true);
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    if (!strPfad.EndsWith(@"\"))
                        strPfad += @"\";

                    using (ZipFile zip = ZipFile.Read(Stream))
                    {
                        // no ParalelCompression, da dies leere Folder erstellt oder erstellen kann.
                        zip.ParallelDeflateThreshold = -1;

                        foreach (var e in zip)
                        {
                            if (!IstImZielverzeichnis(strPfad, e.FileName))
                                continue;

                            var bRetry = false;
                            var i = 0;
                            while (bRetry == false)
                            {
                                // Because a password extraction error lands in this catch, it goes
                                // through the retry waits and ends in false rather than being
                                // shown and skipped.
                                try
                                {
                                    if (System.IO.File.Exists(strPfad + e.FileName + ".tmp"))
                                        System.IO.File.Delete(strPfad + e.FileName + ".tmp");

                                    if (System.IO.File.Exists(strPfad + e.FileName + ".PendingOverwrite"))
                                        System.IO.File.Delete(strPfad + e.FileName + ".PendingOverwrite");

                                    // Datei löschen, wenn möglich (von der letzten Erstellung)
                                    if (bLoeschenDatei)
                                    {
                                        if (File.Exists(strPfad + e.FileName))
                                            System.IO.File.Delete(strPfad + e.FileName);
                                    }

                                    // Datei mit Passwort extrahieren, wenn übergeben
                                    if (strPassword != "")
                                        e.ExtractWithPassword(strPfad, ExtractExistingFileAction.OverwriteSilently, strPassword);
                                    else
                                    {
                                        // Entpacken nach Zielverzeichnis überschreiben, ggfs. bestehende Datei ersetzen
                                        e.Extract(strPfad, ExtractExistingFileAction.OverwriteSilently);
                                    }

                                    // List setzen
                                    if (List != null)
                                        List.Add(strPfad + e.FileName);

                                    // Wenn alles glatt lief ist OK = True
                                    bRetry = true;
                                }
                                catch (Exception ex)
                                {
                                }

                                // Bei diversen Fehlern 5 Sekunden warten und dann erneut versuchen.
                                if (bRetry == false)
                                {
                                    // Same timing as the file overload: six failed attempts, 30
                                    // seconds of waiting, then false.
                                    Thread.Sleep(5000);
                                    i = i + 5;
                                    // nach ca. 30 Sekunden den Vorgang allerdings abbrechen
                                    if (i >= 30)
                                    {
                                        bRetry = true;
                                        return false;
                                    }
                                }
                            }
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Reports errors outside the loop, such as a stream that ZipFile.Read cannot
                // parse.
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
                return false;
            }
        }

        /// <summary>
        /// Writes one file into an archive named after the source without its extension, e.g.
        /// "C:\Daten\bericht.txt" with "C:\Out" saves "C:\Out\bericht.zip". A missing source
        /// returns false without writing anything.
        /// </summary>
        public static bool Packen(string strSourceFile, string strDestinationPath, string strPassword)
        {
            try
            {
                if (!strDestinationPath.EndsWith(@"\"))
                    strDestinationPath += @"\";

                if (File.Exists(strSourceFile))
                {
                    using (ZipFile zip = new ZipFile())
                    {
                        // An empty password leaves the archive unencrypted.
                        if (strPassword != "")
                        {
                            zip.Password = strPassword;
                            zip.Encryption = EncryptionAlgorithm.PkzipWeak;   // Mit diesem Algorithmus kann das Zip auch z.B. noch von SAP entpackt werden
                        }

                        // no ParalelCompression, da dies leere Folder erstellt oder erstellen kann.
                        zip.ParallelDeflateThreshold = -1;
                        // The empty folder argument places the entry at the archive root rather
                        // than under its source folder path.
                        zip.AddFile(strSourceFile, "");
                        zip.Save(strDestinationPath + Path.GetFileNameWithoutExtension(strSourceFile) + ".zip");

                    }

                    // Success is decided only by the archive file existing after Save.
                    if (File.Exists(strDestinationPath + Path.GetFileNameWithoutExtension(strSourceFile) + ".zip"))
                        return true;
                    else
                        return false;
                }

            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
            }

            return false;
        }

        /// <summary>
        /// Builds the archive at strDestinationFile from whichever listed paths exist; the rest are
        /// skipped without notice. A null list throws and is reported, returning false.
        /// </summary>
        public static bool Packen(List<string> strList, string strDestinationFile, string strPassword)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    if (strPassword != "")
                    {
                        zip.Password = strPassword;
                        zip.Encryption = EncryptionAlgorithm.PkzipWeak;   // Mit diesem Algorithmus kann das Zip auch z.B. noch von SAP entpackt werden
                    }

                    // no ParalelCompression, da dies leere Folder erstellt oder erstellen kann.
                    zip.ParallelDeflateThreshold = -1;

                    for (int i = 0; i <= strList.Count - 1; i++)
                    {
                        if (File.Exists(strList[i]))
                        {
                            // Without a folder argument, each file keeps its own folder path
                            // inside the archive.
                            zip.AddFile(strList[i]);
                        }
                    }

                    // When none of the listed files exist, nothing is saved and the method falls
                    // through to false.
                    if (zip.Count > 0)
                    {
                        zip.Save(strDestinationFile);

                        if (File.Exists(strDestinationFile))
                            return true;
                        else
                            return false;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
            }

            return false;
        }

        /// <summary>
        /// strDirectory is matched to strList by index and names the archive folder for each file.
        /// For example, {"C:\a.txt"} with {"docs"} stores a.txt under docs.
        /// </summary>
        public static bool Packen(List<string> strList, List<string> strDirectory, string strDestinationFile, string strPassword)
        {
            try
            {
                using (ZipFile zip = new ZipFile())
                {
                    if (strPassword != "")
                    {
                        zip.Password = strPassword;
                        zip.Encryption = EncryptionAlgorithm.PkzipWeak;   // Mit diesem Algorithmus kann das Zip auch z.B. noch von SAP entpackt werden
                    }

                    // no ParalelCompression, da dies leere Folder erstellt oder erstellen kann.
                    zip.ParallelDeflateThreshold = -1;

                    for (int i = 0; i <= strList.Count - 1; i++)
                    {
                        if (File.Exists(strList[i]))
                        {
                            // strDirectory is read only for files that exist. If it is shorter
                            // than strList at such an index, the resulting exception is reported
                            // and the method returns false.
                            zip.AddFile(strList[i], strDirectory[i]);
                        }
                    }

                    // With no existing files, no archive is written and the result is false.
                    if (zip.Count > 0)
                    {
                        zip.Save(strDestinationFile);

                        if (File.Exists(strDestinationFile))
                            return true;
                        else
                            return false;
                    }
                }

            }
            catch (Exception ex)
            {
                ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Muster-Kunde");
            }

            return false;
        }

    }
}
