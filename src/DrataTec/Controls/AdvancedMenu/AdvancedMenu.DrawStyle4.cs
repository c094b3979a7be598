/*
 * Lays out and paints a menu of item cells grouped under headers, and answers mouse hit tests
 * against the positions that painting records. DrawStyle4 walks the visible groups and places each
 * header. It then places that group's items in rows of MaxItems equal-width cells. It reuses one
 * Group, ItemBorder, Image and Title renderer for every header and cell, moving each one to the
 * current spot before drawing it. Each drawn group and item gets its CurrentLocation and
 * CurrentSize stored, and MouseOnGroup and MouseOnItem test the cursor against those stored
 * values, so hit tests reflect the last paint. Before changing a renderer property the painter
 * sets DisableInvalidate, and the change handlers at the end clear that flag instead of calling
 * Invalidate once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using DrataTec;
using DrataTec.Controls.AdvancedMenu;
using DrataTec.Function;
using Window = DrataTec.Function.Window;
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Controls;
using DrataTec.Designer.AdvancedMenu;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using File = System.IO.File;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Controls.AdvancedMenu
{
    internal partial class AdvancedMenu : IControl
    {
        #region "Draw-Routine"
        #region "Style4"
        /// <summary>
        /// Positions flow through Bounds: each header is placed at Bounds, its items start right
        /// under it, and the next group starts GroupSpace below the top of its last item row.
        /// Location is the top-left origin, and only the width and height of Rectangle are used, as
        /// the limit for the overflow test. Any exception is logged to the debug console and
        /// swallowed, so a failure part way through leaves the rest of the frame unpainted without
        /// the caller seeing an error.
        /// </summary>
        private void DrawStyle4(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle) //Zeichnet die AdvancedMenuMenge
        {
            try
            {
                // bDone becomes true once any header or item has been laid out; at the end it is
                // what sets FirstInitialize.
                var bDone = false;
                bool bDoNotInvalidate;

                // bDoNotInvalidate stays true unless the menu has no Parent and is not
                // IsOwnControl; only in that one case can a header that sticks out past Rectangle
                // stop the group loop.
                bDoNotInvalidate = true;

                if (Parent == null && !IsOwnControl)
                    bDoNotInvalidate = false;

                // Bounds is the running top-left point for the next piece to be drawn, starting at
                // the Location argument.
                var Bounds = new Point(Location.X, Location.Y);

                var ClientRectangle = GetClientRectangle();
                // The usable area shrinks by the padding on each side: a client area 320 wide with
                // Padding.Left and Padding.Right of 5 each leaves 310.
                ClientRectangle = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Size.Width - Padding.Left - Padding.Right, ClientRectangle.Size.Height - Padding.Top - Padding.Bottom));
                // While the vertical scroll bar is shown its width is taken off as well, so 310
                // becomes 293 with a ScrollBarWidth of 17.
                if (ShowVScrollBar)
                    ClientRectangle = new Rectangle(ClientRectangle.Location, new Size(ClientRectangle.Size.Width - ScrollBarWidth, ClientRectangle.Size.Height));

                Rectangle rApp;
                Size sizeItem;

                rApp = ClientRectangle;

                // hasContent starts true and turns false when there are no groups, or when an item
                // with a null Group is met while a drawn group scans the item list; only a false
                // value lets the ungrouped pass after the group loop run.
                bool hasContent;

                hasContent = true;

                if (Groups.Count == 0)
                    hasContent = false;

                // Every cell gets the same width: the usable width split into MaxItems columns and
                // rounded with Math.Round's default round-half-to-even rule. 300 across 4 gives
                // 75, and 302 across 4 gives 75.5, which rounds to 76. The height is left at 0
                // because row heights come from ItemWide.
                sizeItem = new Size((int)Math.Round(rApp.Width / (double)MaxItems), 0);

                var loopTo = Groups.Count - 1;
                int j;
                // Groups are handled in list order; a hidden group is skipped with all its items,
                // and so is every group when the Group renderer is null, so Bounds does not move
                // for them.
                for (j = 0; j <= loopTo; j++)
                {
                    if (Groups[j].Visible)
                    {
                        // Group is one header renderer shared by every group, so each of its
                        // properties is brought in line with the current group before it is drawn.
                        if (!ReferenceEquals(Group, null))
                        {
                            // Every property is compared before it is set, so an unchanged value
                            // causes no assignment; when it differs, DisableInvalidate is armed
                            // first so that the next change notification clears the flag rather
                            // than invalidating the control.
                            if (Operators.CompareString(Group.Text, Groups[j].Title, false) != 0)
                            {
                                DisableInvalidate = true;
                                Group.Text = Groups[j].Title;
                            }

                            // The header spans the full usable width, and its height is whatever
                            // GetMaxHeight returns for that width and the header text, so a change
                            // to either the width or the title can change the header height.
                            if (Group.Size.Width != rApp.Size.Width || Group.Size.Height != Group.GetMaxHeight(true, true, rApp.Size.Width, Group.Text, false))
                            {
                                DisableInvalidate = true;
                                Group.Size = new Size(rApp.Size.Width, Group.GetMaxHeight(true, true, rApp.Size.Width, Group.Text, false));
                            }

                            if (Group.Location.X != Bounds.X || Group.Location.Y != Bounds.Y)
                            {
                                DisableInvalidate = true;
                                Group.Location = new Point(Bounds.X, Bounds.Y);
                            }

                            if (Group.BackColor != Groups[j].BackColor)
                            {
                                DisableInvalidate = true;
                                Group.BackColor = Groups[j].BackColor;
                            }

                            // The header rectangle is stored on the group before the overflow
                            // test, so a group that stops the loop below still gets a rectangle
                            // for MouseOnGroup.
                            Groups[j].CurrentLocation = Group.Location;
                            Groups[j].CurrentSize = Group.Size;

                            bDone = true;
                            // The limit is Rectangle's width and height, not its position: with a
                            // Rectangle 400 high, a header at Y 380 that is 30 tall ends at 410
                            // and fails the test. The loop ends there only when bDoNotInvalidate
                            // is false; otherwise drawing goes on past the edge.
                            if (Group.Location.X + Group.Size.Width > Rectangle.Size.Width || Group.Location.Y + Group.Size.Height > Rectangle.Size.Height)
                            {
                                if (bDoNotInvalidate != true)
                                {
                                    break;
                                }
                            }

                            // The header is drawn with a PaintEventArgs whose clip is its own
                            // rectangle, then Bounds moves down by the header height so items
                            // start directly under it.
                            Group.Draw(this, new Rectangle(Group.Location, Group.Size), new PaintEventArgs(g, new Rectangle(Group.Location, Group.Size)));
                            Bounds = new Point(Bounds.X, Bounds.Y + Group.Size.Height);

                            int posX;
                            int posY;
                            int Items;

                            // posX and posY mark the top-left of the current item row, and the
                            // local Items counts cells used in that row. Because it shadows the
                            // Items list, the list is reached through this.Items inside this loop.
                            posX = Bounds.X;
                            posY = Bounds.Y;
                            Items = 0;

                            if (this.Items.Count > 0)
                            {
                                var loopTo1 = this.Items.Count - 1;
                                // All items are scanned for each group, so within a group items
                                // keep their list order wherever they sit in the list.
                                for (int i = 0; i <= loopTo1; i++)
                                {
                                    // An item with no group is not drawn in this loop; it only
                                    // clears hasContent, which lets the pass after the group loop
                                    // draw the ungrouped items.
                                    if (!ReferenceEquals(this.Items[i].Group, null))
                                    {
                                        // Membership is matched by group Name with the VB string
                                        // comparison in binary mode, so it is case-sensitive and
                                        // treats a null name as equal to an empty one; two groups
                                        // sharing a Name would both claim the same items.
                                        if (this.Items[i].Visible && Operators.CompareString(this.Items[i].Group.Name, Groups[j].Name, false) == 0)
                                        {
                                            // Only the Default style is laid out; an item of any
                                            // other style takes no cell and does not advance the
                                            // column counter.
                                            switch (this.Items[i].Style)
                                            {
                                                case AdvancedMenuItemStyle.Default:
                                                    {
                                                        // When the row already holds MaxItems cells a new
                                                        // row starts: the counter resets and posY grows by
                                                        // ItemPadding.Bottom plus ItemWide plus the border
                                                        // height. With MaxItems 3 the fourth item opens row
                                                        // two, and with a bottom padding of 4, ItemWide 40
                                                        // and a border height of 2, posY grows by 46.
                                                        if (Items == MaxItems)
                                                        {
                                                            Items = 0;
                                                            posY = posY + (ItemPadding.Bottom + ItemWide) + ItemBorder.GetAbsoluteSize().Height;
                                                        }

                                                        // The cell's top-left is the column offset plus the
                                                        // left and top item padding: column 2 with cells 75
                                                        // wide, posX 10 and a left padding of 4 gives X = 10
                                                        // + 150 + 4 = 164.
                                                        Bounds = new Point(posX + Items * sizeItem.Width + ItemPadding.Left, posY + ItemPadding.Top);

                                                        // ItemBorder is one renderer moved to each cell in
                                                        // turn; it spans the cell minus the left and right
                                                        // padding and is ItemWide plus its own absolute
                                                        // height tall.
                                                        if (ItemBorder != null)
                                                        {
                                                            if (ItemBorder.Visible)
                                                            {
                                                                if (ItemBorder.Location.X != Bounds.X || ItemBorder.Location.Y != Bounds.Y)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    ItemBorder.Location = new Point(Bounds.X, Bounds.Y);
                                                                }

                                                                if (ItemBorder.Size.Width != sizeItem.Width - ItemPadding.Left - ItemPadding.Right || ItemBorder.Size.Height != ItemWide + ItemBorder.GetAbsoluteSize().Height)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    ItemBorder.Size = new Size(sizeItem.Width - ItemPadding.Left - ItemPadding.Right, ItemWide + ItemBorder.GetAbsoluteSize().Height);
                                                                }

                                                                ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g, DrawMode.None);

                                                                // After the border is drawn, Bounds shifts by the
                                                                // offset ItemBorder.GetAbsoluteLocation returns, and
                                                                // the fill, image and title that follow are placed
                                                                // from that shifted point.
                                                                Bounds = new Point(Bounds.X + ItemBorder.GetAbsoluteLocation().X, Bounds.Y + ItemBorder.GetAbsoluteLocation().Y);
                                                            }
                                                        }

                                                        // Selected means i equals SelectedItem or the item's
                                                        // own Selected flag is set, and hovered needs Hover
                                                        // mode with i equal to HoverID. Selected and hovered
                                                        // fills SelectedHoverBackColor, selected alone fills
                                                        // SelectedBackColor, and hovered alone fills
                                                        // HoverBackColor. Otherwise BackColor is filled
                                                        // unless it is Transparent. The filled area is the
                                                        // cell width and ItemWide, each reduced by the
                                                        // border's absolute size.
                                                        if (SelectedItem == i || this.Items[i].Selected)
                                                        {
                                                            if (Mode == AdvancedMenuMode.Hover && i == HoverID)
                                                            {
                                                                g.FillRectangle(new SolidBrush(this.Items[i].SelectedHoverBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                            }
                                                            else
                                                            {
                                                                g.FillRectangle(new SolidBrush(this.Items[i].SelectedBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));

                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (Mode == AdvancedMenuMode.Hover && i == HoverID)
                                                            {
                                                                g.FillRectangle(new SolidBrush(this.Items[i].HoverBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                            }
                                                            else if (this.Items[i].BackColor != Color.Transparent)
                                                            {
                                                                g.FillRectangle(new SolidBrush(this.Items[i].BackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));

                                                            }



                                                        }

                                                        // This stored rectangle is exactly what MouseOnItem
                                                        // tests the cursor against, so changing the fill
                                                        // size here changes the area that counts as being on
                                                        // the item.
                                                        this.Items[i].CurrentLocation = new Point(Bounds.X, Bounds.Y);
                                                        this.Items[i].CurrentSize = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height);

                                                        bDone = true;

                                                        // The Image renderer is used only when it is visible
                                                        // and the item has its own Image; it spans the inner
                                                        // cell width and takes the item's ImageWide as its
                                                        // height.
                                                        if (!ReferenceEquals(Image, null))
                                                        {
                                                            if (Image.Visible && !ReferenceEquals(this.Items[i].Image, null))
                                                            {
                                                                if (Image.Location.X != Bounds.X || Image.Location.Y != Bounds.Y)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Image.Location = new Point(Bounds.X, Bounds.Y);
                                                                }

                                                                if (Image.Size.Width != sizeItem.Width - ItemBorder.GetAbsoluteSize().Width || Image.Size.Height != this.Items[i].ImageWide)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Image.Size = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, this.Items[i].ImageWide);
                                                                }

                                                                // In Default mode a selected item shows
                                                                // SelectedImage when it has one, and every other
                                                                // item shows Image. In Hover mode a selected item
                                                                // uses SelectedHoverImage and an unselected one uses
                                                                // HoverImage, each falling back to Image when unset.
                                                                // The image choice reads only Mode and selection,
                                                                // not HoverID.
                                                                switch (Mode)
                                                                {
                                                                    case AdvancedMenuMode.Default:
                                                                        {
                                                                            if (i == SelectedItem || this.Items[i].Selected)
                                                                            {
                                                                                if (!ReferenceEquals(this.Items[i].SelectedImage, null))
                                                                                {
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].SelectedImage);
                                                                                }
                                                                                else
                                                                                {
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].Image);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].Image);
                                                                            }

                                                                            break;
                                                                        }

                                                                    case AdvancedMenuMode.Hover:
                                                                        {
                                                                            if (i == SelectedItem || this.Items[i].Selected)
                                                                            {
                                                                                if (!ReferenceEquals(this.Items[i].SelectedHoverImage, null))
                                                                                {
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].SelectedHoverImage);
                                                                                }
                                                                                else
                                                                                {
                                                                                    Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].Image);
                                                                                }
                                                                            }
                                                                            else if (!ReferenceEquals(this.Items[i].HoverImage, null))
                                                                            {
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].HoverImage);
                                                                            }
                                                                            else
                                                                            {
                                                                                Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), this.Items[i].Image);
                                                                            }

                                                                            break;
                                                                        }
                                                                }

                                                                // Bounds moves down by the image height so the title
                                                                // sits beneath it; with a Mode other than Default or
                                                                // Hover nothing is drawn here, yet the space is
                                                                // still kept.
                                                                Bounds = new Point(Bounds.X, Bounds.Y + Image.Size.Height);
                                                            }
                                                        }

                                                        // The title height is whatever ItemWide leaves below
                                                        // the image: with ItemWide 40 and an image 24 high,
                                                        // the title is 16 high. It reads the Image
                                                        // renderer's current height even when no image was
                                                        // drawn for this item, so that value is the one last
                                                        // set for an earlier item.
                                                        if (!ReferenceEquals(Title, null))
                                                        {
                                                            if (Title.Visible)
                                                            {
                                                                if (Operators.CompareString(Title.Text, this.Items[i].Title, false) != 0)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Title.Text = this.Items[i].Title;
                                                                }

                                                                if (Title.Size.Width != sizeItem.Width - ItemBorder.GetAbsoluteSize().Width || Title.Size.Height != ItemWide - Image.Size.Height)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Title.Size = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - Image.Size.Height);
                                                                }

                                                                // The font colour follows the same Mode and
                                                                // selection rules as the image: SelectedFontColor or
                                                                // FontColor in Default mode, and
                                                                // SelectedHoverFontColor or HoverFontColor in Hover
                                                                // mode. Any other Mode leaves the colour set for the
                                                                // previous title.
                                                                switch (Mode)
                                                                {
                                                                    case AdvancedMenuMode.Default:
                                                                        {
                                                                            if (i == SelectedItem || this.Items[i].Selected)
                                                                            {
                                                                                if (Title.FontColor != this.Items[i].SelectedFontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.FontColor = this.Items[i].SelectedFontColor;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (Title.FontColor != this.Items[i].FontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.FontColor = this.Items[i].FontColor;
                                                                                }
                                                                            }

                                                                            break;
                                                                        }

                                                                    case AdvancedMenuMode.Hover:
                                                                        {
                                                                            if (i == SelectedItem || this.Items[i].Selected)
                                                                            {
                                                                                if (Title.FontColor != this.Items[i].SelectedHoverFontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.FontColor = this.Items[i].SelectedHoverFontColor;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if (Title.FontColor != this.Items[i].HoverFontColor)
                                                                                {
                                                                                    DisableInvalidate = true;
                                                                                    Title.FontColor = this.Items[i].HoverFontColor;
                                                                                }
                                                                            }

                                                                            break;
                                                                        }
                                                                }

                                                                // The title is placed last, at Bounds as already
                                                                // shifted by the border and image steps, and is
                                                                // drawn with a clip of its own rectangle.
                                                                if (Title.Location.X != Bounds.X || Title.Location.Y != Bounds.Y)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Title.Location = new Point(Bounds.X, Bounds.Y);
                                                                }

                                                                Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                                            }

                                                        }

                                                        // The counter advances only after a Default-style
                                                        // item has been drawn; the break that follows leaves
                                                        // the switch, not the item loop.
                                                        Items = Items + 1;

                                                        break;
                                                    }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any item without a group, visible or not, switches the
                                        // ungrouped pass on.
                                        hasContent = false;
                                    }
                                }
                            }


                            // The next group starts back at Location.X, GroupSpace below posY,
                            // which is the top of the last item row rather than its bottom. With
                            // posY 100, no top padding, ItemWide 40 and GroupSpace 50, the next
                            // header starts at 150, 10 below a row ending at 140. A group with no
                            // items starts its successor GroupSpace below its own header.
                            Bounds = new Point(Location.X, posY + GroupSpace);
                        }
                    }
                }

                // The ungrouped pass starts from wherever Bounds was left. That is after the last
                // drawn group's GroupSpace step, at Location when no group was drawn, or at the
                // top-left of the header that stopped the loop through the overflow test.
                int posX1 = Bounds.X;
                int posY1 = Bounds.Y;
                int Items1 = 0;

                // Before the first ungrouped row, posY1 is pushed down by one full step of bottom
                // padding, ItemWide and border height, so these items begin one row below Bounds.
                posY1 = posY1 + (ItemPadding.Bottom + ItemWide) + ItemBorder.GetAbsoluteSize().Height;

                // This pass runs only when hasContent is false, that is when there are no groups
                // or when an item without a group was met during a group's scan.
                if (!hasContent)
                {
                    if (Items.Count > 0)
                    {
                        var loopTo3 = Items.Count - 1;
                        for (int i = 0; i <= loopTo3; i++)
                        {
                            // Only items with no group and in view are painted here; items that
                            // belong to a group are never drawn in this pass.
                            if (Items[i].Group == null)
                            {
                                if (Items[i].Visible)
                                {
                                    switch (Items[i].Style)
                                    {
                                        case AdvancedMenuItemStyle.Default:
                                            {
                                                // A new ungrouped row advances posY1 by
                                                // ItemPadding.Bottom plus ItemWide, without the
                                                // border height that the grouped rows add: with a
                                                // padding of 4 and ItemWide 40 the step is 44.
                                                if (Items1 == MaxItems)
                                                {
                                                    Items1 = 0;
                                                    posY1 = posY1 + (ItemPadding.Bottom + ItemWide);
                                                }

                                                // The column arithmetic matches the grouped pass, so
                                                // the ungrouped item counted k-th from 0 sits in
                                                // column k modulo MaxItems.
                                                Bounds = new Point(posX1 + Items1 * sizeItem.Width + ItemPadding.Left, posY1 + ItemPadding.Top);

                                                // The border is placed, sized and drawn exactly as
                                                // in the grouped pass, and Bounds again shifts by
                                                // its absolute location afterwards.
                                                if (ItemBorder != null)
                                                {
                                                    if (ItemBorder.Visible)
                                                    {
                                                        if (ItemBorder.Location.X != Bounds.X || ItemBorder.Location.Y != Bounds.Y)
                                                        {
                                                            DisableInvalidate = true;
                                                            ItemBorder.Location = new Point(Bounds.X, Bounds.Y);
                                                        }

                                                        if (ItemBorder.Size.Width != sizeItem.Width - ItemPadding.Left - ItemPadding.Right || ItemBorder.Size.Height != ItemWide + ItemBorder.GetAbsoluteSize().Height)
                                                        {
                                                            DisableInvalidate = true;
                                                            ItemBorder.Size = new Size(sizeItem.Width - ItemPadding.Left - ItemPadding.Right, ItemWide + ItemBorder.GetAbsoluteSize().Height);
                                                        }

                                                        ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g, DrawMode.None);

                                                        Bounds = new Point(Bounds.X + ItemBorder.GetAbsoluteLocation().X, Bounds.Y + ItemBorder.GetAbsoluteLocation().Y);
                                                    }
                                                }

                                                // Background colours follow the same selected and
                                                // hovered rules as the grouped cells.
                                                if (SelectedItem == i || Items[i].Selected)
                                                {
                                                    if (Mode == AdvancedMenuMode.Hover && i == HoverID)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Items[i].SelectedHoverBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                    }
                                                    else
                                                    {
                                                        g.FillRectangle(new SolidBrush(Items[i].SelectedBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                    }
                                                }
                                                else
                                                {
                                                    if (Mode == AdvancedMenuMode.Hover && i == HoverID)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Items[i].HoverBackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                    }
                                                    else if (Items[i].BackColor != Color.Transparent)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Items[i].BackColor), new Rectangle(Bounds.X, Bounds.Y, sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height));
                                                    }
                                                }

                                                // These values feed MouseOnItem, just as for grouped
                                                // items.
                                                Items[i].CurrentLocation = new Point(Bounds.X, Bounds.Y);
                                                Items[i].CurrentSize = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - ItemBorder.GetAbsoluteSize().Height);

                                                bDone = true;

                                                // Image selection and sizing repeat the grouped
                                                // pass, with the same fallbacks to Image when a
                                                // state image is unset.
                                                if (!ReferenceEquals(Image, null))
                                                {
                                                    if (Image.Visible && !ReferenceEquals(Items[i].Image, null))
                                                    {
                                                        if (Image.Location.X != Bounds.X || Image.Location.Y != Bounds.Y)
                                                        {
                                                            DisableInvalidate = true;
                                                            Image.Location = new Point(Bounds.X, Bounds.Y);
                                                        }

                                                        if (Image.Size.Width != sizeItem.Width - ItemBorder.GetAbsoluteSize().Width || Image.Size.Height != Items[i].ImageWide)
                                                        {
                                                            DisableInvalidate = true;
                                                            Image.Size = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, Items[i].ImageWide);
                                                        }

                                                        switch (Mode)
                                                        {
                                                            case AdvancedMenuMode.Default:
                                                                {
                                                                    if (i == SelectedItem || Items[i].Selected)
                                                                    {
                                                                        if (!ReferenceEquals(Items[i].SelectedImage, null))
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

                                                            case AdvancedMenuMode.Hover:
                                                                {
                                                                    if (i == SelectedItem || Items[i].Selected)
                                                                    {
                                                                        if (!ReferenceEquals(Items[i].SelectedHoverImage, null))
                                                                        {
                                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedHoverImage);
                                                                        }
                                                                        else
                                                                        {
                                                                            Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                        }
                                                                    }
                                                                    else if (!ReferenceEquals(Items[i].HoverImage, null))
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

                                                        Bounds = new Point(Bounds.X, Bounds.Y + Image.Size.Height);
                                                    }
                                                }

                                                // The title again takes ItemWide minus the Image
                                                // renderer's current height, and its colour again
                                                // follows Mode and selection.
                                                if (!ReferenceEquals(Title, null))
                                                {
                                                    if (Title.Visible)
                                                    {
                                                        if (Operators.CompareString(Title.Text, Items[i].Title, false) != 0)
                                                        {
                                                            DisableInvalidate = true;
                                                            Title.Text = Items[i].Title;
                                                        }

                                                        if (Title.Size.Width != sizeItem.Width - ItemBorder.GetAbsoluteSize().Width || Title.Size.Height != ItemWide - Image.Size.Height)
                                                        {
                                                            DisableInvalidate = true;
                                                            Title.Size = new Size(sizeItem.Width - ItemBorder.GetAbsoluteSize().Width, ItemWide - Image.Size.Height);
                                                        }

                                                        switch (Mode)
                                                        {
                                                            case AdvancedMenuMode.Default:
                                                                {
                                                                    if (i == SelectedItem || Items[i].Selected)
                                                                    {
                                                                        if (Title.FontColor != Items[i].SelectedFontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.FontColor = Items[i].SelectedFontColor;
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

                                                                    break;
                                                                }

                                                            case AdvancedMenuMode.Hover:
                                                                {
                                                                    if (i == SelectedItem || Items[i].Selected)
                                                                    {
                                                                        if (Title.FontColor != Items[i].SelectedHoverFontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.FontColor = Items[i].SelectedHoverFontColor;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Title.FontColor != Items[i].HoverFontColor)
                                                                        {
                                                                            DisableInvalidate = true;
                                                                            Title.FontColor = Items[i].HoverFontColor;
                                                                        }
                                                                    }

                                                                    break;
                                                                }
                                                        }

                                                        if (Title.Location.X != Bounds.X || Title.Location.Y != Bounds.Y)
                                                        {
                                                            DisableInvalidate = true;
                                                            Title.Location = new Point(Bounds.X, Bounds.Y);
                                                        }

                                                        Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                                                    }
                                                }

                                                // The counter counts only drawn Default-style items,
                                                // which decides when the next row starts.
                                                Items1 = Items1 + 1;

                                                break;
                                            }
                                    }
                                }
                            }
                        }
                    }
                }

                // FirstInitialize is set by the first paint that lays out at least one header or
                // item, and nothing here clears it again.
                if (bDone)
                {
                    if (!FirstInitialize)
                    {
                        FirstInitialize = true;

                    }
                }
            }

            catch (Exception ex)
            {
                // The error is reported through ErrorF to the debug console under this class's
                // names, with the VB project error set around the report and cleared after it, and
                // the method then returns normally.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
        #endregion
        #endregion

        #region "Other"

        //Misc

        private int MouseOnGroup()   // Bestimmt in welcher Gruppe die Maus ist
        {
            // Returns the index of the first visible group whose rectangle from the last
            // DrawStyle4 pass contains the cursor, or -1. The cursor is read in screen coordinates
            // and converted to client coordinates first. Groups are tested in list order, so if
            // rectangles overlap the earlier group wins.
            Point MousePos;
            int Group;

            try
            {
                MousePos = PointToClient(Cursor.Position);
                Group = -1;
                var loopTo = Groups.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if (Groups[i].Visible)
                    {
                        // CurrentLocation and CurrentSize are only written by the draw pass, so a
                        // group that has not been painted keeps whatever values it last had.
                        if (Window.PointInRectangle(new Rectangle(Groups[i].CurrentLocation, Groups[i].CurrentSize), MousePos))
                        {
                            Group = i;
                            break;
                        }
                    }
                }

                return Group;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            // Reached only after an exception has been logged, and it looks the same to callers as
            // a miss.
            return -1;
        }

        /// <summary>
        /// Stores intItem in SelectedItem only when SelectOnClick is on and the index is below
        /// Items.Count; with SelectOnClick off, a valid index is ignored without notice. The check
        /// is Count &gt;= intItem + 1, so with 5 items index 4 passes and 5 fails, while any
        /// negative index passes and is stored as it is. The range and null-list exceptions are
        /// thrown and caught inside this method, logged, and never reach the caller.
        /// </summary>
        public virtual void SelectItem(int intItem)
        {
            try
            {
                if (Items != null)
                {
                    if (Items.Count >= intItem + 1)
                    {
                        if (SelectOnClick)
                        {
                            SelectedItem = intItem;
                        }
                    }
                    else
                    {
                        throw new ArgumentOutOfRangeException();
                    }
                }
                else
                {
                    throw new ArgumentNullException("Items");
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Tests the cursor against the item rectangles recorded by the draw pass, in list order,
        /// and stops at the first visible item that contains it. If that item is disabled the
        /// result is -1 and later items are not tried, so a disabled item hides any item beneath
        /// it. The result is -1 as well when nothing is hit or an exception was logged.
        /// </summary>
        public int MouseOnItem()
        {
            Point MousePos;
            int Item;

            try
            {
                MousePos = PointToClient(Cursor.Position);
                Item = -1;
                var loopTo = Items.Count - 1;
                for (int i = 0; i <= loopTo; i++)
                {
                    if (Items[i].Visible)
                    {
                        if (Window.PointInRectangle(new Rectangle(Items[i].CurrentLocation, Items[i].CurrentSize), MousePos))
                        {
                            if (Items[i].Enabled)
                                Item = i;
                            // The break sits outside the Enabled test, so the search ends on the
                            // first hit whether or not that item can be chosen.
                            break;
                        }
                    }
                }

                return Item;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }

            return -1;
        }
        #endregion

        #region "Private Voids"

        //Item-List
        private void Group_PropertyChanged(object sender, EventArgs e)
        {
            // Each notification either invalidates the control or, when DisableInvalidate is set,
            // clears the flag and skips the repaint. The flag therefore absorbs exactly one
            // following notification from whichever handler runs first; a flag that is armed with
            // no notification following stays set until the next change clears it.
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shares the single DisableInvalidate flag with the other handlers, so one armed by the
        /// painter can be cleared here instead of by the handler for the renderer that was changed.
        /// </summary>
        private void Items_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Follows the same one-shot rule: invalidate when the flag is clear, otherwise clear it
        /// and skip the repaint.
        /// </summary>
        private void Groups_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A list change repaints the control through Invalidate unless a suppression is still
        /// armed, in which case that one change is not repainted.
        /// </summary>
        private void Items_ListChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Uses the same flag as the item handlers, so a group list change and a renderer change
        /// cannot both be suppressed by one arming.
        /// </summary>
        private void Groups_ListChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The painter arms the flag before moving or resizing the Image renderer, so that the next
        /// notification is skipped by this handler or any other that runs first.
        /// </summary>
        private void Image_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// No line in DrawStyle4 changes a Counter, but a notification here still consumes an armed
        /// flag like the others.
        /// </summary>
        private void Counter_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// ItemBorder is moved and resized once per cell during painting, each time after arming
        /// the flag, so that the next notification clears the flag instead of invalidating the
        /// control.
        /// </summary>
        private void ItemBorder_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Title text, size, colour and position are each changed per cell after arming the flag,
        /// so every such change is matched by one notification that clears it.
        /// </summary>
        private void Title_PropertyChanged(object sender, EventArgs e)
        {
            try
            {
                if (DisableInvalidate == false)
                {
                    Invalidate();
                }
                else
                {
                    DisableInvalidate = false;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
        #endregion
    }

}
