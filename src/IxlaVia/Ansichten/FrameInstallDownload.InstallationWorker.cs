/*
 * Runs the installation of the selected product on a BackgroundWorker thread. It records the start
 * in the database, runs the setup files, then creates a shortcut, runs further programs, writes
 * registry settings, copies the proxy configuration and runs programs as administrator. Most of
 * these steps are skipped once the shared mVariablen.gErrorMessage is non-empty. Between the early
 * steps it checks BWInstallation for a cancel request and leaves with e.Cancel set. Afterwards it
 * rewrites the Uninstall and App Paths entries under HKEY_CURRENT_USER, may delete the download
 * cache and records the end status. Any exception is reported, and unless a cancel is pending it
 * is kept in gErrorMessage and bErrorAdmin.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using IxlaVia.Components;
using IxlaVia.Function;

namespace IxlaVia.Ansichten
{
public partial class FrameInstallDownload : UserControl
{
    /// <summary>
    /// Handler for the worker's DoWork event, so it runs off the UI thread. Its outcome reaches the
    /// caller only through e.Cancel, mVariablen.gErrorMessage and bErrorAdmin, because e.Result is
    /// never set here.
    /// </summary>
    private void BWInstallation_DoWork(object sender, DoWorkEventArgs e)
    {
        // One try block covers every step. An exception in any step skips all later steps,
        // including cache deletion and the end status, and goes straight to the catch block below.
        try
        {
            // Without a product nothing is installed. The else branch only sets a user-facing
            // error message and leaves bErrorAdmin untouched.
            if (Product is not null)
            {
                // In DVD mode no database status is written, neither the start status here nor the
                // end status further down.
                if (!mVariablen.gDVD)
                    mDatabase.SetProductInstallStartStatus(Conversions.ToString(Product.ID), mVariablen.gfrmMainInstall.Activex64);
                // The protocol line goes to the file that is later closed and reopened around the
                // administrator programs.
                mAllgemein.WriteProtLine("INSTALL", "Installation beginnt.");

                // Abbruch möglich
                if (BWInstallation.CancellationPending)
                {
                    // Setting e.Cancel before returning lets RunWorkerCompleted report the run as
                    // cancelled rather than as a normal finish. Returning here also skips the end
                    // status and the closing protocol line, so when the start status was written
                    // it stays the last recorded database state.
                    e.Cancel = true;
                    return;
                }

                // Setup-Datei wenn vorhanden starten
                InstallationFiles();

                // Abbruch möglich
                if (BWInstallation.CancellationPending)
                {
                    // A cancel after the setup files leaves whatever InstallationFiles already put
                    // on disk in place. Nothing on this path removes it again.
                    e.Cancel = true;
                    return;
                }

                // Shortcut erzeugen
                if ( Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                    if (!ShortcutGlobal)
                        CreateShellLink();

                // Abbruch möglich
                if (BWInstallation.CancellationPending)
                {
                    // An empty gErrorMessage acts as the success flag for the gated steps. Once it
                    // holds text, the shortcut, further programs, registry, proxy and
                    // administrator steps are skipped. The worker still continues to the
                    // uninstall-key deletion, the App Paths and Uninstall values, and the cache
                    // deletion, because none of these checks it.
                    e.Cancel = true;
                    return;
                }

                // Weitere Programme ausführen
                if ( Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                    ExecuteFiles();

                // Abbruch möglich
                if (BWInstallation.CancellationPending)
                {
                    // Each cancel check sits between two gated steps, so a running step is never
                    // interrupted. The request only takes effect when that step returns.
                    e.Cancel = true;
                    return;
                }

                // Registry setzen
                if ( Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                    SetRegister();

                // Abbruch möglich
                if (BWInstallation.CancellationPending)
                {
                    // This is the last cancel check. After it, the proxy copy, registry writes,
                    // cache deletion and end status all run to completion even if cancellation is
                    // requested meanwhile.
                    e.Cancel = true;
                    return;
                }

                // Proxy kopieren
                if ( Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                    if (mVariablen.gProxy is not null)
                        if ( Operators.CompareString(mVariablen.gProxy.Server, "", TextCompare: false) != 0 | Operators.CompareString(mVariablen.gProxy.ServerDefault, "", TextCompare: false) != 0)
                        {
                            // The proxy is saved only when a proxy object exists and Server or
                            // ServerDefault is non-empty. The single | evaluates both comparisons,
                            // and CompareString treats a null string like an empty one.
                            mVariablen.gProxy.Save();
                            // This line is written only when Save returned without throwing; an
                            // exception from Save goes to the catch block instead.
                            mAllgemein.WriteProtLine("INSTALL", "Proxy-Konfiguration wurde kopiert...");
                        }

                // EVRATIX Uninstall löschen
                if (Product.ProgPath.EndsWith("TIFF32\\"))
                {
                    // A ProgPath ending in TIFF32\ uses a fixed Uninstall subkey, and any other
                    // product uses a subkey named after Product.Name. An existing key is deleted
                    // even when an earlier step failed. It is rebuilt below only when
                    // ShortcutGlobal is false, so with ShortcutGlobal true the key stays removed.
                    if (DrataTec.Function.Registry.RegPathExists(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", mVariablen.gfrmMainInstall.Activex64))
                        DrataTec.Function.Registry.DeleteRegPath(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", mVariablen.gfrmMainInstall.Activex64);
                }
                else
                {
                    // Example: Product.Name "Viewer" gives
                    // SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Viewer in the current
                    // user hive. The view is chosen by Activex64, the same flag passed to every
                    // registry call in this method.
                    if (DrataTec.Function.Registry.RegPathExists(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, mVariablen.gfrmMainInstall.Activex64))
                        DrataTec.Function.Registry.DeleteRegPath(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, mVariablen.gfrmMainInstall.Activex64);
                }

                // Programme als Administrator ausführen
                if (Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                {
                    // The protocol file is closed while the administrator programs run and
                    // recreated right after. If RunAdminFiles throws, the catch block recreates it
                    // instead, so the protocol is open again on both paths.
                    mAllgemein.CloseProtFile();
                    RunAdminFiles();
                    // CreateProtFile runs only after RunAdminFiles returns normally; the
                    // administrator step itself is skipped entirely when an earlier step left an
                    // error.
                    mAllgemein.CreateProtFile();
                }

                // bErrorAdmin is set for any error still in gErrorMessage at this point, not only
                // for one raised by RunAdminFiles.
                if ( Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) != 0)
                    bErrorAdmin = true;

                // RegPaths setzen
                if (!ShortcutGlobal)
                {
                    // App Paths values are filled only when they are empty, so an existing entry
                    // is kept. The Uninstall values below, by contrast, are overwritten whenever
                    // they differ. Example: ProgrammPath "C:\Prog\" and CheckFile "app.exe" store
                    // "C:\Prog\app.exe" as the default value.
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + Product.CheckFile, "", mVariablen.gfrmMainInstall.Activex64), "", false)))
                        DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + Product.CheckFile, "", ProgrammPath + Product.CheckFile, mVariablen.gfrmMainInstall.Activex64);
                    // The Path value receives only the folder, here "C:\Prog\", so ProgrammPath is
                    // expected to end with a separator for both values to agree.
                    if (Conversions.ToBoolean(Operators.ConditionalCompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + Product.CheckFile, "Path", mVariablen.gfrmMainInstall.Activex64), "", false)))
                        DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\" + Product.CheckFile, "Path", ProgrammPath, mVariablen.gfrmMainInstall.Activex64);
                    // This branch picks the fixed subkey only on an exact match with TIFF32\,
                    // while the deletion above matches the ending. A ProgPath such as ABC\TIFF32\
                    // therefore has the fixed key deleted but its values written under
                    // Product.Name.
                    if ( Operators.CompareString(Product.ProgPath, "TIFF32\\", TextCompare: false) == 0)
                    {
                        // Each value is read first and written only when it differs from the
                        // target. A repeated install with unchanged data therefore writes nothing
                        // for that value.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "Comments", mVariablen.gfrmMainInstall.Activex64), Product.Name, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "Comments", Product.Name, mVariablen.gfrmMainInstall.Activex64);
                        // DisplayIcon points at the same full program path as the App Paths
                        // default value.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayIcon", mVariablen.gfrmMainInstall.Activex64), ProgrammPath + Product.CheckFile, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayIcon", ProgrammPath + Product.CheckFile, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayName", mVariablen.gfrmMainInstall.Activex64), Product.Name, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayName", Product.Name, mVariablen.gfrmMainInstall.Activex64);
                        // DisplayVersion is taken as the product's version text, compared and
                        // stored as a string.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayVersion", mVariablen.gfrmMainInstall.Activex64), Product.Version, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "DisplayVersion", Product.Version, mVariablen.gfrmMainInstall.Activex64);
                        // The size is divided by 1024 and rounded. Math.Round rounds halves to
                        // even, so 1536 gives 2, 2560 gives 2 and 1048576 gives 1024. A value of
                        // zero or below skips the division and is stored unchanged.
                        long lngSizeKB = mVariablen.gfrmMainInstall.GetMaxDLSize();
                        if (lngSizeKB > 0L)
                            lngSizeKB = Convert.ToInt64(Math.Round(lngSizeKB / 1024.0));
                        // The stored value is compared with the decimal string of the rounded
                        // number, but it is written as a DWord.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "EstimatedSize", mVariablen.gfrmMainInstall.Activex64), lngSizeKB.ToString(), false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "EstimatedSize", lngSizeKB, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        // DateTime.Now.ToString() follows the current culture and includes the
                        // time of day. It almost never matches the stored value, so InstallDate is
                        // rewritten on practically every install.
                        string strInstallDate = DateTime.Now.ToString();
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "InstallDate", mVariablen.gfrmMainInstall.Activex64), strInstallDate, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "InstallDate", strInstallDate, mVariablen.gfrmMainInstall.Activex64);
                        // InstallLocation holds ProgrammPath exactly as given, including any
                        // trailing separator.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "InstallLocation", mVariablen.gfrmMainInstall.Activex64), ProgrammPath, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "InstallLocation", ProgrammPath, mVariablen.gfrmMainInstall.Activex64);
                        // ModifyPath is kept as an empty string, which together with NoModify
                        // below leaves no modify entry for the product.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "ModifyPath", mVariablen.gfrmMainInstall.Activex64), "", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "ModifyPath", "", mVariablen.gfrmMainInstall.Activex64);
                        // NoModify and NoRepair are compared with the text "1" but stored as DWord
                        // 1.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "NoModify", mVariablen.gfrmMainInstall.Activex64), "1", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "NoModify", 1, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "NoRepair", mVariablen.gfrmMainInstall.Activex64), "1", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "NoRepair", 1, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        // Publisher and UrlInfoAbout are fixed literals. Changing one must be done
                        // in both branches and in both the comparison and the write.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "Publisher", mVariablen.gfrmMainInstall.Activex64), "Example Software GmbH", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "Publisher", "Example Software GmbH", mVariablen.gfrmMainInstall.Activex64);
                        // UninstallString is built by plain concatenation. "C:\Prog\" gives
                        // "C:\Prog\Uninstall.exe", while a path without a trailing separator would
                        // merge the folder and file names.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "UninstallString", mVariablen.gfrmMainInstall.Activex64), ProgrammPath + "Uninstall.exe", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "UninstallString", ProgrammPath + "Uninstall.exe", mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "UrlInfoAbout", mVariablen.gfrmMainInstall.Activex64), "https://www.example-software.example", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\EVRATIX", "UrlInfoAbout", "https://www.example-software.example", mVariablen.gfrmMainInstall.Activex64);
                    }
                    else
                    {
                        // This is the same value set as the branch above, but under the subkey
                        // named after Product.Name. Both branches must be changed together when a
                        // value is added or altered.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "Comments", mVariablen.gfrmMainInstall.Activex64), Product.Name, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "Comments", Product.Name, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayIcon", mVariablen.gfrmMainInstall.Activex64), ProgrammPath + Product.CheckFile, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayIcon", ProgrammPath + Product.CheckFile, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayName", mVariablen.gfrmMainInstall.Activex64), Product.Name, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayName", Product.Name, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayVersion", mVariablen.gfrmMainInstall.Activex64), Product.Version, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "DisplayVersion", Product.Version, mVariablen.gfrmMainInstall.Activex64);
                        // The size uses the same rounding as the other branch: 1536 gives 2, and
                        // zero stays zero.
                        long lngSizeKB = mVariablen.gfrmMainInstall.GetMaxDLSize();
                        if (lngSizeKB > 0L)
                            lngSizeKB = Convert.ToInt64(Math.Round(lngSizeKB / 1024.0));
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "EstimatedSize", mVariablen.gfrmMainInstall.Activex64), lngSizeKB.ToString(), false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "EstimatedSize", lngSizeKB, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        // Like the other branch, the culture-formatted current time makes this
                        // value differ on almost every run.
                        string strInstallDate = DateTime.Now.ToString();
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "InstallDate", mVariablen.gfrmMainInstall.Activex64), strInstallDate, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "InstallDate", strInstallDate, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "InstallLocation", mVariablen.gfrmMainInstall.Activex64), ProgrammPath, false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "InstallLocation", ProgrammPath, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "ModifyPath", mVariablen.gfrmMainInstall.Activex64), "", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "ModifyPath", "", mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "NoModify", mVariablen.gfrmMainInstall.Activex64), "1", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "NoModify", 1, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "NoRepair", mVariablen.gfrmMainInstall.Activex64), "1", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "NoRepair", 1, Microsoft.Win32.RegistryValueKind.DWord, mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "Publisher", mVariablen.gfrmMainInstall.Activex64), "Example Software GmbH", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "Publisher", "Example Software GmbH", mVariablen.gfrmMainInstall.Activex64);
                        // This needs the same trailing separator on ProgrammPath as the fixed-key
                        // branch.
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "UninstallString", mVariablen.gfrmMainInstall.Activex64), ProgrammPath + "Uninstall.exe", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "UninstallString", ProgrammPath + "Uninstall.exe", mVariablen.gfrmMainInstall.Activex64);
                        if (Conversions.ToBoolean( Operators.NotObject(Operators.CompareObjectEqual(DrataTec.Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "UrlInfoAbout", mVariablen.gfrmMainInstall.Activex64), "https://www.example-software.example", false))))
                            DrataTec.Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\" + Product.Name, "UrlInfoAbout", "https://www.example-software.example", mVariablen.gfrmMainInstall.Activex64);
                    }
                }

                // Cache löschen wenn setting
                if (!DownloadCache)
                {
                    // Cache deletion runs only when DownloadCache is false and regardless of
                    // gErrorMessage, so a failed install also loses its downloaded files.
                    mAllgemein.WriteProtLine("INSTALL", "Cache-Verzeichnis wird gelöscht.");
                    try
                    {
                        // DownloadPath is removed with all its contents. Any failure, such as a
                        // file still in use, is swallowed so the installation still reaches its
                        // end status.
                        if (System.IO.Directory.Exists(DownloadPath))
                            System.IO.Directory.Delete(DownloadPath, recursive: true);
                    }
                    catch (Exception ex)
                    {
                        // The error is set and cleared at once, so the VB Err object keeps no
                        // trace of a failed cache deletion.
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }

                // This line and the end status below are reached only when no exception occurred
                // and no earlier cancel check returned.
                mAllgemein.WriteProtLine("INSTALL", "Installation beendet.");
                // The end status is written even when a gated step left an error in gErrorMessage;
                // the failure is reported only through that message and bErrorAdmin.
                if (!mVariablen.gDVD)
                    mDatabase.SetProductInstallEndStatus(Conversions.ToString(Product.ID), mVariablen.gfrmMainInstall.Activex64);
            }
            else
            {
                // This German message tells the user that the transferred data contained an error.
                // It is set only when Product is null.
                mVariablen.gErrorMessage = "Es wurde ein Fehler bei der Übertragung der Daten gefunden.\r\n\r\nVersuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
            }

            if (BWCheck.CancellationPending)
                e.Cancel = true;
        }
        catch (Exception ex)
        {
            // SetProjectError and ClearProjectError bracket the handling, so the VB Err object
            // reflects this exception while it is reported.
            ProjectData.SetProjectError(ex);
            // The calling method's name comes from GetCalledMethod with a depth of 1 and is passed
            // to the report together with the project and class names.
            DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
            // Reopens the protocol when the exception came between CloseProtFile and CreateProtFile.
            mAllgemein.CreateProtFile();
            // An exception from a closing window (cancel) is no failed installation.
            if (!BWInstallation.CancellationPending)
            {
                // An earlier message from a failed step is kept, and the exception text is used
                // only when none was set. The user therefore sees the first recorded error.
                if (Operators.CompareString(mVariablen.gErrorMessage, "", TextCompare: false) == 0)
                    mVariablen.gErrorMessage = ex.Message;
                // bErrorAdmin is set for every exception that arrives without a pending cancel,
                // just like an error left by the gated steps.
                bErrorAdmin = true;
            }
            if (BWCheck.CancellationPending)
                e.Cancel = true;
            // The VB Err state is cleared last, after the cancel flag is settled, so nothing from
            // this run stays in it.
            ProjectData.ClearProjectError();
        }
    }
}
}
