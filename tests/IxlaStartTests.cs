using System;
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
                Application.DoEvents();
                var info = frm.Controls.OfType<FrameStartInfo>().Single();
                Assert.True(info.Visible);
                Assert.False(frm.btnOK.Enabled);
                Assert.False(frm.btnOfflineInstallation.Enabled);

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
                frm.Close();
                frm.Dispose();
                mVariablen.gfrmStart = null;
                mVariablen.gForceClose = false;
            }
        }

        [Fact]
        public void ProxyDialogSavesWhatTheNextStartReads()
        {
            string strDir = MAllgemein.dwRP.tfProgPfad;
            if (!Directory.Exists(strDir))
                strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxlaVia");
            string strFile = Path.Combine(strDir.TrimEnd('\\'), "proxyv2_" + Environment.UserName + ".txt");
            string strBackup = File.Exists(strFile) ? File.ReadAllText(strFile) : null;
            var gProxy = mVariablen.gProxy;
            var frm = new frmVerbindungseinstellungen();
            try
            {
                File.Delete(strFile);
                mVariablen.gProxy = new Proxy2();
                mVariablen.gProxy.Read();
                frm.Show();
                Application.DoEvents();
                frm.rbManuell.Checked = true;
                frm.txtServer.Text = "http://proxy.local";
                frm.txtPort.Text = "3128";
                frm.btnSpeichern.PerformClick();

                var read = new Proxy2();
                read.Read();
                Assert.Equal(Proxy2.ProxyTyp.Manuell, read.Typ);
                Assert.Equal("http://proxy.local", read.Server);
                Assert.Equal("3128", read.Port);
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
    }
}
