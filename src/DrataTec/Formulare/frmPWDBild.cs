using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Anmeldung mit Bild: dieselbe Prüfung wie frmPWDlg, links das Firmenlogo. Ob Systemrechte
    /// verlangt werden, bestimmt MAllgemein.gbLoginSystem, wie der letzte Aufrufer es gesetzt hat.
    /// </summary>
    internal class frmPWDBild : frmPWDlg
    {
        public frmPWDBild()
        {
            const int iBreite = 110;
            ClientSize = new Size(ClientSize.Width + iBreite, ClientSize.Height);
            foreach (Control ctl in Controls)
                ctl.Left += iBreite;
            PictureBox picLogo = new PictureBox { Name = "picLogo", Location = new Point(8, 10), Size = new Size(iBreite - 16, 110), SizeMode = PictureBoxSizeMode.Zoom, Image = My.Resources.Resources.SK_Logo_LRand };
            Controls.Add(picLogo);
        }
    }
}
