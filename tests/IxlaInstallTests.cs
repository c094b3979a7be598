/*
 * Runs the installer's download, offline-read and install paths end to end against an HTTP
 * listener on loopback, sharing the installer's static state in mVariablen and mDatabase. The
 * constructor picks a free port, starts the listener, points the registry's Server value at it,
 * resets the globals, logs in, sets the customer and loads its product list. Dispose logs out,
 * closes the listener and undoes the registry entries and host paths that tests wrote.
 * BuildOfflineFolder fills an offline folder through the same calls as the silent install's
 * download stage, and the install tests read the customer and products back from it. Tests with
 * windows pump messages until a frame marks the end of a step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using IxlaVia.Ansichten;
using IxlaVia.Components;
using IxlaVia.Formulare;
using IxlaVia.Function;
using Xunit;
using File = IxlaVia.Components.File;
using Registry = DrataTec.Function.Registry;

namespace Tests
{
    /// <summary>
    /// IxlaVia's install jobs against the VendorServer stand-in, begun behind the product-key check
    /// (which the stand-in always refuses): the customer and session are set as a valid key leaves
    /// them. Download-only through the install window, then the offline read; the silent install from
    /// an offline folder into a temporary target.
    /// </summary>
    public class IxlaInstallTests : IDisposable
    {
        /// <summary>
        /// Per-user key holding the installer's Server value; Dispose deletes the values written
        /// here.
        /// </summary>
        private const string cRegPath = @"SOFTWARE\EvreRel\Installation";
        /// <summary>
        /// Machine key of the host's folders; SetHostPath overwrites values here and records their
        /// old values in AltePfade.
        /// </summary>
        private const string cPfade = @"Software\EvreRel\EVRATIX\5.0\Pfade";
        private readonly HttpListener Listener;
        private readonly string strTemp;
        /// <summary>
        /// Old values of cPfade by name, null where the value didn't exist, so Dispose deletes
        /// those instead of restoring them.
        /// </summary>
        private readonly Dictionary<string, object> AltePfade = new Dictionary<string, object>();

        public IxlaInstallTests()
        {
            // Binding port 0 lets the system choose a free loopback port, and stopping the
            // listener frees that port for the server to bind.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            Listener = VendorServer.Program.Start(port);
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
                key.SetValue("Server", "http://127.0.0.1:" + port + "/");
            // The silent install reads its settings upper-cased: the folders' whole paths are so.
            strTemp = Path.Combine(Path.GetPathRoot(Path.GetTempPath()), "IXLATEST" + Guid.NewGuid().ToString("N").ToUpper()) + "/";
            // Made before its TEMP subfolder, which becomes the installer's temporary folder.
            Directory.CreateDirectory(strTemp);
            // Every test in the process shares these statics, so they are reset here; a leftover
            // error text or offline flag from another test would change the paths the installer
            // takes.
            mVariablen.gDWString = new DrataTec.Function.GString();
            mVariablen.gstrTempInstaller = strTemp + "TEMP/";
            Directory.CreateDirectory(mVariablen.gstrTempInstaller);
            mVariablen.gOfflineInstallation = false;
            mVariablen.gOfflineInstallPath = "";
            mVariablen.gDVD = false;
            mVariablen.gErrorMessage = "";
            // The hash is cleared and then login must succeed against the local listener before
            // any other server call.
            mDatabase.SetServerHash("");
            Assert.Equal(DrataTec.Function.Update.ServerStatus.Success, mDatabase.LoginToServer());
            // Set directly, in the shape a valid product key leaves it.
            mVariablen.gKunde = new Kunde() { ID = 1, KDNR = "70123", Name = "Muster GmbH", ProductKeyID = 1 };
            // Update.GetProductInfo downloads the customer's files below the folder of the customer
            // number that the licence DLL gives on a licensed machine.
            Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "IXLAVIA", "70123"));
            // Loads the product list into gKunde, from which Evratix() later picks.
            Assert.True(mDatabase.GetProductList(1, 1));
        }

        public void Dispose()
        {
            // Logout goes first, while the listener can still answer it.
            mDatabase.LogoutFromServer();
            Listener.Close();
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(cRegPath))
            {
                // false makes a missing value no error, so Dispose also works after tests that
                // never wrote one.
                key.DeleteValue("Server", false);
                key.DeleteValue(mAllgemein.cRegInstallShortcutPathValue, false);
            }
            // Uninstall and App Paths entries are removed under both hives: the window install's
            // entries are checked under the current user, the silent install's under the local
            // machine.
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(mAllgemein.cRegUninstallPath, false);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(mAllgemein.cRegAppPath + "TFMAIN.exe", false);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(mAllgemein.cRegUninstallPath, false);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(mAllgemein.cRegAppPath + "TFMAIN.exe", false);
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(cPfade))
            {
                // Restores each host path SetHostPath replaced and deletes those that didn't exist
                // before.
                foreach (var Wert in AltePfade)
                {
                    if (Wert.Value is null)
                        key.DeleteValue(Wert.Key, false);
                    else
                        key.SetValue(Wert.Key, Wert.Value);
                }
            }
            mVariablen.gKunde = null;
            mVariablen.gOfflineInstallation = false;
            mVariablen.gOfflineInstallPath = "";
            // An IOException, e.g. from a file still open, is ignored and the folder may be left
            // behind.
            try { Directory.Delete(strTemp, true); } catch (IOException) { }
        }

        /// <summary>
        /// Single throws unless the product list holds exactly one product with that name.
        /// </summary>
        private Product Evratix()
        {
            return mVariablen.gKunde.ProductList.Single(p => p.Name == "EVRATIX");
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 60 seconds until the condition holds. On a timeout
        /// it returns silently, so the caller's assertions report the failure.
        /// </summary>
        private static void WaitFor(Func<bool> bDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(60);
            while (!bDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>One of the host's folders (GRetrieveParams' registry paths), made in the temporary folder; Dispose restores the value.</summary>
        private string SetHostPath(string strName, string strFolder)
        {
            // The registry gets a backslash-terminated path while the caller gets a
            // slash-terminated one; both name the same folder.
            Directory.CreateDirectory(strTemp + strFolder);
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(cPfade))
            {
                // GetValue returns null when the value is absent, which Dispose reads as "delete".
                AltePfade[strName] = key.GetValue(strName);
                key.SetValue(strName, strTemp + strFolder + "\\");
            }

            return strTemp + strFolder + "/";
        }

        /// <summary>The offline folder of EVRATIX x86 as the silent install's download stage writes it.</summary>
        private string BuildOfflineFolder()
        {
            Product product = Evratix();
            // Fetches the product's details from the server; on failure the assertion shows the
            // global error text.
            Assert.True(mDatabase.GetProductInfo(new List<Product>() { product }, mVariablen.gKunde), mVariablen.gErrorMessage);
            string strCache = strTemp + "CACHE\\";
            var Files = new List<File>();
            // Fills Files by ref from the folder details of the product's DVDPath.
            mAllgemein.CheckFiles(product, mDatabase.GetFolderSizeDetails(product.DVDPath, true), ref Files, false, true, true);
            // Downloads the listed files into CACHE\ with an empty second list.
            Assert.True(mAllgemein.DownloadFiles(product, strCache, Files, new List<File>(), false));
            // Writes the offline layout into the cache; any error lands in gErrorMessage, which
            // must stay empty.
            mAllgemein.PrepareOfflineInstallation(product, strCache, false);
            Assert.Equal("", mVariablen.gErrorMessage);
            return strCache;
        }

        [Fact]
        public void DownloadOnly_ThenOfflineRead_GivesTheSameProduct()
        {
            Product product = Evratix();
            Assert.True(mDatabase.GetProductInfo(new List<Product>() { product }, mVariablen.gKunde), mVariablen.gErrorMessage);
            string strCache = strTemp + "OFFLINE\\";
            // Kept in the global and cleared in finally, so later tests don't find this window
            // there.
            mVariablen.gfrmMainInstall = new frmMainInstall() { Product = product, Download = true };
            var frm = mVariablen.gfrmMainInstall;
            try
            {
                frm.Show();
                // After Show the window loads its file lists itself; either the component frame or
                // the error frame marks the end of loading.
                WaitFor(() => frm.Controls.OfType<FrameInstallComponent>().Any() || frm.Controls.OfType<FrameInstallError>().Any());
                Assert.Equal("", mVariablen.gErrorMessage);
                // One ALWAYS file, two x64 files and a largest download of 104 bytes: 2×24 plus
                // 2×28.
                Assert.Equal("Setup.ini", Assert.Single(frm.FilesList.Where(f => f.Method == File.Methods.ALWAYS)).SourceObj);
                Assert.Equal(2, frm.FilesListx64.Count);
                Assert.Equal(2 * 24L + 2 * 28L, frm.GetMaxDLSize());

                // The folder chosen in frmSelectPath after "Herunterladen".
                frm.DownloadPath = strCache;
                // Switching to the Download frame starts the download into DownloadPath; Finish or
                // Error marks its end.
                frm.SetFrame(frmMainInstall.Frames.Download, false);
                WaitFor(() => frm.Controls.OfType<FrameInstallFinish>().Any() || frm.Controls.OfType<FrameInstallError>().Any());
                Assert.Equal("", mVariablen.gErrorMessage);
                Assert.True(frm.Controls.OfType<FrameInstallFinish>().Any());
            }
            finally
            {
                frm.Close();
                frm.Dispose();
                mVariablen.gfrmMainInstall = null;
            }

            // Both architectures' folders get their Setup.ini.
            Assert.True(System.IO.File.Exists(strCache + "EVRATIX/Setup.ini"));
            Assert.True(System.IO.File.Exists(strCache + "EVRATIX64/Setup.ini"));
            // The customer read from the folder becomes the global one before the products are
            // read, as on an offline start.
            var kunde = mAllgemein.GetKundeFromCache(strCache);
            Assert.Equal("70123", kunde.KDNR);
            mVariablen.gKunde = kunde;
            Assert.True(mAllgemein.GetProductFromCache(strCache));
            Product offline = mVariablen.gKunde.ProductList.Single(p => p.Name == "EVRATIX");
            Assert.True(mAllgemein.GetProductInfoFromCache(offline, strCache, false));
            // The five fields are compared as arrays, so a mismatch shows all of them at once.
            Assert.Equal(new[] { product.Version, product.CheckFile, product.ProgPath, product.DatPath, product.Beschreibung }, new[] { offline.Version, offline.CheckFile, offline.ProgPath, offline.DatPath, offline.Beschreibung });
            Assert.Equal(product.Bitx86, offline.Bitx86);
            Assert.Equal(product.BitX64, offline.BitX64);
            // Compared through GetFullPath so that mixed / and \ separators don't matter.
            Assert.Equal(Path.GetFullPath(strCache + "EVRATIX"), Path.GetFullPath(offline.DVDPath));
            Assert.Equal(Path.GetFullPath(strCache + "EVRATIX64"), Path.GetFullPath(offline.DVDPathx64));

            // The offline copy lists the same files as the server.
            var Files = new List<File>();
            // With the offline path set, CheckFiles is given no folder details and lists the files
            // of the offline copy.
            mVariablen.gOfflineInstallPath = strCache;
            mAllgemein.CheckFiles(offline, null, ref Files, false, false, true);
            Assert.Equal("", mVariablen.gErrorMessage);
            Assert.Equal(new[] { "%3\\Setup.ini", "%5\\Setup.ini" }, Files.Select(f => f.DestinationObj));
            // Every listed file is 24 bytes, as on the server.
            Assert.All(Files, f => Assert.Equal(24L, f.FileSize));
        }

        /// <summary>
        /// Install from an offline folder through the install window into the host's program and data
        /// folders (GRetrieveParams' registry paths): files, uninstall and App Paths entries, Finish.
        /// </summary>
        [Fact]
        public void InstallWindow_FromOfflineFolder_CopiesFilesWritesRegistryAndFinishes()
        {
            string strCache = BuildOfflineFolder();
            // Program and data folders inside the temp folder, reached through the registry paths
            // the install reads.
            SetHostPath("ProgPfad", "ProgPfad");
            SetHostPath("DatPfad", "DatPfad");
            // Offline mode with the cache as its source; the customer and product list read from
            // the cache replace the server's.
            mVariablen.gOfflineInstallation = true;
            mVariablen.gOfflineInstallPath = strCache;
            mVariablen.gKunde = mAllgemein.GetKundeFromCache(strCache);
            Assert.True(mAllgemein.GetProductFromCache(strCache));
            var frm = new frmMainInstall() { Product = Evratix() };
            try
            {
                frm.Show();
                WaitFor(() => frm.Controls.OfType<FrameInstallComponent>().Any() || frm.Controls.OfType<FrameInstallError>().Any());
                Assert.Equal("", mVariablen.gErrorMessage);
                frm.SetFrame(frmMainInstall.Frames.Download, false);
                // The admin frame is awaited too, so a rights prompt ends the wait early instead
                // of after 60 seconds.
                WaitFor(() => frm.Controls.OfType<FrameInstallFinish>().Any() || frm.Controls.OfType<FrameInstallError>().Any() || frm.Controls.OfType<FrameInstallAdmin>().Any());
                Assert.Equal("", mVariablen.gErrorMessage);
                Assert.True(frm.Controls.OfType<FrameInstallFinish>().Any());

                Assert.True(System.IO.File.Exists(strTemp + "ProgPfad/Setup.ini"));
                Assert.True(System.IO.File.Exists(strTemp + "DatPfad/Setup.ini"));
                // The source copy in the cache is still there after the install.
                Assert.True(System.IO.File.Exists(strCache + "EVRATIX/Setup.ini"));
                Assert.Equal("EVRATIX", Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, mAllgemein.cRegUninstallPath, "DisplayName", false));
                // The App Paths Path is the program folder with the trailing backslash SetHostPath
                // wrote.
                Assert.Equal(strTemp + "ProgPfad\\", Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, mAllgemein.cRegAppPath + "TFMAIN.exe", "Path", false));
            }
            finally
            {
                frm.Close();
                frm.Dispose();
                mVariablen.gfrmMainInstall = null;
            }
        }

        /// <summary>
        /// An older EVRATIX in the host's folders is listed under "Installierte Produkte" from the offline
        /// folder; "Aktualisieren" installs the offline folder's version over it and runs to Finish.
        /// </summary>
        [Fact]
        public void UpdateFromOfflineFolder_ReplacesTheInstalledFiles()
        {
            string strCache = BuildOfflineFolder();
            string strProg = SetHostPath("ProgPfad", "ProgPfad");
            SetHostPath("DatPfad", "DatPfad");
            // The server's ProgPath ("TIFF32" without \) is looked for in the cloud path.
            SetHostPath("CloudPfad", "ProgPfad");
            var Alt = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(new System.CodeDom.Compiler.CompilerParameters() { GenerateExecutable = true, OutputAssembly = strProg + "TFMAIN.exe" }, "[assembly: System.Reflection.AssemblyFileVersion(\"24.0.0.0\")] class P { static void Main() { } }");
            Assert.False(Alt.Errors.HasErrors);
            // Marker content, so the final comparison shows that the file was replaced.
            System.IO.File.WriteAllText(strProg + "Setup.ini", "alt");
            mVariablen.gOfflineInstallation = true;
            mVariablen.gOfflineInstallPath = strCache;
            bool bFinish = false;
            // The assertions follow ShowRepairForm directly, so this timer, ticking in the message
            // loop, moves the install window along: it starts the run on the component frame and
            // closes the window at an end frame.
            var Treiber = new Timer() { Interval = 50 };
            Treiber.Tick += (s, e) =>
            {
                var frm = mVariablen.gfrmMainInstall;
                if (frm is null)
                    return;
                if (frm.Controls.OfType<FrameInstallComponent>().Any())
                    frm.SetFrame(frmMainInstall.Frames.Download, false);
                else if (frm.Controls.OfType<FrameInstallFinish>().Any() || frm.Controls.OfType<FrameInstallError>().Any() || frm.Controls.OfType<FrameInstallAdmin>().Any())
                {
                    // Only Finish counts as success; the error or admin frame ends the run with
                    // bFinish false.
                    bFinish = frm.Controls.OfType<FrameInstallFinish>().Any();
                    frm.Close();
                }
            };
            Treiber.Start();
            mVariablen.gfrmMain = new frmMain();
            try
            {
                mVariablen.gfrmMain.Show();
                // Waits until the installed list is visible.
                WaitFor(() => mVariablen.gfrmMain.Controls.OfType<FrameMainInstalled>().Any(f => f.Visible));
                var Item = mVariablen.gfrmMain.Controls.OfType<FrameMainInstalled>().Single().PLInstalled.Items.Single();
                Assert.Equal("EVRATIX x86", Item.Header);
                Assert.Equal("24.0.0.0", Item.Version);
                Assert.True(Item.Button2Visible);
                // Runs the update for the first item while the timer drives its window.
                mVariablen.gfrmMain.ShowRepairForm(0, true);
                Assert.True(bFinish, mVariablen.gErrorMessage);
                // The program folder's Setup.ini now holds the cache's content instead of the
                // marker.
                Assert.Equal(System.IO.File.ReadAllText(strCache + "EVRATIX/Setup.ini"), System.IO.File.ReadAllText(strProg + "Setup.ini"));
            }
            finally
            {
                // The timer is disposed first, so it stops ticking before the main window closes.
                Treiber.Dispose();
                mVariablen.gfrmMain.Close();
                mVariablen.gfrmMain.Dispose();
                mVariablen.gfrmMain = null;
            }
        }

        /// <summary>
        /// The offline folder as the silent install's download stage writes it, then the install stage
        /// from it into PROGRAMMUNC/DATENUNC with admin rights.
        /// </summary>
        [Fact]
        public void SilentInstall_FromOfflineFolder_CopiesFilesAndWritesRegistry()
        {
            string strCache = BuildOfflineFolder();
            // The constructor's customer is cleared before the silent install runs.
            mVariablen.gKunde = null;

            string strConfig = strTemp + "silent.txt";
            // One KEY:=value setting per line, separated by CRLF: the cache as the source, drive
            // letters, the two UNC targets in the temp folder and the product.
            System.IO.File.WriteAllText(strConfig, "INSTALLLW:=" + strCache + "\r\nPROGRAMMLW:=C\r\nDATENLW:=C\r\nPROGRAMMUNC:=" + strTemp + "PROG\r\nDATENUNC:=" + strTemp + "DATEN\r\nPRODUCT:=EVRATIX\r\nINSTALL:=J\r\nRUNTIMEA:=N");
            Assert.True(mAllgemein.InstallSilent(strConfig, true));

            // Files land in the product's program subfolder below PROGRAMMUNC and its data
            // subfolder below DATENUNC.
            Assert.True(System.IO.File.Exists(strTemp + "PROG/TIFF32/Setup.ini"));
            Assert.True(System.IO.File.Exists(strTemp + "DATEN/EVRATIX/Setup.ini"));
            Assert.Equal("EVRATIX", Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, mAllgemein.cRegUninstallPath, "DisplayName", false));
            Assert.Equal("24.1.0.0", Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, mAllgemein.cRegUninstallPath, "DisplayVersion", false));
            // The App Paths default value is built from the drive letter setting, not from the UNC
            // target.
            Assert.Equal("C:\\TIFF32\\TFMAIN.exe", Registry.GetRegData(Microsoft.Win32.RegistryHive.LocalMachine, mAllgemein.cRegAppPath + "TFMAIN.exe", "", false));
        }

        [Fact]
        public void SilentInstall_WithoutCacheFolder_Fails()
        {
            string strConfig = strTemp + "silent.txt";
            // Without an INSTALLLW line there is no cache folder, so the install fails; a settings
            // file that doesn't exist fails as well.
            System.IO.File.WriteAllText(strConfig, "PROGRAMMLW:=C\r\nDATENLW:=C\r\nINSTALL:=J");
            Assert.False(mAllgemein.InstallSilent(strConfig, true));
            Assert.False(mAllgemein.InstallSilent(strTemp + "fehlt.txt", true));
        }
    }
}
