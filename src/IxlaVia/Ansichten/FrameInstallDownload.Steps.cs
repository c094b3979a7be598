/*
 * Runs the steps of the install and download workers. A check first copies the installer window's
 * file lists into this control. Downloading, copying files, creating shortcuts, running files,
 * writing registry entries and starting the runtime setups then each hand off to the matching
 * mAllgemein routine. Failures are reported through mVariablen.gErrorMessage, which the check
 * clears first and the last step inspects. Progress and status text go through Invoke, so the
 * controls are updated on their own thread while the steps run on a worker. The check must run
 * first, because the later steps read SystemList, DownloadList, DownloadListx64 and
 * lngMaxFileSize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DrataTec.Function;
using IxlaVia.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace IxlaVia.Ansichten
{
    /// <summary>
    /// Die Schritte der Worker: Prüfen, Herunterladen, Installieren, Verknüpfen, Ausführen,
    /// Registrieren und die Setup-Programme mit Administrationsrechten. Jeder Schritt ist derselbe wie
    /// in der stillen Installation (mAllgemein.Install.cs).
    /// </summary>
    public partial class FrameInstallDownload : UserControl
    {
        /// <summary>
        /// Übernimmt die Listen des Installationsfensters: die Dateien der aktiven Bitversion (beim
        /// Download jeder des Produkts) mit den gewählten optionalen Komponenten und die Setup-Programme.
        /// Eine 64-Bit-Installation auf einem 32-Bit-System wird abgewiesen.
        /// </summary>
        private void BWCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Cleared first, so after the check an empty message means it passed and a
                // non-empty one holds the reason it stopped.
                mVariablen.gErrorMessage = "";
                var frm = mVariablen.gfrmMainInstall;
                if (Product is null)
                {
                    mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden.\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                    return;
                }

                // The non-short-circuit & evaluates all three operands. Only installing, not
                // downloading, the 64-bit version is refused on a 32-bit system, because
                // DownloadFiles fetches both bit versions whatever the machine.
                if (!frm.Download & frm.Activex64 & !Environment.Is64BitOperatingSystem)
                {
                    mVariablen.gErrorMessage = "Es ist nicht möglich ein 64-Bit-Anwendung auf einem 32-Bit-Betriebssystem zu installieren.";
                    return;
                }

                // Each list is built as a new List, so adding the selected optional files below
                // leaves the installer window's own lists unchanged.
                SystemList = new List<Components.File>(frm.SystemFilesList);
                DownloadList = new List<Components.File>(frm.FilesList);
                DownloadList.AddRange(frm.GetSelectedOptionalFiles(frm.OptionalFilesList));
                DownloadListx64 = new List<Components.File>(frm.FilesListx64);
                DownloadListx64.AddRange(frm.GetSelectedOptionalFiles(frm.OptionalFilesListx64));
                lngMaxFileSize = frm.GetMaxDLSize();
                mAllgemein.WriteProtLine("INSTALL", "Prüfung abgeschlossen: " + Converter.ConvertBytesToString(DrataTec.Constants.ConvertByteTypes.Auto, lngMaxFileSize) + ".");
                // Cancellation is checked only once, after every list is built, so a cancel
                // request during the check still lets the check finish before e.Cancel is set.
                if (BWCheck.CancellationPending)
                    e.Cancel = true;
            }
            catch (Exception ex)
            {
                mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message;
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>Lädt die Listen in DownloadPath, für jede Bitversion, deren Liste Einträge hat.</summary>
        private void DownloadFiles()
        {
            Invoke(new DelegateProcessFunction(ChangeProcess), -1, 0);
            Invoke(new DelegateTextFunction(ChangeText), "Einen Moment bitte... Ihre Dateien werden heruntergeladen.");
            Invoke(new DelegateTextFunction(ChangeDSizeText), Converter.ConvertBytesToString(DrataTec.Constants.ConvertByteTypes.Auto, lngMaxFileSize));
            bool bOK = true;
            // SystemFiles goes with the first download and is then replaced by an empty list. When
            // both bit versions are downloaded, the system files are therefore fetched once, with
            // the x86 pass. Without an x86 pass, the x64 pass fetches them.
            var SystemFiles = SystemList;
            if (Product.Bitx86 & DownloadList.Count > 0)
            {
                bOK = mAllgemein.DownloadFiles(Product, DownloadPath, DownloadList, SystemFiles, false);
                SystemFiles = new List<Components.File>();
            }

            // A failed x86 download skips the x64 download. If both lists are empty, bOK stays
            // true and progress is still set to 100.
            if (bOK & Product.BitX64 & DownloadListx64.Count > 0)
                bOK = mAllgemein.DownloadFiles(Product, DownloadPath, DownloadListx64, SystemFiles, true);
            if (bOK)
                Invoke(new DelegateProcessFunction(ChangeProcess), 100, 0);
        }

        private List<Components.File> ActiveList
        {
            // Reads the installer window's Activex64 each time, so installing, linking, executing
            // and registering use one bit version only as long as that flag stays the same between
            // these steps.
            get { return mVariablen.gfrmMainInstall.Activex64 ? DownloadListx64 : DownloadList; }
        }

        /// <summary>Kopiert die Dateien der aktiven Bitversion in Programm- und Datenpfad.</summary>
        private void InstallationFiles()
        {
            Invoke(new DelegateTextFunction(ChangeText), "Einen Moment bitte... Das Produkt wird installiert.");
            mAllgemein.InstallSilentFiles(Product, ActiveList, ProgrammPath, DataPath, ClientInstallation, mVariablen.gfrmMainInstall.Activex64, true);
            Invoke(new DelegateProcessFunction(ChangeProcess), 100, 50);
        }

        private void CreateShellLink()
        {
            mAllgemein.CreateSilentShellLink(Product, ActiveList, ProgrammPath, DataPath);
        }

        private void ExecuteFiles()
        {
            mAllgemein.ExecuteSilentFiles(Product, ActiveList, ProgrammPath, DataPath);
        }

        private void SetRegister()
        {
            mAllgemein.SetSilentRegister(Product, ActiveList, ProgrammPath, DataPath, mVariablen.gfrmMainInstall.Activex64, true);
            Invoke(new DelegateProcessFunction(ChangeProcess), 100, 80);
        }

        /// <summary>Startet die Setup-Programme der Laufzeitumgebungen mit Administrationsrechten.</summary>
        private void RunAdminFiles()
        {
            // Every runtime setup receives the whole SystemList and the active bit version.
            // InstallationRest also receives that bit version's engine requirement.
            bool bx64 = mVariablen.gfrmMainInstall.Activex64;
            mAllgemein.InstallationAccess(SystemList, bx64, DownloadPath);
            mAllgemein.InstallationVLC(SystemList, DownloadPath, bx64, !ShortcutGlobal);
            mAllgemein.InstallationVCRedist(SystemList, DownloadPath, bx64);
            mAllgemein.InstallationRest(SystemList, DownloadPath, bx64, bx64 ? Product.EngineRequiredx64 : Product.EngineRequiredx86, ProgrammPath);
            // Operators.CompareString treats null like empty text. Any message left in
            // gErrorMessage keeps progress from reaching its final 100.
            if (Operators.CompareString(mVariablen.gErrorMessage, "", false) == 0)
                Invoke(new DelegateProcessFunction(ChangeProcess), 100, 100);
        }
    }
}
