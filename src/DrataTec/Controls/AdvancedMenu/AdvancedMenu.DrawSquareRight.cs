/*
 * Lays out and paints the menu's items left to right in rows that start at a given point and wrap
 * at the right edge of the client area. The client area is reduced by the control's padding and by
 * the width of a visible vertical scrollbar. A first pass over the items finds the tallest one,
 * and that height becomes the height of every item. A second pass gives each visible item its
 * width, places it, and paints its border, background, color strip, image and title. The shared
 * child objects ItemBorder, ColorBox, Image and Title are moved and restyled for each item before
 * they draw, and each item's final position and size are written back to it. Any exception is
 * caught and reported to the debug console.
 */
using DrataTec;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Designer;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls.AdvancedMenu
{
    internal partial class AdvancedMenu : IControl
    {
        /// <summary>
        /// Only g and Location are read here: g is the surface for every draw call, and Location is
        /// where the first row starts. The first item is placed at Location.X + ItemPadding.Left
        /// and Location.Y.
        /// </summary>
        private void DrawSquareRight(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            try
            {
                // Becomes true once any item is actually painted, and only then is FirstInitialize
                // set at the end.
                bool ItemCoInvalidateonBorders = false;
                bool bInvalidateBorders;
                // bInvalidateBorders is false only for a control with no Parent that is not
                // IsOwnControl. When it is true, the color strip is drawn even if it is wider than
                // the row is tall.
                if (Parent == null && !IsOwnControl)
                {
                    bInvalidateBorders = false;
                }
                else
                {
                    bInvalidateBorders = true;
                }

                // Get Clientrectangle
                Rectangle rectangleCoClient;
                rectangleCoClient = GetClientRectangle();
                // Only the Width of this rectangle is read afterwards, as the wrap limit. For
                // example, a client width of 300 with 10 px padding on each side gives 280, and
                // 263 with a 17 px vertical scrollbar. The limit is compared against an absolute X
                // that already includes Location.X.
                rectangleCoClient = new Rectangle(rectangleCoClient.Location, new Size(rectangleCoClient.Size.Width - Padding.Left - Padding.Right, rectangleCoClient.Size.Height - Padding.Top - Padding.Bottom)); // Clientrectangle überschreiben

                // Calculate Scrollbarheight
                if (ShowHScrollBar)
                {
                    rectangleCoClient = new Rectangle(rectangleCoClient.Location, new Size(rectangleCoClient.Size.Width, rectangleCoClient.Size.Height - ScrollBarWidth));
                }

                // The vertical scrollbar takes width, so rows break before it.
                if (ShowVScrollBar)
                {
                    rectangleCoClient = new Rectangle(rectangleCoClient.Location, new Size(rectangleCoClient.Size.Width - ScrollBarWidth, rectangleCoClient.Size.Height));
                }

                // Höhe des Elements berechnen (= max. Höhe ermitteln eines Elements)
                var MaxHeight_CurrentLocation = Location;
                // nHeight holds the Y of the current row. It changes only when an item wraps, and
                // it is written back after each placement.
                int nHeight = Location.Y;
                int nItemHeight = 0;
                // TextSize is reused by both passes, so each item measures its text again in the
                // second pass.
                Size TextSize = default(Size);
                // With no items nothing is drawn and FirstInitialize stays as it was.
                if (Items.Count > 0)
                {
                    int nMaxItemHeight = 0;
                    // The first pass does not check Visible, so hidden items still count toward
                    // the row height.
                    int nCount = Items.Count - 1;

                    // Höhe des höchsten Items suchen
                    for (int i = 0; i <= nCount; i++)
                    {
                        var style = Items[i].Style;
                        // Separators are left out of the height search here and are never drawn in
                        // the second pass either.
                        if (style == AdvancedMenuItemStyle.Seperator)
                        {
                            continue;
                        }

                        if (Title.Visible)
                        {
                            // Every item is measured with the shared Title.Font, whatever item it
                            // is.
                            TextSize = Function.Text.MeasureText(g, Items[i].Title, Title.Font);
                        }
                        else
                        {
                            TextSize = new Size(0, 0);
                        }

                        // Worked height: text 16 + ImageWide 24 + item padding 3 + 3 + 5 = 51.
                        // Image width is counted into the height, not the image's own height.
                        nItemHeight = TextSize.Height;

                        if (Items[i].Image != null)
                        {
                            nItemHeight += Items[i].ImageWide;
                        }

                        nItemHeight += Items[i].Padding.Top + Items[i].Padding.Bottom;

                        // Padding des Items dazurechnen
                        nItemHeight += 5;

                        // Highscore suchen
                        if (nItemHeight > nMaxItemHeight)
                        {
                            // The maximum becomes the height of every item and the step between
                            // rows, so one tall item makes all rows taller.
                            nMaxItemHeight = nItemHeight;
                        }
                    }

                    // Alle Elemente durchgehen
                    int index = Items.Count - 1;
                    // The second pass places and draws the items, using nMaxItemHeight from the
                    // first pass.
                    for (int i = 0; i <= index; i++)
                    {
                        // Hidden items take no space at all: X does not advance for them.
                        if (Items[i].Visible)
                        {
                            // Teiler dürfen auf diesem Weg nicht gezeichnet werden!
                            var style = Items[i].Style;
                            if (style == AdvancedMenuItemStyle.Seperator)
                            {
                                continue;
                            }

                            // Rechteck für das AdvancedMenu
                            Rectangle rMenu;
                            rMenu = GetClientRectangle();
                            // rMenu starts as the client area minus both control padding and item
                            // padding. Of its fields, only its Height is used for the background
                            // fill, after the adjustments below.
                            rMenu = new Rectangle(rMenu.Location, new Size(rMenu.Size.Width - Padding.Left - Padding.Right - ItemPadding.Left - ItemPadding.Right, rMenu.Size.Height - Padding.Top - Padding.Bottom - ItemPadding.Top - ItemPadding.Bottom));

                            // Calculate Scrollbarwidth
                            if (ShowVScrollBar)
                            {
                                rMenu = new Rectangle(rMenu.Location, new Size(rMenu.Size.Width - ScrollBarWidth, rMenu.Size.Height));
                            }

                            // Calculate Item-X-Coordinate
                            MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X + ItemPadding.Left, MaxHeight_CurrentLocation.Y);

                            // Calculate item-Width-coordinate                           
                            int nItemWide;
                            // Auto width example: text 80 wide with a 24 px image gives 80 + 24 +
                            // 5 = 109, then + 10 = 119, + 15 = 134, and with item padding 3 + 3
                            // the result is 140.
                            if (ItemAutoSize)
                            {
                                if (Title.Visible)
                                {
                                    TextSize = Function.Text.MeasureText(g, Items[i].Title, Title.Font);
                                }
                                else
                                {
                                    TextSize = new Size(0, 0);
                                }

                                if (Items[i].Image != null)
                                {
                                    TextSize = new Size(TextSize.Width + Items[i].ImageWide + 5, Items[i].ImageWide);
                                }

                                nItemWide = TextSize.Width + 10;

                                nItemWide += 15;

                                nItemWide += Items[i].Padding.Left + Items[i].Padding.Right;
                            }
                            else
                            {
                                // Without auto size, every item gets the same ItemWide, whatever
                                // its text or image.
                                nItemWide = ItemWide;
                            }

                            // Start new line if item is not fit in one line
                            if (MaxHeight_CurrentLocation.X + nItemWide > rectangleCoClient.Width)
                            {
                                // A wrap restarts X at Location.X plus ItemPadding.Left and moves
                                // down one row from the row's Y: the tallest item height plus
                                // ItemPadding top and bottom, e.g. 56 + 2 + 2 = 60.
                                MaxHeight_CurrentLocation = new Point(Location.X + ItemPadding.Left, nHeight + nMaxItemHeight + ItemPadding.Top + ItemPadding.Bottom);
                            }
                            else
                            {
                                // With no wrap, the item keeps its X and is put on the current
                                // row's Y.
                                MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X, nHeight);
                            }

                            // Repair height of the menu if it change
                            rMenu = new Rectangle(rMenu.Location, new Size(rMenu.Width, nMaxItemHeight));
                            // nHeight must take the placed Y now, so that the next wrap is
                            // measured from this row.
                            nHeight = MaxHeight_CurrentLocation.Y;

                            // After at most one wrap, an item that still does not fit is not drawn
                            // and gets no CurrentLocation or CurrentSize. The row it wrapped to
                            // still stays current.
                            if (MaxHeight_CurrentLocation.X + nItemWide <= rectangleCoClient.Width)
                            {
                                // Repair the border control
                                if (ItemBorder != null)
                                {
                                    if (ItemBorder.Visible)
                                    {
                                        // Set location
                                        if (ItemBorder.Location.X != MaxHeight_CurrentLocation.X || ItemBorder.Location.Y != MaxHeight_CurrentLocation.Y)
                                        {
                                            // Here and below, a property of a shared child is
                                            // assigned only when its value differs, and
                                            // DisableInvalidate is set to true right before each
                                            // such assignment.
                                            DisableInvalidate = true;
                                            ItemBorder.Location = new Point(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y);
                                        }

                                        // Aktualisiere Höhe & Breite des Rahmens
                                        if (ItemBorder.Size.Width != nItemWide + ItemBorder.GetAbsoluteSize().Width || ItemBorder.Size.Height != nMaxItemHeight)
                                        {
                                            DisableInvalidate = true;
                                            // The border is wider than the item by its absolute
                                            // size width and exactly one row tall.
                                            ItemBorder.Size = new Size(nItemWide + ItemBorder.GetAbsoluteSize().Width, nMaxItemHeight);
                                        }

                                        // The border is drawn first, so the background, strip,
                                        // image and title are painted over it.
                                        ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g, DrataTec.Constants.DrawMode.None);

                                        // Update 
                                        MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X + ItemBorder.GetAbsoluteLocation().X, MaxHeight_CurrentLocation.Y + ItemBorder.GetAbsoluteLocation().Y);
                                        rMenu = new Rectangle(rMenu.Location, new Size(rMenu.Size.Width, nMaxItemHeight - ItemBorder.GetAbsoluteSize().Height));
                                    }
                                }

                                // Four background colors are chosen by state. An item is selected
                                // when it is SelectedItem or its Selected flag is set. The hover
                                // variant applies only in Hover mode to the item at HoverID. An
                                // unselected, non-hovered item with a Transparent BackColor is not
                                // filled. The bool operators | and & evaluate both sides but give
                                // the same results as || and &&.
                                if (RoundedCorners)
                                {
                                    // Zeichne MenuElement-Background
                                    if (SelectedItem == i | Items[i].Selected == true)
                                    {
                                        // Selected
                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                        {
                                            // The rounded variant passes RoundedCornersDiamater as
                                            // the corner size. The rectangle is the same as in the
                                            // square branch.
                                            Graphic.FillRoundedRectangle(g, new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedHoverBackColor));
                                        }
                                        else
                                        {
                                            Graphic.FillRoundedRectangle(g, new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedBackColor));
                                        }
                                    }
                                    else
                                    {
                                        // UnSelected
                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                        {
                                            Graphic.FillRoundedRectangle(g, new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height), RoundedCornersDiamater, new SolidBrush(Items[i].HoverBackColor));
                                        }
                                        else if (Items[i].BackColor != Color.Transparent)
                                        {
                                            Graphic.FillRoundedRectangle(g, new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height), RoundedCornersDiamater, new SolidBrush(Items[i].BackColor));
                                        }
                                    }
                                }
                                else
                                {
                                    // Zeiche MenuELement-Background
                                    if (SelectedItem == i | Items[i].Selected == true)
                                    {
                                        // selected
                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                        {
                                            // The square branch uses the same color choice as the
                                            // rounded one, filling with g.FillRectangle.
                                            g.FillRectangle(new SolidBrush(Items[i].SelectedHoverBackColor), new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height));
                                        }
                                        else
                                        {
                                            g.FillRectangle(new SolidBrush(Items[i].SelectedBackColor), new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height));
                                        }
                                    }
                                    else
                                    {
                                        // Unselected
                                        if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                        {
                                            g.FillRectangle(new SolidBrush(Items[i].HoverBackColor), new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height));
                                        }
                                        else if (Items[i].BackColor != Color.Transparent)
                                        {
                                            g.FillRectangle(new SolidBrush(Items[i].BackColor), new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, nItemWide, rMenu.Height));
                                        }
                                    }
                                }

                                // Speichere Location, wo Item gezeichnet wurde
                                Items[i].CurrentLocation = new Point(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y);
                                // CurrentLocation is recorded after any border offset. CurrentSize
                                // uses the full item width and row height, without the border
                                // reduction. The title width and the next item's X are both
                                // computed from CurrentLocation.
                                Items[i].CurrentSize = new Size(nItemWide, nMaxItemHeight);
                                // Set for each item that reaches painting, and read after the
                                // loop.
                                ItemCoInvalidateonBorders = true;

                                if (ColorBox != null)
                                {
                                    if (ColorBox.Visible == true)
                                    {
                                        // The single ColorBox takes the item's Color and is forced
                                        // to a left-side strip before drawing.
                                        if (ColorBox.Color != Items[i].Color)
                                        {
                                            DisableInvalidate = true;
                                            ColorBox.Color = Items[i].Color;
                                        }

                                        if (ColorBox.Sides != BorderSides.Left)
                                        {
                                            DisableInvalidate = true;
                                            ColorBox.Sides = BorderSides.Left;
                                        }

                                        // Draw only if color-wide does not exceed menuitem-height
                                        if (ColorBox.Wide <= nMaxItemHeight || bInvalidateBorders == true)
                                        {
                                            ColorBox.Draw(this, new Rectangle(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y, ColorBox.Wide, nMaxItemHeight), g, DrataTec.Constants.DrawMode.None);
                                        }

                                        // Update coordinates of the menu
                                        MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X + ColorBox.Wide, MaxHeight_CurrentLocation.Y);
                                        rMenu = new Rectangle(rMenu.Location.X, rMenu.Location.Y, rMenu.Size.Width - ColorBox.Wide, nMaxItemHeight);
                                    }
                                }

                                // Goto first right start-point of a element
                                MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X + Items[i].Padding.Left, MaxHeight_CurrentLocation.Y);

                                // The title block is nested inside this check, so a title is drawn
                                // only when the Image child exists, even for items that have no
                                // image of their own.
                                if (Image != null)
                                {
                                    if (Image.Visible == true && Items[i].Image != null)
                                    {
                                        // Repair size changes
                                        if (Image.Location.X != MaxHeight_CurrentLocation.X || Image.Location.Y != MaxHeight_CurrentLocation.Y)
                                        {
                                            DisableInvalidate = true;
                                            Image.Location = new Point(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y);
                                        }

                                        // The image box is ImageWide + 5 wide and one row tall, so
                                        // the image area stays the same whatever the text height.
                                        if (Image.Size.Width != Items[i].ImageWide + 5 || Image.Size.Height != nMaxItemHeight)
                                        {
                                            DisableInvalidate = true;
                                            Image.Size = new Size(Items[i].ImageWide + 5, nMaxItemHeight);
                                        }

                                        // Repair colors
                                        // Background setzt ein anderer Prozess

                                        if (Image.BackColor != Color.Transparent)
                                        {
                                            DisableInvalidate = true;
                                            // The image box is kept transparent, so the item
                                            // background painted earlier shows through.
                                            Image.BackColor = Color.Transparent;
                                        }

                                        // Draw images
                                        switch (Mode)
                                        {
                                            case AdvancedMenu.AdvancedMenuMode.Default:
                                                {
                                                    // Selected or no selected
                                                    if (i == SelectedItem | Items[i].Selected == true)
                                                    {
                                                        if (Items[i].SelectedImage != null)
                                                        {
                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedImage);
                                                        }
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

                                            case AdvancedMenu.AdvancedMenuMode.Hover:
                                                {
                                                    if (i == SelectedItem | Items[i].Selected == true)
                                                    {
                                                        if (Items[i].SelectedHoverImage != null)
                                                        {
                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedHoverImage);
                                                        }
                                                        else
                                                        {
                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                        }
                                                    }
                                                    else if (Items[i].HoverImage != null)
                                                    {
                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].HoverImage);
                                                    }
                                                    else
                                                    {
                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                    }

                                                    break;
                                                }
                                        }

                                        // Ajust current coordinates for text
                                        MaxHeight_CurrentLocation = new Point(MaxHeight_CurrentLocation.X + Items[i].ImageWide + 10, MaxHeight_CurrentLocation.Y);
                                        rMenu = new Rectangle(rMenu.Location, new Size(rMenu.Size.Width - (Items[i].ImageWide + 5), nMaxItemHeight));
                                    }

                                    if (Title != null)
                                    {
                                        if (Title.Visible == true)
                                        {
                                            // Repair font size changes
                                            if (string.CompareOrdinal(Title.Text ?? string.Empty, Items[i].Title ?? string.Empty) != 0)
                                            {
                                                DisableInvalidate = true;
                                                Title.Text = Items[i].Title;
                                            }

                                            if (Title.Align != ContentAlignment.MiddleCenter)
                                            {
                                                DisableInvalidate = true;
                                                // Centering makes the text sit in the middle of the
                                                // space left over after the strip, padding and
                                                // image.
                                                Title.Align = ContentAlignment.MiddleCenter;
                                            }

                                            // The title width is the item width minus the X
                                            // already used since CurrentLocation. With width 140,
                                            // padding 3 and an image advance of 34, it gets 103
                                            // wide and one row tall.
                                            if (Title.Size.Width != nItemWide - (MaxHeight_CurrentLocation.X - Items[i].CurrentLocation.X) || Title.Size.Height != nMaxItemHeight)
                                            {
                                                DisableInvalidate = true;
                                                Title.Size = new Size(nItemWide - (MaxHeight_CurrentLocation.X - Items[i].CurrentLocation.X), nMaxItemHeight);
                                            }

                                            // Repair colors
                                            // Background process draws itself

                                            // Change text color
                                            if (Items[i].Enabled == true)
                                            {
                                                // Enabled
                                                if (SelectedItem == i | Items[i].Selected == true)
                                                {
                                                    // Selected
                                                    if (Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == HoverID)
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
                                                    // Unselected
                                                    if (Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == HoverID)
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
                                                // Disabled
                                                if (Title.FontColor != Items[i].DisabledColor)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.FontColor = Items[i].DisabledColor;
                                                }
                                            }

                                            // Repair location of the text control
                                            if (Title.Location.X != MaxHeight_CurrentLocation.X || Title.Location.Y != MaxHeight_CurrentLocation.Y)
                                            {
                                                DisableInvalidate = true;
                                                Title.Location = new Point(MaxHeight_CurrentLocation.X, MaxHeight_CurrentLocation.Y);
                                            }

                                            // The title is drawn last, over the background and
                                            // beside the image.
                                            Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                        }
                                    }
                                }

                                // The next item's X is built from this item's recorded X plus its
                                // width and ItemPadding.Right. This discards the inner offsets
                                // from the strip, padding and image.
                                MaxHeight_CurrentLocation = new Point(Items[i].CurrentLocation.X + nItemWide + ItemPadding.Right, MaxHeight_CurrentLocation.Y);
                            }
                        }
                    }
                }

                // Mark initialization as done once an item was drawn
                if (ItemCoInvalidateonBorders)
                {
                    // FirstInitialize is only ever set to true here, after the first paint that
                    // drew at least one item.
                    if (!FirstInitialize)
                    {
                        FirstInitialize = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception is logged to the debug console together with the calling method's
                // name. Items not yet reached are not drawn during this call.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
