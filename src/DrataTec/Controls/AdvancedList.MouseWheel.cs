/*
 * Turns each mouse-wheel event on the list into one step of the vertical scroll bar, ignoring how
 * far the wheel turned, and sends any exception to the shared error display.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using MD = DrataTec.Designer;
using C = DrataTec.Constants;
using M = DrataTec.Model;
using F = DrataTec.Function;
using DrataTec.Controls;


namespace DrataTec.Controls
{
    partial class AdvancedList : M.IPanel
    {

        #region "PrivateMethodes"

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            try
            {
                base.OnMouseWheel(e);
                if (VScroll.Visible)
                {
                    // Positive Delta scrolls up; a Delta of zero falls into the else branch and
                    // scrolls down.
                    if (e.Delta > 0)
                    {
                        // checked turns an int overflow into an exception, which the catch
                        // reports.
                        VScroll.Value = checked(VScroll.Value - VScroll.ValueChange);
                    }
                    else
                    {
                        VScroll.Value = checked(VScroll.Value + VScroll.ValueChange);
                    }
                }
            }
            #region "Error"
            catch (Exception ex)
            {
                F.ErrorF.Show(C.MessageTyp.MessageBox, cProjectName, cClassName, F.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
            #endregion
        }
        #endregion
    }
}
