/*
 * Listens to pointer messages on the calling thread's message loop through a WinForms message
 * filter. It raises touch events that carry both a MouseEventArgs and a TouchEventArgs built from
 * the same pointer data. For each handled message, PreFilterMessage takes a pointer id from WParam
 * and asks User32.GetPointerInfo for that pointer's state, invoking handlers only when the call
 * succeeds. StartFiltering and StopFiltering add the instance to and remove it from Application's
 * filter list. No message is ever consumed, and exceptions are shown through ErrorF.Show and
 * swallowed.
 */
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Security.Permissions;
using System.Windows.Forms;

namespace DrataTec.Components
{
    /// <summary>
    /// Under code access security, callers that link to this class must hold unmanaged-code
    /// permission.
    /// </summary>
    [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
    internal class TouchCapture : IMessageFilter
    {
        /// <summary>
        /// These names identify this class in reports made through ErrorF.Show.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "TouchCapture";

        /// <summary>
        /// The private delegate fields back the public events below and are hidden from the
        /// debugger's variable views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TouchEventHandler TouchClickEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TouchEventHandler TouchDownEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TouchEventHandler TouchUpEvent;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TouchEventHandler TouchMoveEvent;

        /// <summary>
        /// Each event's accessors combine or remove handlers on its backing field, so a handler
        /// added twice runs twice per message.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        public event TouchEventHandler TouchClick
        {
            add { TouchClickEvent += value; }
            remove { TouchClickEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event TouchEventHandler TouchDown
        {
            add { TouchDownEvent += value; }
            remove { TouchDownEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event TouchEventHandler TouchUp
        {
            add { TouchUpEvent += value; }
            remove { TouchUpEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event TouchEventHandler TouchMove
        {
            add { TouchMoveEvent += value; }
            remove { TouchMoveEvent -= value; }
        }

        public bool PreFilterMessage(ref Message m)
        {
            // Whatever path is taken, result is set to false just before returning.
            bool result;
            try
            {
                switch (m.Msg)
                {
                    // This message raises TouchDown only.
                    case 582:
                    {
                        // The pointer id is what User32.ConvertLoWord returns for WParam.
                        int pointerID = User32.ConvertLoWord((long)m.WParam);
                        // The struct starts zeroed and is filled in by GetPointerInfo through the
                        // ref parameter.
                        User32.POINTER_INFO pi = default;
                        // When the pointer state cannot be read, no event is raised. The break
                        // only leaves the switch, and the method still returns false.
                        if (!User32.GetPointerInfo(pointerID, ref pi))
                        {
                            result = false;
                            break;
                        }
                        // The position comes from PtPixelLocation and is reported as a left-button
                        // press with one click and zero delta.
                        MouseEventArgs prgMouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, pi.PtPixelLocation.X, pi.PtPixelLocation.Y, 0);
                        TouchEventArgs prgTouchEventArgs = new TouchEventArgs(pi);
                        TouchEventHandler handler = TouchDownEvent;
                        handler?.Invoke(this, prgMouseEventArgs, prgTouchEventArgs);
                        break;
                    }

                    // TouchUp handlers run first, and TouchClick handlers then receive the same
                    // two argument objects, so a click always follows a release.
                    case 583:
                    {
                        int pointerID = User32.ConvertLoWord((long)m.WParam);
                        User32.POINTER_INFO pi = default;
                        if (!User32.GetPointerInfo(pointerID, ref pi))
                        {
                            result = false;
                            break;
                        }
                        MouseEventArgs prgMouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, pi.PtPixelLocation.X, pi.PtPixelLocation.Y, 0);
                        TouchEventArgs prgTouchEventArgs = new TouchEventArgs(pi);
                        TouchEventHandler handler = TouchUpEvent;
                        handler?.Invoke(this, prgMouseEventArgs, prgTouchEventArgs);
                        handler = TouchClickEvent;
                        handler?.Invoke(this, prgMouseEventArgs, prgTouchEventArgs);
                        break;
                    }

                    // This message raises TouchMove only, again reported as the left button.
                    case 581:
                    {
                        int pointerID = User32.ConvertLoWord((long)m.WParam);
                        User32.POINTER_INFO pi = default;
                        if (!User32.GetPointerInfo(pointerID, ref pi))
                        {
                            result = false;
                            break;
                        }
                        MouseEventArgs prgMouseEventArgs = new MouseEventArgs(MouseButtons.Left, 1, pi.PtPixelLocation.X, pi.PtPixelLocation.Y, 0);
                        TouchEventArgs prgTouchEventArgs = new TouchEventArgs(pi);
                        TouchEventHandler handler = TouchMoveEvent;
                        handler?.Invoke(this, prgMouseEventArgs, prgTouchEventArgs);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is recorded in the VB runtime's error state, shown as a message
                // box, and cleared, so the message loop never sees it.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-STATION");
                ProjectData.ClearProjectError();
            }
            // Returning false passes every message on to its window, so the filter only listens.
            result = false;
            return result;
        }

        /// <summary>
        /// Removing the instance first keeps repeated calls from registering it twice and doubling
        /// every event.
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
        /// Handlers stay subscribed after this call and fire again once filtering restarts.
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
