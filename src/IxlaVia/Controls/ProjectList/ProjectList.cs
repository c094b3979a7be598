using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Controls;
using DrataTec.Function;
using DrataTec.Model;

namespace IxlaVia.Controls.ProjectList
{
    /// <summary>
    /// Die Liste der Produkte im Hauptfenster: je Element ein Kasten mit Symbol, Überschrift,
    /// Beschreibung, Version und Link, rechts bis zu drei Schaltflächen. Ein Klick auf eine
    /// sichtbare und aktive Schaltfläche löst Button1Clicked bis Button3Clicked mit dem Element als
    /// sender aus; e.ID ist die Position des Elementes in Items.
    /// </summary>
    [DesignTimeVisible(true)]
    internal class ProjectList : IControl
    {
        private const string cProjectName = "IxlaVia.Controls.ProjectList";
        private const string cClassName = "ProjectList";
        private const string cTitle = "MELNOLIO-EVRATIX";
        /// <summary>
        /// Item height plus spacing (106) is the step used for layout, for ShowIndex scrolling and
        /// for each mouse-wheel notch.
        /// </summary>
        private const int cItemHeight = 96;
        private const int cItemSpace = 10;
        /// <summary>
        /// Matches either "&lt;#f:r,g,b&gt;" with three decimal groups, or "&lt;#d&gt;".
        /// </summary>
        private static readonly Regex cColorTag = new Regex("<#f:(\\d+),(\\d+),(\\d+)>|<#d>");

        /// <summary>
        /// Stored only for the getter. Scrolling uses the value once, at the moment it is set.
        /// </summary>
        private int _ShowIndex = 0;
        private bool _ShowItemBorder = true;
        private Color _ItemBackColor = Color.FromArgb(248, 248, 248);
        private AdvancedScrollBar VScroll;
        private ToolTip ButtonToolTip;
        /// <summary>
        /// One delegate slot per button, indexed 0 to 2. The three events add and remove handlers
        /// on these slots, and PerformButtonClick invokes the slot for the clicked button.
        /// </summary>
        private readonly ProjectListItemEventHandler[] ButtonClickedEvent = new ProjectListItemEventHandler[3];

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Border Border { get; private set; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BindingList<ProjectListItem> Items { get; private set; }
        public Font HeaderFont { get; set; } = new Font("Segoe UI Semibold", 11f);
        public Font DescriptionFont { get; set; } = new Font("Segoe UI", 9f);
        public Color BorderColor { get; set; } = Color.FromArgb(204, 206, 219);

        [Category("Verhalten"), Description("Bestimmt das oberste angezeigte Element.")]
        public int ShowIndex { get { return _ShowIndex; } set { _ShowIndex = value; ScrollTo(value); } }
        [Category("Darstellung"), Description("Bestimmt, ob um jedes Element ein Rahmen gezeichnet wird.")]
        public bool ShowItemBorder { get { return _ShowItemBorder; } set { _ShowItemBorder = value; Invalidate(); } }
        [Category("Darstellung"), Description("Bestimmt die Hintergrundfarbe der Elemente.")]
        public Color ItemBackColor { get { return _ItemBackColor; } set { _ItemBackColor = value; Invalidate(); } }

        public event ProjectListItemEventHandler Button1Clicked { add { ButtonClickedEvent[0] += value; } remove { ButtonClickedEvent[0] -= value; } }
        public event ProjectListItemEventHandler Button2Clicked { add { ButtonClickedEvent[1] += value; } remove { ButtonClickedEvent[1] -= value; } }
        public event ProjectListItemEventHandler Button3Clicked { add { ButtonClickedEvent[2] += value; } remove { ButtonClickedEvent[2] -= value; } }

        public override void Initialize()
        {
            try
            {
                base.Initialize();
                Border = new Border(false);
                Items = new BindingList<ProjectListItem>();
                // Any change to the item list only triggers a repaint, and Draw recomputes the
                // layout from scratch.
                Items.ListChanged += (s, e) => Invalidate();
                VScroll = new AdvancedScrollBar();
                VScroll.Dock = DockStyle.Right;
                VScroll.Width = 12;
                // Starts hidden. Draw decides visibility on each paint from the total item height.
                VScroll.Visible = false;
                VScroll.ValueChanged += (s, e) => Invalidate();
                Controls.Add(VScroll);
                ButtonToolTip = new ToolTip();
                MouseClick += ProjectList_MouseClick;
                MouseMove += ProjectList_MouseMove;
                // One notch moves one item step against the sign of the delta, clamped to
                // 0..Maximum. For example, Value 0 with Delta −120 gives 106. Nothing happens
                // while the scroll bar is hidden.
                MouseWheel += (s, e) => { if (VScroll.Visible) VScroll.Value = Math.Max(0, Math.Min(VScroll.Maximum, VScroll.Value - Math.Sign(e.Delta) * (cItemHeight + cItemSpace))); };
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private void ScrollTo(int Index)
        {
            // ShowIndex can be set before Initialize has created VScroll, which is why the null
            // check is needed.
            if (VScroll is object && VScroll.Visible)
                VScroll.Value = Math.Max(0, Math.Min(VScroll.Maximum, Index * (cItemHeight + cItemSpace)));
            Invalidate();
        }

        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                base.Draw(sender, Rectangle, g);
                Graphics gr = g.Graphics;
                // Example with FrameMainInstalled's list: 5 items give Total 530. A height of 526
                // with padding 30 + 0 gives Visible 496, so Maximum is 34 and the scroll bar is
                // shown.
                int Total = Items.Count * (cItemHeight + cItemSpace);
                int Visible = Size.Height - Padding.Vertical;
                VScroll.Maximum = Math.Max(0, Total - Visible);
                VScroll.Visible = Total > Visible;
                // Item width leaves room for the 12-pixel scroll bar only while it is visible.
                int Width = Size.Width - Padding.Horizontal - (VScroll.Visible ? VScroll.Width : 0);
                int Y = Padding.Top - (VScroll.Visible ? VScroll.Value : 0);
                // Every item is laid out and drawn, including items scrolled out of view. Their
                // rectangles are still recorded there.
                for (int i = 0; i <= Items.Count - 1; i++, Y += cItemHeight + cItemSpace)
                {
                    var Item = Items[i];
                    // The rectangle is stored on the item, and DrawItem takes its area from it.
                    Item.Rectangle = new Rectangle(Padding.Left, Y, Width, cItemHeight);
                    DrawItem(gr, Item);
                }

                // The border is drawn last, so it stays on top of the items.
                if (Border.Visible)
                    Border.Draw(this, new Rectangle(0, 0, Size.Width, Size.Height), gr, DrataTec.Constants.DrawMode.None);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Paints one item inside Item.Rectangle: background and optional frame, the icon, the
        /// visible buttons aligned right, header and description in the width left over, and the
        /// link at the bottom. It writes back ButtonRectangles and LinkRectangle for hit testing.
        /// </summary>
        private void DrawItem(Graphics gr, ProjectListItem Item)
        {
            Rectangle Area = Item.Rectangle;
            using (var Brush = new SolidBrush(ItemBackColor))
                gr.FillRectangle(Brush, Area);
            if (ShowItemBorder)
                using (var Pen = new Pen(BorderColor))
                    gr.DrawRectangle(Pen, Area.X, Area.Y, Area.Width - 1, Area.Height - 1);

            // 15-pixel inner margin. An icon takes 48 pixels plus another 15, so text then starts
            // 78 pixels in.
            int X = Area.X + 15;
            if (Item.Image is object)
            {
                gr.DrawImage(Item.Image, new Rectangle(X, Area.Y + 15, 48, 48));
                X += 48 + 15;
            }

            // Die Schaltflächen stehen rechts nebeneinander, die erste links.
            int Right = Area.Right - 15;
            var Size = new Size(130, 26);
            int Count = 0;
            for (int b = 0; b <= 2; b++)
                if (Item.GetButtonVisible(b)) Count++;
            // Start of the first visible button. With three buttons, BX = Right − 410, giving
            // buttons at Right − 410, Right − 270 and Right − 130, with the last ending exactly at
            // Right.
            int BX = Right - Count * (Size.Width + 10) + 10;
            for (int b = 0; b <= 2; b++)
            {
                if (!Item.GetButtonVisible(b))
                {
                    // A hidden button gets an empty rectangle, so a position left over from an
                    // earlier paint cannot be hit.
                    Item.ButtonRectangles[b] = Rectangle.Empty;
                    continue;
                }

                // Centred vertically: (96 − 26) / 2 puts the button 35 pixels below the item's
                // top.
                var Button = new Rectangle(BX, Area.Y + (Area.Height - Size.Height) / 2, Size.Width, Size.Height);
                Item.ButtonRectangles[b] = Button;
                bool Enabled = Item.GetButtonEnabled(b);
                using (var Brush = new SolidBrush(Enabled ? Color.FromArgb(225, 225, 225) : Color.FromArgb(240, 240, 240)))
                    gr.FillRectangle(Brush, Button);
                using (var Pen = new Pen(Enabled ? Color.FromArgb(173, 173, 173) : Color.FromArgb(204, 204, 204)))
                    gr.DrawRectangle(Pen, Button.X, Button.Y, Button.Width - 1, Button.Height - 1);
                // A disabled button passes UseColors = false, so every color tag falls back to the
                // gray text color.
                DrawColorText(gr, Item.GetButtonText(b), DescriptionFont, Button, Enabled ? Color.Black : SystemColors.GrayText, Enabled);
                BX += Size.Width + 10;
            }

            // Text stops 10 pixels left of the first button (BX − 10 before the loop), or at Right
            // when no button is visible. It never goes below zero.
            int TextWidth = Math.Max(0, (Count > 0 ? Right - Count * (Size.Width + 10) : Right) - X);
            int HeaderHeight = TextRenderer.MeasureText("W", HeaderFont).Height;
            int LineHeight = TextRenderer.MeasureText("W", DescriptionFont).Height;
            // The version follows the name after two spaces, and only when it is not empty.
            string Header = Item.Header + (Item.Version != "" ? "  " + Item.Version : "");
            TextRenderer.DrawText(gr, Header, HeaderFont, new Rectangle(X, Area.Y + 10, TextWidth, HeaderHeight), Color.Black, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            // The description height leaves 10 pixels at the top and bottom plus one line of space
            // for the link.
            TextRenderer.DrawText(gr, Item.Description, DescriptionFont, new Rectangle(X, Area.Y + 10 + HeaderHeight, TextWidth, Area.Height - 20 - HeaderHeight - LineHeight), Color.DimGray, TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            // Reset on every paint, so an item that loses its link can no longer be clicked there.
            Item.LinkRectangle = Rectangle.Empty;
            if (Item.LinkText != "" && Item.Link != "")
            {
                using (var LinkFont = new Font(DescriptionFont, FontStyle.Underline))
                {
                    var LinkSize = TextRenderer.MeasureText(Item.LinkText, LinkFont);
                    // The link sits 8 pixels above the item's bottom edge. Its clickable width is
                    // limited to the text area.
                    Item.LinkRectangle = new Rectangle(X, Area.Bottom - 8 - LineHeight, Math.Min(LinkSize.Width, TextWidth), LineHeight);
                    TextRenderer.DrawText(gr, Item.LinkText, LinkFont, Item.LinkRectangle, Color.FromArgb(0, 102, 204), TextFormatFlags.Left);
                }
            }
        }

        /// <summary>
        /// Zeichnet den Text zentriert; "&lt;#f:r,g,b&gt;" färbt den folgenden Teil, "&lt;#d&gt;" kehrt zur
        /// Schriftfarbe zurück. Eine deaktivierte Schaltfläche zeichnet alles in ihrer Farbe.
        /// </summary>
        private void DrawColorText(Graphics gr, string Text, Font Font, Rectangle Area, Color ForeColor, bool UseColors)
        {
            const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            var Parts = new System.Collections.Generic.List<Tuple<string, Color>>();
            Color Current = ForeColor;
            int Start = 0;
            // Splits the text at each tag and pairs every segment with the color in force before
            // that tag. For example, "Installieren<#f:255,0,0>x64" gives ("Installieren",
            // ForeColor) and ("x64", red).
            foreach (Match Tag in cColorTag.Matches(Text))
            {
                Parts.Add(Tuple.Create(Text.Substring(Start, Tag.Index - Start), Current));
                // A number above 255 makes Color.FromArgb throw, and the exception reaches Draw's
                // catch.
                Current = Tag.Value == "<#d>" || !UseColors ? ForeColor : Color.FromArgb(int.Parse(Tag.Groups[1].Value), int.Parse(Tag.Groups[2].Value), int.Parse(Tag.Groups[3].Value));
                Start = Tag.Index + Tag.Length;
            }

            Parts.Add(Tuple.Create(Text.Substring(Start), Current));
            // Parts always has at least one entry, since the rest of the text is added after the
            // loop. Only the leading whitespace of the whole text is trimmed.
            Parts[0] = Tuple.Create(Parts[0].Item1.TrimStart(), Parts[0].Item2);
            int Width = 0;
            foreach (var Part in Parts)
                Width += TextRenderer.MeasureText(gr, Part.Item1 + " ", Font, Area.Size, Flags).Width;
            // Text wider than the button starts at the left edge instead of a negative offset.
            int X = Area.X + Math.Max(0, (Area.Width - Width) / 2);
            foreach (var Part in Parts)
            {
                TextRenderer.DrawText(gr, Part.Item1, Font, new Rectangle(X, Area.Y, Area.Right - X, Area.Height), Part.Item2, Flags);
                X += TextRenderer.MeasureText(gr, Part.Item1 + " ", Font, Area.Size, Flags).Width;
            }
        }

        /// <summary>Die Position der Schaltfläche (0 bis 2) eines Elementes unter Location; -1 ohne.</summary>
        private int ButtonOnItem(Point Location, out int Index)
        {
            // Scans all items and returns the first visible button whose rectangle from the last
            // paint contains the point. Index is −1 when nothing is hit.
            for (Index = 0; Index <= Items.Count - 1; Index++)
                for (int b = 0; b <= 2; b++)
                    if (Items[Index].GetButtonVisible(b) && Items[Index].ButtonRectangles[b].Contains(Location))
                        return b;
            Index = -1;
            return -1;
        }

        /// <summary>Löst das Ereignis der Schaltfläche Button (0 bis 2) des Elementes an Position Index aus.</summary>
        public void PerformButtonClick(int Index, int Button, MouseEventArgs mouse)
        {
            try
            {
                var Item = Items[Index];
                // Hidden or disabled buttons are ignored, so calls from code follow the same rules
                // as mouse clicks.
                if (!Item.GetButtonVisible(Button) || !Item.GetButtonEnabled(Button))
                    return;
                // The sender is the item, not the list. The event arguments carry the position as
                // a string and the item's own Tag.
                ButtonClickedEvent[Button]?.Invoke(Item, new ProjectListItemEventArgs(Index.ToString(), Item.Tag), mouse);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private void ProjectList_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                int Index;
                int Button = ButtonOnItem(e.Location, out Index);
                // Buttons are checked before links. A click that hits a button never opens a link.
                if (Button > -1)
                {
                    PerformButtonClick(Index, Button, e);
                    return;
                }

                foreach (var Item in Items)
                {
                    // Only http and https links are opened. A click on a link rectangle with any
                    // other address does nothing.
                    if (Item.LinkRectangle.Contains(e.Location) && (Item.Link.StartsWith("http://") || Item.Link.StartsWith("https://")))
                    {
                        System.Diagnostics.Process.Start(Item.Link);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        private void ProjectList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                int Index;
                int Button = ButtonOnItem(e.Location, out Index);
                string Text = Button > -1 ? Items[Index].GetButtonToolTip(Button) : "";
                // The tooltip is set only when its text changes, so moving within one button
                // leaves the current tooltip alone.
                if (ButtonToolTip.GetToolTip(this) != Text)
                    ButtonToolTip.SetToolTip(this, Text);
                bool OnLink = false;
                foreach (var Item in Items)
                    OnLink |= Item.LinkRectangle.Contains(e.Location);
                // The hand cursor appears over an enabled button or over any item's link. Disabled
                // buttons keep the default cursor.
                Cursor = (Button > -1 && Items[Index].GetButtonEnabled(Button)) || OnLink ? Cursors.Hand : Cursors.Default;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
