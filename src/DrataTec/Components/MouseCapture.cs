/*
 * Watches the mouse messages of the calling thread's message loop through a WinForms message
 * filter and turns them into MouseEventArgs raised on this object's own events. StartFiltering
 * registers the instance with Application and StopFiltering removes it. While it is registered,
 * PreFilterMessage runs for each message the loop dispatches. It picks the handled ones by number,
 * unpacks the position from LParam and invokes the stored handlers that match. No message is ever
 * consumed, and any exception is reported through ErrorF.Show and swallowed.
 */
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DrataTec.Components
{
    /// <summary>
    /// Under code access security, callers that link to this class must hold unmanaged-code
    /// permission.
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    internal class MouseCapture : IMessageFilter
    {
        /// <summary>
        /// These names are passed to ErrorF.Show so that a reported exception names this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "MouseCapture";
        private IMessageFilter OldFilter;

        /// <summary>
        /// The private delegate fields hold the handler lists behind the public events below and
        /// are hidden from the debugger's variable views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseClickEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseDoubleClickEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseWheelEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseDownEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseUpEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private MouseEventHandler MouseMoveEvent;

        [DllImport("ole32.dll", EntryPoint = "CoRegisterMessageFilter")]
        private static extern int CoRegisterMessageFilter(IMessageFilter lpMessageFilter, out IMessageFilter lplpMessageFilter);

        /// <summary>
        /// Each event's accessors combine or remove handlers on its backing field. A handler added
        /// twice runs twice, and removing one that was never added leaves the field unchanged.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseClick
        {
            add { MouseClickEvent += value; }
            remove { MouseClickEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseDoubleClick
        {
            add { MouseDoubleClickEvent += value; }
            remove { MouseDoubleClickEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseWheel
        {
            add { MouseWheelEvent += value; }
            remove { MouseWheelEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseDown
        {
            add { MouseDownEvent += value; }
            remove { MouseDownEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseUp
        {
            add { MouseUpEvent += value; }
            remove { MouseUpEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event MouseEventHandler MouseMove
        {
            add { MouseMoveEvent += value; }
            remove { MouseMoveEvent -= value; }
        }

        /// <summary>
        /// Message numbers not listed in the switch fall through untouched.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    // A press here raises MouseClick before MouseDown, so click handlers run on
                    // the press and not on the release. Both events report the left button with
                    // one click and zero delta.
                    case 513:
                    {
                        // Point(int) takes X from the low 16 bits and Y from the high 16 bits, so
                        // an LParam of 0x00320064 gives X 100 and Y 50.
                        Point point = new Point((int) m.LParam);
                        // The field is read once into a local so the handler list cannot turn null
                        // between the null check and the call.
                        MouseEventHandler mouseClickEvent = this.MouseClickEvent;
                        mouseClickEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        MouseEventHandler mouseDownEvent = this.MouseDownEvent;
                        mouseDownEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        break;
                    }

                    // Only MouseUp is raised here, and MouseClick is not.
                    case 514:
                    {
                        Point point = new Point((int) m.LParam);
                        MouseEventHandler mouseUpEvent = this.MouseUpEvent;
                        mouseUpEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        break;
                    }

                    case 515:
                    {
                        Point point = new Point((int) m.LParam);
                        MouseEventHandler mouseDoubleClickEvent = this.MouseDoubleClickEvent;
                        mouseDoubleClickEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        break;
                    }

                    // This case raises MouseClick with the right button but never MouseDown, so
                    // MouseDown handlers only ever see left-button presses.
                    case 516:
                    {
                        Point point = new Point((int) m.LParam);
                        MouseEventHandler mouseClickEvent = this.MouseClickEvent;
                        mouseClickEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0));
                        break;
                    }

                    case 518:
                    {
                        Point point = new Point((int) m.LParam);
                        MouseEventHandler mouseDoubleClickEvent = this.MouseDoubleClickEvent;
                        mouseDoubleClickEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0));
                        break;
                    }

                    // Moves always report the left button, whether or not any button is held.
                    case 512:
                    {
                        Point point = new Point((int) m.LParam);
                        MouseEventHandler mouseMoveEvent = this.MouseMoveEvent;
                        mouseMoveEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                        break;
                    }

                    case 522:
                    {
                        Point point = new Point((int) m.LParam);
                        // The wheel message carries screen coordinates; the other messages give
                        // them in the window's client area.
                        Control control = Control.FromHandle(m.HWnd);
                        // If the handle belongs to no WinForms control, the point stays in screen
                        // coordinates.
                        if (control != null)
                            point = control.PointToClient(point);
                        // The value User32.ConvertHiWord returns for WParam becomes the event's
                        // Delta.
                        int delta = User32.ConvertHiWord((long) m.WParam);
                        MouseEventHandler mouseWheelEvent = this.MouseWheelEvent;
                        // Wheel events are reported with the middle button and one click.
                        mouseWheelEvent?.Invoke(this, new MouseEventArgs(MouseButtons.Middle, 1, point.X, point.Y, delta));
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in the VB runtime's error state, shown as a message
                // box, and then cleared, so it never reaches the message loop.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-STATION");
                ProjectData.ClearProjectError();
            }
            // Returning false lets every message, handled or not, continue on to its window.
            return false;
        }

        /// <summary>
        /// Removing the instance before adding it keeps repeated calls from leaving it in the
        /// filter list twice, which would raise each event more than once per message.
        /// </summary>
        public void StartFiltering()
        {
            try
            {
                StopFiltering();
                Application.AddMessageFilter(this);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-STATION");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// After this call PreFilterMessage is no longer invoked, but the subscribed handlers stay
        /// attached and fire again once StartFiltering is called.
        /// </summary>
        public void StopFiltering()
        {
            try
            {
                Application.RemoveMessageFilter(this);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-STATION");
                ProjectData.ClearProjectError();
            }
        }
    }
}
