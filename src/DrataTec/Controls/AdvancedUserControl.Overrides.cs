/*
 * Gives a Windows Forms user control optional rounded-corner painting, touch events built from
 * Win32 pointer messages, click-through activation and a switch that stops automatic scrolling to
 * a focused child. Both constructors set the backing fields declared in AdvancedUserControl.cs and
 * subscribe to the control's own Disposed event, so a disposed control can detach itself from a
 * FramePanel parent. WndProc turns pointer messages into calls to the TouchDown, TouchUp and
 * TouchMove raisers. OnPaint reads the rounded-corner properties on every repaint, which is why
 * their setters only need to call Invalidate. Exceptions caught here are shown through ErrorF.Show
 * as a message box and are not rethrown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()] 
    internal partial class AdvancedUserControl : UserControl
    {
        #region "Ereignisprozeduren"
        /// <summary>
        /// Assigns the fields directly rather than through the properties, so construction raises
        /// no Changed events and calls no Invalidate; ParentObject starts as null.
        /// </summary>
        public AdvancedUserControl()
        {
            // Lets the control remove itself from a FramePanel parent when it is disposed; see
            // AdvancedUserControl_Disposed.
            Disposed += AdvancedUserControl_Disposed;

            _ClickThrough = false;
            _RoundedCorners = false;
            _RoundedCornersDiamater = 15;
            _RoundedBorder = false;
            _RoundedBorderColor = Color.LightGray;
            _BaseColor = Color.Transparent;
            _DisableScrollToContent = false;
            _ParentObject = null;
            _ParentDisposing = false;

            // While FirstDesignMode is true, IsDesignMode is worked out live, and _IsDesignMode is
            // ignored until something assigns the property.
            FirstDesignMode = true;
            _IsDesignMode = false;
            _MaximumSize = new Size(0, 0);

            try
            {
                // If InitializeComponent throws, the error is shown and construction still
                // completes, with OptimizedDoubleBuffer left unset.
                InitializeComponent();

                // Paints into an off-screen buffer before showing it, which cuts flicker from the
                // full-rectangle fills in OnPaint.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// Sets the same defaults as the parameterless constructor, except that ParentObject takes
        /// frmParent; keep both in step with the DefaultValue attributes.
        /// </summary>
        public AdvancedUserControl(object frmParent)
        {
            Disposed += AdvancedUserControl_Disposed;

            _ClickThrough = false;
            _RoundedCorners = false;
            _RoundedCornersDiamater = 15;
            _RoundedBorder = false;
            _RoundedBorderColor = Color.LightGray;
            _BaseColor = Color.Transparent;
            _DisableScrollToContent = false;
            // This is the only difference from the parameterless constructor; assigning the field
            // directly skips ParentObjectChanged and Invalidate.
            _ParentObject = frmParent;
            _ParentDisposing = false;

            FirstDesignMode = true;
            _IsDesignMode = false;
            _MaximumSize = new Size(0, 0);

            try
            {
                InitializeComponent();

                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        #region "Event_UserControl"
        #region "Control"
        /// <summary>
        /// Runs when the control is disposed. Unless ParentDisposing is set, it asks a parent whose
        /// exact type is FramePanel to remove this control. A subclass of FramePanel does not
        /// match, because the runtime types are compared. The call is also skipped when that panel
        /// is disposing itself, and parents of any other type are left untouched.
        /// </summary>
        public void AdvancedUserControl_Disposed(Object sender, EventArgs e)
        {
            try
            {
                if (!ParentDisposing)
                {
                    if (Parent != null)
                    {
                        if (Parent.GetType().Equals(typeof(FramePanel)))
                        {
                            FramePanel cFramePanel = (FramePanel)Parent;

                            if (!cFramePanel.Disposing)
                            {
                                cFramePanel.RemoveItem(this);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }
        #endregion
        #region "Physical"
        /// <summary>
        /// Turns pointer down, up and update messages into touch events and then passes every
        /// message on to the base handler, so normal mouse and pointer handling still runs after
        /// the touch subscribers.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case DrataTec.Constants.Native.User32.WM_POINTERDOWN:
                        {
                            // The pointer id is the low word of wParam. If GetPointerInfo fails,
                            // no touch event is raised, but the base handler still gets the
                            // message.
                            int iPointerId = DrataTec.Constants.Native.User32.ConvertLoWord((long)m.WParam);
                            DrataTec.Constants.Native.User32.POINTER_INFO pPointer = new DrataTec.Constants.Native.User32.POINTER_INFO();

                            if (DrataTec.Constants.Native.User32.GetPointerInfo(iPointerId, ref pPointer))
                            {
                                // The pointer location is in screen pixels and becomes client
                                // coordinates in a one-click left-button MouseEventArgs. For
                                // example, a touch at screen (500,300) on a control whose client
                                // origin is at screen (400,200) gives (100,100).
                                Point pPoint = PointToClient(pPointer.PtPixelLocation);
                                MouseEventArgs mee = new MouseEventArgs(MouseButtons.Left, 1, pPoint.X, pPoint.Y, 0);

                                OnTouchDown(mee, new DrataTec.Constants.TouchEventArgs(pPointer));
                            }

                            base.WndProc(ref m);
                            break;
                        }
                    case DrataTec.Constants.Native.User32.WM_POINTERUP:
                        {
                            int iPointerId = DrataTec.Constants.Native.User32.ConvertLoWord((long)m.WParam);
                            DrataTec.Constants.Native.User32.POINTER_INFO pPointer = new DrataTec.Constants.Native.User32.POINTER_INFO();

                            if (DrataTec.Constants.Native.User32.GetPointerInfo(iPointerId, ref pPointer))
                            {
                                Point pPoint = PointToClient(pPointer.PtPixelLocation);
                                MouseEventArgs mee = new MouseEventArgs(MouseButtons.Left, 1, pPoint.X, pPoint.Y, 0);

                                OnTouchUp(mee, new DrataTec.Constants.TouchEventArgs(pPointer));
                            }

                            base.WndProc(ref m);
                            break;
                        }
                    case DrataTec.Constants.Native.User32.WM_POINTERUPDATE:
                        {
                            int iPointerId = DrataTec.Constants.Native.User32.ConvertLoWord((long)m.WParam);
                            DrataTec.Constants.Native.User32.POINTER_INFO pPointer = new DrataTec.Constants.Native.User32.POINTER_INFO();

                            if (DrataTec.Constants.Native.User32.GetPointerInfo(iPointerId, ref pPointer))
                            {
                                Point pPoint = PointToClient(pPointer.PtPixelLocation);
                                MouseEventArgs mee = new MouseEventArgs(MouseButtons.Left, 1, pPoint.X, pPoint.Y, 0);

                                OnTouchMove(mee, new DrataTec.Constants.TouchEventArgs(pPointer));
                            }

                            base.WndProc(ref m);
                            break;
                        }
                    default:
                        base.WndProc(ref m);
                        break;
                }

                // This runs after base.WndProc because the base handler fills m.Result for
                // WM_MOUSEACTIVATE. Changing activate-and-eat to activate lets the click that
                // activates an inactive window reach the control instead of being discarded.
                if (ClickThrough)
                {
                    if ((m.Msg == DrataTec.Constants.Native.User32.WM_MOUSEACTIVATE) && (m.Result == new IntPtr(DrataTec.Constants.Native.User32.MA_ACTIVATEANDEAT)))
                    {
                        m.Result = new IntPtr(DrataTec.Constants.Native.User32.MA_ACTIVATE);
                    }
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }
        #endregion
        #region "Graphics"
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }

        /// <summary>
        /// With RoundedCorners, the whole rectangle is first filled with BaseColor (skipped when it
        /// equals Color.Transparent), so the corner areas outside the rounded shape show that
        /// color. The rounded shape is then filled with BackColor and outlined when RoundedBorder
        /// is set. Without RoundedCorners, the whole rectangle is filled with BackColor.
        /// base.OnPaint runs last so Paint subscribers draw on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                if (RoundedCorners)
                {
                    if (!BaseColor.Equals(Color.Transparent))
                    {
                        using (SolidBrush bBrush = new SolidBrush(BaseColor))
                        {
                            e.Graphics.FillRectangle(bBrush, new Rectangle(0, 0, Size.Width, Size.Height));
                        }
                    }

                    using (SolidBrush bBrush = new SolidBrush(BackColor))
                    {
                        // Size is used rather than ClientSize, so the shape covers the control's
                        // outer bounds; RoundedCornersDiamater is passed to the helper unchanged.
                        DrataTec.Function.Graphic.FillRoundedRectangle(e.Graphics, new Rectangle(0, 0, Size.Width, Size.Height), RoundedCornersDiamater, bBrush);
                    }

                    if (RoundedBorder)
                    {
                        using (Pen pPen = new Pen(RoundedBorderColor))
                        {
                            DrataTec.Function.Graphic.DrawRoundedRectangle(e.Graphics, new Rectangle(0, 0, Size.Width, Size.Height), RoundedCornersDiamater, pPen);
                        }
                    }
                }
                else
                {
                    using (SolidBrush bBrush = new SolidBrush(BackColor))
                    {
                        e.Graphics.FillRectangle(bBrush, new Rectangle(0, 0, Size.Width, Size.Height));
                    }
                }

                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }
        }
        #endregion
        #region "ScrollPanel"
        /// <summary>
        /// The framework calls this when a child gets focus. Returning the current
        /// AutoScrollPosition keeps the view where it is instead of scrolling the child into view.
        /// If an exception is caught, the default point (0,0) is returned.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            Point pScrollControl = default(Point);

            try
            {
                if (DisableScrollToContent)
                {
                    pScrollControl = AutoScrollPosition;
                }
                else
                {
                    pScrollControl = base.ScrollToControl(activeControl);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-Suite");
            }

            return pScrollControl;
        }

        #endregion
        #region "Style"
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint the control and its descendants bottom to top with
        /// double buffering. The flag is added only outside the designer, judged by the base
        /// DesignMode and not by IsDesignMode. CreateParams is read when the window handle is
        /// created, so the flag applies from that point.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;

                if (!DesignMode)
                {
                    cp.ExStyle |= 0x02000000;// WS_EX_COMPOSITED
                }

                return cp;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
