using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// A flat scroll bar. Value runs from 0 to Maximum, the number of pixels the owner's content
    /// is taller (or wider) than its view. The thumb is PercentBarWide percent of the track long,
    /// or with AutoBarWide as long as the view's share of the content. Dragging the thumb, a click
    /// on the track and the mouse wheel change Value; the wheel and the track click step by
    /// ValueChange.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("ValueChanged")]
    internal class AdvancedScrollBar : IControl
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedScrollBar";

        private int _Value = 0;
        private int _Maximum = 100;
        private int _ValueChange = 1;
        private ScrollBarStyle _Style = ScrollBarStyle.Vertical;
        private int _PercentBarWide = 35;
        private bool _AutoBarWide = true;
        private Color _ScrollBarColor = Color.FromArgb(194, 195, 201);
        private bool Dragging = false;
        private int DragOffset = 0;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt den Rahmen.")]
        public Border Border { get; private set; }

        /// <summary>
        /// Kept between 0 and Maximum. A change raises ValueChanged.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(0), Category("Verhalten"), Description("Bestimmt die Position zwischen 0 und Maximum.")]
        public int Value
        {
            get { return _Value; }
            set
            {
                // No event fires when the clamped value equals the old one. Repeated assignments
                // while dragging raise ValueChanged only on real changes.
                int v = Math.Max(0, Math.Min(value, Maximum));
                if (v == _Value)
                    return;
                _Value = v;
                Invalidate();
                OnValueChanged(EventArgs.Empty);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(100), Category("Verhalten"), Description("Bestimmt den größten Wert.")]
        public int Maximum
        {
            get { return _Maximum; }
            set
            {
                // Lowering Maximum below Value goes through the Value setter, so ValueChanged is
                // raised for the cut.
                _Maximum = Math.Max(0, value);
                if (_Value > _Maximum)
                    Value = _Maximum;
                Invalidate();
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(1), Category("Verhalten"), Description("Bestimmt die Schrittweite für Mausrad und Klick auf die Leiste.")]
        public int ValueChange
        {
            get { return _ValueChange; }
            // The step is not checked: 0 makes the wheel and track clicks do nothing, and a
            // negative step reverses them.
            set { _ValueChange = value; }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(ScrollBarStyle), "Vertical"), Category("Darstellung"), Description("Bestimmt die Ausrichtung.")]
        public ScrollBarStyle Style
        {
            get { return _Style; }
            set { _Style = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(35), Category("Darstellung"), Description("Bestimmt die Länge des Schiebers in Prozent der Leiste, wenn AutoBarWide aus ist.")]
        public int PercentBarWide
        {
            get { return _PercentBarWide; }
            set { _PercentBarWide = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Darstellung"), Description("Bestimmt, ob die Länge des Schiebers aus Maximum berechnet wird.")]
        public bool AutoBarWide
        {
            get { return _AutoBarWide; }
            set { _AutoBarWide = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Farbe des Schiebers.")]
        public Color ScrollBarColor
        {
            get { return _ScrollBarColor; }
            set { _ScrollBarColor = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true)]
        public event EventHandler ValueChanged;

        public AdvancedScrollBar() : base()
        {
        }

        public AdvancedScrollBar(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                Border = new Border(false);
                Border.Visible = false;
                // Any change of the border repaints the bar.
                Border.PropertyChanged += (s, e) => Invalidate();
                Size = new Size(15, 100);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        internal void OnValueChanged(EventArgs e)
        {
            // A handler's exception is reported to the debug console rather than passed to whoever
            // set Value. The new Value is already stored by then.
            try
            {
                ValueChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        /// <summary>
        /// Length minus the padding at both ends. Large padding can make it negative, which
        /// ThumbLength treats as 0.
        /// </summary>
        private int TrackLength => Style == ScrollBarStyle.Vertical ? Size.Height - Padding.Top - Padding.Bottom : Size.Width - Padding.Left - Padding.Right;

        private int ThumbLength
        {
            get
            {
                int Track = Math.Max(0, TrackLength);
                // With AutoBarWide the thumb takes the view's share of the content: Track 100 and
                // Maximum 300 give 100 * 100 / 400 = 25 pixels. The long cast keeps Track * Track
                // from overflowing.
                int l = AutoBarWide ? (Track + Maximum > 0 ? (int)((long)Track * Track / (Track + Maximum)) : Track) : Track * PercentBarWide / 100;
                // At least 10 pixels, or the whole track if it is shorter, and never longer than
                // the track.
                return Math.Min(Track, Math.Max(Math.Min(10, Track), l));
            }
        }

        /// <summary>
        /// The thumb's start along the track for the current Value, inside the padding.
        /// </summary>
        private int ThumbStart => (Style == ScrollBarStyle.Vertical ? Padding.Top : Padding.Left) + (Maximum > 0 ? (int)((long)(TrackLength - ThumbLength) * Value / Maximum) : 0);

        /// <summary>
        /// The thumb fills the bar across, minus padding, and starts at ThumbStart. With track 100,
        /// thumb 25, Maximum 300 and Value 150, it starts 75 * 150 / 300 = 37 pixels after the
        /// leading padding.
        /// </summary>
        private Rectangle GetThumb(Rectangle Area)
        {
            if (Style == ScrollBarStyle.Vertical)
                return new Rectangle(Area.X + Padding.Left, Area.Y + ThumbStart, Math.Max(0, Area.Width - Padding.Left - Padding.Right), ThumbLength);
            return new Rectangle(Area.X + ThumbStart, Area.Y + Padding.Top, ThumbLength, Math.Max(0, Area.Height - Padding.Top - Padding.Bottom));
        }

        public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                base.DrawBackColor(sender, Rectangle, g);
                var Area = ReferenceEquals(sender, this) ? new Rectangle(0, 0, Size.Width, Size.Height) : new Rectangle(Location, Size);
                var Thumb = GetThumb(Area);
                // The thumb is up to 3 pixels narrower on each side than the bar, so it stands
                // apart from the border.
                if (Style == ScrollBarStyle.Vertical)
                    Thumb.Inflate(-Math.Min(3, Thumb.Width / 4), 0);
                else
                    Thumb.Inflate(0, -Math.Min(3, Thumb.Height / 4));
                if (Thumb.Width > 0 && Thumb.Height > 0)
                    g.FillRectangle(new SolidBrush(ScrollBarColor), Thumb);
                // The border is drawn after the thumb so it lies on top of it.
                if (Border.Visible)
                    Border.Draw(this, Area, g, Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        private int Along(Point p) => Style == ScrollBarStyle.Vertical ? p.Y : p.X;

        /// <summary>
        /// A press on the thumb starts dragging; a press on the track before or after it steps by
        /// ValueChange towards the press.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                base.OnMouseDown(e);
                if (e.Button != MouseButtons.Left || !Enabled)
                    return;
                int Pos = Along(e.Location);
                // DragOffset keeps the grabbed point of the thumb under the pointer, so the thumb
                // does not jump when the drag starts.
                if (Pos >= ThumbStart && Pos < ThumbStart + ThumbLength)
                {
                    Dragging = true;
                    DragOffset = Pos - ThumbStart;
                }
                else if (Pos < ThumbStart)
                    Value -= ValueChange;
                else
                    Value += ValueChange;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                if (!Dragging)
                    return;
                // This inverts ThumbStart, mapping the thumb's start back onto 0..Maximum; the
                // Value setter clamps positions beyond the track. With Free 75 and Maximum 300, a
                // start of 37 gives 148. With no free space, Value goes to 0.
                int Free = TrackLength - ThumbLength;
                int Start = Along(e.Location) - DragOffset - (Style == ScrollBarStyle.Vertical ? Padding.Top : Padding.Left);
                Value = Free > 0 ? (int)Math.Round((double)Start * Maximum / Free) : 0;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Any button release ends a drag.
            Dragging = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            // A positive Delta, the wheel turned away from the user, lowers Value. Each event
            // moves one ValueChange, whatever the size of Delta.
            Value += e.Delta > 0 ? -ValueChange : ValueChange;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Border is null when Initialize did not get as far as creating it.
                if (disposing)
                    Border?.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
