using System.Linq;
using System.Windows.Forms;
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
    }
}
