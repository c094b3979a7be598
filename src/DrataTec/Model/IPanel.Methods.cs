/*
 * Partial body of IPanel, a WinForms Panel that paints its own background, optionally with rounded
 * corners, and raises its own change events. OnPaint calls Draw, which applies DrawSettings, runs
 * the CheckSize hooks and then DrawBackColor; the result depends on design-time and ancestor state
 * read through the GetParent and GetDesign helpers. Each method catches its own exceptions and
 * reports them through ErrorF. Most go to the debug console, but the constructor,
 * CheckSize(Graphics) and WndProc show a message box. WndProc can make the panel invisible to
 * hit-testing or stop a click from being eaten on activation.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Model
{
    public partial class IPanel : Panel
    {

        /// <summary>
        /// Initialize runs from the constructor, so a derived panel's override sets its styles and
        /// defaults before the first paint.
        /// </summary>
        public IPanel()
        {
            // A failure in Initialize, including one from a derived override, is shown in a
            // message box rather than thrown, so the panel is still constructed even if some
            // styles were not applied.
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnPropertyChanged(EventArgs e)
        {
            // Shares the raising logic in IControl.RaiseEvent; cClassName is passed so failures
            // are attributed to this class.
            IControl.RaiseEvent(this, PropertyChangedEvent, e, cClassName);
        }

        internal void OnSendMouseMoveToParentChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, SendMouseMoveToParentChangedEvent, e, cClassName);
        }

        internal void OnClickThroughChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, ClickThroughChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, RoundedCornersChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersSidesChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, RoundedCornersSidesChangedEvent, e, cClassName);
        }

        internal void OnRoundedCornersDiamaterChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, RoundedCornersDiamaterChangedEvent, e, cClassName);
        }

        /// <summary>
        /// Hides Control.OnVisibleChanged like the other raisers here: only the Visible setter
        /// reaches it, and it raises the panel's own VisibleChanged.
        /// </summary>
        internal new void OnVisibleChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, VisibleChangedEvent, e, cClassName);
        }

        /// <summary>
        /// Raised from the parent's Paint, with the parent's PaintEventArgs.
        /// </summary>
        internal void OnParentPaint(PaintEventArgs e)
        {
            IControl.RaiseEvent(this, ParentPaintEvent, e, cClassName);
        }

        /// <summary>
        /// The panel paints itself through Draw; Paint subscribers run after it and draw on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                // Draw receives the panel itself as sender, so in DrawBackColor the
                // sender-is-Parent branch is not taken on this path and BackColor is used.
                Draw(this, e.ClipRectangle, e);
                // base.OnPaint raises Paint only after Draw, so handlers paint over the
                // background; swapping the two lines would let the fill cover their drawing.
                base.OnPaint(e);
            }
            catch (Exception ex)
            {
                // A painting error is only logged, so a faulty paint does not throw out of
                // WM_PAINT and repeat on every repaint.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
        internal void OnUseParentBackColorChanged(EventArgs e)
        {
            IControl.RaiseEvent(this, UseParentBackColorChangedEvent, e, cClassName);
        }

        internal void OnDisableColorChanged(EventArgs e)
        {
            try
            {
                // The delegate is copied into a local so the null check and the call use the same
                // snapshot, even if a handler unsubscribes in between.
                EventHandler eventHandler = this.DisableColorChangedEvent;
                // Handler exceptions are caught below and logged, so one failing subscriber does
                // not reach the code that changed the property.
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnEnabledChanged(EventArgs e)
        {
            try
            {
                // The name matches Control's virtual OnEnabledChanged, so this declaration hides
                // it: WinForms' own calls still reach the base method, and this one runs only when
                // called through an IPanel reference.
                EventHandler eventHandler = this.EnabledChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnMouseClickEnabledChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.MouseClickEnabledChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnPaddingChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.PaddingChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnDrawingParentChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.DrawingParentChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnDrawModeChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.DrawModeChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnSizeChanged(EventArgs e)
        {
            try
            {
                // Like OnEnabledChanged, this hides Control.OnSizeChanged, so layout-driven size
                // changes do not pass through here unless it is called explicitly.
                EventHandler eventHandler = this.SizeChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnBackColorChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.BackColorChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnAutoScrollChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.AutoScrollChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnAutoScrollMarginChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.AutoScrollMarginChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnAutoScrollMinSizeChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.AutoScrollMinSizeChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        internal void OnAutoScrollPositionChanged(EventArgs e)
        {
            try
            {
                EventHandler eventHandler = this.AutoScrollPositionChangedEvent;
                eventHandler?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public bool GetStackTraceInitialize()
        {
            try
            {
                // A new StackTrace captures the current call stack, starting at this method.
                StackTrace StackTrace = new StackTrace();
                bool Init = false;
                int last = StackTrace.GetFrames().Length - 1;
                // Every frame is scanned, with no early exit; the result is true if any caller's
                // name matches.
                for (int i = 0; i <= last; i++)
                {
                    // ToUpper makes the match case-insensitive, so "Initialize" and
                    // "InitializeComponent" in any casing count. This method's own name does not
                    // match.
                    string methodName = StackTrace.GetFrames()[i].GetMethod().Name.ToUpper();
                    if (methodName == "INITIALIZE" || methodName == "INITIALIZECOMPONENT")
                    {
                        Init = true;
                    }
                }
                // True means the call came, directly or further up, from an Initialize or
                // InitializeComponent method, for example during designer-generated setup.
                return Init;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        public bool GetDesignVisible()
        {
            try
            {
                object value = null;
                // Reads the Visible value that DesignTime stores for this panel, which can differ
                // from the runtime Visible property.
                value = DesignTime.GetPropertyValue(this, "Visible");
                if (value != null)
                {
                    // Conversions.ToBoolean converts the stored object with VB rules, so a boxed
                    // bool or a convertible value such as a number or string is accepted.
                    return Conversions.ToBoolean(value);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            // A missing value or a failed read both give true, so by default the panel counts as
            // visible at design time.
            return true;
        }

        public bool GetDesignEnabled()
        {
            try
            {
                object value = null;
                value = DesignTime.GetPropertyValue(this, "Enabled");
                if (value != null)
                {
                    return Conversions.ToBoolean(value);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            // As with GetDesignVisible, a null value or an exception gives true.
            return true;
        }

        public virtual void Initialize()
        {
            try
            {
                // OptimizedDoubleBuffer, AllPaintingInWmPaint and UserPaint together make WM_PAINT
                // draw everything, background included, into a buffer, which avoids flicker from a
                // separate background erase.
                SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                SetStyle(ControlStyles.EnableNotifyMessage, true);
                // ResizeRedraw repaints the whole panel on every resize; DrawBackColor fills the
                // full size, so a partial repaint after growing would leave stale edges.
                SetStyle(ControlStyles.ResizeRedraw, true);
                SetStyle(ControlStyles.UserPaint, true);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual object Clone(object obj)
        {
            try
            {
                // Properties are set late-bound by name, so obj may be any object exposing these
                // names. A missing or read-only property throws, which skips the remaining
                // assignments and makes the method return null.
                NewLateBinding.LateSet(obj, null, "Site", new object[] { base.Site }, null, null);
                NewLateBinding.LateSet(obj, null, "Size", new object[] { base.Size }, null, null);
                NewLateBinding.LateSet(obj, null, "Location", new object[] { base.Location }, null, null);
                NewLateBinding.LateSet(obj, null, "IsOwnControl", new object[] { IsOwnControl }, null, null);
                // Assigning Parent adds obj to the same parent's control collection as this panel,
                // before Visible and Enabled are copied.
                NewLateBinding.LateSet(obj, null, "Parent", new object[] { base.Parent }, null, null);
                NewLateBinding.LateSet(obj, null, "Visible", new object[] { base.Visible }, null, null);
                NewLateBinding.LateSet(obj, null, "AutoSize", new object[] { AutoSize }, null, null);
                NewLateBinding.LateSet(obj, null, "DisableColor", new object[] { DisableColor }, null, null);
                NewLateBinding.LateSet(obj, null, "Enabled", new object[] { base.Enabled }, null, null);
                NewLateBinding.LateSet(obj, null, "MouseClickEnabled", new object[] { MouseClickEnabled }, null, null);
                // The clone's IsDesignMode gets this panel's DesignMode, taken from its Site,
                // rather than this panel's IsDesignMode.
                NewLateBinding.LateSet(obj, null, "IsDesignMode", new object[] { DesignMode }, null, null);
                NewLateBinding.LateSet(obj, null, "Name", new object[] { base.Name }, null, null);
                NewLateBinding.LateSet(obj, null, "Padding", new object[] { base.Padding }, null, null);
                NewLateBinding.LateSet(obj, null, "BackColor", new object[] { BackColor }, null, null);
                NewLateBinding.LateSet(obj, null, "UseParentBackColor", new object[] { UseParentBackColor }, null, null);
                NewLateBinding.LateSet(obj, null, "AutoScroll", new object[] { base.AutoScroll }, null, null);
                NewLateBinding.LateSet(obj, null, "AutoScrollMargin", new object[] { base.AutoScrollMargin }, null, null);
                NewLateBinding.LateSet(obj, null, "AutoScrollMinSize", new object[] { base.AutoScrollMinSize }, null, null);
                NewLateBinding.LateSet(obj, null, "AutoScrollPosition", new object[] { base.AutoScrollPosition }, null, null);
                // Returns the same instance it was given, now populated; no new object is created
                // here.
                return obj;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        public virtual void ChangePropertyAttribute()
        {
            try
            {
                // A null list is skipped, and an empty array gives num = -1, so the loop body
                // never runs.
                if (RemoveDesignerProperties != null)
                {
                    int num = checked(RemoveDesignerProperties.Length - 1);
                    for (int i = 0; i <= num; i = checked(i + 1))
                    {
                        // Hides each named property from the property browser for this instance by
                        // marking it non-browsable through DesignTime.
                        DesignTime.SetBrowsable(this, RemoveDesignerProperties[i], false);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// An empty virtual hook; Draw calls it before the background fill, so an override can
        /// correct size or layout before painting.
        /// </summary>
        public virtual void CheckSize()
        {
            try
            {
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Draw calls this overload right after CheckSize(), with the paint Graphics, for overrides
        /// that need to measure. Its errors go to a message box.
        /// </summary>
        public virtual void CheckSize(Graphics g)
        {
            try
            {
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                // Nothing is drawn when the panel is hidden at runtime; in design mode it is drawn
                // even while Visible is false.
                if (!(IsDesignMode || base.Visible))
                {
                    return;
                }
                Color bgColor;
                // The disabled colour and UseParentBackColor apply only when the caller passes the
                // parent as sender; any other sender, including the panel itself from OnPaint,
                // gets BackColor.
                if (ReferenceEquals(sender, base.Parent))
                {
                    // Disabled wins over UseParentBackColor: if this panel or any ancestor is
                    // disabled, DisableColor is used even when UseParentBackColor is set.
                    if (!GetParentEnabled())
                    {
                        bgColor = DisableColor;
                    }
                    else if (UseParentBackColor)
                    {
                        bgColor = base.Parent.BackColor;
                    }
                    else
                    {
                        bgColor = BackColor;
                    }
                }
                else
                {
                    bgColor = BackColor;
                }
                // The passed clip rectangle is replaced with the full panel size at the origin, so
                // the whole panel is always filled, e.g. a 200x50 panel fills (0,0,200,50)
                // whatever the clip was.
                Rectangle = new Rectangle(0, 0, base.Size.Width, base.Size.Height);
                // A Transparent background skips the fill entirely, leaving whatever was painted
                // beneath.
                if (bgColor != Color.Transparent)
                {
                    if (RoundedCorners)
                    {
                        // Graphic.FillRoundedRectangle rounds only the sides in
                        // RoundedCornersSides, using RoundedCornersDiamater as the corner size.
                        Graphic.FillRoundedRectangle(g, Rectangle, RoundedCornersDiamater, new SolidBrush(bgColor), RoundedCornersSides);
                    }
                    else
                    {
                        g.FillRectangle(new SolidBrush(bgColor), Rectangle);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void DrawSettings(ref Graphics g, GraphicMode Mode)
        {
            try
            {
                // A mode not listed here leaves the Graphics settings as they were.
                switch (Mode)
                {
                    case GraphicMode.Fastest:
                        // All four modes keep SourceOver compositing, so semi-transparent colours
                        // blend with the background; they differ in quality against speed.
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighSpeed;
                        g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
                        g.SmoothingMode = SmoothingMode.None;
                        g.InterpolationMode = InterpolationMode.Low;
                        break;
                    case GraphicMode.FastestQuality:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighSpeed;
                        // FastestQuality keeps high-speed compositing and no anti-aliasing but
                        // uses a half-pixel offset. This is the mode Draw uses for every paint.
                        g.PixelOffsetMode = PixelOffsetMode.Half;
                        g.SmoothingMode = SmoothingMode.None;
                        g.InterpolationMode = InterpolationMode.Default;
                        break;
                    case GraphicMode.Normal:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.Default;
                        g.PixelOffsetMode = PixelOffsetMode.Default;
                        g.SmoothingMode = SmoothingMode.Default;
                        g.InterpolationMode = InterpolationMode.Default;
                        break;
                    case GraphicMode.Quality:
                        g.CompositingMode = CompositingMode.SourceOver;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        g.SmoothingMode = SmoothingMode.HighQuality;
                        g.InterpolationMode = InterpolationMode.HighQualityBilinear;
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                Graphics graphics = g.Graphics;
                // Settings are applied to the paint Graphics before any drawing, so the fill and
                // any later Paint handlers use them.
                this.DrawSettings(ref graphics, GraphicMode.FastestQuality);
                // A panel without a parent paints nothing, not even its background.
                if (Parent != null)
                {
                    Rectangle clipRectangle = g.ClipRectangle;
                    CheckSize();
                    CheckSize(g.Graphics);
                    // Painting is skipped only for a clip of exactly (0,0,0,0): for a clip of
                    // (0,0,0,0) the first part is false and Height is 0, so nothing is drawn;
                    // (0,0,0,5) has Height 5 and is drawn.
                    if (!(clipRectangle.X == 0 && clipRectangle.Y == 0 && clipRectangle.Width == 0) || clipRectangle.Height != 0)
                    {
                        DrawBackColor(sender, clipRectangle, graphics);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void Invalidate()
        {
            try
            {
                // Declared virtual with the same signature, so this hides Control.Invalidate();
                // calls through an IPanel reference reach it and get the exception reporting.
                base.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public virtual void Invalidate(Rectangle Rect)
        {
            try
            {
                // Calls the parameterless base.Invalidate, so the whole panel is repainted
                // whatever Rect is.
                base.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        public bool GetParentEnabled()
        {
            try
            {
                // The panel's own Enabled is checked first; if it is false, no ancestors are read.
                if (!base.Enabled)
                {
                    return false;
                }
                for (Control parent = base.Parent; parent != null; parent = parent.Parent)
                {
                    // Each ancestor counts as disabled if either its runtime Enabled or its
                    // design-time Enabled value is false; a missing design-time value counts as
                    // enabled.
                    object value = DesignTime.GetPropertyValue(parent, "Enabled");
                    bool enabled = value != null ? Conversions.ToBoolean(value) : true;
                    if (!(parent.Enabled && enabled))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            // Reached after the walk passes every ancestor up to the top, and also after an
            // exception, so a failure reads as enabled.
            return true;
        }

        public bool GetParentIsDesignMode()
        {
            try
            {

                // The panel's own flag is checked before any site, so a panel marked as in design
                // mode returns true even when no ancestor has a designer site.
                if (IsDesignMode)
                {
                    return true;
                }
                for (Control Parent = this.Parent; Parent != null; Parent = Parent.Parent)
                {
                    // Ancestors without a Site, which is the usual case at runtime, are skipped
                    // rather than treated as not in design mode.
                    if (Parent.Site != null)
                    {
                        if (Parent.Site.DesignMode)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        public bool GetParentVisible()
        {
            try
            {
                if (!base.Visible)
                {
                    return false;
                }
                for (Control control = base.Parent; control != null; control = control.Parent)
                {
                    bool visible = true;
                    // Forms skip the design-time lookup and are judged by their runtime Visible
                    // alone.
                    if (!(control is Form))
                    {
                        object value = DesignTime.GetPropertyValue(control, "Visible");
                        visible = value != null ? Conversions.ToBoolean(value) : true;
                    }
                    // One hidden ancestor is enough to return false. An exception during the walk
                    // falls through to true.
                    if (!(control.Visible && visible))
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return true;
        }

        private void Parent_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Forwards the parent's paint to ParentPaint subscribers with the parent's own
                // PaintEventArgs, whose Graphics and clip belong to the parent.
                OnParentPaint(e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        protected override void WndProc(ref Message m)
        {
            try
            {
                // 132 is the Win32 WM_NCHITTEST message, which asks which part of a window lies
                // under the mouse.
                if (m.Msg == 132)
                {
                    if (SendMouseMoveToParent)
                    {
                        // Answering HTTRANSPARENT without calling base.WndProc makes Windows pass
                        // the mouse message to the window beneath in the same thread, so moves and
                        // clicks go to what lies under the panel instead of the panel.
                        m.Result = new IntPtr((int)DrataTec.Constants.Native.User32.HitControl.HTTRANSPARENT);
                        return;
                    }
                }
                // Default processing runs first so that the WM_MOUSEACTIVATE result can be
                // inspected and adjusted afterwards.
                base.WndProc(ref m);
                if (ClickThrough && m.Msg == DrataTec.Constants.Native.User32.WM_MOUSEACTIVATE && m.Result == new IntPtr(DrataTec.Constants.Native.User32.MA_ACTIVATEANDEAT))
                {
                    // MA_ACTIVATEANDEAT activates the window but discards the click; replacing it
                    // with MA_ACTIVATE keeps activation and still delivers the click, so one click
                    // both activates and acts.
                    m.Result = new IntPtr(DrataTec.Constants.Native.User32.MA_ACTIVATE);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
