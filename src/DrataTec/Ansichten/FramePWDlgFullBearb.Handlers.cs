/*
 * Handles the input events of the menu frame. Each time the frame becomes visible it rebuilds and
 * checks the entry lists. On load it selects the first menu item, and on resize it lays the
 * controls out again. A menu click, or Return on the selected item, passes that item's name and
 * image to ShowDetailForm. The back and exit buttons raise BearbReturned or BearbOpened, and Up
 * and Down move the selection and scroll it into view. Every handler catches its own exceptions
 * and reports them through ErrorF rather than letting them reach the form.
 */
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Controls.AdvancedMenu;
using DrataTec.Function;
using DrataTec.My;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace DrataTec.Ansichten
{
    internal partial class FramePWDlgFullBearb
    {
        private const string cProjectName = "DrataTec.Ansichten";
        /// <summary>
        /// Also used as the control's Name in InitializeComponent.
        /// </summary>
        private const string cClassName = "FramePWDlgFullBearb";
        private const string cMacro = "OBRODEXBeiWechsel";
        /// <summary>
        /// Owning form, assigned in the constructor after InitializeComponent; it is still null
        /// during the layout pass that InitializeComponent triggers.
        /// </summary>
        private Formulare.frmPWDlgFull frmParent;

        private void FramePWDlgFullBearb_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    // Runs on every show, so the lists are rebuilt and checked again each time.
                    // ABSFuellen runs last, so its decision on the AMIABS item overrides the one
                    // from PruefeBearbeitersysteme, and it appends to the listABS that
                    // InterneListeFuellen has just reset.
                    InterneListeFuellen();
                    PruefeBearbeitersysteme();
                    ABSFuellen();
                    // When the parent is changing the system, the back button is hidden and the
                    // title moves to its spot.
                    if (frmParent.ChangeBearbSys == true)
                    {
                        btnBack.Visible = false;
                        lblTitel.Location = btnBack.Location;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void FramePWDlgFullBearb_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is the first item in designer order, AMIAbwasser.
                AdvancedMenu.SelectedItem = 0;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void FramePWDlgFullBearb_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                CheckSizeAndLocation();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        // Menüeinträge
        private void AdvancedMenu_ItemClicked(object sender, AdvancedMenuItemEventArgs e, MouseEventArgs Mouse)
        {
            try
            {
                // The event's ID is the item index as text; ProcessCmdKey builds it the same way
                // from SelectedItem when Return is pressed.
                AdvancedMenuItem tgi = AdvancedMenu.Items[Conversions.ToInteger(e.ID)];
                ShowDetailForm(tgi.Name, tgi.Image);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void AdvancedMenu_SelectedItemChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            try
            {
                OnBearbReturned(null);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        private void btnBeenden_Click(object sender, EventArgs e)
        {
            try
            {
                // The marker BEENDEN with an empty macro goes out through the same BearbOpened
                // event used to open a system, so subscribers tell the two apart by
                // Bearbeitersystem.
                Bearbeitersystem = "BEENDEN";
                BearbeiterMacro = "";
                OnBearbOpened(null);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only Up and Down report true. Return and Backspace run their action and still return
            // false, and every other key goes to the base implementation.
            bool Res = default;
            try
            {
                if (keyData == Keys.Up | keyData == Keys.Down)
                {
                    // Occurs when Up and Down is pressed
                    if (keyData == Keys.Up)
                    {
                        // Moving up stops at index 0. If the newly selected item starts above the
                        // visible area, its negative Y is added to the scroll value, so Y -20
                        // scrolls up by 20.
                        if (AdvancedMenu.SelectedItem - 1 >= 0)
                        {
                            AdvancedMenu.SelectedItem -= 1;
                            if (AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentLocation.Y < 0)
                            {
                                AdvancedMenu.VScroll.Value += AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentLocation.Y;
                            }
                        }
                    }
                    else if (keyData == Keys.Down)
                    {
                        if (AdvancedMenu.SelectedItem + 1 < AdvancedMenu.Items.Count)
                        {
                            AdvancedMenu.SelectedItem += 1;
                            // Scrolls down just far enough to show the item's bottom edge. For
                            // example, an item at Y 250 with height 35 in a 272-high bar ends at
                            // 285, so Value grows by 13.
                            if (AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentLocation.Y + AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentSize.Height > AdvancedMenu.VScroll.Height)
                            {
                                AdvancedMenu.VScroll.Value += AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentLocation.Y + AdvancedMenu.Items[AdvancedMenu.SelectedItem].CurrentSize.Height - AdvancedMenu.VScroll.Height;
                            }
                        }
                    }
                    Res = true;
                }
                else if (keyData == Keys.Return)
                {
                    // The no-selection value -1 and disabled items are ignored.
                    if (AdvancedMenu.SelectedItem > -1)
                        if (AdvancedMenu.Items[AdvancedMenu.SelectedItem].Enabled)
                            AdvancedMenu_ItemClicked(AdvancedMenu.Items[AdvancedMenu.SelectedItem], new AdvancedMenuItemEventArgs(Conversions.ToString(AdvancedMenu.SelectedItem)), null);
                }
                else if (keyData == Keys.Back)
                {
                    // Backspace acts like the back button only while that button is shown, so not
                    // after the ChangeBearbSys case has hidden it.
                    if (btnBack.Visible)
                        btnBack_Click(btnBack, new System.EventArgs());
                }
                else
                    Res = base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }

            return Res;
        }

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                const int WM_NCHITTEST = 0x84;
                const int HTTRANSPARENT = -1;
                switch (m.Msg)
                {
                    case WM_NCHITTEST:
                        {
                            // WM_NCHITTEST is answered with HTTRANSPARENT and returns before
                            // base.WndProc, so Windows treats the frame's own surface as
                            // transparent to the mouse and passes those hits to the window beneath
                            // in the same thread. All other messages reach the base handler.
                            m.Result = (IntPtr)HTTRANSPARENT;
                            return;
                        }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "XY-EVRATIX");
            }

            base.WndProc(ref m);
        }
    }
}
