/*
 * Raises the combo box's change notifications and works out the area inside its current border.
 * Each On...Changed method copies one event delegate to a local variable and invokes it with the
 * control as sender if a handler is attached. Any exception from a handler goes to ErrorF.Show and
 * does not reach the caller. GetClientRectangle picks from Borders the Border that matches the
 * current Mode, then derives the inner rectangle from that border's absolute location and size. On
 * failure it reports through ErrorF.Show and returns Rectangle.Empty.
 */
#region Imports

using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Designer;
using DrataTec.Function;
using DrataTec.Model;
#endregion

namespace DrataTec.Controls
{
    internal partial class AdvancedComboBox : IControl
    {
        #region Event Triggers

        /// <summary>
        /// Invokes FitDropDownImageChangedEvent with this control as sender. Every raiser below
        /// repeats the same steps: a local copy, a null check, the invocation, then catch and
        /// report.
        /// </summary>
        internal void OnFitDropDownImageChanged(EventArgs e)
        {
            try
            {
                // Copying the delegate to a local before the null check keeps the call safe from a
                // NullReferenceException. If a handler is removed between the check and the call,
                // the local still holds the old invocation list.
                EventHandler handler = FitDropDownImageChangedEvent;
                // With no subscribers the delegate is null, and the method returns without doing
                // anything.
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                // A multicast delegate calls its targets in order and stops at the first
                // exception, so a throwing handler skips the handlers after it. The exception is
                // reported here with MessageTyp.Console, and the caller carries on as if the event
                // had completed.
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises TitleAlignChangedEvent. A null delegate means nothing is subscribed, and the call
        /// does nothing.
        /// </summary>
        internal void OnTitleAlignChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = TitleAlignChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises UseDropDownFontChangedEvent. This is a separate event from
        /// DropDownFontChangedEvent below, and each has its own subscribers.
        /// </summary>
        internal void OnUseDropDownFontChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = UseDropDownFontChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownFontChangedEvent through the same copy, check and invoke steps.
        /// </summary>
        internal void OnDropDownFontChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownFontChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownBorderColorChangedEvent. Handler exceptions go to the console report, not
        /// back to the caller of this method.
        /// </summary>
        internal void OnDropDownBorderColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownBorderColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownBaseColorChangedEvent, which is distinct from BaseColorChangedEvent
        /// raised by OnBaseColorChanged.
        /// </summary>
        internal void OnDropDownBaseColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownBaseColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises RoundedAntiAliasingChangedEvent and passes the given EventArgs to every handler
        /// unchanged.
        /// </summary>
        internal void OnRoundedAntiAliasingChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = RoundedAntiAliasingChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises BaseColorChangedEvent. Only handlers attached to this event run; handlers on
        /// DropDownBaseColorChangedEvent are not notified.
        /// </summary>
        internal void OnBaseColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = BaseColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises SplitButtonClickedEvent. Its name marks a click rather than a property change,
        /// but the mechanics match the other raisers.
        /// </summary>
        internal void OnSplitButtonClicked(EventArgs e)
        {
            try
            {
                EventHandler handler = SplitButtonClickedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises SplitButtonChangedEvent, a separate event from SplitButtonClickedEvent above.
        /// </summary>
        internal void OnSplitButtonChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SplitButtonChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ArrowSideChangedEvent; it is independent of ArrowAlignChangedEvent below.
        /// </summary>
        internal void OnArrowSideChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ArrowSideChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ArrowAlignChangedEvent with this control as sender.
        /// </summary>
        internal void OnArrowAlignChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ArrowAlignChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownAlignChangedEvent; a failing handler is reported and does not stop the
        /// caller.
        /// </summary>
        internal void OnDropDownAlignChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownAlignChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownFixedOptionChangedEvent.
        /// </summary>
        internal void OnDropDownFixedOptionChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownFixedOptionChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownCloseOptionChangedEvent.
        /// </summary>
        internal void OnDropDownCloseOptionChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownCloseOptionChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ShowTextChangedEvent.
        /// </summary>
        internal void OnShowTextChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ShowTextChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownOpenedChangedEvent. As with every raiser here, an exception in a handler
        /// does not propagate into the calling method.
        /// </summary>
        internal void OnDropDownOpenedChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownOpenedChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownDescriptionFontColorChangedEvent, which is separate from
        /// DropDownDescriptionFontChangedEvent further down.
        /// </summary>
        internal void OnDropDownDescriptionFontColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownDescriptionFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises TitelTextChangedEvent.
        /// </summary>
        internal void OnTitelTextChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = TitelTextChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises TitelFontChangedEvent.
        /// </summary>
        internal void OnTitelFontChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = TitelFontChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ShowTitelChangedEvent.
        /// </summary>
        internal void OnShowTitelChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ShowTitelChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises AutoDropDownWidthChangedEvent, which is separate from DropDownWidthChangedEvent
        /// further down.
        /// </summary>
        internal void OnAutoDropDownWidthChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = AutoDropDownWidthChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises LoadingFontColorChangedEvent.
        /// </summary>
        internal void OnLoadingFontColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = LoadingFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises LoadingImageChangedEvent.
        /// </summary>
        internal void OnLoadingImageChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = LoadingImageChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises SearchBoxChangedEvent.
        /// </summary>
        internal void OnSearchBoxChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SearchBoxChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownDescriptionFontChangedEvent.
        /// </summary>
        internal void OnDropDownDescriptionFontChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownDescriptionFontChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownHoverFontColorChangedEvent.
        /// </summary>
        internal void OnDropDownHoverFontColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownHoverFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownFontColorChangedEvent; it is independent of the hover and description
        /// colour events.
        /// </summary>
        internal void OnDropDownFontColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownFontColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ShowImageChangedEvent.
        /// </summary>
        internal void OnShowImageChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ShowImageChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownHoverBackColorChangedEvent.
        /// </summary>
        internal void OnDropDownHoverBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownHoverBackColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises SelectedIndexChangedEvent. Handlers run synchronously on the calling thread
        /// before this method returns.
        /// </summary>
        internal void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SelectedIndexChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ValueChangedEvent. It is separate from SelectedIndexChangedEvent, so subscribers
        /// to one are not notified by the other's raiser.
        /// </summary>
        internal void OnValueChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ValueChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownStyleChangedEvent.
        /// </summary>
        internal void OnDropDownStyleChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownStyleChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownHeightChangedEvent.
        /// </summary>
        internal void OnDropDownHeightChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownHeightChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownWidthChangedEvent.
        /// </summary>
        internal void OnDropDownWidthChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownWidthChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises DropDownBackColorChangedEvent.
        /// </summary>
        internal void OnDropDownBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = DropDownBackColorChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises LoadingTextChangedEvent; it is independent of ShowLoadingChangedEvent below.
        /// </summary>
        internal void OnLoadingTextChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = LoadingTextChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        /// <summary>
        /// Raises ShowLoadingChangedEvent, the last of the raisers, with the same catch-and-report
        /// handling.
        /// </summary>
        internal void OnShowLoadingChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ShowLoadingChangedEvent;
                if (handler != null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
       #endregion

        #region Get Controll Rectangles

        /// <summary>
        /// Returns the area inside the border for the current Mode, in the control's own
        /// coordinates. A visible border gives an inset rectangle, and a hidden border gives the
        /// whole control. A null Borders gives 0,0,0,0. An unlisted Mode, a null border entry or an
        /// overflow gives Rectangle.Empty after a report.
        /// </summary>
        private Rectangle GetClientRectangle()
        {
            try
            {
                // Both start at their defaults, so when Borders is null the switch is skipped and
                // the result is a zero-sized rectangle at the origin.
                Point location = default(Point);
                Size size = default(Size);
                Border tempBorder = null;

                if (Borders != null)
                {
                    // HoverArrow reuses the Default border, so hovering the arrow leaves the inner
                    // area as in Default mode. A Mode value not listed here leaves tempBorder
                    // null.
                    switch (this.Mode)
                    {
                        case ComboBoxMode.Default:
                            tempBorder = Borders.Default;
                            break;
                        case ComboBoxMode.Hover:
                            tempBorder = Borders.Hover;
                            break;
                        case ComboBoxMode.Selected:
                            tempBorder = Borders.Selected;
                            break;
                        case ComboBoxMode.SelectedHover:
                            tempBorder = Borders.SelectedHover;
                            break;
                        case ComboBoxMode.HoverArrow:
                            tempBorder = Borders.Default;
                            break;
                    }

                    // A null entry in Borders for the chosen mode, or an unlisted Mode, ends at
                    // the ArgumentNullException below.
                    if (tempBorder != null)
                    {
                        if (tempBorder.Visible)
                        {
                            // The border's absolute location becomes the top-left offset of the
                            // inner rectangle.
                            location = tempBorder.GetAbsoluteLocation();
                            size = tempBorder.GetAbsoluteSize();
                            // Size here is the control's Size property, not the local size, which
                            // first holds the border's absolute size and is then overwritten. For
                            // example, a 200x30 control with a 4x4 border size gives 196x26. On
                            // overflow, checked throws OverflowException, and the catch turns that
                            // into Rectangle.Empty.
                            size = new Size(checked(Size.Width - size.Width), checked(Size.Height - size.Height));
                        }
                        else
                        {
                            // A hidden border takes no space, so the inner area is the full
                            // control area starting at the origin.
                            location = new Point(0, 0);
                            size = this.Size;
                        }
                    }
                    else
                    {
                        // This exception never leaves the method: the catch below reports it and
                        // returns Rectangle.Empty.
                        throw new ArgumentNullException("Border");
                    }
                }

                return new Rectangle(location, size);
            }
            catch (Exception ex)
            {
                // Reported with MessageTyp.DebugConsole, unlike the event raisers, which use
                // MessageTyp.Console.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
            // Reached only after an exception. Callers cannot tell this result from the
            // Borders-null case, since both are all-zero rectangles.
            return Rectangle.Empty;
        }
        #endregion
    }
}
