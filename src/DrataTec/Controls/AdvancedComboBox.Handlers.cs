/*
 * Event handlers for the combo box control. Seven property-changed handlers repaint the control
 * when colour, title or image settings change. DisableInvalidate works as a one-shot skip: if it
 * is set, the handler clears it and does not repaint. Mouse handlers derive Mode from whether the
 * pointer is over the arrow button and whether the drop-down is open (bDropDown), and repaint only
 * when Mode actually changes. A size handler keeps _DropDownWidth equal to the control width while
 * AutoDropDownWidth is on. Every handler catches its exceptions and sends them to ErrorF.Show on
 * the debug console, so errors never escape the event.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


using DrataTec.Constants;
using DrataTec.Designer;
using DrataTec.Function;
using DrataTec.Model;

namespace DrataTec.Controls
{
    partial class AdvancedComboBox : IControl
    {
        /// <summary>
        /// Repaints after a background colour setting changes. For example, if DisableInvalidate is
        /// true and two changes arrive, the first only resets the flag and the second calls
        /// Invalidate.
        /// </summary>
        private void BackColors_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    // Clearing the flag here limits the skip to one notification, so later changes
                    // repaint again.
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    // Passes the project, class and title constants and the caught exception to
                    // ErrorF, with the message type set to the debug console.
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same one-shot skip rule as the background handler, for the arrow background
        /// colours.
        /// </summary>
        private void ArrowBackColors_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same rule for the arrow border colours: this handler and the others share
        /// the single DisableInvalidate flag.
        /// </summary>
        private void ArrowBorderColors_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same rule for the arrow glyph colours.
        /// </summary>
        private void ArrowColors_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same rule for the text colours.
        /// </summary>
        private void TextColors_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same rule when a Title setting changes.
        /// </summary>
        private void Title_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Applies the same rule when an ImageBox setting changes.
        /// </summary>
        private void ImageBox_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DisableInvalidate)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// While the drop-down is open, Mode becomes SelectedHover whether or not the pointer is on
        /// the arrow. When it is closed, Mode is HoverArrow over the button and Hover elsewhere.
        /// </summary>
        private void AdvancedComboBox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // HoverArrow is refreshed on every move, even when Mode stays the same and no
                // repaint follows.
                HoverArrow = MouseOnButton();
                if (HoverArrow)
                {
                    if (bDropDown)
                    {
                        // This comparison guards against repeated repaints: the control is
                        // invalidated only on a Mode transition, not on each mouse-move event.
                        if (!(Mode == ComboBoxMode.SelectedHover))
                        {
                            Mode = ComboBoxMode.SelectedHover;
                            Invalidate();
                        }
                    }
                    else if (!(Mode == ComboBoxMode.HoverArrow))
                    {
                        Mode = ComboBoxMode.HoverArrow;
                        Invalidate();
                    }
                }
                else if (bDropDown)
                {
                    if (!(Mode == ComboBoxMode.SelectedHover))
                    {
                        Mode = ComboBoxMode.SelectedHover;
                        Invalidate();
                    }
                }
                else if (!(Mode == ComboBoxMode.Hover))
                {
                    Mode = ComboBoxMode.Hover;
                    Invalidate();
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// When the pointer leaves with the drop-down open, nothing changes, so the control keeps
        /// its open-state appearance.
        /// </summary>
        private void AdvancedComboBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (!bDropDown)
                {
                    // HoverArrow and HoverID are reset only when Mode is not already Default. A
                    // leave event in the Default state therefore does not repaint.
                    if (Mode != ComboBoxMode.Default)
                    {
                        Mode = ComboBoxMode.Default;
                        HoverArrow = false;
                        HoverID = (-1);
                        Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }

        /// <summary>
        /// Keeps the drop-down as wide as the control. For example, resizing the control to 200
        /// pixels sets _DropDownWidth to 200 while AutoDropDownWidth is true. When it is false, the
        /// stored width is left as it is.
        /// </summary>
        private void AdvancedComboBox_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (AutoDropDownWidth)
                    _DropDownWidth = Size.Width;
            }
            catch (Exception ex)
            {
                {
                    ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                }
            }
        }
    }
}
