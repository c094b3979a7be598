/*
 * Adds a ClickThrough option to a ToolStrip so a click on it can act on an item even when its
 * window is not active. When ClickThrough is true, WndProc lets base handling run first and then
 * changes a WM_MOUSEACTIVATE result of MA_ACTIVATEANDEAT to MA_ACTIVATE. The window is still
 * activated, but the click is no longer discarded. Setting the property raises
 * ClickThroughChanged, and errors are reported through ErrorF and swallowed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Constants.Native.Structs;
using DrataTec.Function;
using static DrataTec.Constants.Native.User32;

namespace DrataTec.Controls
{
    internal class AdvancedToolStrip : ToolStrip
    {
        /// <summary>
        /// ClickThrough is off by default, so the standard ToolStrip activation behaviour applies.
        /// </summary>
        private bool _ClickThrough = false;

        [DefaultValue(false)]
        [Browsable(true)]
        [Category("Verhalten")]
        [Description("Bestimmt einen Wert, der angibt, ob das Steuerelement trotzdem klickbar ist, auch wenn der Fokus nicht auf die Komponente liegt.")]
        [ReadOnly(false)]
        [NotifyParentProperty(true)]
        public bool ClickThrough
        {
            get
            {
                return _ClickThrough;
            }

            set
            {
                _ClickThrough = value;
                // The event is raised on every assignment, even when the value is unchanged, and
                // its event arguments are null.
                OnClickThroughChanged(null);
            }
        }

        [Browsable(true)]
        [ReadOnly(false)]
        public event EventHandler ClickThroughChanged;
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedToolStrip";
        private const string cTitle = "Contoso-EVRATIX";

        public AdvancedToolStrip()
        {
            try
            {
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Raises ClickThroughChanged if any handler is attached; an exception from a handler is
        /// reported to the console.
        /// </summary>
        internal void OnClickThroughChanged(EventArgs e)
        {
            try
            {
                ClickThroughChanged?.Invoke(this, e);

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // Base handling runs first because the check below inspects the Result it
                // produces.
                base.WndProc(ref m);

                // Wenn die Eigenscahft ClickThroug True ist, wird der Fensterhandel bei MOUSEACTIVATE von 2 auf 1 gesetzt.
                if (ClickThrough && m.Msg == (int)Win32Messages.WM_MOUSEACTIVATE && m.Result == new IntPtr(MA_ACTIVATEANDEAT))
                {
                    // MA_ACTIVATE activates the window and passes the mouse message on, whereas
                    // MA_ACTIVATEANDEAT would discard the click that activated it.
                    m.Result = new IntPtr(MA_ACTIVATE);
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
