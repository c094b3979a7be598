/*
 * Drives IxlaVia's Windows Forms windows in the test process, and the program itself once as a
 * child process. The start window's licence checkbox must turn the OK and offline buttons on and
 * off. The visible direct-child buttons of four forms must fit in their client area. The proxy
 * dialog's settings must survive a save and a fresh read. The executable run with a COPY argument
 * must copy itself over an older file. The tests share static fields in mVariablen (gfrmStart,
 * gForceClose, gProxy) and restore them in finally, which relies on TestSetup turning off parallel
 * runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrataTec.Function;
using IxlaVia.Ansichten;
using IxlaVia.Formulare;
using IxlaVia.Function;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IxlaVia's start window, created as Program's start creates it (gfrmStart), under Xvfb.
    /// </summary>
    public class IxlaStartTests
    {
        [Fact]
        public void OkWaitsForTheLicenceAgreement()
        {
            mVariablen.gForceClose = false;
            mVariablen.gfrmStart = new frmStart();
            var frm = mVariablen.gfrmStart;
            try
            {
                frm.Show();
                // Handles queued window messages, such as the Shown event, before any control
                // state is checked.
                Application.DoEvents();
                // Single fails if the form has zero FrameStartInfo controls or more than one among
                // its direct children; nested controls are not searched.
                var info = frm.Controls.OfType<FrameStartInfo>().Single();
                Assert.True(info.Visible);
                Assert.False(frm.btnOK.Enabled);
                Assert.False(frm.btnOfflineInstallation.Enabled);

                // Setting Checked raises CheckedChanged at once, so the button states can be
                // asserted without another DoEvents.
                info.chBoxLizenz.Checked = true;
                Assert.True(frm.btnOK.Enabled);
                Assert.True(frm.btnOfflineInstallation.Enabled);

                info.chBoxLizenz.Checked = false;
                Assert.False(frm.btnOK.Enabled);
            }
            finally
            {
                // Without gForceClose, closing asks whether to quit (a message box).
                mVariablen.gForceClose = true;
                // After Close and Dispose, both shared fields go back to their defaults so the
                // next test starts from the same state.
                frm.Close();
                frm.Dispose();
                mVariablen.gfrmStart = null;
                mVariablen.gForceClose = false;
            }
        }

        [Fact]
        public void ButtonsLieInsideTheirWindowsAndCanBeSeen()
        {
            // Stays true for the whole test because frmStart is one of the four forms closed in
            // finally.
            mVariablen.gForceClose = true;
            // The proxy dialog shows the proxy settings that the start read (Program.Main).
            var gProxy = mVariablen.gProxy;
            // A new Proxy2 that is never Read replaces the shared one, so the dialog does not
            // depend on what another test left behind; the original goes back in finally.
            mVariablen.gProxy = new Proxy2();
            // The forms are built before try so finally can close each one; the two
            // frmVerbindungseinstellungen come from different namespaces.
            var forms = new Form[] { new frmStart(), new frmVerbindungseinstellungen(), new DrataTec.Formulare.frmSelectPath(), new DrataTec.Formulare.frmVerbindungseinstellungen() };
            try
            {
                foreach (Form frm in forms)
                {
                    frm.Show();
                    Application.DoEvents();
                    // Only direct children of the form are checked, since Bounds are relative to
                    // the parent. Example: a button at X=300 with width 80 has Right 380 and fails
                    // if ClientSize.Width is 375.
                    foreach (Control button in frm.Controls.Cast<Control>().Where(c => c.Visible && (c is ButtonBase || c is DrataTec.Controls.AdvancedButton)))
                        Assert.True(button.Right <= frm.ClientSize.Width && button.Bottom <= frm.ClientSize.Height, frm.Name + "." + button.Name + " " + button.Bounds + " outside " + frm.ClientSize);
                }
                // The proxy button shows only its image, the placeholder.
                Assert.Equal(255, IxlaVia.My.Resources.Resources.Proxy_20.GetPixel(8, 8).A);
            }
            finally
            {
                foreach (Form frm in forms)
                {
                    frm.Close();
                    frm.Dispose();
                }
                mVariablen.gForceClose = false;
                mVariablen.gProxy = gProxy;
            }
        }

        [Fact]
        public void ProxyDialogSavesWhatTheNextStartReads()
        {
            string strDir = MAllgemein.dwRP.tfProgPfad;
            if (!Directory.Exists(strDir))
                strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxlaVia");
            // TrimEnd drops a trailing backslash; on Mono that is not a path separator, so
            // Path.Combine would otherwise keep it inside the name.
            string strFile = Path.Combine(strDir.TrimEnd('\\'), "proxyv2_" + Environment.UserName + ".txt");
            // Null means no file existed, and finally then deletes the file again instead of
            // rewriting it.
            string strBackup = File.Exists(strFile) ? File.ReadAllText(strFile) : null;
            var gProxy = mVariablen.gProxy;
            var frm = new frmVerbindungseinstellungen();
            try
            {
                File.Delete(strFile);
                mVariablen.gProxy = new Proxy2();
                // Reads with the file deleted, so the dialog starts from whatever Proxy2 gives
                // when nothing is saved.
                mVariablen.gProxy.Read();
                frm.Show();
                Application.DoEvents();
                frm.rbManuell.Checked = true;
                frm.txtServer.Text = "http://proxy.local";
                frm.txtPort.Text = "3128";
                frm.txtBenutzername.Text = "anna";
                frm.txtPasswort.Text = "ge;heim|:=1";
                // PerformClick runs the save handler synchronously, so the file exists by the next
                // line.
                frm.btnSpeichern.PerformClick();
                // The saved file must not hold the password's text as it was typed.
                Assert.DoesNotContain("ge;heim", File.ReadAllText(strFile));

                // A second, independent Proxy2 reads the file as the next start would and must
                // return the exact password, punctuation included.
                var read = new Proxy2();
                read.Read();
                Assert.Equal(Proxy2.ProxyTyp.Manuell, read.Typ);
                Assert.Equal("http://proxy.local", read.Server);
                Assert.Equal("3128", read.Port);
                Assert.Equal("ge;heim|:=1", read.Password);
            }
            finally
            {
                frm.Dispose();
                mVariablen.gProxy = gProxy;
                if (strBackup == null)
                    File.Delete(strFile);
                else
                    File.WriteAllText(strFile, strBackup);
            }
        }

        [Fact]
        public void TheNewInstallerRunsAloneAndCopiesItselfOverTheOld()
        {
            // The self-update copies IxlaVia.exe alone into the temp folder and restarts it with
            // COPY:=Y;COPYPATH:=<the old installer>; SILENT:= with a missing file keeps it without a window.
            string strDir = Path.Combine(Path.GetTempPath(), "IxlaViaUpdate" + Guid.NewGuid().ToString("N"));
            // A Guid in the folder name keeps each run apart from leftovers of earlier runs.
            string strExe = Path.Combine(strDir, "IxlaVia.exe");
            string strOld = Path.Combine(strDir, "alt", "IxlaVia.exe");
            Directory.CreateDirectory(Path.GetDirectoryName(strOld));
            try
            {
                // The assembly that holds mVariablen is the IxlaVia executable, copied alone as
                // the self-update does.
                File.Copy(typeof(mVariablen).Assembly.Location, strExe);
                File.WriteAllText(strOld, "alt");
                // The whole argument string is passed as one quoted argument; UseShellExecute must
                // be false for the environment variables below to apply.
                var psi = new ProcessStartInfo("mono", "\"" + strExe + "\" \"COPY:=Y;COPYPATH:=" + strOld + ";SILENT:=" + Path.Combine(strDir, "fehlt.txt") + "\"") { UseShellExecute = false };
                // On Mono, TMPDIR sets the child's temp path, which keeps its temp files in the
                // folder deleted in finally.
                psi.EnvironmentVariables["TMPDIR"] = strDir;
                using (var p = Process.Start(psi))
                    Assert.True(p.WaitForExit(60000));
                // Byte equality proves the three-byte "alt" file was replaced by the whole
                // executable.
                Assert.Equal(File.ReadAllBytes(strExe), File.ReadAllBytes(strOld));
            }
            finally
            {
                Directory.Delete(strDir, true);
            }
        }
    }
}
