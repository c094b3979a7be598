/*
 * Raises the menu's style, item-width and item-padding change events and works out the rectangle
 * left for content inside the border. Each method catches its own exceptions and reports them
 * through ErrorF to the debug console, so callers never see a throw from here.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Controls.AdvancedMenu
{
    internal partial class AdvancedMenu : Model.IControl
    {
        internal void OnStyleChanged(EventArgs e)
        {
            try
            {
                // Copying the delegate to a local first means a handler removed between the null
                // check and the call cannot cause a null invocation.
                EventHandler EH = StyleChangedEvent;
                if (EH != null)
                {
                    EH(this, e);
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by subscribers end up here too, so one failing handler is
                // logged instead of reaching the code that raised the event.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        internal void OnItemWideChanged(EventArgs e)
        {
            try
            {
                EventHandler EH = ItemWideChangedEvent;
                if (EH != null)
                {
                    EH(this, e);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        internal void OnItemPaddingChanged(EventArgs e)
        {
            try
            {
                EventHandler EH = ItemPaddingChangedEvent;
                if (EH != null)
                {
                    EH(this, e);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        private Rectangle GetClientRectangle()
        {
            try
            {
                Point Location;
                Size Size;

                if (Border != null)
                {
                    if (Border.Visible)
                    {
                        Location = Border.GetAbsoluteLocation();
                        Size = Border.GetAbsoluteSize();
                        // The border's absolute size is subtracted from the control's size, so a
                        // 200x100 control with a 10x10 result gives 190x90.
                        Size = new Size(this.Size.Width - Size.Width, this.Size.Height - Size.Height);
                    }
                    else
                    {
                        // With the border hidden, the client area is the whole control, starting
                        // at its top-left corner.
                        Location = new Point(0, 0);
                        Size = this.Size;
                    }
                }
                else
                {
                    // A missing border is thrown so that it goes through the same error reporting
                    // as any other failure.
                    throw new ArgumentNullException(nameof(Border));
                }
                return new Rectangle(Location, Size);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
            // Only reached after an exception has been reported; callers receive an empty
            // rectangle.
            return Rectangle.Empty;

        }
    }
}
