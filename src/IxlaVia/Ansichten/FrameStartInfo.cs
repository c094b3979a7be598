/*
 * Drives the start page's introduction and license consent. On load it attaches a link target to
 * the privacy label, and a click on either link opens its target through Process.Start. The
 * license checkbox decides whether the shared start form's OK and offline-install buttons are
 * enabled. The designer's property setters subscribe these handlers, so they move with whatever
 * control instance is assigned. Each handler catches its own exceptions and reports them through
 * ErrorF.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using DrataTec.Function;
using IxlaVia.Function;

namespace IxlaVia.Ansichten
{
    public partial class FrameStartInfo
    {
        public FrameStartInfo() : base()
        {
            Load += FrameStartInfo_Load;
            InitializeComponent();
        }

        private const string cProjectName = (nameof(IxlaVia) + "." + nameof(IxlaVia.Ansichten));
        private const string cClassName = nameof(FrameStartInfo);

        /// <summary>
        /// Clears the link list and adds one link with start 56 and length 20, which covers
        /// characters 56 to 75. This matches the designer's LinkArea. The target is stored in
        /// LinkData so the click handler can read it back.
        /// </summary>
        private void LinkTextAnpassen()
        {
            try
            {
                lblText4.Links.Clear();
                var Index = lblText4.Links.Add(56, 20);
                Index.LinkData = "https://www.installer-vendor.example/lizenzvertrag";
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void FrameStartInfo_Load(object sender, EventArgs e)
        {
            try
            {
                LinkTextAnpassen();
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void lblText4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("START", $"Schaltfläche \"Datenschutzerklärung\" wurde betätigt.");
                // Opens whatever target LinkTextAnpassen stored in the clicked link's LinkData,
                // rather than a fixed string.
                Process.Start(e.Link.LinkData.ToString());
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void chBoxLizenz_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both buttons follow the checkbox: checked enables them and unchecked disables
                // them again. The start form is reached through mVariablen.gfrmStart, so it has to
                // be assigned before the box changes. Otherwise the access throws, and the catch
                // below reports it to the debug console.
                if (chBoxLizenz.Checked)
                {
                    mVariablen.gfrmStart.btnOfflineInstallation.Enabled = true;
                    mVariablen.gfrmStart.btnOK.Enabled = true;
                }
                else
                {
                    mVariablen.gfrmStart.btnOfflineInstallation.Enabled = false;
                    mVariablen.gfrmStart.btnOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void lblEULA_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                mAllgemein.WriteProtLine("START", $"Schaltfläche \"Lizenzbedingungen\" wurde betätigt.");
                // Unlike the privacy link, this target is fixed here and is not read from
                // LinkData.
                Process.Start("https://www.installer-vendor.example/lizenzvertrag");
            }
            catch (Exception ex)
            {
                ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
