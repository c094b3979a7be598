/*
 * Paints the expanded children of a tree item row by row and recurses into each visible child that
 * has children. For each visible child it works out a row height from the arrow, text and image
 * sizes and stores the row bounds on the item. If the row overlaps the visible height, it paints
 * the row's parts from left to right: background, border, arrow, colour strip, button, image,
 * text, counter and menu button. A running location and size shrink as each part claims space.
 * Rows outside the view only move the vertical cursor down and have their hit regions set to -1.
 * The ref Location carries the Y cursor between siblings and back to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Windows.Forms;

using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;

namespace DrataTec.Controls.TreeBox
{
    partial class TreeBox : IControl
    {
        /// <summary>
        /// Location is read for its X (the indent base) and Y (where the first child row starts).
        /// On return, Location.Y is the point just below the last child row, including any nested
        /// descendants. If Item is collapsed, Location is left untouched.
        /// </summary>
        private void DrawSubItemStyle2(Graphics g, ref Point Location, Size Size, TreeBoxItem Item)
        {
            // OLocation is the drawing cursor and OSize the space still free to its right. Every
            // row part moves OLocation right and shrinks OSize.Width by the width it uses.
            Point OLocation;
            Size OSize, Size2, InternDimension;

            try
            {
                // A collapsed item contributes no rows, so neither the cursor nor any child's
                // stored bounds change.
                if (Item.Expanded)
                {
                    OLocation = new Point(Location.X, Location.Y);

                    // The upper bound is read once, before the loop. An empty Items list skips the
                    // loop, and Location.Y stays where it was.
                    for (int i = 0, loopTo = Item.Items.Count - 1; i <= loopTo; i++)
                    {
                        // Hidden children take no vertical space and keep whatever bounds they
                        // stored earlier.
                        if (Item.Items[i].Visible)
                        {
                            // X is reset for each child because drawing the previous row moved it
                            // right. Each nesting level adds one more ItemHorizontalSpace, since
                            // the recursive call starts from this OLocation.
                            OLocation = new Point(Location.X + ItemHorizontalSpace, OLocation.Y);

                            // For example, Size.Width 300 with ItemHorizontalSpace 20 gives a row
                            // width of 280, before any scroll bar adjustment.
                            OSize = new Size(Size.Width - ItemHorizontalSpace, Size.Height);
                            if (ShowVScrollBar)
                                OSize = new Size(OSize.Width - ScrollBarWidth, OSize.Height);
                            // With a horizontal scroll bar, the row width grows by the current
                            // scroll offset and the height loses the bar's thickness.
                            if (ShowHScrollBar)
                                OSize = new Size(OSize.Width + HScroll.Value, OSize.Height - ScrollBarWidth);


                            InternDimension = ArrowSize;
                            // The row height is the largest of the arrow height, the wrapped text
                            // height at the row width, and the image height. Padding is added on
                            // top of that.
                            int NeededHeight = InternDimension.Height;
                            if (NeededHeight < Label.GetMaxHeight(false, false, OSize.Width, Item.Items[i].Text, false, ItemFont, false))
                                NeededHeight = Label.GetMaxHeight(false, false, OSize.Width, Item.Items[i].Text, false, ItemFont, false);

                            if (NeededHeight < ImageSize.Height)
                                NeededHeight = ImageSize.Height;

                            // These stored bounds are computed before the visibility test, so
                            // off-screen rows still record their position and height.
                            Item.Items[i].CurrentLocation = new Point(OLocation.X, OLocation.Y);
                            Item.Items[i].CurrentSize = new Size(OSize.Width, NeededHeight + ItemPadding.Top + ItemPadding.Bottom);

                            // A row is painted only if its bottom is at or below 0 and its top is
                            // at or above Size.Height. Size.Height is the same for every nesting
                            // level, because the recursive call keeps the height.
                            if (Item.Items[i].CurrentLocation.Y + Item.Items[i].CurrentSize.Height >= 0 & Item.Items[i].CurrentLocation.Y <= Size.Height)
                            {
                                // Draw Background
                                Color ColorTemp;
                                // Colour priority for the background: a disabled control uses
                                // DisableColor. Otherwise a hovered row in Hover mode uses
                                // ItemHoverBackColor, then a selected row uses
                                // ItemSelectedBackColor, and anything else uses ItemBackColor.
                                if (Enabled)
                                {
                                    if (HoverItem == null)
                                    {
                                        if (SelectedItem != null)
                                        {
                                            if (SelectedItem.Equals(Item.Items[i]))
                                                ColorTemp = ItemSelectedBackColor;
                                            else
                                                ColorTemp = ItemBackColor;
                                        }
                                        else
                                        {
                                            ColorTemp = ItemBackColor;
                                        }
                                    }
                                    else
                                    {
                                        // Outside Hover mode a hovered row falls through to the
                                        // selected/normal choice, so hover gets no colour of its
                                        // own.
                                        if (Mode == TreeBox.TreeBoxMode.Hover & HoverItem.Equals(Item.Items[i]))
                                        {
                                            ColorTemp = ItemHoverBackColor;
                                        }
                                        else
                                        {
                                            if (SelectedItem != null)
                                            {
                                                if (SelectedItem.Equals(Item.Items[i]))
                                                    ColorTemp = ItemSelectedBackColor;
                                                else
                                                    ColorTemp = ItemBackColor;
                                            }
                                            else
                                            {
                                                ColorTemp = ItemBackColor;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    ColorTemp = DisableColor;
                                }

                                // A transparent colour skips the fill entirely, leaving whatever
                                // is already painted beneath the row.
                                if (ColorTemp != Color.Transparent)
                                {
                                    // Rounded rows use the shared Graphic helper with
                                    // RoundedCornersDiamater. Square rows fill the same rectangle
                                    // directly.
                                    if (ShowRoundedRectangle)
                                    {
                                        using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                            Graphic.FillRoundedRectangle(g, new Rectangle(Item.Items[i].CurrentLocation, Item.Items[i].CurrentSize), Convert.ToSingle(RoundedCornersDiamater), BackBrush);
                                    }
                                    else
                                    {
                                        using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                            g.FillRectangle(BackBrush, new Rectangle(Item.Items[i].CurrentLocation, Item.Items[i].CurrentSize));
                                    }
                                }


                                // Draw Border
                                if (ItemBorder != null)
                                {
                                    // The border is skipped when ItemBorder is null or not
                                    // visible. Rounded rows draw a plain pen outline in the border
                                    // colour instead of calling ItemBorder.Draw.
                                    if (ItemBorder.Visible)
                                    {
                                        if (ShowRoundedRectangle)
                                        {
                                            using (Pen PenTemp = new Pen(ItemBorder.Color))
                                                Graphic.DrawRoundedRectangle(g, new Rectangle(Item.Items[i].CurrentLocation, Item.Items[i].CurrentSize), Convert.ToSingle(RoundedCornersDiamater), PenTemp);
                                        }
                                        else
                                        {
                                            ItemBorder.Draw(this, new Rectangle(Item.Items[i].CurrentLocation, Item.Items[i].CurrentSize), g, Constants.DrawMode.None);
                                        }
                                    }
                                }


                                // Padding moves the content start inward. Only the width is
                                // reduced here, because NeededHeight already excludes padding.
                                OLocation = new Point(OLocation.X + ItemPadding.Left, OLocation.Y + ItemPadding.Top);
                                OSize = new Size(OSize.Width - ItemPadding.Left - ItemPadding.Right, OSize.Height);


                                // Draw Arrow
                                if (Item.Items[i].Items.Count > 0 | Item.Items[i].ShowArrow)
                                {
                                    // An expanded row gets a downward V. Its two lines start at
                                    // X-4 and X-4+ArrowSize.Height and meet at
                                    // X-4+ArrowSize.Height/2. The V is vertically centred on
                                    // NeededHeight using ArrowSize.Width as its depth.
                                    if (Item.Items[i].Expanded)
                                    {
                                        using (Pen PenTemp = new Pen(ArrowColor, 1))
                                        {
                                            g.DrawLine(PenTemp, new Point(OLocation.X - 4, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Width / 2d))), new Point(Convert.ToInt32(Math.Round(OLocation.X - 4 + ArrowSize.Height / 2d)), Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Width / 2d + ArrowSize.Width))));
                                            g.DrawLine(PenTemp, new Point(OLocation.X - 4 + ArrowSize.Height, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Width / 2d))), new Point(Convert.ToInt32(Math.Round(OLocation.X - 4 + ArrowSize.Height / 2d)), Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Width / 2d + ArrowSize.Width))));
                                        }
                                        // The arrow hit region starts at the row's left edge. It
                                        // spans the left padding plus the arrow height plus 5
                                        // pixels, at full row height, so a click anywhere in the
                                        // padding also counts.
                                        Item.Items[i].CurrentArrowLocation = Item.Items[i].CurrentLocation;
                                        Item.Items[i].CurrentArrowSize = new Size(ItemPadding.Left + ArrowSize.Height + 5, Item.Items[i].CurrentSize.Height);
                                    }
                                    else
                                    {
                                        // A collapsed row gets a right-pointing arrow. Two lines
                                        // run from X at half the arrow height above and below the
                                        // row centre to a tip at X+ArrowSize.Width on the centre
                                        // line.
                                        using (Pen PenTemp = new Pen(ArrowColor, 1))
                                        {
                                            g.DrawLine(PenTemp, new Point(OLocation.X, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Height / 2d))), new Point(OLocation.X + ArrowSize.Width, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d))));
                                            g.DrawLine(PenTemp, new Point(OLocation.X, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d - ArrowSize.Height / 2d + ArrowSize.Height))), new Point(OLocation.X + ArrowSize.Width, Convert.ToInt32(Math.Round(OLocation.Y + NeededHeight / 2d))));
                                        }
                                        // The hit region has the same size in both states, so
                                        // toggling does not move the clickable area.
                                        Item.Items[i].CurrentArrowLocation = Item.Items[i].CurrentLocation;
                                        Item.Items[i].CurrentArrowSize = new Size(ItemPadding.Left + ArrowSize.Height + 5, Item.Items[i].CurrentSize.Height);
                                    }

                                    // The arrow slot consumes ArrowSize.Width plus a 10 pixel gap,
                                    // whichever way it points. Rows with no children and ShowArrow
                                    // false reserve nothing.
                                    OLocation = new Point(OLocation.X + ArrowSize.Width, OLocation.Y);
                                    OLocation = new Point(OLocation.X + 10, OLocation.Y);
                                    OSize = new Size(OSize.Width - ArrowSize.Width - 10, OSize.Height);
                                }


                                // Draw Color
                                if (ShowColor)
                                {
                                    // The 4 pixel strip is painted only for a non-transparent
                                    // colour. The 14 pixels (strip plus gap) are reserved either
                                    // way when ShowColor is on, so text lines up across rows.
                                    if (Item.Items[i].Color != Color.Transparent)
                                    {
                                        using (SolidBrush ColorBrush = new SolidBrush(Item.Items[i].Color))
                                            g.FillRectangle(ColorBrush, new Rectangle(OLocation.X, OLocation.Y, 4, NeededHeight));
                                    }

                                    OLocation = new Point(OLocation.X + 4, OLocation.Y);
                                    OLocation = new Point(OLocation.X + 10, OLocation.Y);
                                    OSize = new Size(OSize.Width - 4 - 10, OSize.Height);
                                }


                                // Draw Image Background
                                if (ShowButton)
                                {
                                    // Same colour priority as the row background. Here a
                                    // transparent result is still filled, behind a box 20 +
                                    // ImageSize.Width wide and NeededHeight tall.
                                    if (Enabled)
                                    {
                                        if (HoverItem != null)
                                        {
                                            if (Mode == TreeBox.TreeBoxMode.Hover & HoverItem.Equals(Item.Items[i]))
                                            {
                                                ColorTemp = ItemHoverBackColor;
                                            }
                                            else
                                            {
                                                if (SelectedItem != null)
                                                {
                                                    if (SelectedItem.Equals(Item.Items[i]))
                                                        ColorTemp = ItemSelectedBackColor;
                                                    else
                                                        ColorTemp = ItemBackColor;
                                                }
                                                else
                                                {
                                                    ColorTemp = ItemBackColor;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (SelectedItem != null)
                                            {
                                                if (SelectedItem.Equals(Item.Items[i]))
                                                    ColorTemp = ItemSelectedBackColor;
                                                else
                                                    ColorTemp = ItemBackColor;
                                            }
                                            else
                                            {
                                                ColorTemp = ItemBackColor;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ColorTemp = DisableColor;
                                    }

                                    using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                        g.FillRectangle(BackBrush, new Rectangle(OLocation.X, OLocation.Y, 20 + ImageSize.Width, NeededHeight));
                                }


                                // Draw Button
                                if (ShowButton)
                                {
                                    // The button slot is ImageSize.Width + 20 wide, matching the
                                    // background box filled just above.
                                    DrawButton(OLocation, OSize, NeededHeight, g, Item.Items[i]);
                                    OLocation = new Point(OLocation.X + ImageSize.Width + 20, OLocation.Y);
                                    OSize = new Size(OSize.Width - ImageSize.Width - 20, OSize.Height);
                                }


                                // Draw Image
                                if (ShowImage)
                                {
                                    // The image slot (ImageSize.Width + 10) is reserved only when
                                    // the item has an image. Rows without one start their text
                                    // further left.
                                    if (Item.Items[i].Image != null)
                                    {
                                        DrawImage(OLocation, OSize, NeededHeight, g, Item.Items[i]);
                                        OLocation = new Point(OLocation.X + ImageSize.Width, OLocation.Y);
                                        OLocation = new Point(OLocation.X + 10, OLocation.Y);
                                        OSize = new Size(OSize.Width - ImageSize.Width - 10, OSize.Height);
                                    }
                                }


                                // Draw Menu-Button
                                bool FullColor = false;
                                if (HoverItem != null)
                                {
                                    // Menu space is reserved only for a hovered row in Hover mode
                                    // with ShowMenuOnHover, or else for the selected row with
                                    // ShowMenuOnSelected. The reservation is ImageSize.Width + 10
                                    // off the right end of the text area.
                                    if (Mode == TreeBox.TreeBoxMode.Hover & HoverItem.Equals(Item.Items[i]) & ShowMenuOnHover)
                                    {
                                        OSize = new Size(OSize.Width - ImageSize.Width - 10, OSize.Height);
                                        FullColor = true;
                                    }
                                }

                                if (SelectedItem != null)
                                {
                                    if (SelectedItem.Equals(Item.Items[i]) & ShowMenuOnSelected & !FullColor)
                                    {
                                        OSize = new Size(OSize.Width - ImageSize.Width - 10, OSize.Height);
                                    }
                                }


                                // Draw Counter-Button
                                FullColor = false;
                                if (ShowCounter)
                                {
                                    if (ShowZeroCounter)
                                    {
                                        // ShowZeroCounter reserves the slot for every row,
                                        // including counters of 0. Otherwise only counters above 0
                                        // get it.
                                        OSize = new Size(OSize.Width - 30 - 10, OSize.Height);
                                        FullColor = true;
                                    }
                                    else
                                    {
                                        if (Item.Items[i].Counter > 0)
                                        {
                                            OSize = new Size(OSize.Width - 30 - 10, OSize.Height);
                                            FullColor = true;
                                        }
                                    }
                                }

                                // The reservation is given back when the row is selected and
                                // ShowCounterOnSelected is off, or when it is hovered and
                                // ShowCounterOnHover is off. This hover check does not look at
                                // Mode.
                                if (FullColor)
                                {
                                    if (SelectedItem != null & !ShowCounterOnSelected)
                                    {
                                        if (SelectedItem.Equals(Item.Items[i]))
                                        {
                                            FullColor = false;
                                            OSize = new Size(OSize.Width + 30 + 10, OSize.Height);
                                        }
                                    }

                                    if (FullColor & HoverItem != null & !ShowCounterOnHover)
                                    {
                                        if (HoverItem.Equals(Item.Items[i]))
                                        {
                                            FullColor = false;
                                            OSize = new Size(OSize.Width + 30 + 10, OSize.Height);
                                        }
                                    }
                                }


                                // Draw Text
                                DrawText(OLocation, OSize, NeededHeight, g, Item.Items[i]);


                                // Draw Counter
                                if (FullColor)
                                {
                                    // Counter colours: hover overrides selected because it is
                                    // checked second, and the defaults apply otherwise. Unlike the
                                    // row background, this hover test ignores Mode.
                                    ColorTemp = CounterBackColor;
                                    Color ColorTemp2 = CounterFontColor;

                                    if (SelectedItem != null)
                                    {
                                        if (SelectedItem.Equals(Item.Items[i]))
                                        {
                                            ColorTemp = CounterSelectedBackColor;
                                            ColorTemp2 = CounterSelectedFontColor;
                                        }
                                    }

                                    if (HoverItem != null)
                                    {
                                        if (HoverItem.Equals(Item.Items[i]))
                                        {
                                            ColorTemp = CounterHoverBackColor;
                                            ColorTemp2 = CounterHoverFontColor;
                                        }
                                    }

                                    // The counter text is measured with the row font so it can be
                                    // centred in the 30 pixel box.
                                    Size CounterSize = DrataTec.Function.Text.MeasureText(g, Item.Items[i].Counter.ToString(), ItemFont);
                                    using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                    {
                                        // The box sits at OLocation.X + OSize.Width, the first
                                        // pixel after the text area, which is the left edge of the
                                        // slot reserved earlier.
                                        if (ShowRoundedRectangle)
                                            Graphic.FillRoundedRectangle(g, new Rectangle(OLocation.X + OSize.Width, OLocation.Y, 30, NeededHeight), Convert.ToSingle(RoundedCornersDiamater), BackBrush);
                                        else
                                            g.FillRectangle(BackBrush, new Rectangle(OLocation.X + OSize.Width, OLocation.Y, 30, NeededHeight));
                                    }

                                    using (SolidBrush OBackBrush = new SolidBrush(ColorTemp2))
                                    {
                                        // This rendering hint stays set on g for everything drawn
                                        // after this point.
                                        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
                                        // The text is centred horizontally at 15 (half of 30) and
                                        // vertically on NeededHeight. For example, a counter
                                        // string measuring 8 wide starts 11 pixels into the box.
                                        g.DrawString(Item.Items[i].Counter.ToString(), ItemFont, OBackBrush, new Point(Convert.ToInt32(Math.Round(OLocation.X + OSize.Width + (15d - CounterSize.Width / 2d))), Convert.ToInt32(Math.Round(OLocation.Y + (NeededHeight / 2d - CounterSize.Height / 2d)))));
                                    }

                                    // Giving the 40 pixels back makes OLocation.X + OSize.Width
                                    // point past the counter and its gap, where the menu slot
                                    // begins.
                                    OSize = new Size(OSize.Width + 30 + 10, OSize.Height);
                                }


                                // Draw Menu-Button
                                FullColor = false;
                                if (HoverItem != null)
                                {
                                    if (Mode == TreeBox.TreeBoxMode.Hover & HoverItem.Equals(Item.Items[i]) & ShowMenuOnHover)
                                    {
                                        // The strip behind the menu button uses the hover colour
                                        // and is filled only when enabled. DrawMenuButton is
                                        // called either way.
                                        if (Enabled)
                                        {
                                            ColorTemp = ItemHoverBackColor;
                                            using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                                g.FillRectangle(BackBrush, new Rectangle(OLocation.X + OSize.Width, OLocation.Y, ImageSize.Width + 10, NeededHeight));
                                        }
                                        DrawMenuButton(OLocation, OSize, NeededHeight, g, Item.Items[i]);
                                        FullColor = true;
                                    }
                                }

                                // The selected row gets the menu only if the hover branch did not
                                // already draw one for this row. Its strip uses the selected
                                // colour.
                                if (SelectedItem != null & !FullColor)
                                {
                                    if (SelectedItem.Equals(Item.Items[i]) & ShowMenuOnSelected)
                                    {
                                        if (Enabled)
                                        {
                                            ColorTemp = ItemSelectedBackColor;
                                            using (SolidBrush BackBrush = new SolidBrush(ColorTemp))
                                                g.FillRectangle(BackBrush, new Rectangle(OLocation.X + OSize.Width, OLocation.Y, ImageSize.Width + 10, NeededHeight));
                                        }
                                        DrawMenuButton(OLocation, OSize, NeededHeight, g, Item.Items[i]);
                                        FullColor = true;
                                    }
                                }

                                if (FullColor == false)
                                {
                                    // -1 coordinates mark the menu button as absent for this row,
                                    // so no menu hit region remains from an earlier paint.
                                    Item.Items[i].CurrentMenuButtonLocation = new Point(-1, -1);
                                    Item.Items[i].CurrentMenuButtonSize = new Size(-1, -1);
                                }


                                // The cursor moves past the content height and bottom padding.
                                // Together with the top padding added earlier, this equals the
                                // CurrentSize.Height stored for the row.
                                OLocation = new Point(OLocation.X, OLocation.Y + NeededHeight);
                                OLocation = new Point(OLocation.X, OLocation.Y + ItemPadding.Bottom);


                                // Draw Seperator
                                if (ItemSpace != 0)
                                {
                                    if (Seperator.Visible)
                                    {
                                        if (ShowHScrollBar)
                                            Seperator.Draw(this, new Rectangle(Item.Items[i].CurrentLocation.X, Convert.ToInt32(Math.Round(OLocation.Y + ItemSpace / 2d)), Size.Width + HScroll.Value - ItemHorizontalSpace, Seperator.GetAbsoluteSize().Height), g, Constants.DrawMode.None);
                                        else
                                            Seperator.Draw(this, new Rectangle(Item.Items[i].CurrentLocation.X, Convert.ToInt32(Math.Round(OLocation.Y + ItemSpace / 2d)), Size.Width - ItemHorizontalSpace, Seperator.GetAbsoluteSize().Height), g, Constants.DrawMode.None);
                                    }
                                }

                                // DrawnItem counts only rows that passed the visibility test.
                                // Off-screen rows are not included.
                                DrawnItem += 1;
                            }
                            else
                            {
                                // Off-screen rows advance by their stored height, the same amount
                                // a painted row would move, so rows below stay in place.
                                OLocation = new Point(OLocation.X, OLocation.Y + Item.Items[i].CurrentSize.Height);

                                // Clearing the button, arrow and menu regions to -1 keeps stale
                                // hit areas from earlier paints from matching clicks on rows that
                                // are not drawn.
                                Item.Items[i].CurrentButtonLocation = new Point(-1, -1);
                                Item.Items[i].CurrentButtonSize = new Size(-1, -1);

                                Item.Items[i].CurrentArrowLocation = new Point(-1, -1);
                                Item.Items[i].CurrentArrowSize = new Size(-1, -1);

                                Item.Items[i].CurrentMenuButtonLocation = new Point(-1, -1);
                                Item.Items[i].CurrentMenuButtonSize = new Size(-1, -1);
                            }

                            // ItemSpace is added after every visible row, drawn or not, to leave
                            // the gap the separator was centred in.
                            OLocation = new Point(OLocation.X, OLocation.Y + ItemSpace);

                            // X is reset to this level's indent so the recursive call indents
                            // children one more ItemHorizontalSpace.
                            OLocation = new Point(Location.X + ItemHorizontalSpace, OLocation.Y);

                            // branch down
                            if (Item.Items[i].Items.Count > 0)
                            {
                                // Children get a width one indent narrower and the same height, so
                                // their visibility test still uses the full view height.
                                Size2 = new Size(Size.Width - ItemHorizontalSpace, Size.Height);
                                // OLocation is passed by ref. The child call writes back the Y
                                // below its last descendant when the child is expanded, and leaves
                                // it unchanged when collapsed.
                                DrawSubItemStyle2(g, ref OLocation, Size2, Item.Items[i]);
                            }
                        }
                    }

                    // Only Y is written back, so the caller's X indent is preserved.
                    Location = new Point(Location.X, OLocation.Y);
                }
            }
            catch (Exception ex)
            {
                // Any exception is reported to the debug console through ErrorF.Show, tagged with
                // the class and calling method. The remaining children at this level are not
                // drawn, and Location is not updated.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION01");
            }
        }
    }
}
