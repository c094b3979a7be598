/*
 * Draws a check box: a box at the left, a check mark when checked, and an optional image and text.
 * Its texts, colours, images and borders each come in four variants, chosen by the current state.
 * Checked and the mouse flag feed UpdateMode, which sets CurrentMode and so repaints;
 * DrawBackColor then picks each value for that state through ForMode. A click while Enabled and
 * MouseClickEnabled, or Space, toggles Checked, and the Checked setter raises CheckedChanged only
 * on a real change. GetMaxWidth and GetMaxHeight measure all four states with the same gap and
 * font that the drawing uses.
 */
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// A check box drawn in four states: Default (unchecked), Hover (unchecked, mouse over),
    /// Selected (checked) and SelectedHover (checked, mouse over). Each state has its own text,
    /// font colour, box colours, check mark colour, image and border. A click toggles Checked.
    /// </summary>
    [DesignTimeVisible(true)]
    [DefaultEvent("CheckedChanged")]
    internal class AdvancedCheckBox : IControl
    {
        /// <summary>
        /// Project and class names that each catch block here passes to ErrorF.Show.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedCheckBox";

        // Gap between the box and the text or image.
        private const int cGap = 5;

        /// <summary>
        /// Changed only through Checked, so every change goes through UpdateMode and
        /// CheckedChanged.
        /// </summary>
        private bool _Checked = false;
        private bool MouseOver = false;
        private CheckBoxStyles _Style = CheckBoxStyles.Text;
        private CheckBoxInnerStyles _InnerStyle = CheckBoxInnerStyles.X;
        /// <summary>
        /// BoxSize is the outer size of the drawn box in pixels. CheckedSize is used only when
        /// CheckedFitted is false.
        /// </summary>
        private Size _BoxSize = new Size(13, 13);
        private Size _CheckedSize = new Size(9, 9);
        private bool _CheckedFitted = true;
        private int _CheckedThickness = 2;
        /// <summary>
        /// Starts at Default, which matches unchecked with no mouse over the box.
        /// </summary>
        private ControlMode _CurrentMode = ControlMode.Default;

        /// <summary>
        /// The four-state holders have private setters and are created in Initialize. Changes to
        /// their members raise PropertyChanged, which Initialize wires to Invalidate.
        /// </summary>
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Texte der vier Zustände.")]
        public IState<string> Texts { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Schriftfarben der vier Zustände.")]
        public IColor FontColors { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Rahmenfarben des Kästchens.")]
        public IColor BoxColor { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Hintergrundfarben des Kästchens.")]
        public IColor BoxBackColor { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Farben des Häkchens.")]
        public IColor CheckedColor { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Bilder der vier Zustände.")]
        public IState<System.Drawing.Image> Images { get; private set; }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt die Rahmen der vier Zustände.")]
        public IBorder Border { get; private set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt, ob das Kästchen angehakt ist.")]
        public bool Checked
        {
            get { return _Checked; }
            set
            {
                // An unchanged value returns early, so setting the same value again raises no
                // CheckedChanged.
                if (_Checked == value)
                    return;
                _Checked = value;
                // The mode is updated before the event, so CheckedChanged handlers already see the
                // new state and a repaint has been requested.
                UpdateMode();
                OnCheckedChanged(EventArgs.Empty);
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(CheckBoxStyles), "Text"), Category("Darstellung"), Description("Bestimmt, ob neben dem Kästchen Text, Bild oder beides steht.")]
        public CheckBoxStyles Style
        {
            get { return _Style; }
            set { _Style = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(CheckBoxInnerStyles), "X"), Category("Darstellung"), Description("Bestimmt die Form des Häkchens.")]
        public CheckBoxInnerStyles InnerStyle
        {
            get { return _InnerStyle; }
            set { _InnerStyle = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Size), "13, 13"), Category("Darstellung"), Description("Bestimmt die Größe des Kästchens.")]
        public Size BoxSize
        {
            get { return _BoxSize; }
            set { _BoxSize = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(Size), "9, 9"), Category("Darstellung"), Description("Bestimmt die Größe des Häkchens, wenn es nicht eingepasst wird.")]
        public Size CheckedSize
        {
            get { return _CheckedSize; }
            set { _CheckedSize = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(true), Category("Darstellung"), Description("Bestimmt, ob das Häkchen das Kästchen ausfüllt oder CheckedSize nutzt.")]
        public bool CheckedFitted
        {
            get { return _CheckedFitted; }
            set { _CheckedFitted = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(2), Category("Darstellung"), Description("Bestimmt die Strichstärke des Häkchens.")]
        public int CheckedThickness
        {
            get { return _CheckedThickness; }
            set { _CheckedThickness = value; Invalidate(); }
        }

        /// <summary>
        /// The state drawn. The box sets it from Checked and the mouse; an owner that draws the
        /// box itself may set it directly.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlMode CurrentMode
        {
            get { return _CurrentMode; }
            // Normally set by UpdateMode. A value set from outside holds only until the next
            // Checked change or the next mouse enter or leave.
            set { _CurrentMode = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true)]
        public event EventHandler CheckedChanged;

        public AdvancedCheckBox() : base()
        {
        }

        public AdvancedCheckBox(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // Empty texts draw nothing and add nothing to the measured size until they are
                // set.
                Texts = new IState<string>("", "", "", "");
                FontColors = new IColor(Color.Black, Color.Black, Color.Black, Color.Black);
                // The box outline is dark grey normally and blue on hover, whether checked or not.
                BoxColor = new IColor(Color.FromArgb(51, 51, 51), Color.FromArgb(0, 120, 215), Color.FromArgb(51, 51, 51), Color.FromArgb(0, 120, 215));
                BoxBackColor = new IColor(Color.White, Color.White, Color.White, Color.White);
                CheckedColor = new IColor(Color.Black, Color.Black, Color.Black, Color.Black);
                Images = new IState<System.Drawing.Image>();
                // Four separate Border objects, all hidden, so the frame of one state can be
                // turned on without the others.
                Border = new IBorder(new Border(false), new Border(false), new Border(false), new Border(false));
                Border.Default.Visible = false;
                Border.Hover.Visible = false;
                Border.Selected.Visible = false;
                Border.SelectedHover.Visible = false;
                // A single handler repaints on any change in any of the seven holders.
                EventHandler Changed = (s, e) => Invalidate();
                Texts.PropertyChanged += Changed;
                FontColors.PropertyChanged += Changed;
                BoxColor.PropertyChanged += Changed;
                BoxBackColor.PropertyChanged += Changed;
                CheckedColor.PropertyChanged += Changed;
                Images.PropertyChanged += Changed;
                Border.PropertyChanged += Changed;
                Size = new Size(100, 17);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        internal void OnCheckedChanged(EventArgs e)
        {
            try
            {
                // A handler that throws is reported here, so the exception does not reach the
                // Checked setter or the click that caused the change.
                CheckedChanged?.Invoke(this, e);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        private void UpdateMode()
        {
            // Checked chooses the Selected pair of states, and the mouse chooses the Hover variant
            // within it.
            if (Checked)
                CurrentMode = MouseOver ? ControlMode.SelectedHover : ControlMode.Selected;
            else
                CurrentMode = MouseOver ? ControlMode.Hover : ControlMode.Default;
        }

        /// <summary>
        /// Returns the argument that belongs to the mode; Default, and any other ControlMode value,
        /// give the Default argument.
        /// </summary>
        private static T ForMode<T>(ControlMode Mode, T Default, T Hover, T Selected, T SelectedHover)
        {
            switch (Mode)
            {
                case ControlMode.Hover: return Hover;
                case ControlMode.Selected: return Selected;
                case ControlMode.SelectedHover: return SelectedHover;
                default: return Default;
            }
        }

        /// <summary>
        /// A null text becomes an empty string, so callers can test Length.
        /// </summary>
        private string CurrentText => ForMode(CurrentMode, Texts.Default, Texts.Hover, Texts.Selected, Texts.SelectedHover) ?? "";
        /// <summary>
        /// May be null; DrawBackColor checks for that before drawing.
        /// </summary>
        private System.Drawing.Image CurrentImage => ForMode(CurrentMode, Images.Default, Images.Hover, Images.Selected, Images.SelectedHover);

        /// <summary>
        /// Box, gap and the widest of the four texts (and the image with Image styles).
        /// </summary>
        public int GetMaxWidth()
        {
            // Example: a box 13 wide, a widest text of 60, a widest image of 16 and a style that
            // shows both give w = 60 + 5 + 16 = 81, and a result of 13 + 5 + 81 = 99 plus Padding.
            // An image-only style skips the text: 13 + 5 + 16 = 34.
            int w = 0;
            try
            {
                foreach (var t in new[] { Texts.Default, Texts.Hover, Texts.Selected, Texts.SelectedHover })
                {
                    // Texts count unless the style is Image. They are measured with the control's
                    // Font, as DrawText uses.
                    if (!string.IsNullOrEmpty(t) && Style != CheckBoxStyles.Image)
                        w = Math.Max(w, TextRenderer.MeasureText(t, Font).Width);
                }
                int iw = 0;
                // Images count unless the style is Text.
                if (Style != CheckBoxStyles.Text)
                {
                    foreach (var i in new[] { Images.Default, Images.Hover, Images.Selected, Images.SelectedHover })
                    {
                        if (i != null)
                            iw = Math.Max(iw, i.Width);
                    }
                }
                if (iw > 0)
                    w = w > 0 ? w + cGap + iw : iw;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            // With neither text nor image, the result is the box width plus Padding, with no gap.
            return BoxSize.Width + (w > 0 ? cGap + w : 0) + Padding.Left + Padding.Right;
        }

        /// <summary>
        /// The taller of the box and the highest text or image.
        /// </summary>
        public int GetMaxHeight()
        {
            // Starts at the box height, so the box is never cut off by short text. Example: box
            // 13, text 15 and image 20 give 20 plus Padding.
            int h = BoxSize.Height;
            try
            {
                foreach (var t in new[] { Texts.Default, Texts.Hover, Texts.Selected, Texts.SelectedHover })
                {
                    if (!string.IsNullOrEmpty(t) && Style != CheckBoxStyles.Image)
                        h = Math.Max(h, TextRenderer.MeasureText(t, Font).Height);
                }
                if (Style != CheckBoxStyles.Text)
                {
                    foreach (var i in new[] { Images.Default, Images.Hover, Images.Selected, Images.SelectedHover })
                    {
                        if (i != null)
                            h = Math.Max(h, i.Height);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return h + Padding.Top + Padding.Bottom;
        }

        public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                // The base draws first, and everything below paints over it.
                base.DrawBackColor(sender, Rectangle, g);
                var Mode = CurrentMode;
                // At 0,0 in its own Paint, and at Location when an owner paints it into its own
                // Graphics.
                var Area = ReferenceEquals(sender, this) ? new Rectangle(0, 0, Size.Width, Size.Height) : new Rectangle(Location, Size);
                var Inner = new Rectangle(Area.X + Padding.Left, Area.Y + Padding.Top, Area.Width - Padding.Left - Padding.Right, Area.Height - Padding.Top - Padding.Bottom);

                // The box sits at the left, centred vertically.
                var Box = new Rectangle(Inner.X, Inner.Y + (Inner.Height - BoxSize.Height) / 2, BoxSize.Width - 1, BoxSize.Height - 1);
                // Box is one pixel smaller than BoxSize, because DrawRectangle covers one pixel
                // more than its rectangle: BoxSize 13 gives a 12 by 12 rectangle and a 13 by 13
                // outline. With Inner 17 high, the box starts (17 - 13) / 2 = 2 below Inner.Y. A
                // transparent box background is not filled.
                var BackCol = ForMode(Mode, BoxBackColor.Default, BoxBackColor.Hover, BoxBackColor.Selected, BoxBackColor.SelectedHover);
                if (BackCol != Color.Transparent)
                    g.FillRectangle(new SolidBrush(BackCol), Box);
                using (var Pen = new Pen(ForMode(Mode, BoxColor.Default, BoxColor.Hover, BoxColor.Selected, BoxColor.SelectedHover)))
                    g.DrawRectangle(Pen, Box);

                // The mark is drawn only when Checked, in the state's CheckedColor, after the fill
                // so that it lies on top.
                if (Checked)
                    DrawCheck(g, Box, ForMode(Mode, CheckedColor.Default, CheckedColor.Hover, CheckedColor.Selected, CheckedColor.SelectedHover));

                // Box.Right + 1 is the first pixel to the right of the outline. With Inner.X 0 and
                // BoxSize 13, x = 12 + 1 + 5 = 18.
                int x = Box.Right + 1 + cGap;
                var Img = CurrentImage;
                if (Style != CheckBoxStyles.Text && Img != null)
                {
                    // The image is drawn at its own size and centred vertically; the text then
                    // starts one more gap to its right.
                    g.DrawImage(Img, x, Inner.Y + (Inner.Height - Img.Height) / 2, Img.Width, Img.Height);
                    x += Img.Width + cGap;
                }
                if (Style != CheckBoxStyles.Image && CurrentText.Length > 0)
                {
                    // The text gets the rest of the inner width, clamped at 0, and is cut with an
                    // ellipsis when it is too long.
                    var TextRect = new Rectangle(x, Inner.Y, Math.Max(0, Inner.Right - x), Inner.Height);
                    // A disabled box draws its text in DisableColor instead of the state's font
                    // colour; the box and the mark keep their state colours.
                    TextRenderer.DrawText(g, CurrentText, Font, TextRect, Enabled ? ForMode(Mode, FontColors.Default, FontColors.Hover, FontColors.Selected, FontColors.SelectedHover) : DisableColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }

                var Frame = ForMode(Mode, Border.Default, Border.Hover, Border.Selected, Border.SelectedHover);
                // The state's frame is drawn last, around the whole area and over everything else.
                if (Frame != null && Frame.Visible)
                    Frame.Draw(this, Area, g, Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        /// <summary>
        /// The mark inside the box: a cross, a hook or a filled square, either fitted into the box
        /// with a margin of 2 or CheckedSize centred in it.
        /// </summary>
        private void DrawCheck(Graphics g, Rectangle Box, Color Color)
        {
            // Fitted example: a 12 by 12 Box gives an 8 by 8 mark at Box.X + (12 - 8 + 1) / 2 =
            // Box.X + 2. A CheckedSize of 9 by 9 gives the same offset of 2.
            var s = CheckedFitted ? new Size(Box.Width - 4, Box.Height - 4) : CheckedSize;
            var r = new Rectangle(Box.X + (Box.Width - s.Width + 1) / 2, Box.Y + (Box.Height - s.Height + 1) / 2, s.Width, s.Height);
            // Antialiasing is switched on only for the mark, and the old mode is restored at the
            // end, so later drawing on the same Graphics is unaffected.
            var Smoothing = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            switch (InnerStyle)
            {
                case CheckBoxInnerStyles.Fill:
                    g.FillRectangle(new SolidBrush(Color), r);
                    break;
                case CheckBoxInnerStyles.Hook:
                    // The hook's pen grows with the mark: thickness 2 and width 8 give 2 * 8 / 30
                    // + 1, about 1.53. The line starts 55% down the left edge, dips to 10% above
                    // the bottom at 38% of the width, and rises to 10% below the top at the right
                    // edge.
                    using (var Pen = new Pen(Color, Math.Max(1, CheckedThickness * r.Width / 30f + 1)))
                        g.DrawLines(Pen, new[] { new PointF(r.X, r.Y + r.Height * 0.55f), new PointF(r.X + r.Width * 0.38f, r.Bottom - r.Height * 0.1f), new PointF(r.Right, r.Y + r.Height * 0.1f) });
                    break;
                default:
                    // X, and any other style, draws both diagonals from corner to corner at
                    // CheckedThickness, with a minimum of 1.
                    using (var Pen = new Pen(Color, Math.Max(1, CheckedThickness)))
                    {
                        g.DrawLine(Pen, r.Left, r.Top, r.Right, r.Bottom);
                        g.DrawLine(Pen, r.Left, r.Bottom, r.Right, r.Top);
                    }
                    break;
            }
            g.SmoothingMode = Smoothing;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            MouseOver = true;
            // UpdateMode sets CurrentMode, whose setter repaints.
            UpdateMode();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseOver = false;
            UpdateMode();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Toggles before base.OnClick, so handlers reached from there see the new Checked value.
        /// When disabled or with MouseClickEnabled off, the click passes on without toggling.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (Enabled && MouseClickEnabled)
                Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Only Space toggles, and only while enabled; Enter does nothing here.
            if (e.KeyCode == Keys.Space && Enabled)
                Checked = !Checked;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only the four-state border holder is disposed here.
                if (disposing)
                    Border?.Dispose();
            }
            finally
            {
                // The finally block runs the base dispose even if disposing the borders throws.
                base.Dispose(disposing);
            }
        }
    }
}
