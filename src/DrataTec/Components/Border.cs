/*
 * Keeps a frame's look in settable properties, and each setter stores its value, raises the
 * general and the specific change event, then asks for a repaint. Draw works out the frame's
 * rectangle for the mode, records it as CurrentSize and CurrentLocation, and hands it to
 * DrawFrame, which paints rings through DrawLine or one rounded outline. GetThickness feeds the
 * layout queries GetAbsoluteLocation and GetAbsoluteSize as well as the outward shift in
 * DrawingParent mode, so the room reported and the room painted agree. Draw, the layout queries,
 * Clone, ChangePropertyAttribute and the event raisers catch their own exceptions and report them
 * through ErrorF.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using BorderStyle = DrataTec.Constants.BorderStyle;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Components
{
    /// <summary>
    /// Paints a frame along the chosen sides of a host control or of a given rectangle; its
    /// sibling ColorBox paints filled bars. DrawMode selects the host as in ColorBox: Parent draws
    /// inside the parent's client area, DrawingParent around the parent onto its container, None
    /// into the rectangle the owning control passes to Draw.
    /// FixedSingle draws one line of Wide pixels in Color; Fixed3D three such lines, Color outside,
    /// SecondColor in the middle and ThirdColor inside; RoundedCorners one line with rounded
    /// corners; None nothing.
    /// </summary>
    [DesignTimeVisible(true)]
    internal class Border : Model.IComponent
    {
        /// <summary>
        /// Backing fields. Both constructors set them to the values that the DefaultValue
        /// attributes name, so a new border starts out matching its declared defaults.
        /// </summary>
        private Color _Color;
        private Color _SecondColor;
        private Color _ThirdColor;
        private BorderSides _Sides;
        private int _Wide;
        private BorderStyle _Style;
        private bool _Fill;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler SecondColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ThirdColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler SidesChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler WideChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler StyleChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FillChangedEvent;
        /// <summary>
        /// Passed with every ErrorF.Show call, so each report names this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "Border";
        private const string cTitle = "Northwind-EVRATIX";
        /// <summary>
        /// Rounding value handed to Graphic.DrawRoundedRectangle for the RoundedCorners style. It
        /// does not change with Wide.
        /// </summary>
        private const int cRoundedCornersDiamater = 15;

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Gray")]
        [Category("Darstellung")]
        [Description("Die Farbe des Rahmens.")]
        public Color Color
        {
            get => _Color;

            set
            {
                // No equality check: setting the same colour again still raises both events and
                // repaints. Handlers already see the new value, because it is stored first.
                _Color = value;
                OnPropertyChanged(null);
                OnColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "White")]
        [Category("Darstellung")]
        [Description("Die zweite Farbe des Rahmens, beim Stil Fixed3D die mittlere Linie.")]
        public Color SecondColor
        {
            get => _SecondColor;

            set
            {
                // Same order as Color: store, general event, specific event, repaint. In the
                // Fixed3D style this colour paints the middle ring.
                _SecondColor = value;
                OnPropertyChanged(null);
                OnSecondColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "LightGray")]
        [Category("Darstellung")]
        [Description("Die dritte Farbe des Rahmens, beim Stil Fixed3D die innere Linie.")]
        public Color ThirdColor
        {
            get => _ThirdColor;

            set
            {
                // In the Fixed3D style this colour paints the inner ring.
                _ThirdColor = value;
                OnPropertyChanged(null);
                OnThirdColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(BorderSides), "All")]
        [Category("Darstellung")]
        [Description("Gibt die Rahmenseiten an, an denen gezeichnet werden soll.")]
        public BorderSides Sides
        {
            get => _Sides;

            set
            {
                // Sides is read by GetThickness's callers, by Side(), by DrawLine and by the
                // layout queries. A change alters both the reported room and the painted lines.
                _Sides = value;
                OnPropertyChanged(null);
                OnSidesChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// Wide is the width of one line. Fixed3D stacks three lines, so Wide 2 gives a frame side
        /// 6 pixels thick.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(1)]
        [Category("Verhalten")]
        [Description("Gibt die Breite einer Rahmenlinie an.")]
        public int Wide
        {
            get => _Wide;

            set
            {
                // Values below 1 throw before any event or repaint, as in ColorBox.
                if (value >= 1)
                    _Wide = value;
                else
                {
                    throw new ArgumentOutOfRangeException("Wide", "Der Wert " + value.ToString() + " ist für die Wide ungültig. Wide muss größer als oder gleich 1 sein.");
                }
                OnPropertyChanged(null);
                OnWideChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(BorderStyle), "FixedSingle")]
        [Category("Darstellung")]
        [Description("Bestimmt den Stil des Rahmens.")]
        public BorderStyle Style
        {
            get => _Style;

            set
            {
                // Style decides GetThickness and which branch DrawFrame takes, so a change can
                // alter the layout size as well as the look.
                _Style = value;
                OnPropertyChanged(null);
                OnStyleChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob der Rahmen automatisch um den Parent oder in einem bestimmten Bereich gezeichnet werden soll.")]
        public bool Fill
        {
            get => _Fill;

            set
            {
                _Fill = value;
                // The designer attributes are refreshed before the events fire, so the read-only
                // state of Size and Location already follows the new Fill when handlers run.
                ChangePropertyAttribute();
                OnPropertyChanged(null);
                OnFillChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(DrawMode), "Parent"), RefreshProperties(RefreshProperties.All)]
        [Category("Entwurf")]
        [Description("Bestimmt, ob die Komponente mithilfe der Parent-Eigenschaft oder der DrawingParent-Eigenschaft gezeichnet werden soll.")]
        public new DrawMode DrawMode
        {
            // Hides the base property so that setting it also refreshes the designer attributes.
            // Unlike the other setters it raises no events and does not call Invalidate.
            get => base.DrawMode;

            set
            {
                base.DrawMode = value;
                ChangePropertyAttribute();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ColorChanged
        {
            add { ColorChangedEvent += value; }
            remove { ColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SecondColorChanged
        {
            add { SecondColorChangedEvent += value; }
            remove { SecondColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ThirdColorChanged
        {
            add { ThirdColorChangedEvent += value; }
            remove { ThirdColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler SidesChanged
        {
            add { SidesChangedEvent += value; }
            remove { SidesChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler WideChanged
        {
            add { WideChangedEvent += value; }
            remove { WideChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler StyleChanged
        {
            add { StyleChangedEvent += value; }
            remove { StyleChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FillChanged
        {
            add { FillChangedEvent += value; }
            remove { FillChangedEvent -= value; }
        }

        public Border()
        {
            // The parameterless form leaves DrawMode at the base's default.
            _Color = Color.Gray;
            _SecondColor = Color.White;
            _ThirdColor = Color.LightGray;
            _Sides = BorderSides.All;
            _Wide = 1;
            _Style = BorderStyle.FixedSingle;
            _Fill = true;
        }

        /// <summary>
        /// A border that a control owns is drawn by that control into the rectangle it passes,
        /// so DrawMode is None.
        /// </summary>
        public Border(bool IsOwnComponent) : base(IsOwnComponent)
        {
            _Color = Color.Gray;
            _SecondColor = Color.White;
            _ThirdColor = Color.LightGray;
            _Sides = BorderSides.All;
            _Wide = 1;
            _Style = BorderStyle.FixedSingle;
            _Fill = true;

            try
            {
                // Goes through the property, so ChangePropertyAttribute runs too. A failure here
                // is shown in a message box, whereas the other handlers in this class write to the
                // console or the debug console.
                DrawMode = DrawMode.None;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The six raisers that follow work the same way. The setters pass null, so handlers
        /// receive null EventArgs.
        /// </summary>
        internal void OnColorChanged(EventArgs e)
        {
            try
            {
                // The delegate is copied into a local first, so an unsubscribe between the check
                // and the call cannot leave it null.
                EventHandler handler = ColorChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                // A handler's exception is reported and swallowed, so the setter that raised the
                // event still goes on to repaint.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnSecondColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SecondColorChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnThirdColorChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = ThirdColorChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnSidesChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = SidesChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnWideChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = WideChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnStyleChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = StyleChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnFillChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = FillChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The width of the frame on one side: one line for FixedSingle and RoundedCorners, three
        /// for Fixed3D, none for None.
        /// </summary>
        private int GetThickness()
        {
            switch (Style)
            {
                case BorderStyle.Fixed3D:
                    // checked makes an overflowing Wide throw. The callers' catch then reports it
                    // and returns an empty point or size.
                    return checked(Wide * 3);
                case BorderStyle.None:
                    // RoundedCorners takes the default branch, one line of Wide.
                    return 0;
                default:
                    return Wide;
            }
        }

        /// <summary>
        /// The offset of the content from the frame's origin: the line and the padding of the top
        /// and left sides. With Wide 1, Padding 0 and all sides, the result is (1,1).
        /// </summary>
        public override Point GetAbsoluteLocation()
        {
            try
            {
                int thickness = GetThickness();
                var point = Point.Empty;
                // X grows only for a left side and Y only for a top side. With Sides Top|Bottom,
                // FixedSingle, Wide 2 and Padding.Top 3, the result is (0,5).
                if ((Sides & BorderSides.Left) == BorderSides.Left)
                    point = new Point(checked(thickness + base.Padding.Left), point.Y);

                if ((Sides & BorderSides.Top) == BorderSides.Top)
                    point = new Point(point.X, checked(thickness + base.Padding.Top));

                return point;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return Point.Empty;
        }

        /// <summary>
        /// The room the frame and its padding take on the chosen sides. With Wide 1, Padding 0 and
        /// all sides, the result is 2x2.
        /// </summary>
        public override Size GetAbsoluteSize()
        {
            try
            {
                int thickness = GetThickness();
                var size = new Size(0, 0);
                // Each chosen side adds its line and its own padding. With Fixed3D, Wide 1,
                // Padding 2 all round and Sides Left|Right, this gives 2*(3+2) = 10 by 0.
                if ((Sides & BorderSides.Left) == BorderSides.Left)
                    size = new Size(checked(size.Width + thickness + base.Padding.Left), size.Height);

                if ((Sides & BorderSides.Right) == BorderSides.Right)
                    size = new Size(checked(size.Width + thickness + base.Padding.Right), size.Height);

                if ((Sides & BorderSides.Top) == BorderSides.Top)
                    size = new Size(size.Width, checked(size.Height + thickness + base.Padding.Top));

                if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                    size = new Size(size.Width, checked(size.Height + thickness + base.Padding.Bottom));

                return size;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return Size.Empty;
        }

        /// <summary>
        /// Only the border's own settings are copied onto the clone; the base copies the rest.
        /// Returns null on failure.
        /// </summary>
        public Border Clone()
        {
            try
            {
                // The base copies its settings onto a fresh border of the same ownership and
                // returns it.
                var border = (Border)base.Clone(new Border(IsOwnComponent));
                if (border is not null)
                {
                    border.Name = Name;
                    // The values are copied through the setters, so each one raises the clone's
                    // events and repaint, Wide is checked again, and Fill refreshes the clone's
                    // designer attributes.
                    border.Color = Color;
                    border.SecondColor = SecondColor;
                    border.ThirdColor = ThirdColor;
                    border.Sides = Sides;
                    border.Wide = Wide;
                    border.Style = Style;
                    border.Fill = Fill;
                }

                return border;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return null;
        }

        /// <summary>
        /// As in ColorBox: a border inside a control whose parent is in design mode hides its
        /// placement from the property grid, and Fill locks Size and Location.
        /// </summary>
        public new void ChangePropertyAttribute()
        {
            try
            {
                base.ChangePropertyAttribute();
                // The non-short-circuit & calls GetParentIsDesignMode even for an owned border.
                // The attributes change only for a border that no control owns.
                if (!IsOwnComponent & GetParentIsDesignMode())
                {
                    DesignTime.SetBrowsable(this, "Parent", false);
                    DesignTime.SetBrowsable(this, "Name", false);
                    DesignTime.SetBrowsable(this, "DrawMode", false);
                    DesignTime.SetBrowsable(this, "Fill", false);
                    DesignTime.SetBrowsable(this, "Location", false);
                    DesignTime.SetBrowsable(this, "Size", false);
                    DesignTime.SetBrowsable(this, "DrawingParent", false);
                    // With Fill the area follows the parent, so Size and Location are made
                    // read-only.
                    DesignTime.SetReadOnly(this, "Size", Fill);
                    DesignTime.SetReadOnly(this, "Location", Fill);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Works out the frame's area for the mode and paints it. Missing parents are thrown and
        /// caught below, so a failed Draw paints nothing and is reported to the debug console.
        /// </summary>
        public override void Draw(object sender, Rectangle Rectangle, Graphics g, DrawMode Mode)
        {
            try
            {
                // The base runs first with the same arguments, before any visibility check.
                base.Draw(RuntimeHelpers.GetObjectValue(sender), Rectangle, g, Mode);
                // In design mode even a hidden border is drawn, so it stays visible in the
                // designer.
                if (!(Visible || IsDesignMode))
                    return;

                Rectangle area;
                bool outside = false;
                switch (Mode)
                {
                    case DrawMode.Parent:
                        if (Parent is null)
                            throw new ArgumentNullException("Parent");

                        // A hidden parent outside design mode gets no frame and leaves CurrentSize
                        // and CurrentLocation as they were.
                        if (!(GetParentVisible() || GetParentIsDesignMode()))
                            return;

                        // With Fill the frame follows the parent's client area, else its own
                        // Location and Size; both shrunk by Padding.
                        area = Fill ? new Rectangle(Point.Empty, Parent.ClientSize) : new Rectangle(Location, Size);
                        // With Fill, a client area of 100x50 and Padding 5 all round, this gives
                        // (5,5,90,40).
                        area = Deflate(area, base.Padding);
                        break;
                    case DrawMode.DrawingParent:
                        if (DrawingParent is null)
                            throw new ArgumentNullException("DrawingParent");

                        if (Parent is null)
                            throw new ArgumentNullException("Parent");

                        if (!(GetDrawingParentVisible() || GetDrawingParentIsDesignMode()))
                            return;

                        // The frame lies around the parent's bounds, grown by Padding, on the
                        // parent's container.
                        area = new Rectangle(checked(Parent.Location.X - base.Padding.Left), checked(Parent.Location.Y - base.Padding.Top), checked(Parent.Size.Width + base.Padding.Horizontal), checked(Parent.Size.Height + base.Padding.Vertical));
                        outside = true;
                        break;
                    default:
                        // Mode None and any other value: the rectangle passed in by the owner,
                        // shrunk by Padding.
                        area = Deflate(Rectangle, base.Padding);
                        break;
                }

                // Updated only when they differ. They are recorded before the outward shift below,
                // so they describe the padded rectangle rather than the painted lines.
                if (area.Size != CurrentSize)
                    CurrentSize = area.Size;

                if (area.Location != CurrentLocation)
                    CurrentLocation = area.Location;

                if (outside)
                {
                    int thickness = GetThickness();
                    // A negative padding grows the area by the frame's thickness on the chosen
                    // sides, so the lines lie outside the parent instead of over it. With
                    // thickness 1 on all sides, (8,18,104,54) becomes (7,17,106,56).
                    area = Deflate(area, new Padding(Side(BorderSides.Left, -thickness), Side(BorderSides.Top, -thickness), Side(BorderSides.Right, -thickness), Side(BorderSides.Bottom, -thickness)));
                }

                DrawFrame(g, area);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The value for a chosen side, 0 for the others.
        /// </summary>
        private int Side(BorderSides Side, int Value)
        {
            // Side(BorderSides.Left, -3) gives -3 if Left is among the chosen sides and 0
            // otherwise.
            return (Sides & Side) == Side ? Value : 0;
        }

        private static Rectangle Deflate(Rectangle Rectangle, Padding Padding)
        {
            // Width and height can go negative. A width of 10 with padding 6 on the left and 6 on
            // the right becomes -2, and DrawLine then paints nothing.
            return new Rectangle(checked(Rectangle.X + Padding.Left), checked(Rectangle.Y + Padding.Top), checked(Rectangle.Width - Padding.Left - Padding.Right), checked(Rectangle.Height - Padding.Top - Padding.Bottom));
        }

        /// <summary>
        /// Paints the lines inside the area, from the outside in. A disabled parent turns every
        /// line to DisableColor.
        /// </summary>
        private void DrawFrame(Graphics g, Rectangle Area)
        {
            // Read once, so all rings of one draw share the same enabled state.
            bool enabled = GetParentEnabled();
            switch (Style)
            {
                // Style None matches no case and paints nothing.
                case BorderStyle.FixedSingle:
                    DrawLine(g, Area, enabled ? Color : DisableColor);
                    break;
                case BorderStyle.Fixed3D:
                    DrawLine(g, Area, enabled ? Color : DisableColor);
                    // Each ring moves in by Wide only on the chosen sides. With Area (0,0,20,10),
                    // Wide 2 and all sides, the rings are (0,0,20,10), (2,2,16,6) and (4,4,12,2).
                    Area = Deflate(Area, new Padding(Side(BorderSides.Left, Wide), Side(BorderSides.Top, Wide), Side(BorderSides.Right, Wide), Side(BorderSides.Bottom, Wide)));
                    DrawLine(g, Area, enabled ? SecondColor : DisableColor);
                    Area = Deflate(Area, new Padding(Side(BorderSides.Left, Wide), Side(BorderSides.Top, Wide), Side(BorderSides.Right, Wide), Side(BorderSides.Bottom, Wide)));
                    DrawLine(g, Area, enabled ? ThirdColor : DisableColor);
                    break;
                case BorderStyle.RoundedCorners:
                    // The pen is centred on the outline, so the outline is moved in by half a
                    // line to keep the line inside the area.
                    using (var pen = new Pen(enabled ? Color : DisableColor, Wide))
                    {
                        // Integer halving. Wide 3 gives half 1, and the outline becomes (X+1, Y+1,
                        // W-3, H-3). Sides is not passed here, unlike DrawLine.
                        int half = Wide / 2;
                        Graphic.DrawRoundedRectangle(g, new Rectangle(Area.X + half, Area.Y + half, checked(Area.Width - Wide), checked(Area.Height - Wide)), cRoundedCornersDiamater, pen);
                    }

                    break;
            }
        }

        /// <summary>
        /// One line of Wide pixels along each chosen side of the area.
        /// </summary>
        private void DrawLine(Graphics g, Rectangle Area, Color Color)
        {
            // Nothing is painted into an empty or inverted area, or in Transparent.
            if (Area.Width <= 0 || Area.Height <= 0 || Color == Color.Transparent)
                return;

            using (var brush = new SolidBrush(Color))
            {
                // The top and bottom lines span the full width and the left and right lines the
                // full height. With (0,0,20,10) and Wide 2 they are (0,0,20,2), (0,8,20,2),
                // (0,0,2,10) and (18,0,2,10), so the corners are painted twice in the same colour.
                if ((Sides & BorderSides.Top) == BorderSides.Top)
                    g.FillRectangle(brush, new Rectangle(Area.X, Area.Y, Area.Width, Wide));

                if ((Sides & BorderSides.Bottom) == BorderSides.Bottom)
                    g.FillRectangle(brush, new Rectangle(Area.X, checked(Area.Bottom - Wide), Area.Width, Wide));

                if ((Sides & BorderSides.Left) == BorderSides.Left)
                    g.FillRectangle(brush, new Rectangle(Area.X, Area.Y, Wide, Area.Height));

                if ((Sides & BorderSides.Right) == BorderSides.Right)
                    g.FillRectangle(brush, new Rectangle(checked(Area.Right - Wide), Area.Y, Wide, Area.Height));
            }
        }
    }
}
