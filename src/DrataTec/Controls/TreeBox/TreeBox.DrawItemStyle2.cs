/*
 * Lays out and paints the top-level rows of the tree in style 2, and records each row's rectangles
 * on its item so that mouse lookups can test against them later. Each row is built from left to
 * right: padding, expand arrow, side colour, button, image and then text. The counter box and the
 * menu button take their space from the right-hand end of the text width. Two helpers add up
 * subtree height and width for sizing. The Mouse* lookups read the Current* fields from the last
 * paint, so results depend on a paint having run with the current layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using DrataTec.Model;
using DrataTec.Constants;
using DrataTec.Components;

namespace DrataTec.Controls.TreeBox
{
    /// <summary>
    /// Implements a TreeView with Buttons and Hover-Colors instead of Plus/Minus
    /// </summary>
    partial class TreeBox : IControl
    {
        #region "   Methods "

        /// <summary>
        /// Stacks every visible top-level item downwards from Location and passes each item that
        /// has children to DrawSubItemStyle2, which continues from the running position passed by
        /// ref. Location itself is only read here. A row whose bottom is above 0 or whose top is
        /// below Size.Height still gets its geometry computed, but it is not painted.
        /// </summary>
        private void DrawItemStyle2(Graphics g, ref Point Location, Size Size)
        {
            try
            {
                // Both settings are applied to the Graphics before any row is drawn, so the arrow
                // lines and the rounded fills below are smoothed and the text uses ClearType grid
                // fitting.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;


                // Running pen position. Y builds up across all rows and nested calls. X is reset
                // to Location.X at the start of every row and again after each row, because the
                // content steps move it to the right.
                Point _tmpLocation = Location;
                // Hidden items are skipped completely. They take no vertical space, and their
                // children are never passed on to be drawn.
                for (int i = 0; i <= (this.Items.Count - 1); i++)
                {
                    if (this.Items[i].Visible == true)
                    {
                        _tmpLocation = new Point(Location.X, _tmpLocation.Y);
                        // Example of the available width: Size.Width 300 with a vertical bar and
                        // ScrollBarWidth 17 gives 283. If the horizontal bar is also shown with
                        // HScroll.Value 50, the width becomes 333 and the height drops by 17. Rows
                        // are then wider than the view by the scroll offset.
                        Size _tmpSize = Size;
                        if (ShowVScrollBar == true)
                        {
                            _tmpSize = new Size(_tmpSize.Width - ScrollBarWidth, _tmpSize.Height);
                        }
                        if (ShowHScrollBar == true)
                        {
                            _tmpSize = new Size(_tmpSize.Width + HScroll.Value, _tmpSize.Height - ScrollBarWidth);
                        }
                        // Content height is the largest of the arrow height, the wrapped text
                        // height at this width and the image height. For example, arrow 10, text
                        // 15 and image 16 give 16. Padding is added only to CurrentSize, not to
                        // _tmpHeight.
                        int _tmpHeight = ArrowSize.Height;
                        if (_tmpHeight < Label.GetMaxHeight(false, false, _tmpSize.Width, Items[i].Text, false, ItemFont))
                        {
                            _tmpHeight = Label.GetMaxHeight(false, false, _tmpSize.Width, Items[i].Text, false, ItemFont);
                        }
                        if (_tmpHeight < ImageSize.Height)
                        {
                            _tmpHeight = ImageSize.Height;
                        }

                        // CurrentLocation and CurrentSize are stored even for rows that are not
                        // painted. The off-screen branch advances by CurrentSize.Height, and
                        // MouseOnItem tests against these rectangles.
                        Items[i].CurrentLocation = new Point(_tmpLocation.X, _tmpLocation.Y);
                        Items[i].CurrentSize = new Size(_tmpSize.Width, _tmpHeight + ItemPadding.Top + ItemPadding.Bottom);

                        // A row is painted when its bottom edge is at or below 0 and its top edge
                        // is at or above Size.Height. Example: a row at Y=-30 with height 26 has
                        // its bottom at -4 and is skipped. A row at Y=-20 has its bottom at 6 and
                        // is painted, partly clipped.
                        if ((Items[i].CurrentLocation.Y + Items[i].CurrentSize.Height) >= 0 & Items[i].CurrentLocation.Y <= Size.Height)
                        {
                            // Background precedence works like this. A disabled control gives
                            // DisableColor. Otherwise the hovered row gets ItemHoverBackColor, but
                            // only in Hover mode. Next the selected row gets
                            // ItemSelectedBackColor, and every other row gets ItemBackColor. Hover
                            // outranks selection when both refer to the same item.
                            Color _tmpBackColor;
                            if (Enabled == true)
                            {
                                if (this.HoverItem == null)
                                {
                                    if (this.SelectedItem != null)
                                    {
                                        if (this.SelectedItem.Equals(Items[i]))
                                        {
                                            _tmpBackColor = ItemSelectedBackColor;
                                        }
                                        else
                                        {
                                            _tmpBackColor = ItemBackColor;
                                        }
                                    }
                                    else
                                    {
                                        _tmpBackColor = ItemBackColor;
                                    }
                                }
                                else
                                {
                                    // HoverItem is known to be non-null on this branch. In any
                                    // mode other than Hover, a hovered row falls through to the
                                    // selected or normal colour.
                                    if (Mode == TreeBoxMode.Hover & this.HoverItem.Equals(Items[i]) == true)
                                    {
                                        _tmpBackColor = ItemHoverBackColor;
                                    }
                                    else
                                    {
                                        if (this.SelectedItem != null)
                                        {
                                            if (this.SelectedItem.Equals(Items[i]))
                                            {
                                                _tmpBackColor = ItemSelectedBackColor;
                                            }
                                            else
                                            {
                                                _tmpBackColor = ItemBackColor;
                                            }
                                        }
                                        else
                                        {
                                            _tmpBackColor = ItemBackColor;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                _tmpBackColor = DisableColor;
                            }

                            // A Transparent background skips the fill entirely, so whatever is
                            // already on the Graphics stays visible behind the row.
                            if (_tmpBackColor != Color.Transparent)
                            {
                                // The fill covers the whole CurrentSize, padding included. Rounded
                                // mode uses RoundedCornersDiamater for the corners.
                                if (ShowRoundedRectangle == true)
                                {
                                    using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                    {
                                        Graphic.FillRoundedRectangle(g, new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize), RoundedCornersDiamater, _BGBrush);
                                    }
                                }
                                else
                                {
                                    using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                    {
                                        g.FillRectangle(_BGBrush, new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize));
                                    }
                                }
                            }

                            //Draw Border
                            if (ItemBorder != null)
                            {
                                // Rounded mode draws only an outline in ItemBorder.Color with a
                                // default-width pen. Square mode hands the rectangle to
                                // ItemBorder.Draw with DrawMode.None.
                                if (ItemBorder.Visible == true)
                                {
                                    if (ShowRoundedRectangle == true)
                                    {
                                        using (Pen _tmpPen = new Pen(ItemBorder.Color))
                                        {
                                            Graphic.DrawRoundedRectangle(g, new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize), RoundedCornersDiamater, _tmpPen);
                                        }
                                    }
                                    else
                                    {
                                        ItemBorder.Draw(this, new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize), g, DrataTec.Constants.DrawMode.None);
                                    }
                                }
                            }

                            // The position now moves into the padded content area. X shifts by the
                            // left padding, Y shifts by the top padding, and the width shrinks by
                            // both side paddings. The height value stays the full available height
                            // and is not used for row content.
                            _tmpLocation = new Point(_tmpLocation.X + ItemPadding.Left, _tmpLocation.Y + ItemPadding.Top);
                            _tmpSize = new Size(_tmpSize.Width - ItemPadding.Left - ItemPadding.Right, _tmpSize.Height);

                            //Draw Arrow
                            if (Items[i].Items.Count > 0 | Items[i].ShowArrow == true)
                            {
                                // The arrow is drawn only when the item has children or ShowArrow
                                // is set; the condition above uses non-short-circuit `|`. The
                                // expanded state draws a downward V that starts 4px left of the
                                // content start. The V is ArrowSize.Height wide and
                                // ArrowSize.Width tall, because the dimensions swap for the
                                // rotated shape, and it is centred on the content height.
                                if (Items[i].Expanded == true)
                                {
                                    using (Pen _tmpPen = new Pen(this.ArrowColor, 1))
                                    {
                                        // Worked example with X=10, Y=4, content height 16 and
                                        // ArrowSize 6x10. The first line runs from (6,9) to
                                        // (11,15) and the second from (16,9) to (11,15), so they
                                        // meet in a V pointing down.
                                        g.DrawLine(_tmpPen, new Point(_tmpLocation.X - 4, _tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Width / 2)), new Point((int)Math.Round((double)(_tmpLocation.X - 4) + (ArrowSize.Height / 2)), (int)Math.Round((double)(_tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Width / 2)) + ArrowSize.Width)));
                                        g.DrawLine(_tmpPen, new Point((int)Math.Round((double)(_tmpLocation.X - 4) + ArrowSize.Height), (int)Math.Round(_tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Width / 2d))), new Point((int)Math.Round((double)(_tmpLocation.X - 4) + ArrowSize.Height / 2), (int)Math.Round((double)(_tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Width / 2)) + ArrowSize.Width)));
                                    }
                                    // The arrow hit area starts at the row's outer left edge, not
                                    // the padded one. It is ItemPadding.Left + ArrowSize.Height +
                                    // 5 wide and spans the full row height, so a point in the left
                                    // padding also counts as an arrow hit in MouseOnItemArrow.
                                    Items[i].CurrentArrowLocation = Items[i].CurrentLocation;
                                    Items[i].CurrentArrowSize = new Size(ItemPadding.Left + ArrowSize.Height + 5, Items[i].CurrentSize.Height);
                                }
                                else
                                {
                                    using (Pen _tmpPen = new Pen(this.ArrowColor, 1))
                                    {
                                        // The collapsed state draws a right-pointing chevron. Two
                                        // lines start at the content's left edge, at mid minus and
                                        // mid plus ArrowSize.Height/2, and meet at (X +
                                        // ArrowSize.Width, mid). With X=10, Y=4, height 16 and
                                        // ArrowSize 6x10, they run from (10,7) and (10,17) to
                                        // (16,12).
                                        g.DrawLine(_tmpPen, new Point(_tmpLocation.X, (int)Math.Round(_tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Height / 2d))), new Point(_tmpLocation.X + ArrowSize.Width, (int)Math.Round(_tmpLocation.Y + _tmpHeight / 2d)));
                                        g.DrawLine(_tmpPen, new Point(_tmpLocation.X, (int)Math.Round(_tmpLocation.Y + _tmpHeight / 2 - (ArrowSize.Height / 2d) + ArrowSize.Height)), new Point(_tmpLocation.X + ArrowSize.Width, (int)Math.Round(_tmpLocation.Y + _tmpHeight / 2d)));
                                    }
                                    Items[i].CurrentArrowLocation = Items[i].CurrentLocation;
                                    Items[i].CurrentArrowSize = new Size(ItemPadding.Left + ArrowSize.Height + 5, Items[i].CurrentSize.Height);
                                }
                            }



                            // The arrow column is ArrowSize.Width plus a 10px gap, and it is
                            // skipped on every row whether or not an arrow was drawn. This keeps
                            // the text of leaf and parent rows at the same level aligned.
                            _tmpLocation = new Point(_tmpLocation.X + ArrowSize.Width, _tmpLocation.Y);

                            //Space between Arrow and Text
                            _tmpLocation = new Point(_tmpLocation.X + 10, _tmpLocation.Y);
                            _tmpSize = new Size(_tmpSize.Width - ArrowSize.Width - 10, _tmpSize.Height);

                            //Draw SideColor
                            if (ShowColor == true)
                            {
                                // The side colour is a 4px bar at content height, inside the
                                // padding. The full 14px (4 + 10 gap) is reserved whenever
                                // ShowColor is on, even for items whose colour is Transparent, so
                                // the columns stay aligned.
                                if (Items[i].Color != Color.Transparent)
                                {
                                    using (SolidBrush _GBrush = new SolidBrush(Items[i].Color))
                                    {
                                        g.FillRectangle(_GBrush, new Rectangle(_tmpLocation.X, _tmpLocation.Y, 4, _tmpHeight));
                                    }
                                }

                                _tmpLocation = new Point(_tmpLocation.X + 4, _tmpLocation.Y);
                                _tmpLocation = new Point(_tmpLocation.X + 10, _tmpLocation.Y);
                                _tmpSize = new Size(_tmpSize.Width - 4 - 10, _tmpSize.Height);
                            }


                            //Space for Button
                            if (ShowButton)
                            {
                                //Draw Button-Background
                                if (Enabled)
                                {
                                    // The button background uses a shorter precedence list. A
                                    // disabled control gives DisableColor and the hovered row in
                                    // Hover mode gives ItemHoverBackColor. Every other row gets
                                    // ItemBackColor, because both SelectedItem branches assign
                                    // ItemBackColor, so the selected row is not tinted here.
                                    if (HoverItem == null)
                                    {
                                        if (SelectedItem == null)
                                        {
                                            _tmpBackColor = ItemBackColor;
                                        }
                                        else
                                        {
                                            _tmpBackColor = ItemBackColor;
                                        }
                                    }
                                    else
                                    {
                                        if (Mode == TreeBoxMode.Hover & HoverItem.Equals(Items[i]) == true)
                                        {
                                            _tmpBackColor = ItemHoverBackColor;
                                        }
                                        else
                                        {
                                            if (SelectedItem == null)
                                            {
                                                _tmpBackColor = ItemBackColor;
                                            }
                                            else
                                            {
                                                _tmpBackColor = ItemBackColor;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    _tmpBackColor = DisableColor;
                                }
                                // The filled strip is 20 + ImageSize.Width wide at content height,
                                // the same amount the position advances by two lines below.
                                using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                {
                                    g.FillRectangle(_BGBrush, new Rectangle(_tmpLocation.X, _tmpLocation.Y, 20 + ImageSize.Width, _tmpHeight));
                                }
                                // DrawButton receives the current position, the remaining width,
                                // the content height and the item, and paints inside the strip
                                // just filled.
                                DrawButton(_tmpLocation, _tmpSize, _tmpHeight, g, Items[i]);
                                _tmpLocation = new Point(_tmpLocation.X + ImageSize.Width + 20, _tmpLocation.Y);
                                _tmpSize = new Size(_tmpSize.Width - ImageSize.Width - 20, _tmpSize.Height);
                            }
                            //Draw Image
                            if (ShowImage)
                            {
                                // Image space is reserved only for items that have an Image. With
                                // ShowImage on, a row without an image starts its text
                                // ImageSize.Width + 10 further left than a row with one.
                                if (Items[i].Image != null)
                                {
                                    DrawImage(_tmpLocation, _tmpSize, _tmpHeight, g, Items[i]);
                                    _tmpLocation = new Point(_tmpLocation.X + ImageSize.Width, _tmpLocation.Y);
                                    _tmpLocation = new Point(_tmpLocation.X + 10, _tmpLocation.Y);
                                    _tmpSize = new Size(_tmpSize.Width - ImageSize.Width - 10, _tmpSize.Height);
                                }
                            }


                            // Space on the right is taken only from the width, never from X. The
                            // menu button takes ImageSize.Width + 10 and the counter takes a 30px
                            // box plus a 10px gap. DrawText gets what remains, and the later steps
                            // draw at X + width.
                            bool bMenuSpaceReserved = false;
                            //Reserve Space for MenuButton
                            if (HoverItem != null)
                            {
                                // Hover reservation requires Hover mode. The flag stops a row that
                                // is both hovered and selected from reserving menu space twice.
                                if (Mode == TreeBoxMode.Hover & HoverItem.Equals(Items[i]) & ShowMenuOnHover)
                                {
                                    _tmpSize = new Size(_tmpSize.Width - ImageSize.Width - 10, _tmpSize.Height);
                                    bMenuSpaceReserved = true;
                                }
                            }

                            if (SelectedItem != null)
                            {
                                if (SelectedItem.Equals(Items[i]) & ShowMenuOnSelected & bMenuSpaceReserved == false)
                                {
                                    _tmpSize = new Size(_tmpSize.Width - ImageSize.Width - 10, _tmpSize.Height);
                                }
                            }


                            //Reserve Space for CounterBox
                            bool bShowCounter = false;
                            // With ShowZeroCounter the counter space is always reserved. Without
                            // it, space is reserved only when Counter is greater than 0.
                            if (ShowCounter)
                            {
                                if (ShowZeroCounter)
                                {
                                    _tmpSize = new Size(_tmpSize.Width - 30 - 10, _tmpSize.Height);
                                    bShowCounter = true;
                                }
                                else
                                {
                                    if (Items[i].Counter > 0)
                                    {
                                        _tmpSize = new Size(_tmpSize.Width - 30 - 10, _tmpSize.Height);
                                        bShowCounter = true;
                                    }
                                }
                            }

                            // The reserved 40px is returned when the row is selected and
                            // ShowCounterOnSelected is off, or when it is hovered and
                            // ShowCounterOnHover is off. The hover test also checks bShowCounter,
                            // so the space is never returned twice. The hover test here does not
                            // look at Mode.
                            if (bShowCounter == true)
                            {
                                if (SelectedItem != null & ShowCounterOnSelected == false)
                                {
                                    if (SelectedItem.Equals(Items[i]))
                                    {
                                        bShowCounter = false;
                                        _tmpSize = new Size(_tmpSize.Width + 30 + 10, _tmpSize.Height);
                                    }
                                }

                                if (HoverItem != null & ShowCounterOnHover == false & bShowCounter == true)
                                {
                                    if (HoverItem.Equals(Items[i]))
                                    {
                                        bShowCounter = false;
                                        _tmpSize = new Size(_tmpSize.Width + 30 + 10, _tmpSize.Height);
                                    }
                                }
                            }


                            //Draw Text
                            DrawText(_tmpLocation, _tmpSize, _tmpHeight, g, Items[i]);


                            // Worked layout: remaining width 200 with ImageSize.Width 16. The menu
                            // reserve leaves 174 and the counter reserve leaves 134, so the text
                            // gets 134. The counter box sits at X+134 and is 30 wide. The width
                            // then goes back to 174, so the menu strip starts at X+174 and ends at
                            // X+200.
                            if (bShowCounter == true)
                            {
                                _tmpBackColor = CounterBackColor;
                                Color _tmpFontColor = CounterFontColor;

                                // Counter colours start at the defaults, then the selected colours
                                // apply, then the hovered ones. Hover is applied last, so it wins
                                // when both match. Unlike the row background, this choice does not
                                // depend on Mode.
                                if (SelectedItem != null)
                                {
                                    if (SelectedItem.Equals(Items[i]))
                                    {
                                        _tmpBackColor = CounterSelectedBackColor;
                                        _tmpFontColor = CounterSelectedFontColor;
                                    }
                                }

                                if (HoverItem != null)
                                {
                                    if (HoverItem.Equals(Items[i]))
                                    {
                                        _tmpBackColor = CounterHoverBackColor;
                                        _tmpFontColor = CounterHoverFontColor;
                                    }
                                }

                                // The measured size centres the number in the 30px box at x = box
                                // left + 15 - width/2 and y = mid - height/2. For example, "7"
                                // measuring 8x14 in a box at X=150 with content height 16 is drawn
                                // at (161, Y+1).
                                SizeF _tmpSizeF = DrataTec.Function.Text.MeasureText(g, Convert.ToString(Items[i].Counter), ItemFont);

                                using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                {
                                    if (ShowRoundedRectangle == true)
                                    {
                                        Graphic.FillRoundedRectangle(g, new Rectangle(_tmpLocation.X + _tmpSize.Width, _tmpLocation.Y, 30, _tmpHeight), RoundedCornersDiamater, _BGBrush);
                                    }
                                    else
                                    {
                                        g.FillRectangle(_BGBrush, new Rectangle(_tmpLocation.X + _tmpSize.Width, _tmpLocation.Y, 30, _tmpHeight));
                                    }
                                }

                                using (SolidBrush _TBrush = new SolidBrush(_tmpFontColor))
                                {
                                    // The ClearType hint is applied again just before the number
                                    // is drawn, so the counter renders with it whatever earlier
                                    // helper calls left on the shared Graphics.
                                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                                    g.DrawString(Items[i].Counter.ToString(), ItemFont, _TBrush, (int)Math.Round(_tmpLocation.X + _tmpSize.Width + (15 - _tmpSizeF.Width / 2)), (int)Math.Round(_tmpLocation.Y + (_tmpHeight / 2 - _tmpSizeF.Height / 2)));
                                }


                                // Putting the 40px back moves X + width to just past the counter
                                // gap, which is the left edge of the menu strip reserved earlier.
                                _tmpSize = new Size(_tmpSize.Width + 30 + 10, _tmpSize.Height);
                            }


                            //Draw Menu-Button
                            bool bHasMenuButton = false;
                            // The menu button follows the same order as the reservation: first the
                            // hovered row in Hover mode with ShowMenuOnHover, then the selected
                            // row with ShowMenuOnSelected. When the control is disabled nothing is
                            // drawn, but the flag is still set, so the reset further down is
                            // skipped.
                            if (HoverItem != null)
                            {
                                if (Mode == TreeBoxMode.Hover & HoverItem.Equals(Items[i]) & ShowMenuOnHover)
                                {
                                    if (Enabled)
                                    {
                                        _tmpBackColor = ItemHoverBackColor;
                                        using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                        {
                                            // The strip width, 10 + ImageSize.Width, equals the
                                            // amount reserved, so the strip ends at the right edge
                                            // of the content width.
                                            g.FillRectangle(_BGBrush, new Rectangle(_tmpLocation.X + _tmpSize.Width, _tmpLocation.Y, 10 + ImageSize.Width, _tmpHeight));
                                        }
                                        DrawMenuButton(_tmpLocation, _tmpSize, _tmpHeight, g, Items[i]);
                                    }
                                    bHasMenuButton = true;
                                }
                            }


                            if (SelectedItem != null)
                            {
                                if (SelectedItem.Equals(Items[i]) & ShowMenuOnSelected & bHasMenuButton == false)
                                {
                                    if (Enabled)
                                    {
                                        _tmpBackColor = ItemSelectedBackColor;
                                        using (SolidBrush _BGBrush = new SolidBrush(_tmpBackColor))
                                        {
                                            g.FillRectangle(_BGBrush, new Rectangle(_tmpLocation.X + _tmpSize.Width, _tmpLocation.Y, 10 + ImageSize.Width, _tmpHeight));
                                        }
                                        DrawMenuButton(_tmpLocation, _tmpSize, _tmpHeight, g, Items[i]);
                                    }
                                    bHasMenuButton = true;
                                }
                            }

                            // Rows without a menu button get (-1,-1) as both location and size,
                            // the marker used in this file for areas not drawn in this pass.
                            if (bHasMenuButton == false)
                            {
                                Items[i].CurrentMenuButtonLocation = new Point(-1, -1);
                                Items[i].CurrentMenuButtonSize = new Size(-1, -1);
                            }

                            // Y moves by the content height plus the bottom padding. Together with
                            // the top padding added earlier, the total equals CurrentSize.Height.
                            _tmpLocation = new Point(_tmpLocation.X, _tmpLocation.Y + _tmpHeight);
                            _tmpLocation = new Point(_tmpLocation.X, _tmpLocation.Y + ItemPadding.Bottom);


                            // The separator sits in the middle of the ItemSpace gap below the row,
                            // starting at the row's left X. With the horizontal bar it widens by
                            // HScroll.Value and uses integer halving, so ItemSpace 5 gives Y+2.
                            // Otherwise Y+2.5 goes through Math.Round's round-half-to-even: Y=100
                            // gives 102 and Y=101 gives 104.
                            if (ItemSpace != 0)
                            {
                                if (Seperator.Visible == true)
                                {
                                    if (ShowHScrollBar == true)
                                    {
                                        Seperator.Draw(this, new Rectangle(Items[i].CurrentLocation.X, _tmpLocation.Y + (ItemSpace / 2), Size.Width + HScroll.Value, Seperator.GetAbsoluteSize().Height), g, DrataTec.Constants.DrawMode.None);
                                    }
                                    else
                                    {
                                        Seperator.Draw(this, new Rectangle(Items[i].CurrentLocation.X, (int)Math.Round(_tmpLocation.Y + (ItemSpace / 2d)), Size.Width, Seperator.GetAbsoluteSize().Height), g, DrataTec.Constants.DrawMode.None);
                                    }
                                }
                            }

                            // DrawnItem counts rows actually painted. This method only ever
                            // increments it.
                            DrawnItem += 1;
                        }
                        else
                        {
                            // An off-screen row still advances by its computed height, so the rows
                            // below keep their correct positions. Its arrow, button and
                            // menu-button areas are set to (-1,-1), so no rectangle from an
                            // earlier paint stays stored.
                            _tmpLocation = new Point(_tmpLocation.X, _tmpLocation.Y + Items[i].CurrentSize.Height);
                            Items[i].CurrentArrowLocation = new Point(-1, -1);
                            Items[i].CurrentArrowSize = new Size(-1, -1);
                            Items[i].CurrentButtonSize = new Size(-1, -1);
                            Items[i].CurrentButtonLocation = new Point(-1, -1);
                            Items[i].CurrentMenuButtonLocation = new Point(-1, -1);
                            Items[i].CurrentMenuButtonSize = new Size(-1, -1);
                        }

                        // ItemSpace is added after every visible row, painted or not. X then
                        // returns to Location.X.
                        _tmpLocation = new Point(_tmpLocation.X, _tmpLocation.Y + ItemSpace);
                        _tmpLocation = new Point(Location.X, _tmpLocation.Y);
                        // Any item with children is passed on whatever its Expanded state. The
                        // position goes by ref, so the next top-level row starts wherever
                        // DrawSubItemStyle2 leaves _tmpLocation.
                        if (Items[i].Items.Count > 0)
                        {
                            DrawSubItemStyle2(g, ref _tmpLocation, Size, Items[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the error goes to the debug console through ErrorF, and the
                // remaining items of this paint are not drawn.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
        }

        /// <summary>
        /// Returns the total height of Item's visible children, using the painter's row rule: the
        /// largest of arrow, text and image height, plus top and bottom padding, plus ItemSpace.
        /// Example: arrow 10, text 14, image 16, padding 4+4 and ItemSpace 2 give 26 per row. Three
        /// children, one expanded with two leaves, give 130. Text height uses Rectangle.Width as
        /// given.
        /// </summary>
        private int CheckSubItemSizeHeight(Graphics g, TreeBoxItem Item, Rectangle Rectangle)
        {
            try
            {
                int _SubHeight = 0;
                for (int i = 0; i <= (Item.Items.Count - 1); i++)
                {
                    if (Item.Items[i].Visible == true)
                    {
                        int _tmpHeight = ArrowSize.Height;
                        if (_tmpHeight < Label.GetMaxHeight(false, false, Rectangle.Width, Item.Items[i].Text, false, ItemFont, false))
                        {
                            _tmpHeight = Label.GetMaxHeight(false, false, Rectangle.Width, Item.Items[i].Text, false, ItemFont, false);
                        }
                        if (_tmpHeight < ImageSize.Height)
                        {
                            _tmpHeight = ImageSize.Height;
                        }

                        _SubHeight = _SubHeight + (_tmpHeight + ItemPadding.Top + ItemPadding.Bottom);
                        _SubHeight = _SubHeight + ItemSpace;
                        // Only expanded children add their descendants. A hidden child adds
                        // nothing, and neither does its subtree.
                        if (Item.Items[i].Expanded == true)
                        {
                            _SubHeight = _SubHeight + CheckSubItemSizeHeight(g, Item.Items[i], Rectangle);

                        }
                    }
                }
                // The result is 0 when there are no visible children, and also when an exception
                // is caught.
                return _SubHeight;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return 0;

        }

        /// <summary>
        /// Returns the widest row among Item's children, with the indentation tmpSpace +
        /// ItemHorizontalSpace included, and recurses into expanded children. Unlike the height
        /// check, every child is measured whether it is Visible or not. The result is 0 for no
        /// children or on an exception.
        /// </summary>
        private int CheckSubItemSizeWidth(Graphics g, TreeBoxItem Item, int tmpSpace)
        {
            int _MaxWidth = 0;
            try
            {
                int _tmpWidth = 0;
                int _SubWidth = 0;
                for (int i = 0; i <= (Item.Items.Count - 1); i++)
                {
                    // Row width adds up the pieces the painter lays out. These are padding,
                    // single-line text width, the arrow column plus 10, the button
                    // (ImageSize.Width + 20), the image (+10) when present and the side colour (4
                    // + 10).
                    _tmpWidth = ItemPadding.Left + ItemPadding.Right;
                    _tmpWidth = _tmpWidth + Label.GetMaxWidth(false, false, Item.Items[i].Text, ItemFont);

                    _tmpWidth = _tmpWidth + ArrowSize.Width + 10;

                    if (ShowButton == true)
                    {
                        _tmpWidth = _tmpWidth + ImageSize.Width + 20;
                    }
                    if (ShowImage == true)
                    {
                        if (Item.Items[i].Image != null)
                        {
                            _tmpWidth = _tmpWidth + ImageSize.Width + 10;
                        }
                    }
                    if (ShowColor == true)
                    {
                        _tmpWidth = _tmpWidth + 4 + 10;
                    }

                    // Menu space follows the painter's hover-then-selected reservation, but the
                    // hover case here does not check Mode.
                    bool bMenuSpaceReserved = false;
                    if (HoverItem != null)
                    {
                        if (HoverItem.Equals(Item.Items[i]) & ShowMenuOnHover == true)
                        {
                            _tmpWidth = _tmpWidth + ImageSize.Width + 10;
                            bMenuSpaceReserved = true;
                        }
                    }

                    if (SelectedItem != null & bMenuSpaceReserved == false)
                    {
                        if (SelectedItem.Equals(Item.Items[i]) & ShowMenuOnSelected == true)
                        {
                            _tmpWidth = _tmpWidth + ImageSize.Width + 10;
                        }
                    }

                    // The counter adds 40, a 30px box plus a 10px gap. A hovered row with
                    // ShowCounterOnHover off subtracts 20, and a selected row with
                    // ShowCounterOnSelected off subtracts 20, so an item that is both ends up with
                    // 0 net counter width.
                    if (ShowCounter)
                    {
                        if (ShowZeroCounter)
                        {
                            _tmpWidth = _tmpWidth + 30 + 10;
                            if (HoverItem != null)
                            {
                                if (HoverItem.Equals(Item.Items[i]) & ShowCounterOnHover == false)
                                {
                                    _tmpWidth = _tmpWidth - 20;
                                }
                            }
                            if (SelectedItem != null)
                            {
                                if (SelectedItem.Equals(Item.Items[i]) & ShowCounterOnSelected == false)
                                {
                                    _tmpWidth = _tmpWidth - 20;
                                }
                            }
                        }
                        else
                        {
                            if (Item.Items[i].Counter > 0)
                            {
                                _tmpWidth = _tmpWidth + 30 + 10;
                                if (HoverItem != null)
                                {
                                    if (HoverItem.Equals(Item.Items[i]) & ShowCounterOnHover == false)
                                    {
                                        _tmpWidth = _tmpWidth - 20;
                                    }
                                }
                                if (SelectedItem != null)
                                {
                                    if (SelectedItem.Equals(Item.Items[i]) & ShowCounterOnSelected == false)
                                    {
                                        _tmpWidth = _tmpWidth - 20;
                                    }
                                }
                            }
                        }
                    }


                    // Trace with tmpSpace 0 and ItemHorizontalSpace 20: a child 100 wide has an
                    // expanded grandchild 150 wide. The inner call uses tmpSpace 20 and returns
                    // 150+20+20 = 190. Since 190 > 100, the child's own width becomes 170. Its
                    // candidate is then 170+20+0 = 190, so the wider subtree result is passed up
                    // unchanged.
                    if (Item.Items[i].Expanded == true)
                    {
                        _SubWidth = CheckSubItemSizeWidth(g, Item.Items[i], tmpSpace + ItemHorizontalSpace);

                        if (_SubWidth > _tmpWidth)
                        {
                            _tmpWidth = _SubWidth - ItemHorizontalSpace;
                        }
                    }

                    // _MaxWidth keeps the widest candidate, and each candidate includes this
                    // level's indent, ItemHorizontalSpace + tmpSpace.
                    if (_MaxWidth < _tmpWidth + ItemHorizontalSpace + tmpSpace)
                    {
                        _MaxWidth = _tmpWidth + ItemHorizontalSpace + tmpSpace;
                    }
                }
                return _MaxWidth;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return 0;


        }

        /// <summary>
        /// Returns the enabled item whose stored row rectangle contains the cursor, or null.
        /// Top-level items are tested in order, each one before its children. A hit on a disabled
        /// top-level row ends the search with null. The method also returns null on an exception.
        /// </summary>
        private TreeBoxItem MouseOnItem()    //See if the Mouse is over an Item
        {
            try
            {
                // The cursor position is read at the moment of the call and converted to client
                // coordinates, the same space the painter's rectangles use.
                Point _MousePosition = PointToClient(Cursor.Position);
                TreeBoxItem ReturnItem = null;
                for (int i = 0; i <= (this.Items.Count - 1); i++)
                {
                    if (this.Items[i].Visible == true)
                    {
                        if (Window.PointInRectangle(new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize), _MousePosition) == true)
                        {
                            if (Items[i].Enabled == true)
                            {
                                ReturnItem = Items[i];
                            }
                            break;
                        }

                        // Children are searched only after the parent row misses, so ReturnItem is
                        // still null at this point. Expanded is not checked, so children are
                        // matched on whatever rectangles they last had stored.
                        if (Items[i].Items.Count > 0 & ReturnItem == null)
                        {
                            ReturnItem = MouseOnSubItem(_MousePosition, Items[i]);
                            if (ReturnItem != null)
                            {
                                break;
                            }
                        }
                    }
                }
                return ReturnItem;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return null;
        }

        /// <summary>
        /// Depth-first search over Item's visible children. A disabled child under the cursor ends
        /// only this level's loop with null, and the caller then goes on with its own next items.
        /// </summary>
        private TreeBoxItem MouseOnSubItem(Point MousePosition, TreeBoxItem Item)
        {
            try
            {
                TreeBoxItem ReturnItem = null;
                for (int i = 0; i <= (Item.Items.Count - 1); i++)
                {
                    if (Item.Items[i].Visible == true)
                    {
                        if (Window.PointInRectangle(new Rectangle(Item.Items[i].CurrentLocation, Item.Items[i].CurrentSize), MousePosition) == true)
                        {
                            if (Item.Items[i].Enabled)
                            {
                                ReturnItem = Item.Items[i];
                            }
                            break;
                        }

                        if (Item.Items[i].Items.Count > 0 & ReturnItem == null)
                        {
                            ReturnItem = MouseOnSubItem(MousePosition, Item.Items[i]);
                            if (ReturnItem != null)
                            {
                                break;
                            }
                        }
                    }
                }
                return ReturnItem;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return null;
        }

        /// <summary>
        /// Same search as MouseOnItem, but tested against CurrentArrowLocation and
        /// CurrentArrowSize. The painter sets these from the row's left edge for rows with an
        /// arrow, and to (-1,-1) for off-screen rows.
        /// </summary>
        private TreeBoxItem MouseOnItemArrow()    //See if the Mouse is over the Arrow of an Item
        {
            try
            {
                Point _MousePosition = PointToClient(Cursor.Position);
                TreeBoxItem ReturnItem = null;
                for (int i = 0; i <= (this.Items.Count - 1); i++)
                {
                    if (this.Items[i].Visible == true)
                    {
                        if (Window.PointInRectangle(new Rectangle(Items[i].CurrentArrowLocation, Items[i].CurrentArrowSize), _MousePosition) == true)
                        {
                            if (Items[i].Enabled == true)
                            {
                                ReturnItem = Items[i];
                            }
                            break;
                        }

                        if (Items[i].Items.Count > 0 & ReturnItem == null)
                        {
                            ReturnItem = MouseOnSubItemArrow(_MousePosition, Items[i]);
                            if (ReturnItem != null)
                            {
                                break;
                            }
                        }
                    }
                }
                return ReturnItem;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return null;
        }

        /// <summary>
        /// Recursive arrow-area search over Item's visible children. It follows the same
        /// disabled-item rule as MouseOnSubItem, and a null result lets the caller keep scanning.
        /// </summary>
        private TreeBoxItem MouseOnSubItemArrow(Point MousePosition, TreeBoxItem Item)
        {
            try
            {
                TreeBoxItem ReturnItem = null;
                for (int i = 0; i <= (Item.Items.Count - 1); i++)
                {
                    if (Item.Items[i].Visible == true)
                    {
                        if (Window.PointInRectangle(new Rectangle(Item.Items[i].CurrentArrowLocation, Item.Items[i].CurrentArrowSize), MousePosition) == true)
                        {
                            if (Item.Items[i].Enabled)
                            {
                                ReturnItem = Item.Items[i];
                            }
                            break;
                        }

                        if (Item.Items[i].Items.Count > 0 & ReturnItem == null)
                        {
                            ReturnItem = MouseOnSubItemArrow(MousePosition, Item.Items[i]);
                            if (ReturnItem != null)
                            {
                                break;
                            }
                        }
                    }
                }
                return ReturnItem;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return null;
        }

        /// <summary>
        /// Same traversal, tested against CurrentButtonLocation and CurrentButtonSize, with
        /// children handled by MouseOnSubItemButton. In this file the painter only sets these
        /// fields to (-1,-1) for off-screen rows. DrawButton receives the item when the button is
        /// drawn.
        /// </summary>
        private TreeBoxItem MouseOnItemButton()    //See if the Mouse is over the Button of an Item
        {
            try
            {
                Point _MousePosition = PointToClient(Cursor.Position);
                TreeBoxItem ReturnItem = null;
                for (int i = 0; i <= (this.Items.Count - 1); i++)
                {
                    if (this.Items[i].Visible == true)
                    {
                        if (Window.PointInRectangle(new Rectangle(Items[i].CurrentButtonLocation, Items[i].CurrentButtonSize), _MousePosition) == true)
                        {
                            if (Items[i].Enabled == true)
                            {
                                ReturnItem = Items[i];
                            }
                            break;
                        }

                        if (Items[i].Items.Count > 0 & ReturnItem == null)
                        {
                            ReturnItem = MouseOnSubItemButton(_MousePosition, Items[i]);
                            if (ReturnItem != null)
                            {
                                break;
                            }
                        }
                    }
                }
                return ReturnItem;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-STATION");
            }
            return null;
        }

        #endregion
    }

}
