using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Designer.AdvancedMenu;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls.AdvancedMenu
{
    [Designer(typeof(AdvancedMenuDesigner))]
    internal partial class AdvancedMenu : IControl
    {
        /// <summary>
        /// Lays out and paints the menu from top to bottom. Each visible group header is followed
        /// by the items of that group, and then the items without a group come after all groups.
        /// Group, ItemBorder, ColorBox, Image, Counter and Title are single controls that are
        /// moved, resized and recoloured for each row just before they draw. Each property is
        /// assigned only when its value differs, and DisableInvalidate is set to true right before
        /// the assignment. This method never sets it back to false.
        /// </summary>
        private void DrawStyle1(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            try
            {
                var bItems = false;
                // bDraw is true only for a menu with no Parent that is not an own control. When it
                // is false, every "|| bDraw == false" test below passes, so each part is drawn
                // whether or not it fits.
                var bDraw = Parent == null && !IsOwnControl;
                var Point = Location;
                // This is the content area: the client rectangle minus Padding on all sides and,
                // when the vertical scroll bar shows, minus ScrollBarWidth. Example: a 200 × 300
                // client rectangle with Padding 5 on every side and a 17 wide bar gives 173 × 290.
                // Its Height is the limit for item rows.
                var ClientRectangle = GetClientRectangle();
                ClientRectangle = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Size.Width - Padding.Left - Padding.Right, ClientRectangle.Size.Height - Padding.Top - Padding.Bottom));
                if (ShowVScrollBar)
                    ClientRectangle = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Size.Width - ScrollBarWidth, ClientRectangle.Size.Height));
                Rectangle Size1;
                // bItemsClear decides whether the pass for ungrouped items runs. That pass runs
                // when there are no groups, or when the group pass met a visible item whose Group
                // is null.
                var bItemsClear = true;
                if (Groups.Count == 0)
                    bItemsClear = false;
                // The bound is inclusive, so with zero groups it is -1 and the loop body never
                // runs.
                int tmp1 = Groups.Count - 1;
                for (var i = 0; i <= tmp1; i++)
                {
                    // Only the header depends on this group's Visible flag. The item scan below
                    // runs for invisible groups too, and filters items by the Visible flag of each
                    // item's own group.
                    if (Groups[i].Visible)
                    {
                        // Each row moves X inwards by padding, border, colour box and image, so X
                        // is reset to Location.X before each header.
                        Point = new Point(Location.X, Point.Y);
                        Size1 = GetClientRectangle();
                        Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - Padding.Left - Padding.Right, Size1.Size.Height - Padding.Top - Padding.Bottom));
                        if (ShowVScrollBar)
                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ScrollBarWidth, Size1.Size.Height));
                        // The single Group control is reused for every header. It is moved,
                        // resized and recoloured for each group before it is drawn. When Group is
                        // null no header is drawn and Point is not moved, but the group's items
                        // are still laid out.
                        if (Group is not null)
                        {
                            // Operators.CompareString returns 0 for equal strings, so ToBoolean is
                            // true only when the texts differ. The comparison is binary
                            // (case-sensitive), and CompareString treats null like an empty
                            // string.
                            if (Conversions.ToBoolean(Operators.CompareString(Group.Text, Groups[i].Title, false)))
                            {
                                DisableInvalidate = true;
                                Group.Text = Groups[i].Title;
                            }

                            // The header height comes from GetMaxHeight at the current width, so a
                            // wrapping title can make the header taller when the menu gets
                            // narrower.
                            if (Group.Size.Width != Size1.Size.Width || Group.Size.Height != Group.GetMaxHeight(true, true, Size1.Size.Width, Group.Text, false))
                            {
                                DisableInvalidate = true;
                                Group.Size = new Size(Size1.Size.Width, Group.GetMaxHeight(true, true, Size1.Size.Width, Group.Text, false));
                            }

                            if (Group.Location.X != Point.X || Group.Location.Y != Point.Y)
                            {
                                DisableInvalidate = true;
                                Group.Location = new Point(Point.X, Point.Y);
                            }

                            if (Group.BackColor != Groups[i].BackColor)
                            {
                                DisableInvalidate = true;
                                Group.BackColor = Groups[i].BackColor;
                            }

                            // The header bounds are stored before the fit test. A header that ends
                            // the loop still has its CurrentLocation and CurrentSize updated.
                            Groups[i].CurrentLocation = Group.Location;
                            Groups[i].CurrentSize = Group.Size;
                            // && binds tighter than ||. The header is drawn if it fits inside
                            // Rectangle on both axes, measured from its origin, or if bDraw is
                            // false. Otherwise the break leaves the whole group loop: no further
                            // headers or grouped items are drawn, and GroupSpace is not added for
                            // this group.
                            if (Group.Location.X + Group.Size.Width <= Rectangle.Size.Width && Group.Location.Y + Group.Size.Height <= Rectangle.Size.Height || bDraw == false)
                            {
                                Group.Draw(this, new Rectangle(Group.Location, Group.Size), new PaintEventArgs(g, new Rectangle(Group.Location, Group.Size)));
                            }
                            else
                            {

                                // Das Control ist nicht mehr im erlaubten Bereich
                                break;
                            }

                            // The next header or item starts directly below this header.
                            Point = new Point(Point.X, Point.Y + Group.Size.Height); ;
                        }
                    }

                    // The whole item list is scanned once for every group. Items are tied to a
                    // group only by a case-sensitive match on Group.Name. Items whose group is
                    // invisible, or whose group name matches no entry in Groups, are drawn in
                    // neither pass.
                    if (Items.Count > 0)
                    {
                        int tmp2 = Items.Count - 1;
                        for (var j = 0; j <= tmp2; j++)
                        {
                            if (Items[j].Visible)
                            {
                                if (Items[j].Group is not null)
                                {
                                    if (Items[j].Group.Visible)
                                    {
                                        // Items are matched by name, not by reference. Two groups
                                        // with the same Name would both draw the matching items.
                                        if (Operators.CompareString(Items[j].Group.Name, Groups[i].Name, false) == 0)
                                        {
                                            switch (Items[j].Style)
                                            {
                                                case var @case when @case == AdvancedMenuItemStyle.Default:
                                                    {
                                                        // The row width leaves out ItemPadding, Padding and
                                                        // the scroll bar. Example: client width 200, Padding
                                                        // 5 and 5, ItemPadding 4 and 4, scroll bar 17 gives
                                                        // 200 - 4 - 4 - 5 - 5 - 17 = 165.
                                                        Size1 = GetClientRectangle();
                                                        Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemPadding.Left - ItemPadding.Right - Padding.Left - Padding.Right, Size1.Size.Height - ItemPadding.Top - ItemPadding.Bottom - Padding.Top - Padding.Bottom));
                                                        if (ShowVScrollBar)
                                                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ScrollBarWidth, Size1.Size.Height));
                                                        // Every Default row starts at Location.X plus
                                                        // ItemPadding.Left, and one ItemPadding.Top below
                                                        // the previous row.
                                                        Point = new Point(Location.X + ItemPadding.Left, Point.Y + ItemPadding.Top);
                                                        // Only the vertical space is checked here. The row
                                                        // needs its top padding, ItemWide, bottom padding
                                                        // and the border height inside the client height.
                                                        if (Point.Y + ItemWide + ItemPadding.Bottom + ItemBorder.GetAbsoluteSize().Height <= ClientRectangle.Height || bDraw == false)
                                                        {
                                                            if (ItemBorder is not null)
                                                            {
                                                                if (ItemBorder.Visible)
                                                                {
                                                                    // The border is placed at the row's outer top-left
                                                                    // and sized to the row width. Its height is ItemWide
                                                                    // plus the border's own height.
                                                                    if (ItemBorder.Location.X != Point.X || ItemBorder.Location.Y != Point.Y)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        ItemBorder.Location = new Point(Point.X, Point.Y);
                                                                    }

                                                                    if (ItemBorder.Size.Width != Size1.Size.Width || ItemBorder.Size.Height != ItemWide + ItemBorder.GetAbsoluteSize().Height)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        ItemBorder.Size = new Size(Size1.Size.Width, ItemWide + ItemBorder.GetAbsoluteSize().Height);
                                                                    }

                                                                    ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g);
                                                                    // After the border is drawn, Point moves inside it
                                                                    // by the border's absolute offset and the usable
                                                                    // width shrinks by the border's absolute width.
                                                                    // Background, colour box, image, counter and title
                                                                    // all sit within that inner area.
                                                                    Point = new Point(Point.X + ItemBorder.GetAbsoluteLocation().X, Point.Y + ItemBorder.GetAbsoluteLocation().Y);
                                                                    Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemBorder.GetAbsoluteSize().Width, Size1.Size.Height));
                                                                }
                                                            }

                                                            // A row counts as selected when its index equals
                                                            // SelectedItem or its own Selected flag is set. Both
                                                            // operands are evaluated, but the result is the same
                                                            // as with ||. SelectedItem is compared with the
                                                            // index in Items, not with a position inside the
                                                            // group.
                                                            if (SelectedItem == j | Items[j].Selected)
                                                            {
                                                                if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                {
                                                                    // Background order: selected and hovered, then
                                                                    // selected, then hovered, then the plain BackColor.
                                                                    // A Transparent BackColor fills nothing. The hover
                                                                    // colours apply only in Hover mode.
                                                                    g.FillRectangle(new SolidBrush(Items[j].SelectedHoverBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                                }
                                                                else
                                                                {
                                                                    g.FillRectangle(new SolidBrush(Items[j].SelectedBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                                }
                                                            }
                                                            else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                            {
                                                                g.FillRectangle(new SolidBrush(Items[j].HoverBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                            }
                                                            else if (Items[j].BackColor != Color.Transparent)
                                                                g.FillRectangle(new SolidBrush(Items[j].BackColor), new Rectangle(Point.X, Point.Y, Size1.Width, ItemWide));
                                                            // The stored row bounds are the inner area after the
                                                            // border inset. They are taken before the colour box
                                                            // and image narrow the row, so they cover the full
                                                            // row width.
                                                            Items[j].CurrentLocation = new Point(Point.X, Point.Y);
                                                            Items[j].CurrentSize = new Size(Size1.Size.Width, ItemWide);
                                                            // This is set for every Default row that passed the
                                                            // height test, even if none of its parts was drawn.
                                                            // It is what sets FirstInitialize at the end.
                                                            bItems = true;
                                                            if (ColorBox is not null)
                                                            {
                                                                if (ColorBox.Visible)
                                                                {
                                                                    if (ColorBox.Color != Items[j].Color)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        ColorBox.Color = Items[j].Color;
                                                                    }

                                                                    // The colour box is drawn only when its width fits
                                                                    // the remaining row width. Point and the width still
                                                                    // move on by ColorBox.Wide when it is not drawn, so
                                                                    // the following parts keep their positions.
                                                                    if (ColorBox.Wide <= Size1.Size.Width || bDraw == false)
                                                                    {
                                                                        ColorBox.Draw(this, new Rectangle(Point.X, Point.Y, ColorBox.Wide, ItemWide), g);
                                                                    }

                                                                    Point = new Point(Point.X + ColorBox.Wide, Point.Y);
                                                                    Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ColorBox.Wide, Size1.Size.Height));
                                                                }
                                                            }

                                                            if (Image is not null)
                                                            {
                                                                // An image slot is opened only when the item has a
                                                                // base Image. Hover and selected images alone do not
                                                                // take space.
                                                                if (Image.Visible && Items[j].Image is not null)
                                                                {
                                                                    switch (TextAlign)
                                                                    {
                                                                        case var case1 when case1 == ButtonTextAlign.Left:
                                                                            {
                                                                                // Left alignment puts the image at the right end of
                                                                                // the remaining width, just left of the space
                                                                                // reserved for the counter. Example: Point.X 20,
                                                                                // remaining width 150, counter width 30, ImageWide
                                                                                // 16 gives X = 20 + 150 - 30 - 16 = 124.
                                                                                if (Image.Location.X != Point.X + Size1.Size.Width - Counter.GetMaxWidth(false, true) - Items[j].ImageWide || Image.Location.Y != Point.Y)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Image.Location = new Point(Point.X + Size1.Size.Width - Counter.GetMaxWidth(false, true) - Items[j].ImageWide, Point.Y);
                                                                                }

                                                                                // If the counter and image together are wider than
                                                                                // the remaining width, the computed X falls left of
                                                                                // Point. The image is then pinned to Point.X so it
                                                                                // never starts before the row's content area.
                                                                                if (Image.Location.X < Point.X)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Image.Location = new Point(Point.X, Image.Location.Y);
                                                                                }

                                                                                break;
                                                                            }

                                                                        case var case2 when case2 == ButtonTextAlign.Right:
                                                                            {
                                                                                if (Image.Location.X != Point.X || Image.Location.Y != Point.Y)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Image.Location = new Point(Point.X, Point.Y);
                                                                                }

                                                                                break;
                                                                            }
                                                                    }

                                                                    // The image is always ItemWide tall and ImageWide
                                                                    // wide, so every row's image slot has the same
                                                                    // height as the row.
                                                                    if (Image.Size.Width != Items[j].ImageWide || Image.Size.Height != ItemWide)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Image.Size = new Size(Items[j].ImageWide, ItemWide);
                                                                    }

                                                                    if (Image.Size.Width <= Size1.Size.Width && Image.Size.Height <= ItemWide || bDraw == false)
                                                                    {
                                                                        // Image choice: hovered and selected uses
                                                                        // SelectedHoverImage, hovered uses HoverImage,
                                                                        // selected uses SelectedImage, and each falls back
                                                                        // to the base Image when unset.
                                                                        if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                        {
                                                                            if (j == SelectedItem | Items[j].Selected)
                                                                            {
                                                                                if (Items[j].SelectedHoverImage is not null)
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].SelectedHoverImage);
                                                                                else
                                                                                {
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].Image);
                                                                                }
                                                                            }
                                                                            else if (Items[j].HoverImage is not null)
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].HoverImage);
                                                                            else
                                                                            {
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].Image);
                                                                            }
                                                                        }
                                                                        else if (j == SelectedItem | Items[j].Selected)
                                                                        {
                                                                            if (Items[j].SelectedImage is not null)
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].SelectedImage);
                                                                            else
                                                                            {
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].Image);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[j].Image);
                                                                        }
                                                                    }

                                                                    // Point and the remaining width move on by the image
                                                                    // width whichever alignment placed the image. The
                                                                    // title calculation below relies on this.
                                                                    Point = new Point(Point.X + Image.Size.Width, Point.Y);
                                                                    Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - Image.Size.Width, Size1.Size.Height));
                                                                }
                                                            }

                                                            if (Counter is not null)
                                                            {
                                                                // The counter shows when the item's Counter text
                                                                // differs from "0", or when it is "0" and
                                                                // ShowCounterZero is set. A null or empty Counter
                                                                // text differs from "0", so it is shown too.
                                                                if (Counter.Visible && (Conversions.ToBoolean(Operators.CompareString(Items[j].Counter, "0", false)) || Operators.CompareString(Items[j].Counter, "0", false) == 0 && ShowCounterZero))
                                                                {
                                                                    // The counter's font colour follows the selection
                                                                    // and hover state only when CounterBackColor is
                                                                    // Transparent. With a background colour,
                                                                    // Counter.FontColor is left unchanged.
                                                                    if (CounterBackColor == Color.Transparent)
                                                                    {
                                                                        if (SelectedItem == j | Items[j].Selected)
                                                                        {
                                                                            if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                            {
                                                                                if (Counter.FontColor != Items[j].SelectedHoverFontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Counter.FontColor = Items[j].SelectedHoverFontColor;
                                                                                }
                                                                            }
                                                                            else if (Counter.FontColor != Items[j].SelectedFontColor)
                                                                            {
                                                                                DisableInvalidate = true;
                                                                                Counter.FontColor = Items[j].SelectedFontColor;
                                                                            }
                                                                        }
                                                                        else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                        {
                                                                            if (Counter.FontColor != Items[j].HoverFontColor)
                                                                            {
                                                                                DisableInvalidate = true;
                                                                                Counter.FontColor = Items[j].HoverFontColor;
                                                                            }
                                                                        }
                                                                        else if (Counter.FontColor != Items[j].FontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Counter.FontColor = Items[j].FontColor;
                                                                        }
                                                                    }

                                                                    if (Conversions.ToBoolean(Operators.CompareString(Counter.Text, Items[j].Counter, false)))
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.Text = Items[j].Counter;
                                                                    }

                                                                    // The counter is as wide as its text measures and as
                                                                    // tall as the row.
                                                                    if (Counter.Size.Width != Counter.GetMaxWidth(true, true) || Counter.Size.Height != ItemWide)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.Size = new Size(Counter.GetMaxWidth(true, true), ItemWide);
                                                                    }

                                                                    // The counter is placed at the right end of the
                                                                    // remaining width. If it is wider than that width,
                                                                    // it is pinned to Point.X.
                                                                    if (Counter.Location.X != Point.X + Size1.Size.Width - Counter.Size.Width || Counter.Location.Y != Point.Y)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.Location = new Point(Point.X + Size1.Size.Width - Counter.Size.Width, Point.Y);
                                                                    }

                                                                    if (Counter.Location.X < Point.X)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.Location = new Point(Point.X, Counter.Location.Y);
                                                                    }

                                                                    // The counter is drawn only if its right edge lies
                                                                    // within Rectangle's width.
                                                                    if (Counter.Location.X + Counter.Size.Width <= Rectangle.Size.Width || bDraw == false)
                                                                    {
                                                                        if (CounterBackColor != Color.Transparent)
                                                                        {
                                                                            // Only the height of this measured size is used for
                                                                            // the background. The width comes from Counter.Size.
                                                                            var _size_ = new Size(Counter.GetMaxWidth(false, false), Counter.GetMaxHeight(false, false, Counter.GetMaxWidth(false, false), Counter.Text, false));
                                                                            DrawSettings(ref g, GraphicMode.Quality);
                                                                            switch (CounterStyle)
                                                                            {
                                                                                case var case3 when case3 == CounterStyle.Ellipse:
                                                                                    {
                                                                                        // The background is centred vertically in the row.
                                                                                        // Example: ItemWide 24 and a text height of 14 give
                                                                                        // a top of Counter.Location.Y + 12 - 7, that is Y +
                                                                                        // 5.
                                                                                        g.FillEllipse(new SolidBrush(CounterBackColor), new Rectangle(Counter.Location.X, (int)Math.Round(Counter.Location.Y + ItemWide / 2.0 - _size_.Height / 2.0), Counter.Size.Width, _size_.Height));
                                                                                        break;
                                                                                    }

                                                                                case var case4 when case4 == CounterStyle.Rectangle:
                                                                                    {
                                                                                        g.FillRectangle(new SolidBrush(CounterBackColor), new Rectangle(Counter.Location.X, (int)Math.Round(Counter.Location.Y + ItemWide / 2.0 - _size_.Height / 2.0), Counter.Size.Width, _size_.Height));
                                                                                        break;
                                                                                    }
                                                                            }
                                                                        }

                                                                        Counter.Draw(this, new Rectangle(Counter.Location, Counter.Size), new PaintEventArgs(g, new Rectangle(Counter.Location, Counter.Size)));
                                                                    }

                                                                    // The counter sits at the right end, so only the
                                                                    // remaining width shrinks and Point.X stays. The
                                                                    // width shrinks even when the counter was not drawn.
                                                                    Size1 = new Rectangle(Size1.Location.X, Size1.Location.Y, Size1.Size.Width - Counter.Size.Width, Size1.Height);
                                                                }
                                                            }

                                                            if (Title is not null)
                                                            {
                                                                if (Title.Visible)
                                                                {
                                                                    if (Conversions.ToBoolean(Operators.CompareString(Title.Text, Items[j].Title, false)))
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Title.Text = Items[j].Title;
                                                                    }

                                                                    // The title takes all width left after the colour
                                                                    // box, image and counter, and the full row height.
                                                                    if (Title.Size.Width != Size1.Size.Width || Title.Size.Height != ItemWide)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Title.Size = new Size(Size1.Size.Width, ItemWide);
                                                                    }

                                                                    // A disabled item always shows DisabledColor in its
                                                                    // title, whatever its selection or hover state.
                                                                    // Background, image and counter are chosen the same
                                                                    // way as for enabled items.
                                                                    if (Items[j].Enabled)
                                                                    {
                                                                        if (SelectedItem == j | Items[j].Selected)
                                                                        {
                                                                            if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                            {
                                                                                if (Title.FontColor != Items[j].SelectedHoverFontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.FontColor = Items[j].SelectedHoverFontColor;
                                                                                }
                                                                            }
                                                                            else if (Title.FontColor != Items[j].SelectedFontColor)
                                                                            {
                                                                                DisableInvalidate = true;
                                                                                Title.FontColor = Items[j].SelectedFontColor;
                                                                            }
                                                                        }
                                                                        else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && j == HoverID)
                                                                        {
                                                                            if (Title.FontColor != Items[j].HoverFontColor)
                                                                            {
                                                                                DisableInvalidate = true;
                                                                                Title.FontColor = Items[j].HoverFontColor;
                                                                            }
                                                                        }
                                                                        else if (Title.FontColor != Items[j].FontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.FontColor = Items[j].FontColor;
                                                                        }
                                                                    }
                                                                    else if (Title.FontColor != Items[j].DisabledColor)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Title.FontColor = Items[j].DisabledColor;
                                                                    }

                                                                    // With Left alignment the image is drawn at the
                                                                    // right end of the row, but its width was still
                                                                    // taken from the left of Point. lWide moves the
                                                                    // title back by that width, so the title starts
                                                                    // where the image slot began. Example: Point.X 40
                                                                    // after a 16 wide image puts the title at 24. With
                                                                    // Right alignment the title starts after the image.
                                                                    int lWide = 0;
                                                                    switch (TextAlign)
                                                                    {
                                                                        case var case5 when case5 == ButtonTextAlign.Left:
                                                                            {
                                                                                switch (Mode)
                                                                                {
                                                                                    case var case6 when case6 == AdvancedMenu.AdvancedMenuMode.Default:
                                                                                        {
                                                                                            if (j == SelectedItem | Items[j].Selected)
                                                                                            {
                                                                                                if (Items[j].SelectedImage is not null)
                                                                                                    lWide = Image.Size.Width;
                                                                                                else if (Items[j].Image is not null)
                                                                                                    lWide = Image.Size.Width;
                                                                                                else
                                                                                                {
                                                                                                    lWide = 0;
                                                                                                }
                                                                                            }
                                                                                            else if (Items[j].Image is not null)
                                                                                                lWide = Image.Size.Width;
                                                                                            else
                                                                                            {
                                                                                                lWide = 0;
                                                                                            }

                                                                                            break;
                                                                                        }

                                                                                    case var case7 when case7 == AdvancedMenu.AdvancedMenuMode.Hover:
                                                                                        {
                                                                                            if (j == SelectedItem | Items[j].Selected)
                                                                                            {
                                                                                                if (Items[j].SelectedHoverImage is not null)
                                                                                                    lWide = Image.Size.Width;
                                                                                                else if (Items[j].Image is not null)
                                                                                                    lWide = Image.Size.Width;
                                                                                                else
                                                                                                {
                                                                                                    lWide = 0;
                                                                                                }
                                                                                            }
                                                                                            else if (Items[j].HoverImage is not null)
                                                                                                lWide = Image.Size.Width;
                                                                                            else if (Items[j].Image is not null)
                                                                                                lWide = Image.Size.Width;
                                                                                            else
                                                                                            {
                                                                                                lWide = 0;
                                                                                            }

                                                                                            break;
                                                                                        }
                                                                                }

                                                                                // The title width was already reduced by the image
                                                                                // and counter widths. Shifting the title left by
                                                                                // lWide keeps its right edge clear of the image
                                                                                // drawn at the right.
                                                                                if (Title.Location.X != Point.X - lWide || Title.Location.Y != Point.Y)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.Location = new Point(Point.X - lWide, Point.Y);
                                                                                }

                                                                                break;
                                                                            }

                                                                        case var case8 when case8 == ButtonTextAlign.Right:
                                                                            {
                                                                                if (Title.Location.X != Point.X || Title.Location.Y != Point.Y)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.Location = new Point(Point.X, Point.Y);
                                                                                }

                                                                                break;
                                                                            }
                                                                    }

                                                                    // The title is drawn only if its right edge lies
                                                                    // within Rectangle's width.
                                                                    if (Title.Location.X + Title.Size.Width <= Rectangle.Size.Width || bDraw == false)
                                                                        Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                                                }
                                                            }

                                                            // Moves to the next row. The border's inner Y offset
                                                            // that was added to Point.Y earlier is taken off
                                                            // again, and the full border height is added.
                                                            // Example: row top 100, border offset Y 1 (Point.Y
                                                            // becomes 101), ItemWide 24, ItemPadding.Bottom 4,
                                                            // border height 2, giving 101 + 24 + 4 - 1 + 2 =
                                                            // 130.
                                                            Point = new Point(Point.X, Point.Y + ItemWide + ItemPadding.Bottom - ItemBorder.GetAbsoluteLocation().Y + ItemBorder.GetAbsoluteSize().Height);
                                                        }
                                                        else
                                                        {
                                                            // Setting i past the last group index does not stop
                                                            // the item scan that is running. The remaining items
                                                            // of this scan are still tested, and each Default
                                                            // item among them still moves Point down by
                                                            // ItemPadding.Top. The group loop then ends after
                                                            // GroupSpace is added.
                                                            i = Groups.Count;
                                                        }

                                                        break;
                                                    }

                                                // A separator gets no ItemPadding.Top. It records no
                                                // CurrentLocation or CurrentSize and does not set
                                                // bItems.
                                                case var case9 when case9 == AdvancedMenuItemStyle.Seperator:
                                                    {
                                                        Point = new Point(Location.X + ItemPadding.Left, Point.Y);
                                                        Size1 = GetClientRectangle();
                                                        Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemPadding.Left - ItemPadding.Right - Padding.Left - Padding.Right, Size1.Size.Height - ItemPadding.Top - ItemPadding.Bottom - Padding.Top - Padding.Bottom));
                                                        if (ShowVScrollBar)
                                                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ScrollBarWidth, Size1.Size.Height));
                                                        // Fixed3D draws two 1-pixel lines, Color above
                                                        // SecondColor, and takes 2 pixels. FixedSingle draws
                                                        // one band Seperator.Wide tall. Any other style
                                                        // draws nothing and takes no space.
                                                        switch (Seperator.Style)
                                                        {
                                                            case var case10 when case10 == DrataTec.Constants.BorderStyle.Fixed3D:
                                                                {
                                                                    // The separator is drawn only if its bottom edge
                                                                    // point lies in the content rectangle. If it does
                                                                    // not fit, Point is not moved and the next item is
                                                                    // tried.
                                                                    if (Window.PointInRectangle(Size1, new Point(Point.X, Point.Y + 2)) || bDraw == false)
                                                                    {
                                                                        g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(Point.X, Point.Y, Size1.Size.Width, 1));
                                                                        g.FillRectangle(new SolidBrush(Seperator.SecondColor), new Rectangle(Point.X, Point.Y + 1, Size1.Size.Width, 1));
                                                                        Point = new Point(Point.X, Point.Y + 2); ;
                                                                    }

                                                                    break;
                                                                }

                                                            case var case11 when case11 == DrataTec.Constants.BorderStyle.FixedSingle:
                                                                {
                                                                    if (Window.PointInRectangle(Size1, new Point(Point.X, Point.Y + Seperator.Wide)) || bDraw == false)
                                                                    {
                                                                        g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(Point.X, Point.Y, Size1.Size.Width, Seperator.Wide));
                                                                        Point = new Point(Point.X, Point.Y + Seperator.Wide); ;
                                                                    }

                                                                    break;
                                                                }
                                                        }

                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A visible item without a group is not drawn in the group
                                    // pass. Marking it here makes the ungrouped pass run after all
                                    // groups.
                                    bItemsClear = false;
                                }
                            }
                        }
                    }

                    // GroupSpace is added after every group index. This includes invisible groups
                    // and the case where Group is null.
                    Point = new Point(Point.X, Point.Y + GroupSpace);
                }

                // The ungrouped items continue from where the group pass left Point, so they
                // appear below all groups.
                if (!bItemsClear)
                {
                    if (Items.Count > 0)
                    {
                        int tmp3 = Items.Count - 1;
                        for (var i = 0; i <= tmp3; i++)
                        {
                            if (Items[i].Visible)
                            {
                                // Only items with no group are handled here. Grouped items were
                                // handled in the group pass, or are skipped because their group is
                                // invisible or unmatched.
                                if (Items[i].Group == null)
                                {
                                    switch (Items[i].Style)
                                    {
                                        // The same layout rules as for grouped rows apply:
                                        // vertical fit test, border inset, background by state,
                                        // then colour box, image, counter and title from left to
                                        // right.
                                        case var case12 when case12 == AdvancedMenuItemStyle.Default:
                                            {
                                                Size1 = GetClientRectangle();
                                                Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemPadding.Left - ItemPadding.Right - Padding.Left - Padding.Right, Size1.Size.Height - ItemPadding.Top - ItemPadding.Bottom - Padding.Top - Padding.Bottom));
                                                if (ShowVScrollBar)
                                                    Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ScrollBarWidth, Size1.Size.Height));
                                                Point = new Point(Location.X + ItemPadding.Left, Point.Y + ItemPadding.Top);
                                                if (Point.Y + ItemWide + ItemPadding.Bottom + ItemBorder.GetAbsoluteSize().Height <= ClientRectangle.Height || bDraw == false)
                                                {
                                                    if (ItemBorder is not null)
                                                    {
                                                        if (ItemBorder.Visible)
                                                        {
                                                            if (ItemBorder.Location.X != Point.X || ItemBorder.Location.Y != Point.Y)
                                                            {
                                                                DisableInvalidate = true;
                                                                ItemBorder.Location = new Point(Point.X, Point.Y);
                                                            }

                                                            if (ItemBorder.Size.Width != Size1.Size.Width || ItemBorder.Size.Height != ItemWide + ItemBorder.GetAbsoluteSize().Height)
                                                            {
                                                                DisableInvalidate = true;
                                                                ItemBorder.Size = new Size(Size1.Size.Width, ItemWide + ItemBorder.GetAbsoluteSize().Height);
                                                            }

                                                            ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g);
                                                            Point = new Point(Point.X + ItemBorder.GetAbsoluteLocation().X, Point.Y + ItemBorder.GetAbsoluteLocation().Y);
                                                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemBorder.GetAbsoluteSize().Width, Size1.Size.Height));
                                                        }
                                                    }

                                                    if (SelectedItem == i || Items[i].Selected)
                                                    {
                                                        if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && i == HoverID)
                                                        {
                                                            g.FillRectangle(new SolidBrush(Items[i].SelectedHoverBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                        }
                                                        else
                                                        {
                                                            g.FillRectangle(new SolidBrush(Items[i].SelectedBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                        }
                                                    }
                                                    else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && i == HoverID)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Items[i].HoverBackColor), new Rectangle(Point.X, Point.Y, Size1.Size.Width, ItemWide));
                                                    }
                                                    else if (Items[i].BackColor != Color.Transparent)
                                                        g.FillRectangle(new SolidBrush(Items[i].BackColor), new Rectangle(Point.X, Point.Y, Size1.Width, ItemWide));
                                                    Items[i].CurrentLocation = new Point(Point.X, Point.Y);
                                                    Items[i].CurrentSize = new Size(Size1.Size.Width, ItemWide);
                                                    bItems = true;
                                                    if (ColorBox is not null)
                                                    {
                                                        if (ColorBox.Visible)
                                                        {
                                                            if (ColorBox.Color != Items[i].Color)
                                                            {
                                                                DisableInvalidate = true;
                                                                ColorBox.Color = Items[i].Color;
                                                            }

                                                            if (ColorBox.Wide <= Size1.Size.Width || bDraw == false)
                                                                ColorBox.Draw(this, new Rectangle(Point.X, Point.Y, ColorBox.Wide, ItemWide), g);
                                                            Point = new Point(Point.X + ColorBox.Wide, Point.Y);
                                                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ColorBox.Wide, Size1.Size.Height));
                                                        }
                                                    }

                                                    if (Image is not null)
                                                    {
                                                        if (Image.Visible && Items[i].Image is not null)
                                                        {
                                                            switch (TextAlign)
                                                            {
                                                                case var case13 when case13 == ButtonTextAlign.Left:
                                                                    {
                                                                        // As in the group pass, Left alignment puts the
                                                                        // image at the right end of the remaining width,
                                                                        // before the counter's reserved width. It is pinned
                                                                        // to Point.X if it would start further left.
                                                                        if (Image.Location.X != Point.X + Size1.Size.Width - Counter.GetMaxWidth(false, true) - Items[i].ImageWide || Image.Location.Y != Point.Y)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Image.Location = new Point(Point.X + Size1.Size.Width - Counter.GetMaxWidth(false, true) - Items[i].ImageWide, Point.Y);
                                                                        }

                                                                        if (Image.Location.X < Point.X)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Image.Location = new Point(Point.X, Image.Location.Y);
                                                                        }

                                                                        break;
                                                                    }

                                                                case var case14 when case14 == ButtonTextAlign.Right:
                                                                    {
                                                                        if (Image.Location.X != Point.X || Image.Location.Y != Point.Y)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Image.Location = new Point(Point.X, Point.Y);
                                                                        }

                                                                        break;
                                                                    }
                                                            }

                                                            if (Image.Size.Width != Items[i].ImageWide || Image.Size.Height != ItemWide)
                                                            {
                                                                DisableInvalidate = true;
                                                                Image.Size = new Size(Items[i].ImageWide, ItemWide);
                                                            }

                                                            if (Image.Size.Width <= Size1.Size.Width && Image.Size.Height <= ItemWide || bDraw == false)
                                                            {
                                                                if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && i == HoverID)
                                                                {
                                                                    if (i == SelectedItem | Items[i].Selected)
                                                                    {
                                                                        if (Items[i].SelectedHoverImage is not null)
                                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedHoverImage);
                                                                        else
                                                                        {
                                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                        }
                                                                    }
                                                                    else if (Items[i].HoverImage is not null)
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].HoverImage);
                                                                    else
                                                                    {
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                    }
                                                                }
                                                                else if (i == SelectedItem | Items[i].Selected)
                                                                {
                                                                    if (Items[i].SelectedImage is not null)
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedImage);
                                                                    else
                                                                    {
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                }
                                                            }

                                                            Point = new Point(Point.X + Image.Size.Width, Point.Y);
                                                            Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - Image.Size.Width, Size1.Size.Height));
                                                        }
                                                    }

                                                    if (Counter is not null)
                                                    {
                                                        // The counter shows for any text other than "0". A
                                                        // "0" shows only when ShowCounterZero is set, and
                                                        // null or empty text counts as not "0".
                                                        if (Counter.Visible && (Conversions.ToBoolean(Operators.CompareString(Items[i].Counter, "0", false)) || Operators.CompareString(Items[i].Counter, "0", false) == 0 && ShowCounterZero))
                                                        {
                                                            if (CounterBackColor == Color.Transparent)
                                                            {
                                                                if (i == SelectedItem | Items[i].Selected)
                                                                {
                                                                    if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && HoverID == i)
                                                                    {
                                                                        if (Counter.FontColor != Items[i].SelectedHoverFontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Counter.FontColor = Items[i].SelectedHoverFontColor;
                                                                        }
                                                                    }
                                                                    else if (Counter.FontColor != Items[i].SelectedFontColor)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.FontColor = Items[i].SelectedFontColor;
                                                                    }
                                                                }
                                                                else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && HoverID == i)
                                                                {
                                                                    if (Counter.FontColor != Items[i].HoverFontColor)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Counter.FontColor = Items[i].HoverFontColor;
                                                                    }
                                                                }
                                                                else if (Counter.FontColor != Items[i].FontColor)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Counter.FontColor = Items[i].FontColor;
                                                                }
                                                            }

                                                            if (Conversions.ToBoolean(Operators.CompareString(Counter.Text, Items[i].Counter, false)))
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.Text = Items[i].Counter;
                                                            }

                                                            if (Counter.Size.Width != Counter.GetMaxWidth(true, true) || Counter.Size.Height != ItemWide)
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.Size = new Size(Counter.GetMaxWidth(true, true), ItemWide);
                                                            }

                                                            if (Counter.Location.X != Point.X + Size1.Size.Width - Counter.Size.Width || Counter.Location.Y != Point.Y)
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.Location = new Point(Point.X + Size1.Size.Width - Counter.Size.Width, Point.Y);
                                                            }

                                                            if (Counter.Location.X < Point.X)
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.Location = new Point(Point.X, Counter.Location.Y);
                                                            }

                                                            if (Counter.Location.X + Counter.Size.Width <= Rectangle.Size.Width || bDraw == false)
                                                            {
                                                                if (CounterBackColor != Color.Transparent)
                                                                {
                                                                    var _size_ = new Size(Counter.GetMaxWidth(false, false), Counter.GetMaxHeight(false, false, Counter.GetMaxWidth(false, false), Counter.Text, false));
                                                                    DrawSettings(ref g, GraphicMode.Quality);
                                                                    switch (CounterStyle)
                                                                    {
                                                                        case var case15 when case15 == CounterStyle.Ellipse:
                                                                            {
                                                                                g.FillEllipse(new SolidBrush(CounterBackColor), new Rectangle(Counter.Location.X, (int)Math.Round(Counter.Location.Y + ItemWide / 2.0 - _size_.Height / 2.0), Counter.Size.Width, _size_.Height));
                                                                                break;
                                                                            }

                                                                        case var case16 when case16 == CounterStyle.Rectangle:
                                                                            {
                                                                                g.FillRectangle(new SolidBrush(CounterBackColor), new Rectangle(Counter.Location.X, (int)Math.Round(Counter.Location.Y + ItemWide / 2.0 - _size_.Height / 2.0), Counter.Size.Width, _size_.Height));
                                                                                break;
                                                                            }
                                                                    }
                                                                }

                                                                Counter.Draw(this, new Rectangle(Counter.Location, Counter.Size), new PaintEventArgs(g, new Rectangle(Counter.Location, Counter.Size)));
                                                            }

                                                            Size1 = new Rectangle(Size1.Location.X, Size1.Location.Y, Size1.Size.Width - Counter.Size.Width, Size1.Height);
                                                        }
                                                    }

                                                    if (Title is not null)
                                                    {
                                                        if (Title.Visible)
                                                        {
                                                            if (Conversions.ToBoolean(Operators.CompareString(Title.Text, Items[i].Title, false)))
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.Text = Items[i].Title;
                                                            }

                                                            if (Title.Size.Width != Size1.Size.Width || Title.Size.Height != ItemWide)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.Size = new Size(Size1.Size.Width, ItemWide);
                                                            }

                                                            if (Items[i].Enabled)
                                                            {
                                                                if (SelectedItem == i | Items[i].Selected)
                                                                {
                                                                    if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && HoverID == i)
                                                                    {
                                                                        if (Title.FontColor != Items[i].SelectedHoverFontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.FontColor = Items[i].SelectedHoverFontColor;
                                                                        }
                                                                    }
                                                                    else if (Title.FontColor != Items[i].SelectedFontColor)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Title.FontColor = Items[i].SelectedFontColor;
                                                                    }
                                                                }
                                                                else if (Mode == AdvancedMenu.AdvancedMenuMode.Hover && HoverID == i)
                                                                {
                                                                    if (Title.FontColor != Items[i].HoverFontColor)
                                                                    {
                                                                        DisableInvalidate = true;
                                                                        Title.FontColor = Items[i].HoverFontColor;
                                                                    }
                                                                }
                                                                else if (Title.FontColor != Items[i].FontColor)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Title.FontColor = Items[i].FontColor;
                                                                }
                                                            }
                                                            else if (Title.FontColor != Items[i].DisabledColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.FontColor = Items[i].DisabledColor;
                                                            }

                                                            // lWide moves the title back by the image width, so
                                                            // with Left alignment the title starts where the
                                                            // image slot began.
                                                            int lWide = 0;
                                                            switch (TextAlign)
                                                            {
                                                                case var case17 when case17 == ButtonTextAlign.Left:
                                                                    {
                                                                        switch (Mode)
                                                                        {
                                                                            case var case18 when case18 == AdvancedMenu.AdvancedMenuMode.Default:
                                                                                {
                                                                                    if (i == SelectedItem | Items[i].Selected)
                                                                                    {
                                                                                        if (Items[i].SelectedImage is not null)
                                                                                            lWide = Image.Size.Width;
                                                                                        else if (Items[i].Image is not null)
                                                                                            lWide = Image.Size.Width;
                                                                                        else
                                                                                        {
                                                                                            lWide = 0;
                                                                                        }
                                                                                    }
                                                                                    else if (Items[i].Image is not null)
                                                                                        lWide = Image.Size.Width;
                                                                                    else
                                                                                    {
                                                                                        lWide = 0;
                                                                                    }

                                                                                    break;
                                                                                }

                                                                            case var case19 when case19 == AdvancedMenu.AdvancedMenuMode.Hover:
                                                                                {
                                                                                    if (i == SelectedItem | Items[i].Selected)
                                                                                    {
                                                                                        if (Items[i].SelectedHoverImage is not null)
                                                                                            lWide = Image.Size.Width;
                                                                                        else if (Items[i].Image is not null)
                                                                                            lWide = Image.Size.Width;
                                                                                        else
                                                                                        {
                                                                                            lWide = 0;
                                                                                        }
                                                                                    }
                                                                                    else if (Items[i].HoverImage is not null)
                                                                                        lWide = Image.Size.Width;
                                                                                    else if (Items[i].Image is not null)
                                                                                        lWide = Image.Size.Width;
                                                                                    else
                                                                                    {
                                                                                        lWide = 0;
                                                                                    }

                                                                                    break;
                                                                                }
                                                                        }

                                                                        if (Title.Location.X != Point.X - lWide || Title.Location.Y != Point.Y)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.Location = new Point(Point.X - lWide, Point.Y);
                                                                        }

                                                                        break;
                                                                    }

                                                                case var case20 when case20 == ButtonTextAlign.Right:
                                                                    {
                                                                        if (Title.Location.X != Point.X || Title.Location.Y != Point.Y)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.Location = new Point(Point.X, Point.Y);
                                                                        }

                                                                        break;
                                                                    }
                                                            }

                                                            if (Title.Location.X + Title.Size.Width <= Rectangle.Size.Width || bDraw == false)
                                                                Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                                        }
                                                    }

                                                    // The next row starts below this one: ItemWide,
                                                    // bottom padding and border height are added, less
                                                    // the border's inner Y offset that was added
                                                    // earlier.
                                                    Point = new Point(Point.X, Point.Y + ItemWide + ItemPadding.Bottom - ItemBorder.GetAbsoluteLocation().Y + ItemBorder.GetAbsoluteSize().Height);
                                                }
                                                else
                                                {
                                                    // This break leaves only the switch. The loop goes
                                                    // on with the next ungrouped item, which is tested
                                                    // again against the client height.
                                                    break;
                                                }

                                                break;
                                            }

                                        // Separators without a group follow the same rules as in
                                        // the group pass. If one does not fit, it is skipped and
                                        // Point stays.
                                        case var case21 when case21 == AdvancedMenuItemStyle.Seperator:
                                            {
                                                Point = new Point(Location.X + ItemPadding.Left, Point.Y);
                                                Size1 = GetClientRectangle();
                                                Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ItemPadding.Left - ItemPadding.Right - Padding.Left - Padding.Right, Size1.Size.Height - ItemPadding.Top - ItemPadding.Bottom - Padding.Top - Padding.Bottom));
                                                if (ShowVScrollBar)
                                                    Size1 = new Rectangle(Size1.Location, new Size(Size1.Size.Width - ScrollBarWidth, Size1.Size.Height));
                                                switch (Seperator.Style)
                                                {
                                                    case var case22 when case22 == DrataTec.Constants.BorderStyle.Fixed3D:
                                                        {
                                                            if (Window.PointInRectangle(Size1, new Point(Point.X, Point.Y + 2)) || bDraw == false)
                                                            {
                                                                g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(Point.X, Point.Y, Size1.Size.Width, 1));
                                                                g.FillRectangle(new SolidBrush(Seperator.SecondColor), new Rectangle(Point.X, Point.Y + 1, Size1.Size.Width, 1));
                                                                Point = new Point(Point.X, Point.Y + 2); ;
                                                            }

                                                            break;
                                                        }

                                                    case var case23 when case23 == DrataTec.Constants.BorderStyle.FixedSingle:
                                                        {
                                                            if (Window.PointInRectangle(Size1, new Point(Point.X, Point.Y + Seperator.Wide)) || bDraw == false)
                                                            {
                                                                g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(Point.X, Point.Y, Size1.Size.Width, Seperator.Wide));
                                                                Point = new Point(Point.X, Point.Y + Seperator.Wide); ;
                                                            }

                                                            break;
                                                        }
                                                }

                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                }

                // FirstInitialize becomes true once any Default row passed its height test. It is
                // never reset here.
                if (bItems)
                {
                    if (!FirstInitialize)
                        FirstInitialize = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the painting where it happened, so part of the menu may
                // already be drawn. It is reported to the debug console through ErrorF and is not
                // rethrown. The Visual Basic error state is set and cleared around the report.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
