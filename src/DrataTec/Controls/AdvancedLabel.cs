/*
 * Lays out and paints text inside an optional border and padding, and measures the room that text
 * needs. The property setters raise PropertyChanged and, for FontColor and Align, their own
 * events, then call Invalidate. GetMaxWidth and GetMaxHeight measure with a Graphics from a 1x1
 * bitmap and add the padding and border from GetSpace. Every Draw overload ends in DrawContent,
 * which draws the border, shrinks the area by the border and the padding, and draws the text with
 * a StringFormat built from Align, WordWrap and DotAtEnd. The border is created in Initialize,
 * repaints the label on every change and is disposed with it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Controls
{
    /// <summary>
    /// A label drawn through IControl: background, a Border and the text in FontColor, placed by
    /// Align inside the border and Padding. As an own control it paints itself; made with
    /// IsOwnControl false, the owning control sets Location and Size in its own coordinates and
    /// calls Draw.
    /// </summary>
    [Designer(typeof(DrataTec.Designer.ControlDesigner))]
    [DesignTimeVisible(true)]
    internal class AdvancedLabel : Model.IControl
    {
        /// <summary>
        /// These three constants are passed to ErrorF.Show with every error report from this class.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedLabel";
        private const string cTitle = "MELNOLIO-EVRATIX";

        private Color _FontColor = Color.Black;
        private ContentAlignment _Align = ContentAlignment.MiddleLeft;
        private bool _DotAtEnd = true;
        private bool _MultiLine = true;
        private bool _WordWrap = true;
        private Border _Border;
        /// <summary>
        /// Backing delegates for the custom add and remove accessors of FontColorChanged and
        /// AlignChanged.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler FontColorChangedEvent;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler AlignChangedEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Color), "Black")]
        [Category("Darstellung")]
        [Description("Die Schriftfarbe des Textes.")]
        public Color FontColor
        {
            get => _FontColor;

            set
            {
                // Stores the value first, so handlers of both events read the new colour, then
                // requests a repaint.
                _FontColor = value;
                OnPropertyChanged(null);
                OnFontColorChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(ContentAlignment), "MiddleLeft")]
        [Category("Darstellung")]
        [Description("Bestimmt die Ausrichtung des Textes.")]
        public ContentAlignment Align
        {
            get => _Align;

            set
            {
                _Align = value;
                OnPropertyChanged(null);
                OnAlignChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob ein Text, der nicht in das Steuerelement passt, mit Punkten am Ende gekürzt wird.")]
        public bool DotAtEnd
        {
            get => _DotAtEnd;

            set
            {
                _DotAtEnd = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob der Text über mehrere Zeilen gezeichnet werden darf.")]
        public bool MultiLine
        {
            get => _MultiLine;

            set
            {
                _MultiLine = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob lange Zeilen an der Breite des Steuerelementes umgebrochen werden.")]
        public bool WordWrap
        {
            get => _WordWrap;

            set
            {
                _WordWrap = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        /// <summary>
        /// The label owns its border and draws it into its own rectangle; the designer writes the
        /// border's settings into the instance.
        /// </summary>
        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Darstellung")]
        [Description("Der Rahmen des Steuerelementes.")]
        public Border Border
        {
            // Has no setter; the instance made in Initialize stays for the label's lifetime, and
            // the designer changes only its content.
            get => _Border;
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [Category("Darstellung")]
        [Description("Die Schriftart des Textes.")]
        public new Font Font
        {
            get => base.Font;

            set
            {
                base.Font = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler FontColorChanged
        {
            add { FontColorChangedEvent += value; }
            remove { FontColorChangedEvent -= value; }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler AlignChanged
        {
            add { AlignChangedEvent += value; }
            remove { AlignChangedEvent -= value; }
        }

        public AdvancedLabel() : base()
        {
        }

        /// <summary>
        /// IsOwnControl is handed to the base constructor; DrawContent later uses it to choose
        /// between drawing at 0,0 and drawing at Location.
        /// </summary>
        public AdvancedLabel(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        internal void OnFontColorChanged(EventArgs e)
        {
            try
            {
                // Copies the delegate to a local first, so a handler removed between the null test
                // and the call can't make the call fail.
                EventHandler handler = FontColorChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                // Sets the Visual Basic runtime's project error for the duration of the report and
                // clears it afterwards, so no error state is left behind.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        internal void OnAlignChanged(EventArgs e)
        {
            try
            {
                EventHandler handler = AlignChangedEvent;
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
        /// The border is made here, as Initialize runs from the base constructor before the
        /// label's own field initializers would matter. The background starts transparent, so the
        /// label shows what lies under it.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                base.Initialize();
                _Border = new Border(false);
                // Any change to the border repaints the label; Dispose removes this handler again.
                _Border.PropertyChanged += Border_PropertyChanged;
                // Set after base.Initialize, so the transparent default replaces whatever
                // background the base sets.
                BackColor = Color.Transparent;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void Border_PropertyChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// The width the text needs on one line per line break, with the padding (textSpace) and
        /// the border (buttonSpace) when asked.
        /// </summary>
        public int GetMaxWidth()
        {
            // Measures the current Text and Font and includes both the padding and the border.
            return GetMaxWidth(true, true, Text, Font);
        }

        public int GetMaxWidth(bool textSpace, bool buttonSpace)
        {
            return GetMaxWidth(textSpace, buttonSpace, Text, Font);
        }

        public int GetMaxWidth(bool textSpace, bool buttonSpace, string text, Font font)
        {
            try
            {
                // A 1x1 bitmap provides a Graphics for measuring without needing a window handle.
                using (var bitmap = new Bitmap(1, 1))
                using (var g = Graphics.FromImage(bitmap))
                {
                    // Measured from a point with no layout width and without wrapping, so the
                    // result is the widest line; a width of 57.3 rounds up to 58, and a padding of
                    // 3 on each side plus a border of 1 on each side gives 66.
                    int width = (int)Math.Ceiling(g.MeasureString(text ?? "", font ?? Font, PointF.Empty, GetStringFormat(false, false)).Width);
                    // Checked arithmetic makes an overflow throw, and the catch then returns 0.
                    return checked(width + GetSpace(textSpace, buttonSpace).Width);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return 0;
        }

        /// <summary>
        /// The height the text needs at maxWidth, with the padding (textSpace) and the border
        /// (buttonSpace) when asked. wordWrap breaks long lines at maxWidth; multiLine false counts
        /// one line only.
        /// </summary>
        public int GetMaxHeight(bool textSpace, bool buttonSpace, int maxWidth, string text, bool wordWrap = true, Font font = null, bool multiLine = true)
        {
            try
            {
                using (var bitmap = new Bitmap(1, 1))
                using (var g = Graphics.FromImage(bitmap))
                {
                    // Callers that already have a Graphics can use the other overload directly and
                    // skip creating a bitmap.
                    return GetMaxHeight(g, textSpace, buttonSpace, maxWidth, text, wordWrap, font, multiLine);
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return 0;
        }

        public int GetMaxHeight(Graphics g, bool textSpace, bool buttonSpace, int maxWidth, string text, bool wordWrap, Font font, bool multiLine)
        {
            try
            {
                Size space = GetSpace(textSpace, buttonSpace);
                font = font ?? Font;
                text = text ?? "";
                // In single-line mode, only the text up to the first line feed is measured.
                if (!multiLine)
                    text = text.Split('\n')[0];

                // Leaves at least one pixel of layout width; maxWidth 100 with an 8-pixel space
                // measures at a width of 92.
                int width = Math.Max(1, checked(maxWidth - space.Width));
                // Empty text is measured as a space, so an empty label still has the height of one
                // line; without wordWrap the width is unlimited, so no line breaks.
                SizeF size = g.MeasureString(text.Length == 0 ? " " : text, font, wordWrap ? width : int.MaxValue, GetStringFormat(wordWrap, false));
                return checked((int)Math.Ceiling(size.Height) + space.Height);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return 0;
        }

        /// <summary>
        /// The room around the text: Padding, and the border's lines when it is visible.
        /// </summary>
        private Size GetSpace(bool textSpace, bool buttonSpace)
        {
            var size = new Size(0, 0);
            if (textSpace)
                size = new Size(Padding.Horizontal, Padding.Vertical);

            // With a padding of 2 on every side the space is (4,4), and the border's absolute size
            // is added only when the border is visible.
            if (buttonSpace && Border is not null && Border.Visible)
                size = size + Border.GetAbsoluteSize();

            return size;
        }

        private StringFormat GetStringFormat(bool wordWrap, bool dotAtEnd)
        {
            // Starts from the typographic format, which measures without the extra spacing of the
            // default StringFormat.
            var format = new StringFormat(StringFormat.GenericTypographic);
            // Clearing LineLimit lets a last line that fits only partly be drawn cut off instead
            // of being left out.
            format.FormatFlags = format.FormatFlags & ~StringFormatFlags.LineLimit;
            if (!wordWrap)
                format.FormatFlags |= StringFormatFlags.NoWrap;

            format.Trimming = dotAtEnd ? StringTrimming.EllipsisCharacter : StringTrimming.None;
            int align = (int)Align;
            // ContentAlignment holds one bit per cell: 1, 2, 4 top, 16, 32, 64 middle, 256, 512,
            // 1024 bottom; left, centre, right within each row.
            format.LineAlignment = (align & 0x7) != 0 ? StringAlignment.Near : (align & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
            format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            return format;
        }

        /// <summary>
        /// Draws with the background or, for drawBackColor false, over what lies under it.
        /// </summary>
        public void Draw(object sender, Rectangle Rectangle, PaintEventArgs g, bool drawBackColor)
        {
            try
            {
                if (drawBackColor)
                    base.Draw(sender, Rectangle, g);

                DrawContent(g.Graphics);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Draws onto the owner's Graphics at Location, as an owner that paints its labels itself
        /// calls it; drawBackColor fills the label's area with BackColor first.
        /// </summary>
        public void Draw(object sender, Graphics g, bool drawBackColor)
        {
            try
            {
                // A transparent BackColor fills nothing; the rectangle uses Location because this
                // overload draws in the owner's coordinates.
                if (drawBackColor && BackColor != Color.Transparent)
                    using (var brush = new SolidBrush(BackColor))
                        g.FillRectangle(brush, new Rectangle(Location, Size));

                DrawContent(g);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            // The normal paint path always draws the background through the base.
            Draw(sender, Rectangle, g, true);
        }

        /// <summary>
        /// The border, then the text inside the border and the padding. An own control draws at
        /// 0,0, one that its owner draws at Location.
        /// </summary>
        private void DrawContent(Graphics g)
        {
            // Draws nothing while the label is hidden outside the designer, or when it is its own
            // control and has no parent.
            if (!(Visible || IsDesignMode) || (IsOwnControl && Parent is null))
                return;

            var area = IsOwnControl ? new Rectangle(Point.Empty, Size) : new Rectangle(Location, Size);
            if (Border is not null && Border.Visible)
            {
                Border.Draw(this, area, g, DrawMode.None);
                Point offset = Border.GetAbsoluteLocation();
                Size space = Border.GetAbsoluteSize();
                // Shrinks the area by the border; for example, (0,0,200,30) with an offset of
                // (1,1) and a border size of (2,2) becomes (1,1,198,28).
                area = new Rectangle(area.X + offset.X, area.Y + offset.Y, area.Width - space.Width, area.Height - space.Height);
            }

            // A padding of 3 on each side then turns (1,1,198,28) into (4,4,192,22).
            area = new Rectangle(area.X + Padding.Left, area.Y + Padding.Top, area.Width - Padding.Horizontal, area.Height - Padding.Vertical);
            // Stops after the border when there is no text or no room left for it.
            if (string.IsNullOrEmpty(Text) || area.Width <= 0 || area.Height <= 0)
                return;

            // Single-line mode draws line breaks as spaces, so "\r\n" becomes one space.
            string text = MultiLine ? Text : Text.Replace("\r", "").Replace("\n", " ");
            // When GetParentEnabled returns false, the text is drawn in the system's grey text
            // colour.
            Color color = GetParentEnabled() ? FontColor : SystemColors.GrayText;
            using (var brush = new SolidBrush(color))
            using (var format = GetStringFormat(WordWrap && MultiLine, DotAtEnd))
            {
                g.DrawString(text, Font, brush, area, format);
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && _Border is not null)
                {
                    // Detaches the handler before disposing, so the border no longer calls back
                    // into this label.
                    _Border.PropertyChanged -= Border_PropertyChanged;
                    _Border.Dispose();
                }

                // An exception from the border or the base is reported on the debug console and
                // not passed on to the caller.
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
