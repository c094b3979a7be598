/*
 * Draws a clickable button whose background, border, title and image come from one of three
 * AdvancedButtonMode looks, picked on each paint from the enabled, selected, pressed and hover
 * state. The mouse handlers only set the hover and press flags and invalidate. DrawBackColor then
 * reads CurrentMode once, fills the background, lays out the look's title and image with
 * CheckSizeAndLocation, draws them by Style and draws the border last. This class raises Click
 * from OnMouseUp for a left press released inside the button, and from OnKeyUp for Space and
 * Enter. Each look keeps a reference back to its button and repaints it when one of its colours
 * changes.
 */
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
    /// A button drawn in one of three looks: DefaultMode, HoverMode while the mouse is over it, and
    /// SelectMode while it is pressed or Selected. Each look has its own colour, border, title and
    /// image; the title and image are drawn by the button, not put into its Controls.
    /// </summary>
    [DesignTimeVisible(true)]
    internal class AdvancedButton : IControl
    {
        /// <summary>
        /// Project and class names that each catch block in this class passes to ErrorF.Show
        /// together with the caught exception.
        /// </summary>
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "AdvancedButton";

        /// <summary>
        /// The three looks are created in Initialize, and setting one through its property
        /// repaints. Each must be non-null before the first paint, because CurrentMode and
        /// DrawBackColor dereference them.
        /// </summary>
        private AdvancedButtonMode _DefaultMode;
        private AdvancedButtonMode _HoverMode;
        private AdvancedButtonMode _SelectMode;
        private ButtonStyles _Style = ButtonStyles.Text;
        private ButtonTextAlign _TextAlign = ButtonTextAlign.Right;
        private bool _Selected = false;
        /// <summary>
        /// Set on MouseEnter and cleared on MouseLeave; only CurrentMode reads it.
        /// </summary>
        private bool MouseOver = false;
        /// <summary>
        /// Set by a left MouseDown while MouseClickEnabled, and cleared on MouseUp or MouseLeave.
        /// OnMouseUp raises Click only when it was still set.
        /// </summary>
        private bool MousePressed = false;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt das Aussehen im Normalzustand.")]
        public AdvancedButtonMode DefaultMode
        {
            get { return _DefaultMode; }
            // Every appearance setter here invalidates, so the next paint uses the new value; none
            // of them compares the old value with the new one.
            set { _DefaultMode = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt das Aussehen, wenn sich die Maus über dem Element befindet.")]
        public AdvancedButtonMode HoverMode
        {
            get { return _HoverMode; }
            set { _HoverMode = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt das Aussehen, wenn das Element gedrückt oder ausgewählt ist.")]
        public AdvancedButtonMode SelectMode
        {
            get { return _SelectMode; }
            set { _SelectMode = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(ButtonStyles), "Text"), Category("Darstellung"), Description("Bestimmt, ob Text, Bild, beides oder ein Pfeil gezeichnet wird.")]
        public ButtonStyles Style
        {
            get { return _Style; }
            set { _Style = value; Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(typeof(ButtonTextAlign), "Right"), Category("Darstellung"), Description("Bestimmt, wo der Text neben dem Bild steht.")]
        public ButtonTextAlign TextAlign
        {
            get { return _TextAlign; }
            set { _TextAlign = value; Invalidate(); }
        }

        /// <summary>
        /// Selected keeps SelectMode shown whatever the hover and press state is. This class never
        /// changes it on a click, so a caller that wants toggling must set it.
        /// </summary>
        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt, ob das Element ausgewählt ist und im SelectMode gezeichnet wird.")]
        public bool Selected
        {
            get { return _Selected; }
            set { _Selected = value; Invalidate(); }
        }

        /// <summary>
        /// The look drawn now: SelectMode while pressed or Selected, HoverMode while the mouse is
        /// over the button, otherwise DefaultMode. A disabled button always shows DefaultMode.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AdvancedButtonMode CurrentMode
        {
            get
            {
                if (!Enabled)
                    return DefaultMode;
                // Pressed outranks hover: during a press both flags are set, and the pressed look
                // has to win.
                if (Selected || MousePressed)
                    return SelectMode;
                if (MouseOver)
                    return HoverMode;
                return DefaultMode;
            }
        }

        // The base constructor runs Initialize, which creates the three looks.
        public AdvancedButton() : base()
        {
        }

        public AdvancedButton(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                // The button raises Click itself on a release over it, so the standard click is off.
                SetStyle(ControlStyles.StandardClick | ControlStyles.StandardDoubleClick, false);
                // Lets BackColor be set to Color.Transparent, which WinForms otherwise rejects.
                // DrawBackColor then leaves the area unfilled when the look is transparent as
                // well.
                SetStyle(ControlStyles.SupportsTransparentBackColor, true);
                // Default looks: light grey with a grey border, pale blue with a blue border on
                // hover, and a darker blue border when pressed or selected. Each look starts with
                // the title text Button.
                DefaultMode = new AdvancedButtonMode(this, Color.FromArgb(225, 225, 225), Color.FromArgb(173, 173, 173));
                HoverMode = new AdvancedButtonMode(this, Color.FromArgb(229, 241, 251), Color.FromArgb(0, 120, 215));
                SelectMode = new AdvancedButtonMode(this, Color.FromArgb(204, 228, 247), Color.FromArgb(0, 84, 153));
                Size = new Size(75, 23);
            }
            catch (Exception ex)
            {
                // Errors are reported and not rethrown. If one occurs before the looks exist,
                // later calls that use them throw and end up in their own catch blocks.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        /// <summary>
        /// Widest content of the three looks: the title's text width, plus the image width and a
        /// gap of 5 when style counts an image. textSpace adds the title's padding, buttonSpace
        /// the button's Padding and 10; withMaxWidth caps the result at MaximumSize.
        /// </summary>
        public int GetMaxWidth(bool textSpace = false, bool buttonSpace = false, bool withMaxWidth = false, ButtonStyles style = ButtonStyles.Text)
        {
            // Example with style TextAndImage: a title 40 wide and an image 16 wide give 40 + 16 +
            // 5 = 61. With buttonSpace and a Padding of 3 on each side this becomes 61 + 6 + 10 =
            // 77, and withMaxWidth with a MaximumSize.Width of 70 returns 70.
            int result = 0;
            try
            {
                // All three looks are measured, not only the current one, so a size taken from the
                // result fits whichever look is shown later.
                foreach (var Mode in new[] { DefaultMode, HoverMode, SelectMode })
                {
                    int w = 0;
                    // A look with no title text leaves w at 0, so its image gets no gap of 5.
                    if (Mode.Title != null && !string.IsNullOrEmpty(Mode.Title.Text))
                        w = Mode.Title.GetMaxWidth(textSpace, false);
                    // Images count only through the style argument, not the Style property. With
                    // the default Text argument the result is the text width alone.
                    if ((style == ButtonStyles.Image || style == ButtonStyles.TextAndImage) && Mode.ImageBox != null && Mode.ImageBox.Image != null)
                        w += Mode.ImageBox.Image.Width + (w > 0 ? 5 : 0);
                    result = Math.Max(result, w);
                }

                if (buttonSpace)
                    result += Padding.Left + Padding.Right + 10;
                // A MaximumSize.Width of 0 is treated as no limit, as in WinForms.
                if (withMaxWidth && MaximumSize.Width > 0)
                    result = Math.Min(result, MaximumSize.Width);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            // After an exception, the width reached so far is returned.
            return result;
        }

        /// <summary>
        /// Tallest content of the three looks: the title's text height or the image height.
        /// textSpace adds the title's padding, buttonSpace the button's Padding.
        /// </summary>
        public int GetMaxHeight(bool textSpace = false, bool buttonSpace = false)
        {
            // Title and image heights are compared, not added: a title 15 high and an image 24
            // high give 24, and buttonSpace with a Padding of 2 above and below makes 28.
            int result = 0;
            try
            {
                foreach (var Mode in new[] { DefaultMode, HoverMode, SelectMode })
                {
                    if (Mode.Title != null && !string.IsNullOrEmpty(Mode.Title.Text))
                        result = Math.Max(result, Mode.Title.GetMaxHeight(textSpace, false, int.MaxValue, Mode.Title.Text, false));
                    // Here the Style property decides, so images count for every style except
                    // Text, Arrow included.
                    if (Style != ButtonStyles.Text && Mode.ImageBox != null && Mode.ImageBox.Image != null)
                        result = Math.Max(result, Mode.ImageBox.Image.Height);
                }

                if (buttonSpace)
                    result += Padding.Top + Padding.Bottom;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return result;
        }

        /// <summary>
        /// Places the title and image of a look inside the button less its Padding. TextAndImage
        /// puts the image on the side opposite TextAlign (above the text for Bottom).
        /// </summary>
        private void CheckSizeAndLocation(AdvancedButtonMode Mode, Rectangle Area)
        {
            try
            {
                // Inner is the area less Padding, with width and height clamped at zero. Example:
                // an area of 0,0,100,30 with a Padding of 5 gives 5,5,90,20.
                var Inner = new Rectangle(Area.X + Padding.Left, Area.Y + Padding.Top, Math.Max(0, Area.Width - Padding.Left - Padding.Right), Math.Max(0, Area.Height - Padding.Top - Padding.Bottom));
                Rectangle ImageRect = Inner;
                Rectangle TitleRect = Inner;
                // Only TextAndImage with an image splits the area. Otherwise the title and the
                // image each get all of Inner and rely on their MiddleCenter alignment.
                if (Style == ButtonStyles.TextAndImage && Mode.ImageBox.Image != null)
                {
                    var s = Mode.ImageBox.Image.Size;
                    switch (TextAlign)
                    {
                        case ButtonTextAlign.Left:
                            // Continuing the example with a 16 by 16 image, Left puts the image at
                            // 79,5,16,20 and the title at 5,5,74,20.
                            ImageRect = new Rectangle(Inner.Right - s.Width, Inner.Y, s.Width, Inner.Height);
                            TitleRect = new Rectangle(Inner.X, Inner.Y, Math.Max(0, Inner.Width - s.Width), Inner.Height);
                            break;
                        case ButtonTextAlign.Right:
                            // Right, the default, swaps them: the image goes at 5,5,16,20 and the
                            // title at 21,5,74,20.
                            ImageRect = new Rectangle(Inner.X, Inner.Y, s.Width, Inner.Height);
                            TitleRect = new Rectangle(Inner.X + s.Width, Inner.Y, Math.Max(0, Inner.Width - s.Width), Inner.Height);
                            break;
                        case ButtonTextAlign.Bottom:
                            // Bottom stacks them: the image goes at 5,5,90,16 and the title gets
                            // the remaining 5,21,90,4.
                            ImageRect = new Rectangle(Inner.X, Inner.Y, Inner.Width, s.Height);
                            TitleRect = new Rectangle(Inner.X, Inner.Y + s.Height, Inner.Width, Math.Max(0, Inner.Height - s.Height));
                            break;
                    }
                }

                // The Location and Size of the title and the image box are rewritten on every
                // paint, so values set on them from outside last only until the next paint.
                Mode.ImageBox.Location = ImageRect.Location;
                Mode.ImageBox.Size = ImageRect.Size;
                Mode.Title.Location = TitleRect.Location;
                Mode.Title.Size = TitleRect.Size;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
        {
            try
            {
                // Read once, so the background, content and border of one paint all come from the
                // same look.
                var Mode = CurrentMode;
                // In its own Paint the button draws at 0,0; an owner that paints it into its own
                // Graphics gets it at Location.
                var Area = ReferenceEquals(sender, this) ? new Rectangle(0, 0, Size.Width, Size.Height) : new Rectangle(Location, Size);
                // A transparent look shows the parent's colour, or BackColor without UseParentBackColor.
                var Back = Mode.Color;
                if (Back == Color.Transparent)
                    Back = UseParentBackColor && Parent != null ? Parent.BackColor : BackColor;
                // If the fallback colour is transparent too, nothing is filled.
                if (Back != Color.Transparent)
                    g.FillRectangle(new SolidBrush(Back), Area);

                // Layout must run before drawing, because the Draw calls below use the rectangles
                // just set.
                CheckSizeAndLocation(Mode, Area);
                // The child Draw calls get the same Graphics, with the button area as the clip
                // rectangle.
                var e = new PaintEventArgs(g, Area);
                switch (Style)
                {
                    case ButtonStyles.Text:
                        Mode.Title.Draw(this, new Rectangle(Mode.Title.Location, Mode.Title.Size), e, false);
                        break;
                    case ButtonStyles.Image:
                        Mode.ImageBox.Draw(this, new Rectangle(Mode.ImageBox.Location, Mode.ImageBox.Size), e);
                        break;
                    case ButtonStyles.TextAndImage:
                        Mode.ImageBox.Draw(this, new Rectangle(Mode.ImageBox.Location, Mode.ImageBox.Size), e);
                        Mode.Title.Draw(this, new Rectangle(Mode.Title.Location, Mode.Title.Size), e, false);
                        break;
                    case ButtonStyles.Arrow:
                        // A small downward triangle in the look's ArrowColor, centred.
                        int cx = Area.X + Area.Width / 2;
                        int cy = Area.Y + Area.Height / 2;
                        // Example: an area of 0,0,20,20 gives a centre of 10,10 and the points
                        // 6,8, 15,8 and 10,13, a triangle 9 wide and 5 high.
                        g.FillPolygon(new SolidBrush(Mode.ArrowColor), new[] { new Point(cx - 4, cy - 2), new Point(cx + 5, cy - 2), new Point(cx, cy + 3) });
                        break;
                }

                // The border is drawn last, so it stays on top of the background, text, image or
                // arrow.
                if (Mode.Border.Visible)
                    Mode.Border.Draw(this, Area, g, Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Repaints so that CurrentMode switches to HoverMode.
            MouseOver = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            MouseOver = false;
            // Leaving also ends the press, so the button falls back to DefaultMode, and a later
            // release raises no Click.
            MousePressed = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a left press while MouseClickEnabled shows the pressed look and arms Click; any
            // other press goes straight to the base.
            if (e.Button == MouseButtons.Left && MouseClickEnabled)
            {
                MousePressed = true;
                Invalidate();
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// A left press released over the button raises Click; released outside it does not.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                // The flag is copied before it is cleared, because the click test below needs the
                // value from before this release.
                bool Pressed = MousePressed;
                MousePressed = false;
                Invalidate();
                // MouseUp handlers run before Click and MouseClick.
                base.OnMouseUp(e);
                // e.Location is relative to the button, so testing against Point.Empty and Size
                // works. A release dragged outside the button raises nothing.
                if (Pressed && e.Button == MouseButtons.Left && Enabled && new Rectangle(Point.Empty, Size).Contains(e.Location))
                {
                    // Raises Click and then MouseClick, both with the MouseEventArgs, in place of
                    // the standard click that Initialize turned off.
                    OnClick(e);
                    OnMouseClick(e);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Space or Enter raise Click on release with the KeyEventArgs as argument; MouseClick
            // is not raised.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                OnClick(e);
        }

        public new AdvancedButton Clone()
        {
            try
            {
                var c = (AdvancedButton)base.Clone(new AdvancedButton());
                if (c != null)
                {
                    c.Style = Style;
                    c.TextAlign = TextAlign;
                    c.Selected = Selected;
                    c.MaximumSize = MaximumSize;
                    // CopyTo writes into the clone's own look objects rather than sharing this
                    // button's, so the clone's looks keep the clone as Parent and repaint it.
                    DefaultMode.CopyTo(c.DefaultMode);
                    HoverMode.CopyTo(c.HoverMode);
                    SelectMode.CopyTo(c.SelectMode);
                }

                return c;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            // Reached only after an exception, in which case the caller gets null.
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only when disposing are each look's title, image box and border disposed. The
                // null checks cover looks that Initialize never created.
                if (disposing)
                {
                    foreach (var Mode in new[] { DefaultMode, HoverMode, SelectMode })
                    {
                        if (Mode == null)
                            continue;
                        Mode.Title?.Dispose();
                        Mode.ImageBox?.Dispose();
                        Mode.Border?.Dispose();
                    }
                }
            }
            finally
            {
                // The finally block makes the base dispose run even if disposing a look throws.
                base.Dispose(disposing);
            }
        }
    }

    /// <summary>
    /// One look of an AdvancedButton. Any change repaints the button in Parent.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class AdvancedButtonMode
    {
        /// <summary>
        /// Color and ArrowColor repaint Parent when they change. Border, Title and ImageBox are
        /// plain properties, so replacing one of them does not repaint.
        /// </summary>
        private Color _Color;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Hintergrundfarbe.")]
        public Color Color
        {
            get { return _Color; }
            set { _Color = value; Parent?.Invalidate(); }
        }

        /// <summary>
        /// ArrowColor is drawn only with ButtonStyles.Arrow.
        /// </summary>
        private Color _ArrowColor = Color.Black;

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Darstellung"), Description("Bestimmt die Farbe des Pfeils (Style Arrow).")]
        public Color ArrowColor
        {
            get { return _ArrowColor; }
            set { _ArrowColor = value; Parent?.Invalidate(); }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt den Rahmen.")]
        public Border Border { get; set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt den Text.")]
        public AdvancedLabel Title { get; set; }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Category("Darstellung"), Description("Bestimmt das Bild.")]
        public ImageBox ImageBox { get; set; }

        /// <summary>
        /// The button that this look repaints; with a null Parent the repaint is simply skipped.
        /// </summary>
        [Browsable(false)]
        public AdvancedButton Parent { get; set; }

        public AdvancedButtonMode(AdvancedButton Parent, Color Color, Color BorderColor)
        {
            this.Parent = Parent;
            // Sets the field rather than the property, so building a look asks for no repaint
            // while the button is still being set up.
            _Color = Color;
            Border = new Border(false);
            Border.Color = BorderColor;
            Border.Visible = true;
            // The title and the image box have their own borders hidden and transparent
            // backgrounds, so only the look's Color and Border show behind them.
            Title = new AdvancedLabel(false);
            Title.Border.Visible = false;
            Title.Align = ContentAlignment.MiddleCenter;
            Title.UseParentBackColor = false;
            Title.BackColor = Color.Transparent;
            Title.Text = "Button";
            ImageBox = new ImageBox(false);
            ImageBox.Border.Visible = false;
            ImageBox.Align = ContentAlignment.MiddleCenter;
            ImageBox.UseAlign = true;
            ImageBox.UseParentBackColor = false;
            ImageBox.BackColor = Color.Transparent;
        }

        internal void CopyTo(AdvancedButtonMode Mode)
        {
            // Copies the colours, Border Visible, Color and Wide, the title's text, font, colour,
            // alignment and DotAtEnd, and the image with its alignment. Other settings of the
            // target stay as they were. The Color and ArrowColor setters repaint the target's
            // button.
            Mode.Color = Color;
            Mode.ArrowColor = ArrowColor;
            Mode.Border.Visible = Border.Visible;
            Mode.Border.Color = Border.Color;
            Mode.Border.Wide = Border.Wide;
            Mode.Title.Text = Title.Text;
            Mode.Title.Font = Title.Font;
            Mode.Title.FontColor = Title.FontColor;
            Mode.Title.Align = Title.Align;
            Mode.Title.DotAtEnd = Title.DotAtEnd;
            Mode.ImageBox.Image = ImageBox.Image;
            Mode.ImageBox.Align = ImageBox.Align;
        }

        public override string ToString()
        {
            // Returns an empty string, so the collapsed row of a look in the property grid shows
            // no text.
            return string.Empty;
        }
    }
}
