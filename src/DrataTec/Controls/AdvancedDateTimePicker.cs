/*
 * Extends the Windows Forms date-time picker so that a configurable Border component is drawn over
 * the whole window, including the non-client frame. Initialize creates the border once and
 * invalidates the control whenever a border property changes. WndProc takes over non-client
 * painting by sending erase, print and paint messages to the control itself, and then draws the
 * border on a device context for the whole window. After a normal paint it draws the border again.
 * Each method catches its own exceptions and reports them through ErrorF with the project, class
 * and calling-method names instead of rethrowing.
 */
using Microsoft.VisualBasic.CompilerServices;
#pragma warning disable
namespace DrataTec.Controls{
    internal class AdvancedDateTimePicker : global::System.Windows.Forms.DateTimePicker
    {

        /// <summary>
        /// Initialize handles its own exceptions, so this catch only sees failures that escape it,
        /// and unlike the other methods it reports them as a message box rather than to the debug
        /// console.
        /// </summary>
        public AdvancedDateTimePicker()
        {
            try
            {
                Initialize();
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        private void Initialize()
        {
            try
            {
                // Double buffering, with all painting done in WM_PAINT, keeps the picker from
                // flickering while the border is redrawn after every paint.
                SetStyle(global::System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(global::System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);

                // The border object is created only here; because the Border setter is private,
                // callers can change its properties but never replace it.
                Border = new global::DrataTec.Components.Border(false);
                if (Border is object)
                {
                    Border.DrawMode = global::DrataTec.Constants.DrawMode.None;
                    Border.RemoveDesignerProperties = new[] { "DisableColor" };
                    // Any border property change invalidates the control, which leads back into
                    // WndProc, where the border is redrawn.
                    Border.PropertyChanged += Border_PropertyChanged;
                }
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Asks the control to render its client area into the device context of a temporary
        /// Graphics; the handle is released before the Graphics is disposed, which is the order
        /// GetHdc requires.
        /// </summary>
        private void SendPrintClientMsg()
        {
            try
            {
                global::System.Drawing.Graphics g = CreateGraphics();
                var hDc = g.GetHdc();
                global::DrataTec.Constants.Native.User32.SendMessage(Handle, WM_PRINTCLIENT, hDc, global::System.IntPtr.Zero);
                g.ReleaseHdc(hDc);
                g.Dispose();
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        private void DrawBorder(global::System.Drawing.Graphics g)
        {
            try
            {
                // The outermost ring is first overpainted in BackColor, using Width-1 and Height-1
                // because DrawRectangle covers one pixel beyond its size; a 120x22 control gets an
                // outline from (0,0) to (119,21).
                using (var backgroundPen = new global::System.Drawing.Pen(BackColor))
                    g.DrawRectangle(backgroundPen, new global::System.Drawing.Rectangle(0, 0, Size.Width - 1, Size.Height - 1));
                // Border.Draw then paints over the full control size, so whatever it draws ends up
                // on top of the background ring.
                Border.Draw(this, new global::System.Drawing.Rectangle(0, 0, Size.Width, Size.Height + 0), g, global::DrataTec.Constants.DrawMode.None);
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        private void Border_PropertyChanged(object sender, global::System.EventArgs e)
        {
            try
            {
                Invalidate();
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        protected override void WndProc(ref global::System.Windows.Forms.Message m)
        {
            try
            {
                var hDc = global::System.IntPtr.Zero;
                global::System.Drawing.Graphics g = null;
                switch (m.Msg)
                {
                    // Non-client paint is handled here without calling base, so the default frame
                    // is never drawn, and the custom border takes its place.
                    case WM_NCPAINT:
                        {
                            // GetWindowDC covers the whole window including the frame, so (0,0) in
                            // DrawBorder is the outer corner of the window, not the client origin.
                            hDc = global::DrataTec.Constants.Native.User32.GetWindowDC(m.HWnd);
                            g = global::System.Drawing.Graphics.FromHdc(hDc);

                            // Erase, print and paint come first, and the border comes last so that
                            // the client rendering cannot cover it.
                            global::DrataTec.Constants.Native.User32.SendMessage(Handle, WM_ERASEBKGND, hDc, global::System.IntPtr.Zero);
                            SendPrintClientMsg();
                            global::DrataTec.Constants.Native.User32.SendMessage(Handle, WM_PAINT, global::System.IntPtr.Zero, global::System.IntPtr.Zero);
                            DrawBorder(g);

                            // A result of 1 marks the message as handled; the window DC must be
                            // released and the Graphics disposed, or each non-client paint leaks a
                            // device context.
                            m.Result = new global::System.IntPtr(1);
                            global::DrataTec.Constants.Native.User32.ReleaseDC(m.HWnd, hDc);
                            g.Dispose();

                            break;
                        }
                    case WM_PAINT:
                        {
                            // The picker paints itself first and the border is drawn afterwards,
                            // because the normal paint would otherwise draw over it.
                            base.WndProc(ref m);
                            hDc = global::DrataTec.Constants.Native.User32.GetWindowDC(m.HWnd);
                            g = global::System.Drawing.Graphics.FromHdc(hDc);
                            DrawBorder(g);
                            global::DrataTec.Constants.Native.User32.ReleaseDC(m.HWnd, hDc);
                            g.Dispose();
                            break;
                        }

                    default:
                        {
                            global::System.Console.WriteLine(m.ToString());
                            base.WndProc(ref m);
                            break;
                        }
                }
            }
            catch (global::System.Exception ex)
            {
                ProjectData.SetProjectError(ex);
                global::DrataTec.Function.ErrorF.Show(global::DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, global::DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cErrorSource);
                ProjectData.ClearProjectError();
            }
        }

        private global::DrataTec.Components.Border _Border;

        /// <summary>
        /// Content serialisation makes the designer write out the border's individual properties
        /// instead of assigning a new object, which fits the private setter.
        /// </summary>
        [global::System.ComponentModel.RefreshProperties(global::System.ComponentModel.RefreshProperties.All)]
        [global::System.ComponentModel.ReadOnly(false)]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        [global::System.ComponentModel.Category("Layout")]
        [global::System.ComponentModel.Description("Bestimmt den Rahmen um das Steuerelement.")]
        [global::System.ComponentModel.NotifyParentProperty(true)]
        public global::DrataTec.Components.Border Border
        {
            get
            {
                return _Border;
            }

            private set
            {
                _Border = value;
            }
        }

        /// <summary>
        /// Standard Win32 message identifiers used by the WndProc switch and by the messages the
        /// control sends to itself.
        /// </summary>
        private const int WM_PAINT = 0x000F;
        private const int WM_ERASEBKGND = 0x0014;
        private const int WM_NCPAINT = 0x0085;
        private const int WM_PRINTCLIENT = 0x0318;

        /// <summary>
        /// Identification passed to ErrorF with every exception report from this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedDateTimePicker";
        private const string cErrorSource = "EXAMPLE-PC";
    }
}
