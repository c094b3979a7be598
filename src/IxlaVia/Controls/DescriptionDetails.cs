/*
 * A white panel with a bold header label above a gray description label. Header and Description
 * read and write the labels' Text directly. On every resize both labels stretch to the width minus
 * 10-pixel margins on each side, and the description fills the height left below its fixed top of
 * 55.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;

namespace IxlaVia.Controls
{
    /// <summary>
    /// Beschreibung einer optionalen Komponente: Überschrift und Text. Sie steht im Installations-
    /// fenster an der Stelle der InstallationDetails, solange eine Komponente ausgewählt ist.
    /// </summary>
    internal class DescriptionDetails : UserControl
    {
        private const string cProjectName = "IxlaVia.Controls";
        private const string cClassName = "DescriptionDetails";

        private readonly Label lblHeader;
        private readonly Label lblDescription;

        public DescriptionDetails()
        {
            BackColor = Color.White;
            // The header has a fixed 40-pixel height, and only its width follows the panel. The
            // description has no size until the first SizeChanged.
            lblHeader = new Label() { Font = new Font("Segoe UI semibold", 10f), AutoSize = false, Location = new Point(10, 10), Size = new Size(230, 40) };
            lblDescription = new Label() { Font = new Font("Segoe UI", 9f), ForeColor = Color.Gray, AutoSize = false, Location = new Point(10, 55) };
            Controls.Add(lblHeader);
            Controls.Add(lblDescription);
            SizeChanged += DescriptionDetails_SizeChanged;
        }

        public string Header
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        public string Description
        {
            get { return lblDescription.Text; }
            set { lblDescription.Text = value; }
        }

        private void DescriptionDetails_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Math.Max keeps the sizes at zero or above when the panel is narrower than the
                // margins. For example, a 300x200 client area gives a header width of 280 and a
                // description of 280x135 (200 − 55 − 10).
                lblHeader.Width = Math.Max(0, ClientSize.Width - 20);
                lblDescription.Size = new Size(Math.Max(0, ClientSize.Width - 20), Math.Max(0, ClientSize.Height - lblDescription.Top - 10));
            }
            catch (Exception ex)
            {
                // Layout errors go only to the debug console.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
