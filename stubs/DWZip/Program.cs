// Stand-in for DWZip.exe, the outside program that frmSave (InitGo) starts from the program folder
// to archive a project, and waits for. Its one argument is "Proj:=<name>||Pfad:=<folder>\": the
// project's files (<name>.* in <folder>) are packed into the archive <folder>\<name>.zip beside
// them, with the framework's Zip. It ends with 0 when the archive is written, else 1.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace DWZip
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Process.Start hands the argument on unquoted, so a folder with blanks arrives split.
            string strArg = string.Join(" ", args);
            string strProj = "", strPfad = "";
            foreach (string strTeil in strArg.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (strTeil.StartsWith("Proj:=", StringComparison.OrdinalIgnoreCase))
                    strProj = strTeil.Substring(6).Trim();
                else if (strTeil.StartsWith("Pfad:=", StringComparison.OrdinalIgnoreCase))
                    strPfad = strTeil.Substring(6).Trim();
            }
            string strOrdner = strPfad.Replace('\\', Path.DirectorySeparatorChar);
            if (strProj == "" || !Directory.Exists(strOrdner))
            {
                Console.Error.WriteLine("DWZip: Proj:=<Name>||Pfad:=<Ordner>\\ (Ordner nicht gefunden: " + strOrdner + ")");
                return 1;
            }
            string strArchiv = Path.Combine(strOrdner, strProj + ".zip");
            string[] dateien = Directory.GetFiles(strOrdner, strProj + ".*").Where(d => !string.Equals(d, strArchiv, StringComparison.OrdinalIgnoreCase)).ToArray();
            if (dateien.Length == 0)
            {
                Console.Error.WriteLine("DWZip: keine Dateien des Projekts " + strProj + " in " + strOrdner);
                return 1;
            }
            File.Delete(strArchiv);
            using (ZipArchive zip = ZipFile.Open(strArchiv, ZipArchiveMode.Create))
                foreach (string strDatei in dateien)
                    zip.CreateEntryFromFile(strDatei, Path.GetFileName(strDatei));
            Console.WriteLine("DWZip: " + strArchiv + " (" + dateien.Length + " Dateien)");
            return 0;
        }
    }
}
