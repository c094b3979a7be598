/*
 * Starts the main window in offline mode over a temporary folder, which each test fills with the
 * files of an offline folder, then checks what the window reads into the global customer and which
 * frame it shows. The constructor installs a WinForms synchronization context on the test thread
 * and resets the shared globals; Dispose clears them and deletes the folder. ShowMain creates
 * gfrmMain, pumps messages until a chosen frame is visible and returns it, and CloseMain follows
 * in finally. WriteProductFolder and Product build the product folders and their key:=value
 * product lines.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IxlaVia.Ansichten;
using IxlaVia.Formulare;
using IxlaVia.Function;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IxlaVia's main window with an offline folder chosen in the start window, created as Program
    /// creates it (gfrmMain), under Xvfb.
    /// </summary>
    public class IxlaMainTests : IDisposable
    {
        private readonly string strFolder;

        public IxlaMainTests()
        {
            // Work posted to this context runs while DoEvents pumps on the test thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            strFolder = Path.Combine(Path.GetTempPath(), "IXLAMAIN" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(strFolder);
            mVariablen.gDWString = new DrataTec.Function.GString();
            mVariablen.gstrTempInstaller = strFolder + "/";
            mVariablen.gErrorMessage = "";
            mVariablen.gDVD = false;
            mVariablen.gKunde = null;
            // Offline mode pointed at the test folder, which the main window reads on start.
            mVariablen.gOfflineInstallation = true;
            mVariablen.gOfflineInstallPath = strFolder;
        }

        public void Dispose()
        {
            mVariablen.gOfflineInstallation = false;
            mVariablen.gOfflineInstallPath = "";
            mVariablen.gKunde = null;
            try { Directory.Delete(strFolder, true); } catch (IOException) { }
        }

        /// <summary>The files of one product folder as PrepareOfflineInstallation writes them.</summary>
        private void WriteProductFolder(string strName, string strProduct)
        {
            string strPath = Path.Combine(strFolder, strName);
            Directory.CreateDirectory(strPath);
            // Setup32.001 and TF0003.dll get short marker contents written with Encoding.Default.
            File.WriteAllText(Path.Combine(strPath, "Setup32.001"), "[PCH]", Encoding.Default);
            File.WriteAllText(Path.Combine(strPath, "TF0003.dll"), "MZ", Encoding.Default);
            // Puts a line break after each |, e.g. "Name:=A|Version:=1|" becomes two lines,
            // "Name:=A|" and "Version:=1|", with the trailing break trimmed.
            File.WriteAllText(Path.Combine(strPath, "Setup32.002"), strProduct.Replace("|", "|\r\n").TrimEnd('\r', '\n'), Encoding.Default);
        }

        private static string Product(string strName, string strVersion, string strIcon, string strX64, string strX86)
        {
            // Only name, version, icon and the two architecture flags vary; the other fields are
            // fixed, such as ProgPath TIFF32\ and check file TFMAIN.exe.
            return "Name:=" + strName + "|Beschreibung:=" + strName + " für Tests|Version:=" + strVersion + "|Link:=https://www.beispielsoft.example/" + strName + "|Iconname:=" + strIcon + "|TF0003File:=tf0003.dll|AccessRequired:=|VLCRequired:=|CPPRequired:=|NETRequired:=|CheckFile:=TFMAIN.exe|EngineRequiredx64:=|EngineRequiredx86:=|Bitx64:=" + strX64 + "|Bitx86:=" + strX86 + "|CheckArchitecture:=1|ProgPath:=TIFF32\\|DatPath:=EVRATIX\\|";
        }

        /// <summary>
        /// The same bounded wait: after 60 seconds it returns even if the condition still fails.
        /// </summary>
        private static void WaitFor(Func<bool> bDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(60);
            while (!bDone() && DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Frame is evaluated again on every pass and may return null until the frame exists, which
        /// the is-object check guards. On a timeout the result can be null or hidden.
        /// </summary>
        private static T ShowMain<T>(Func<frmMain, T> Frame) where T : Control
        {
            mVariablen.gfrmMain = new frmMain();
            mVariablen.gfrmMain.Show();
            WaitFor(() => Frame(mVariablen.gfrmMain) is object && Frame(mVariablen.gfrmMain).Visible);
            return Frame(mVariablen.gfrmMain);
        }

        private static void CloseMain()
        {
            // Closed, disposed and cleared, so the next ShowMain starts from null.
            mVariablen.gfrmMain.Close();
            mVariablen.gfrmMain.Dispose();
            mVariablen.gfrmMain = null;
        }

        [Fact]
        public void KeyFrame_OkOnlyWhileTheKeyIsFull()
        {
            var frm = new Form();
            var code = new FrameMainCode();
            frm.Controls.Add(code);
            try
            {
                frm.Show();
                Application.DoEvents();
                // Twenty lowercase characters come back upper-cased in four groups of five joined
                // by dashes.
                code.txtKey.Text = "abcde12345fghij67890";
                Assert.Equal("ABCDE-12345-FGHIJ-67890", code.txtKey.Text);
                // OK appears once the key is complete.
                Assert.True(code.btnOK.Visible);
                // Enter sends the key only while OK is visible.
                code.txtKey.Text = "";
                // Emptying the key hides OK again.
                Assert.False(code.btnOK.Visible);
            }
            finally
            {
                // Disposing the form also disposes the frame it holds.
                frm.Dispose();
            }
        }

        [Fact]
        public void OfflineFolder_IsReadIntoTheCustomerAndListed()
        {
            // A product with both architectures and an icon, and a viewer that is x86 only and has
            // no icon.
            string strEvratix = Product("EVRATIX", "24.1.0.0", "evratix.png", "1", "1");
            string strViewer = Product("PROJEKTVIEWER", "24.0.0.0", "", "0", "1");
            // The x64 and x86 folders hold the same product line; the viewer gets one folder.
            WriteProductFolder("EVRATIX", strEvratix);
            WriteProductFolder("EVRATIX64", strEvratix);
            WriteProductFolder("VIEWER", strViewer);
            // Setup32.003 lists all the products, one per line.
            File.WriteAllText(Path.Combine(strFolder, "Setup32.003"), strEvratix + "\r\n" + strViewer, Encoding.Default);
            // Setup32.004 holds the customer as ;-separated key:=value pairs.
            File.WriteAllText(Path.Combine(strFolder, "Setup32.004"), "ID:=7;KDNR:=70123;NAME:=Muster GmbH", Encoding.Default);
            // The icon named in the product line, saved as a 16x16 PNG in ICONS.
            Directory.CreateDirectory(Path.Combine(strFolder, "ICONS"));
            using (var Icon = new Bitmap(16, 16))
                Icon.Save(Path.Combine(strFolder, "ICONS", "evratix.png"), System.Drawing.Imaging.ImageFormat.Png);

            try
            {
                // On failure the message shows the global error text.
                var Available = ShowMain(f => f.Controls.OfType<FrameMainAvailable>().SingleOrDefault());
                Assert.True(Available.Visible, mVariablen.gErrorMessage);

                Assert.Equal(7, mVariablen.gKunde.ID);
                Assert.Equal("70123", mVariablen.gKunde.KDNR);
                Assert.Equal("Muster GmbH", mVariablen.gKunde.Name);
                var Evratix = mVariablen.gKunde.ProductList.Single(p => p.Name == "EVRATIX");
                // Paths are joined without a trailing separator, and the x64 paths point at the 64
                // folder.
                Assert.Equal(Path.Combine(strFolder, "EVRATIX"), Evratix.DVDPath);
                Assert.Equal(Path.Combine(strFolder, "EVRATIX64"), Evratix.DVDPathx64);
                Assert.Equal(Path.Combine(strFolder, "EVRATIX64", "Setup32.001"), Evratix.PCHFilex64Path);
                Assert.Equal("24.1.0.0", Evratix.Version);
                Assert.Equal("TIFF32\\", Evratix.ProgPath);

                var Items = Available.PLAvailable.Items;
                // Headers are sorted before the comparison, so the list's own order doesn't
                // matter.
                Assert.Equal(new[] { "EVRATIX", "PROJEKTVIEWER" }, Items.Select(i => i.Header).OrderBy(h => h));
                var Item = Items.Single(i => i.Header == "EVRATIX");
                Assert.Equal("24.1.0.0", Item.Version);
                Assert.NotNull(Item.Image);
                // The two-architecture product offers x64 on its first button and x86 on its
                // second, with no third.
                Assert.Contains("x64", Item.Button1Text);
                Assert.Contains("x86", Item.Button2Text);
                Assert.True(Item.Button2Visible && Item.Button2Enabled);
                Assert.False(Item.Button3Visible);
                var Viewer = Items.Single(i => i.Header == "PROJEKTVIEWER");
                // The x86-only viewer shows just its first button.
                Assert.True(Viewer.Button1Visible);
                Assert.False(Viewer.Button2Visible);

                // Nothing is installed here: the installed list holds the notice alone.
                mVariablen.gfrmMain.SetFrame(frmMain.Frames.Installed);
                var Installed = mVariablen.gfrmMain.Controls.OfType<FrameMainInstalled>().Single();
                Assert.Equal("Es wurden keine EVRATIX Produkte auf dem Rechner gefunden.", Assert.Single(Installed.PLInstalled.Items).Header);
            }
            finally
            {
                CloseMain();
            }
        }

        /// <summary>
        /// An installed product (its check file in the program path) is listed under "Installierte
        /// Produkte"; its button "Details" opens the details window over the shadow of the main
        /// window, with the product's name, version and paths and no error box (user32's SetParent
        /// and GetSystemMetrics answer through stubs/user32).
        /// </summary>
        [Fact]
        public void InstalledProduct_DetailsShowItsNameVersionAndPaths()
        {
            string strAlpha = Product("ALPHA", "1.1.0.0", "", "0", "1");
            WriteProductFolder("ALPHA", strAlpha);
            File.WriteAllText(Path.Combine(strFolder, "Setup32.003"), strAlpha, Encoding.Default);
            File.WriteAllText(Path.Combine(strFolder, "Setup32.004"), "ID:=7;KDNR:=70123;NAME:=Muster GmbH", Encoding.Default);
            // The trailing backslash matches what the registry values and the details window show.
            string strProg = Path.Combine(strFolder, "Prog") + "\\";
            string strDat = Path.Combine(strFolder, "Dat") + "\\";
            Directory.CreateDirectory(strProg);
            Directory.CreateDirectory(strDat);
            // The check file TFMAIN.exe: a 32-bit assembly with the file version 1.0.0.0.
            File.Copy(typeof(IxlaMainTests).Assembly.Location, strProg + "TFMAIN.exe");
            const string cPfade = @"Software\EvreRel\EVRATIX\5.0\Pfade";
            var Alt = new Dictionary<string, object>();
            // The old values are kept in Alt and restored in finally; null means the value was
            // absent.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(cPfade))
            {
                Alt["ProgPfad"] = key.GetValue("ProgPfad");
                Alt["DatPfad"] = key.GetValue("DatPfad");
                key.SetValue("ProgPfad", strProg);
                key.SetValue("DatPfad", strDat);
            }

            var Boxes = new List<string>();
            // Closes any message box that opens and records its title, so a box can't block the
            // wait and the test can assert that none appeared.
            var BoxWatch = new System.Windows.Forms.Timer { Interval = 50 };
            BoxWatch.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Boxes.Add(form.Text);
                        form.Close();
                    }
            };
            BoxWatch.Start();
            try
            {
                var Installed = ShowMain(f => f.Controls.OfType<FrameMainInstalled>().SingleOrDefault());
                var Item = Assert.Single(Installed.PLInstalled.Items);
                Assert.Equal("Details", Item.Button1Text);
                // The list is painted before the click point is taken from its first button
                // rectangle.
                Installed.PLInstalled.Refresh();
                var Button = Item.ButtonRectangles[0];
                // OnMouseClick is protected, so it is invoked through reflection at the center of
                // the Details button; e.g. a rectangle at 300,10 sized 80x24 gives 340,22.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(Installed.PLInstalled, new object[] { new MouseEventArgs(MouseButtons.Left, 1, Button.X + Button.Width / 2, Button.Y + Button.Height / 2, 0) });
                WaitFor(() => Application.OpenForms.OfType<frmMainInstalledDetails>().Any(f => f.Visible));
                Application.DoEvents();

                var Details = Application.OpenForms.OfType<frmMainInstalledDetails>().Single();
                Assert.True(mVariablen.gfrmMainShadow.Visible);
                Assert.Equal("ALPHA x86", Details.lblName.Text);
                Assert.Equal("1.0.0.0 (neuste 1.1.0.0)", Details.txtVersion.Text);
                Assert.Equal(strProg, Details.txtProgrammpfad.Text);
                Assert.Equal(strDat, Details.txtDatenpfad.Text);
                Assert.Equal("Update verfügbar", Details.txtStatus.Text);
                // No message box opened along the way.
                Assert.Empty(Boxes);
                Details.Close();
            }
            finally
            {
                // The timer is disposed before the windows close; the host paths are then
                // restored.
                BoxWatch.Dispose();
                CloseMain();
                using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(cPfade))
                    foreach (var Wert in Alt)
                        if (Wert.Value is null)
                            key.DeleteValue(Wert.Key, false);
                        else
                            key.SetValue(Wert.Key, Wert.Value);
            }
        }

        [Fact]
        public void OfflineFolderWithoutItsFiles_ShowsTheError()
        {
            // A folder holding only an unrelated file has neither a customer nor products.
            File.WriteAllText(Path.Combine(strFolder, "Liesmich.txt"), "", Encoding.Default);
            try
            {
                var Error = ShowMain(f => f.Controls.OfType<FrameMainError>().SingleOrDefault());
                Assert.True(Error.Visible);
                Assert.Null(mVariablen.gKunde);
                // The error text names the folder that was read.
                Assert.Contains(strFolder, Error.lblText.Text);
                // The available frame exists but stays hidden.
                Assert.False(mVariablen.gfrmMain.Controls.OfType<FrameMainAvailable>().Single().Visible);
            }
            finally
            {
                CloseMain();
            }
        }

        [Fact]
        public void OfflineFolderWithoutProducts_ShowsTheError()
        {
            // Only the customer file, with no product list.
            File.WriteAllText(Path.Combine(strFolder, "Setup32.004"), "ID:=7;KDNR:=70123;NAME:=Muster GmbH", Encoding.Default);
            try
            {
                var Error = ShowMain(f => f.Controls.OfType<FrameMainError>().SingleOrDefault());
                Assert.True(Error.Visible);
                Assert.Contains("keine Produkte", Error.lblText.Text);
            }
            finally
            {
                CloseMain();
            }
        }
    }
}
