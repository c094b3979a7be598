/*
 * Lays out the menu entries in wrapped rows and paints them, left to right. Only entries with the
 * Normal style take part, and only visible ones are drawn. A first pass over all entries finds one
 * common row height. A second pass moves a cursor across each row, starting a new row when an
 * entry would pass the right edge. For each entry it paints the background, border, triangle
 * marker, color box, image and title. The shared ItemBorder, ColorBox, Image and Title helpers are
 * reused for every entry: each changed property is set to that entry's value, with
 * DisableInvalidate set to true first. The method also records each drawn entry's position and
 * size, and its marker area, on the entry itself.
 */
using DrataTec.Function;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls.AdvancedMenu
{
    partial class AdvancedMenu
    {
        /// <summary>
        /// Of the parameters, the body reads only g, which every measurement and paint call uses,
        /// and Location, which is the top-left point of the first row and the X every wrapped row
        /// returns to.
        /// </summary>
        private void DrawSquare(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            try
            {
                bool bEntryAdded = false;
                bool b;

                // b is false only when the control has no Parent and IsOwnControl is false.
                // Further down, a true b lets the color box be drawn even when it is taller than
                // the row.
                if (Parent == null && !IsOwnControl)
                {
                    b = false;
                }
                else
                {
                    b = true;
                }

                // rectBack is the client area minus Padding on all four sides. For example, a
                // 200x100 client rectangle at (0,0) with a Padding of 10 on every side gives
                // (10,10) with size 180x80. Its right edge is the limit for the row-wrap test
                // below.
                Rectangle rectBack = GetClientRectangle();
                rectBack = new Rectangle(rectBack.Location, new Size(rectBack.Size.Width - Padding.Left - Padding.Right, rectBack.Size.Height - Padding.Top - Padding.Bottom));
                rectBack = new Rectangle(rectBack.Location.X + Padding.Left, rectBack.Location.Y + Padding.Top, rectBack.Size.Width, rectBack.Size.Height);

                // Each visible scroll bar takes ScrollBarWidth off the height or width, so entries
                // never wrap in under the bar.
                if (ShowHScrollBar)
                {
                    rectBack = new Rectangle(rectBack.Location, new Size(rectBack.Size.Width, rectBack.Size.Height - ScrollBarWidth));
                }

                if (ShowVScrollBar)
                {
                    rectBack = new Rectangle(rectBack.Location, new Size(rectBack.Size.Width - ScrollBarWidth, rectBack.Size.Height));
                }

                // pLocation is the drawing cursor for the current entry. It moves right from entry
                // to entry, and down inside an entry as the border, color box and image are
                // stacked. iHeight holds the Y of the top of the current row.
                Point pLocation = Location;
                int iHeight = Location.Y;

                if (Items.Count > 0)
                {
                    // Shared by both loops. In the second loop it is set afresh for every entry.
                    Size sTitleSize = default;
                    int iRowHeight = 0;

                    // First pass: finds the common row height iRowHeight. Hidden entries are not
                    // skipped here, so a hidden Normal entry can still make every row taller.
                    // Entries of any other style count for nothing.
                    for (int i = 0, loopTo = Items.Count - 1; i <= loopTo; i++)
                    {
                        // Only the style and the title, image, context menu and padding of the
                        // entry are read here. Visibility is not checked.
                        var loopTo1 = Items[i].Style;
                        if (loopTo1 == AdvancedMenuItemStyle.Normal)
                        {
                            if (Title.Visible)
                            {
                                // The title adds height only while the Title helper is visible.
                                // Otherwise the measured size is treated as 0x0.
                                sTitleSize = Function.Text.MeasureText(g, Items[i].Title, Title.Font);
                            }
                            else
                            {
                                sTitleSize = new Size(0, 0);
                            }

                            int iTmpHeight = sTitleSize.Height;

                            if (Items[i].Image is not null)
                            {
                                // The entry's image, color box and title are stacked vertically,
                                // so ImageWide is added to the height rather than to a width.
                                iTmpHeight += Items[i].ImageWide;
                            }

                            if (ColorBox.Visible)
                            {
                                iTmpHeight += ColorBox.Wide;
                            }

                            // A marker placed above or below the content adds TriangleSize.Width
                            // plus 5 to the height. A marker on the left or right adds no height
                            // here.
                            if (Items[i].ContextMenu is not null)
                            {
                                if (ShowTriangle)
                                {
                                    switch (TriangleAlign)
                                    {
                                        case BorderSides.Top:
                                        case BorderSides.Bottom:
                                            {
                                                iTmpHeight += TriangleSize.Width + 5;
                                                break;
                                            }
                                    }
                                }
                            }

                            iTmpHeight += Items[i].Padding.Top + Items[i].Padding.Bottom;
                            // Worked example: a title 15 high, ImageWide 32, ColorBox.Wide 4, item
                            // padding 2 at the top and 2 at the bottom, and no marker give
                            // 15+32+4+4+5 = 60. The largest such total over all Normal entries
                            // becomes iRowHeight.
                            iTmpHeight = iTmpHeight + 5;

                            if (iTmpHeight > iRowHeight)
                            {
                                iRowHeight = iTmpHeight;
                            }
                        }
                    }

                    // Second pass: draws the visible Normal entries into rows of height
                    // iRowHeight, using rectBack as the right limit.
                    for (int i = 0, loopTo2 = Items.Count - 1; i <= loopTo2; i++)
                    {
                        if (Items[i].Visible)
                        {
                            var loopTo3 = Items[i].Style;

                            if (loopTo3 == AdvancedMenuItemStyle.Normal)
                            {
                                // rectFrame is the client area shrunk by both Padding and
                                // ItemPadding, minus the vertical scroll bar. After this, only its
                                // height matters. That height is cut back as the border, color box
                                // and image are placed, and it sets how tall the background fill
                                // is.
                                Rectangle rectFrame = GetClientRectangle();
                                rectFrame = new Rectangle(rectFrame.Location, new Size(rectFrame.Size.Width - Padding.Left - Padding.Right - ItemPadding.Left - ItemPadding.Right, rectFrame.Size.Height - Padding.Top - Padding.Bottom - ItemPadding.Top - ItemPadding.Bottom));
                                rectFrame = new Rectangle(rectFrame.Location.X + Padding.Left, rectFrame.Location.Y + Padding.Top, rectFrame.Size.Width, rectFrame.Size.Height);

                                if (ShowVScrollBar)
                                {
                                    rectFrame = new Rectangle(rectFrame.Location, new Size(rectFrame.Size.Width - ScrollBarWidth, rectFrame.Size.Height));
                                }

                                // ItemPadding.Left is added before the wrap test. A wrapped entry
                                // restarts at Location.X plus ItemPadding.Left.
                                pLocation = new Point(pLocation.X + ItemPadding.Left, pLocation.Y);
                                // iWide is the entry's width. It comes from measuring the entry
                                // when ItemAutoSize is on, and is the fixed ItemWide otherwise.
                                int iWide;

                                if (ItemAutoSize)
                                {
                                    if (Title.Visible)
                                    {
                                        sTitleSize = Function.Text.MeasureText(g, Items[i].Title, Title.Font);
                                    }
                                    else
                                    {
                                        sTitleSize = new Size(0, 0);
                                    }

                                    if (Items[i].Image is not null)
                                    {
                                        // The width is widened to ImageWide when the image is
                                        // wider than the title text.
                                        if (sTitleSize.Width < Items[i].ImageWide)
                                        {
                                            sTitleSize = new Size(Items[i].ImageWide, sTitleSize.Height);
                                        }
                                    }

                                    if (Items[i].ContextMenu is not null)
                                    {
                                        if(ShowTriangle)
                                        {
                                            switch (TriangleAlign)
                                            {
                                                case BorderSides.Left:
                                                case BorderSides.Right:
                                                    {
                                                        // A marker on the left or right widens the entry by
                                                        // TriangleSize.Width plus 10. A marker at the top or
                                                        // bottom changes only the height of this size value.
                                                        sTitleSize = new Size(sTitleSize.Width + TriangleSize.Width + 10, sTitleSize.Height);
                                                        break;
                                                    }

                                                case BorderSides.Top:
                                                case BorderSides.Bottom:
                                                    {
                                                        sTitleSize = new Size(sTitleSize.Width, sTitleSize.Height + TriangleSize.Width + 5);
                                                        break;
                                                    }
                                            }
                                        }
                                    }

                                    // Worked example: a title 60 wide, a right-side marker with
                                    // TriangleSize.Width 8, and item padding 3 on the left and 3
                                    // on the right give 60+18 = 78, then 78+15 = 93, then 93+6 =
                                    // 99.
                                    iWide = sTitleSize.Width;
                                    iWide += 15;
                                    iWide += Items[i].Padding.Left + Items[i].Padding.Right;
                                }
                                else
                                {
                                    iWide = ItemWide;
                                }

                                // Wraps to the next row when the entry would pass the right edge.
                                // Every row is iRowHeight tall, so the next row starts exactly one
                                // row height lower.
                                if (pLocation.X + iWide > rectBack.Location.X + rectBack.Width)
                                {
                                    // With Location (0,0), ItemPadding.Left 4 and iRowHeight 60,
                                    // the second row starts at (4,60). ItemPadding.Top and
                                    // ItemPadding.Bottom play no part in row spacing.
                                    pLocation = new Point(Location.X + ItemPadding.Left, iHeight + iRowHeight);
                                }
                                else
                                {
                                    // Staying on the row, the Y goes back to the row top iHeight.
                                    // The stacking inside the previous entry had moved pLocation.Y
                                    // down, and without this reset the next entry would start
                                    // lower.
                                    pLocation = new Point(pLocation.X, iHeight);
                                }

                                rectFrame = new Rectangle(rectFrame.Location, new Size(rectFrame.Width, iRowHeight));
                                // After a wrap, iHeight now holds the new row's top, so later
                                // entries line up with it.
                                iHeight = pLocation.Y;

                                // This repeats the width test after any wrap. An entry wider than
                                // a whole row is neither drawn nor recorded, and the cursor does
                                // not move past it. For example, a rectBack 100 wide and an iWide
                                // of 150 skip the entry, and the next entry starts on the row this
                                // one wrapped to.
                                if (pLocation.X + iWide <= rectBack.Location.X + rectBack.Width)
                                {
                                    if (ItemBorder is not null)
                                    {
                                        if (ItemBorder.Visible)
                                        {
                                            if (ItemBorder.Location.X != pLocation.X | ItemBorder.Location.Y != pLocation.Y)
                                            {
                                                DisableInvalidate = true;
                                                ItemBorder.Location = new Point(pLocation.X, pLocation.Y);
                                            }

                                            // The border's outer box is iWide plus the border's
                                            // own absolute width across, and one full row high.
                                            if (ItemBorder.Size.Width != iWide + ItemBorder.GetAbsoluteSize().Width | ItemBorder.Size.Height != iRowHeight)
                                            {
                                                DisableInvalidate = true;
                                                ItemBorder.Size = new Size(iWide + ItemBorder.GetAbsoluteSize().Width, iRowHeight);
                                            }

                                            // The border is drawn first, so the background and
                                            // content are painted on top of it inside the border.
                                            ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g, Constants.DrawMode.None);
                                            // The cursor moves inward by the border's absolute
                                            // offset, and the usable height shrinks by the
                                            // border's absolute height. Everything drawn after
                                            // this for the entry starts at that inner corner.
                                            pLocation = new Point(pLocation.X + ItemBorder.GetAbsoluteLocation().X, pLocation.Y + ItemBorder.GetAbsoluteLocation().Y);
                                            rectFrame = new Rectangle(rectFrame.Location, new Size(rectFrame.Size.Width, iRowHeight - ItemBorder.GetAbsoluteSize().Height));
                                        }
                                    }

                                    // The background color is chosen in this order. A selected
                                    // entry that is also hovered uses SelectedHoverBackColor. A
                                    // selected entry uses SelectedBackColor. A hovered entry uses
                                    // HoverBackColor. Any other entry uses BackColor, and no fill
                                    // is made when BackColor is Transparent. An entry counts as
                                    // selected when SelectedItem equals i or its own Selected flag
                                    // is set. It counts as hovered only in Hover mode, when
                                    // HoverID equals i.
                                    if (RoundedCorners)
                                    {
                                        if (SelectedItem == i | Items[i].Selected)
                                        {
                                            if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                Graphic.FillRoundedRectangle(g, new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedHoverBackColor));
                                            else
                                            {
                                                Graphic.FillRoundedRectangle(g, new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedBackColor));
                                            }
                                        }
                                        else
                                        {
                                            if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                Graphic.FillRoundedRectangle(g, new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height), RoundedCornersDiamater, new SolidBrush(Items[i].HoverBackColor));
                                            else if (Items[i].BackColor != Color.Transparent)
                                                Graphic.FillRoundedRectangle(g, new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height), RoundedCornersDiamater, new SolidBrush(Items[i].BackColor));
                                        }
                                    }
                                    else
                                    {
                                        // These are the same four color cases as the rounded
                                        // branch, filled as a plain rectangle of width iWide and
                                        // height rectFrame.Height.
                                        if (SelectedItem == i | Items[i].Selected)
                                        {
                                            if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                            {
                                                g.FillRectangle(new SolidBrush(Items[i].SelectedHoverBackColor), new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height));
                                            }
                                            else
                                            {
                                                g.FillRectangle(new SolidBrush(Items[i].SelectedBackColor), new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height));
                                            }
                                        }
                                        else
                                        {
                                            if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                            {
                                                g.FillRectangle(new SolidBrush(Items[i].HoverBackColor), new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height));
                                            }
                                            else if (Items[i].BackColor != Color.Transparent)
                                                g.FillRectangle(new SolidBrush(Items[i].BackColor), new Rectangle(pLocation.X, pLocation.Y, iWide, rectFrame.Height));
                                        }
                                    }

                                    // Recorded after the border inset, so the location is the
                                    // inner corner. The height is the full row height iRowHeight.
                                    Items[i].CurrentLocation = new Point(pLocation.X, pLocation.Y);
                                    // bEntryAdded records that at least one entry was actually
                                    // placed in this pass.
                                    Items[i].CurrentSize = new Size(iWide, iRowHeight);
                                    bEntryAdded = true;

                                    TaskBarSide TmpSide = default;
                                    Size sTmpSize = default;

                                    // TriangleSide chooses the direction given to FillTriangle and
                                    // the marker box. For Left and Right, the width and height of
                                    // TriangleSize are swapped. TriangleAlign, read below, chooses
                                    // where the marker sits. For any other TriangleSide value, the
                                    // direction keeps its default and the box is 0x0.
                                    switch (TriangleSide)
                                    {
                                        case BorderSides.Left:
                                            {
                                                TmpSide = TaskBarSide.Left;
                                                sTmpSize = new Size(TriangleSize.Height, TriangleSize.Width);
                                                break;
                                            }

                                        case BorderSides.Right:
                                            {
                                                TmpSide = TaskBarSide.Right;
                                                sTmpSize = new Size(TriangleSize.Height, TriangleSize.Width);
                                                break;
                                            }

                                        case BorderSides.Top:
                                            {
                                                TmpSide = TaskBarSide.Top;
                                                sTmpSize = new Size(TriangleSize.Width, TriangleSize.Height);
                                                break;
                                            }

                                        case BorderSides.Bottom:
                                            {
                                                TmpSide = TaskBarSide.Bottom;
                                                sTmpSize = new Size(TriangleSize.Width, TriangleSize.Height);
                                                break;
                                            }
                                    }

                                    Rectangle rec = default;

                                    // Markers at the top or bottom are drawn here, before the
                                    // color box, so the content below can be pushed down. Markers
                                    // on the left or right are drawn later, after the image.
                                    if (Items[i].ContextMenu != null & ShowTriangle)
                                    {
                                        switch (TriangleAlign)
                                        {
                                            case BorderSides.Top:
                                            case BorderSides.Bottom:
                                                {
                                                    switch (TriangleAlign)
                                                    {
                                                        case BorderSides.Top:
                                                            {
                                                                // The marker is centered across the entry, 5 below
                                                                // its top. For example, CurrentLocation.X 10, a
                                                                // width of 99 and a marker 8 wide give 10 + (49.5 −
                                                                // 4) = 55.5, which rounds to 56.
                                                                rec = new Rectangle((int)Math.Round(Items[i].CurrentLocation.X + (Items[i].CurrentSize.Width / 2D - sTmpSize.Width / 2D)), Items[i].CurrentLocation.Y + 5, sTmpSize.Width, sTmpSize.Height);
                                                                // MenuRectangle is set to a strip across the top of
                                                                // the entry, TriangleSize.Width plus 10 high.
                                                                Items[i].MenuRectangle = new Rectangle(Items[i].CurrentLocation.X, Items[i].CurrentLocation.Y, Items[i].CurrentSize.Width, TriangleSize.Width + 10);
                                                                // Only a top marker pushes the content down, by
                                                                // TriangleSize.Width plus 5, to clear it. A bottom
                                                                // marker leaves the cursor where it is.
                                                                pLocation.Y = pLocation.Y + (TriangleSize.Width + 5);
                                                                break;
                                                            }

                                                        case BorderSides.Bottom:
                                                            {
                                                                // For example, CurrentLocation.Y 20, a row height of
                                                                // 60 and TriangleSize.Width 8 put the marker at Y
                                                                // 20+60−8−5 = 67. MenuRectangle then starts at 62
                                                                // and is 18 high, so it ends at the entry's bottom,
                                                                // 80.
                                                                rec = new Rectangle((int)Math.Round(Items[i].CurrentLocation.X + (Items[i].CurrentSize.Width / 2D - sTmpSize.Width / 2D)), Items[i].CurrentLocation.Y + Items[i].CurrentSize.Height - TriangleSize.Width - 5, sTmpSize.Width, sTmpSize.Height);
                                                                Items[i].MenuRectangle = new Rectangle(pLocation.X, Items[i].CurrentLocation.Y + Items[i].CurrentSize.Height - TriangleSize.Width - 10, Items[i].CurrentSize.Width, TriangleSize.Width + 10);
                                                                break;
                                                            }
                                                    }

                                                    // With UseTriangleHover on, a selected entry uses
                                                    // TriangleSelectedColor whether or not it is
                                                    // hovered. A hovered entry uses TriangleHoverColor,
                                                    // and any other entry uses TriangleColor. With
                                                    // UseTriangleHover off, TriangleColor is always
                                                    // used.
                                                    if (UseTriangleHover)
                                                    {
                                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                        {
                                                            if (i == SelectedItem | Items[i].Selected)
                                                                Graphic.FillTriangle(g, rec, TriangleSelectedColor, TmpSide);
                                                            else
                                                            {
                                                                Graphic.FillTriangle(g, rec, TriangleHoverColor, TmpSide);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (i == SelectedItem | Items[i].Selected)
                                                                Graphic.FillTriangle(g, rec, TriangleSelectedColor, TmpSide);
                                                            else
                                                            {
                                                                Graphic.FillTriangle(g, rec, TriangleColor, TmpSide);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Graphic.FillTriangle(g, rec, TriangleColor, TmpSide);
                                                    }

                                                    break;
                                                }
                                        }
                                    }

                                    // The color box is a strip ColorBox.Wide high across the full
                                    // iWide, stacked directly below the border and any top marker.
                                    // Its sides are forced to Top for every entry.
                                    if (ColorBox is not null)
                                    {
                                        if (ColorBox.Visible)
                                        {
                                            if (ColorBox.Color != Items[i].Color)
                                            {
                                                DisableInvalidate = true;
                                                ColorBox.Color = Items[i].Color;
                                            }

                                            if (ColorBox.Sides != BorderSides.Top)
                                            {
                                                DisableInvalidate = true;
                                                ColorBox.Sides = BorderSides.Top;
                                            }

                                            // The strip is drawn only when it fits in the row or b
                                            // is true. The cursor moves down by ColorBox.Wide in
                                            // both cases.
                                            if (ColorBox.Wide <= iRowHeight | b)
                                                ColorBox.Draw(this, new Rectangle(pLocation.X, pLocation.Y, iWide, ColorBox.Wide), g, Constants.DrawMode.None);

                                            pLocation = new Point(pLocation.X, pLocation.Y + ColorBox.Wide);
                                            // The height is worked out again from iRowHeight, so
                                            // this replaces the earlier cut for the border instead
                                            // of adding to it.
                                            rectFrame = new Rectangle(rectFrame.Location.X, rectFrame.Location.Y, rectFrame.Size.Width, iRowHeight - ColorBox.Wide);
                                        }
                                    }

                                    // The entry's left padding shifts the image and the title to
                                    // the right.
                                    pLocation = new Point(pLocation.X + Items[i].Padding.Left, pLocation.Y);

                                    // Every later step for this entry sits inside this check: the
                                    // image, the left or right marker, and the title. When the
                                    // Image helper is null, none of them is drawn.
                                    if (Image is not null)
                                    {
                                        // The image is drawn only when the Image helper is visible
                                        // and the entry has an image of its own.
                                        if (Image.Visible & Items[i].Image is not null)
                                        {
                                            if (Image.Location.X != pLocation.X || Image.Location.Y != pLocation.Y)
                                            {
                                                DisableInvalidate = true;
                                                Image.Location = new Point(pLocation.X, pLocation.Y);
                                            }

                                            // The image area is iWide across and ImageWide high.
                                            // This matches the height reserved for it in the first
                                            // pass.
                                            if (Image.Size.Width != iWide | Image.Size.Height != Items[i].ImageWide)
                                            {
                                                DisableInvalidate = true;
                                                Image.Size = new Size(iWide, Items[i].ImageWide);
                                            }

                                            // A CustomImageSize of (-1,-1) turns ImageChangeSize
                                            // off. Any other value turns it on and copies that
                                            // size into ImageSize.
                                            if (CustomImageSize.Width == -1 & CustomImageSize.Height == -1)
                                            {
                                                if (Image.ImageChangeSize)
                                                {
                                                    DisableInvalidate = true;
                                                    Image.ImageChangeSize = false;
                                                }
                                            }
                                            else
                                            {
                                                if (!Image.ImageChangeSize)
                                                {
                                                    DisableInvalidate = true;
                                                    Image.ImageChangeSize = true;
                                                }

                                                if (Image.ImageSize.Width != CustomImageSize.Width | Image.ImageSize.Height != CustomImageSize.Height)
                                                {
                                                    DisableInvalidate = true;
                                                    Image.ImageSize = new Size(CustomImageSize.Width, CustomImageSize.Height);
                                                }
                                            }

                                            // In Default mode, a selected entry shows
                                            // SelectedImage when it has one and its normal image
                                            // otherwise, and hover is ignored. In Hover mode, a
                                            // selected entry shows SelectedHoverImage when it has
                                            // one, without checking HoverID. An unselected entry
                                            // shows HoverImage only while it is hovered and has
                                            // one. For any other Mode, no image is drawn.
                                            switch (Mode)
                                            {
                                                case AdvancedMenuMode.Default:
                                                    {
                                                        if (i == SelectedItem | Items[i].Selected)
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

                                                        break;
                                                    }

                                                case AdvancedMenuMode.Hover:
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
                                                        else
                                                        {
                                                            if (Items[i].HoverImage is not null & i == HoverID)
                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].HoverImage);
                                                            else
                                                            {
                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                            }
                                                        }

                                                        break;
                                                    }
                                            }

                                            // The cursor moves below the image, so the title
                                            // starts under it.
                                            pLocation = new Point(pLocation.X, pLocation.Y + Image.Size.Height);
                                            rectFrame = new Rectangle(rectFrame.Location, new Size(rectFrame.Size.Width, iRowHeight - Image.Size.Height));
                                        }

                                        // A marker on the left or right is centered vertically in
                                        // the entry. It is drawn only here, which puts it inside
                                        // the Image helper check above.
                                        if (Items[i].ContextMenu != null & ShowTriangle)
                                        {
                                            if (TriangleAlign == BorderSides.Left || TriangleAlign == BorderSides.Right)
                                            {
                                                switch (TriangleAlign)
                                                {
                                                    case BorderSides.Left:
                                                        {
                                                            // The X includes the border inset and the item's
                                                            // left padding, plus 5. For example,
                                                            // CurrentLocation.Y 20, a height of 60 and a marker
                                                            // 8 high give a Y of 20 + 30 − 4 = 46.
                                                            rec = new Rectangle(pLocation.X + 5, (int)Math.Round(Items[i].CurrentLocation.Y + (Items[i].CurrentSize.Height / 2D - sTmpSize.Height / 2D)), sTmpSize.Width, sTmpSize.Height);
                                                            // MenuRectangle is set to a strip down the left
                                                            // edge, TriangleSize.Width plus 10 wide and as tall
                                                            // as the entry.
                                                            Items[i].MenuRectangle = new Rectangle(Items[i].CurrentLocation.X, Items[i].CurrentLocation.Y, TriangleSize.Width + 10, Items[i].CurrentSize.Height);
                                                            break;
                                                        }

                                                    case BorderSides.Right:
                                                        {
                                                            // The marker sits 5 in from the entry's right edge.
                                                            // MenuRectangle below is the matching strip
                                                            // TriangleSize.Width plus 10 wide along that edge.
                                                            rec = new Rectangle(Items[i].CurrentLocation.X + Items[i].CurrentSize.Width - sTmpSize.Width - 5, (int)Math.Round(Items[i].CurrentLocation.Y + (Items[i].CurrentSize.Height / 2D - sTmpSize.Height / 2D)), sTmpSize.Width, sTmpSize.Height);
                                                            Items[i].MenuRectangle = new Rectangle(Items[i].CurrentLocation.X + Items[i].CurrentSize.Width - TriangleSize.Width - 10, Items[i].CurrentLocation.Y, TriangleSize.Width + 10, Items[i].CurrentSize.Height);
                                                            break;
                                                        }
                                                }

                                                // These are the same color rules as for the top and
                                                // bottom markers.
                                                if (UseTriangleHover)
                                                {
                                                    if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                    {
                                                        if (i == SelectedItem | Items[i].Selected)
                                                            Graphic.FillTriangle(g, rec, TriangleSelectedColor, TmpSide);
                                                        else
                                                        {
                                                            Graphic.FillTriangle(g, rec, TriangleHoverColor, TmpSide);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (i == SelectedItem | Items[i].Selected)
                                                            Graphic.FillTriangle(g, rec, TriangleSelectedColor, TmpSide);
                                                        else
                                                        {
                                                            Graphic.FillTriangle(g, rec, TriangleColor, TmpSide);
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    Graphic.FillTriangle(g, rec, TriangleColor, TmpSide);
                                                }
                                            }
                                        }

                                        if (Title is not null)
                                        {
                                            if (Title.Visible)
                                            {
                                                // The single Title helper takes each entry's text in
                                                // turn before it is drawn.
                                                if (Title.Text != Items[i].Title)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Text = Items[i].Title;
                                                }

                                                // The text is always centered horizontally at the
                                                // top of its box.
                                                if (Title.Align != ContentAlignment.TopCenter)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Align = ContentAlignment.TopCenter;
                                                }

                                                // The title box is iWide minus the item's left and
                                                // right padding across, and a full iRowHeight tall.
                                                if (Title.Size.Width != iWide - Items[i].Padding.Left - Items[i].Padding.Right || Title.Size.Height != iRowHeight)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Size = new Size(iWide - Items[i].Padding.Left - Items[i].Padding.Right, iRowHeight);
                                                }

                                                // A disabled entry always uses DisabledColor,
                                                // whether or not it is selected or hovered. An
                                                // enabled entry follows the same four cases as the
                                                // background: selected and hovered, selected,
                                                // hovered, and plain.
                                                if (Items[i].Enabled)
                                                {
                                                    if (SelectedItem == i | Items[i].Selected)
                                                    {
                                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                        {
                                                            if (Title.FontColor != Items[i].SelectedHoverFontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.FontColor = Items[i].SelectedHoverFontColor;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Title.FontColor != Items[i].SelectedFontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.FontColor = Items[i].SelectedFontColor;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                        {
                                                            if (Title.FontColor != Items[i].HoverFontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.FontColor = Items[i].HoverFontColor;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Title.FontColor != Items[i].FontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.FontColor = Items[i].FontColor;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (Title.FontColor != Items[i].DisabledColor)
                                                    {
                                                        DisableInvalidate = true;
                                                        Title.FontColor = Items[i].DisabledColor;
                                                    }
                                                }

                                                // The title sits at the cursor, below any border,
                                                // top marker, color box and image that were stacked
                                                // above it.
                                                if (Title.Location.X != pLocation.X || Title.Location.Y != pLocation.Y)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Location = new Point(pLocation.X, pLocation.Y);
                                                }

                                                Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                            }
                                        }
                                    }

                                    // The cursor advances by iWide from its shifted X, which still
                                    // includes the border inset and left padding. For example, a
                                    // row X of 10, a border offset of 2 and padding of 3 give 15.
                                    // Adding 99 gives 114, and the next entry first adds
                                    // ItemPadding.Left.
                                    pLocation = new Point(pLocation.X + iWide, pLocation.Y);
                                }
                            }
                        }
                    }
                }

                // FirstInitialize becomes true on the first pass that places at least one entry.
                // Nothing in this method sets it back to false.
                if (bEntryAdded)
                {
                    if (!FirstInitialize)
                        FirstInitialize = true;
                }
            }

            catch (Exception ex)
            {
                // Any exception is reported to the debug console through ErrorF.Show instead of
                // being raised. Entries after the failing one are not drawn in that pass.
                ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
