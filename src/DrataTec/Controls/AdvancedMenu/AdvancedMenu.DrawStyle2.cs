/*
 * Paints a horizontal menu layout in which visible items run left to right from a start point,
 * each either a content item or a separator column. Content items are measured or given a fixed
 * width. A single shared set of sub-elements (ItemBorder, ColorBox, Image, Counter, Title) is then
 * moved, resized and recoloured for that item and drawn in turn, while a cursor point advances by
 * the item's width. Every change to a sub-element is preceded by raising DisableInvalidate, and
 * only when the stored value actually differs. Per-item geometry is written back to the items as
 * CurrentLocation, CurrentSize and MenuRectangle, and any exception is routed to the debug
 * console.
 */
using DrataTec.Constants;
using DrataTec.Constants.AdvancedMenu;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Timers;
using System.Windows.Forms;
namespace DrataTec.Controls.AdvancedMenu
{
    internal partial class AdvancedMenu : IControl
    {
        /// <summary>
        /// Draws all visible items in one pass on g, starting at Location. The X coordinate carries
        /// over from item to item, while Y restarts at Location.Y plus ItemPadding.Top for every
        /// item. FirstInitialize is set once at least one content item has been painted.
        /// </summary>
        private void DrawStyle2(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
        {
            try
            {
                // Becomes true once any Default-style item has its background and geometry
                // written. Separators alone leave it false, so a menu holding only separators
                // never sets FirstInitialize here.
                bool IsDrawed = false;
                bool blnFullDraw;
                // Full draw is off only for a control with no parent that is not marked
                // IsOwnControl. In that case the fit checks below decide whether the border,
                // ColorBox, image, title and separators are painted; otherwise those checks are
                // bypassed.
                if (Parent == null && !IsOwnControl)
                    blnFullDraw = false;
                else
                    blnFullDraw = true;
                Rectangle RectangleClient;
                RectangleClient = GetClientRectangle();
                // Area for the border fit check is the client rectangle shrunk by Padding on both
                // axes, with its location kept. Only its Width is compared against the running X.
                // Example: a 300x40 client with Padding 5 on every side gives 290x30.
                RectangleClient = new Rectangle(RectangleClient.Location, new Size(RectangleClient.Size.Width - Padding.Left - Padding.Right, RectangleClient.Size.Height - Padding.Top - Padding.Bottom));
                // A horizontal scroll bar takes ScrollBarWidth off the height only; the width used
                // by the fit check is unchanged.
                if (ShowHScrollBar)
                    RectangleClient = new Rectangle(RectangleClient.Location, new Size(RectangleClient.Size.Width, RectangleClient.Size.Height - ScrollBarWidth));
                // Cursor for the next item's top-left corner, shared by both item styles and
                // advanced at the end of each.
                Point LocationDraw = Location;
                // With no items the loop is skipped, IsDrawed stays false and nothing is painted.
                if (Items.Count > 0)
                {
                    int loopTo1 = Items.Count - 1;
                    // Iterates by index because SelectedItem and HoverID are compared with i.
                    // Invisible items are skipped and take no horizontal space.
                    for (int i = 0; i <= loopTo1; i++)
                    {
                        if (Items[i].Visible)
                        {
                            Rectangle RectangleItem;
                            // Style selects between a content item and a separator; an item with
                            // any other style is not drawn and does not move the cursor.
                            switch (Items[i].Style)
                            {
                                case AdvancedMenuItemStyle.Default:
                                    {
                                        // Item area is the client rectangle minus both Padding and
                                        // ItemPadding. Its height becomes the height of every
                                        // shape painted for the item.
                                        RectangleItem = GetClientRectangle();
                                        RectangleItem = new Rectangle(RectangleItem.Location, new Size(RectangleItem.Size.Width - Padding.Left - Padding.Right - ItemPadding.Left - ItemPadding.Right, RectangleItem.Size.Height - Padding.Top - Padding.Bottom - ItemPadding.Top - ItemPadding.Bottom));
                                        if (ShowHScrollBar)
                                            RectangleItem = new Rectangle(RectangleItem.Location, new Size(RectangleItem.Size.Width, RectangleItem.Size.Height - ScrollBarWidth));
                                        // Indents by ItemPadding.Left and resets Y, so the border
                                        // offset added to the previous item does not accumulate
                                        // vertically.
                                        LocationDraw = new Point(LocationDraw.X + ItemPadding.Left, Location.Y + ItemPadding.Top);
                                        Size SizeItem;
                                        int Wide;
                                        // Auto-size width is the measured title, plus ImageWide
                                        // when the item has an image, plus 20 for a context-menu
                                        // arrow, plus 15. Example: a 60 px title with a 16 px
                                        // image and a context menu gives 96, so Wide is 111.
                                        // Without ItemAutoSize every item uses ItemWide.
                                        if (ItemAutoSize)
                                        {
                                            // Measured with the shared Title element's font, the
                                            // same font the title is drawn with below.
                                            SizeItem = Function.Text.MeasureText(g, Items[i].Title, Title.Font);
                                            if (Items[i].Image is object)
                                                SizeItem = new Size(Items[i].ImageWide + SizeItem.Width, SizeItem.Height);
                                            if (Items[i].ContextMenu is object)
                                                SizeItem = new Size(SizeItem.Width + 20, SizeItem.Height);
                                            Wide = SizeItem.Width + 15;
                                        }
                                        else
                                        {
                                            Wide = ItemWide;
                                        }

                                        // This fit test gates only the border; when it fails the
                                        // item is still filled, its sub-elements drawn and the
                                        // cursor advanced. It passes while the item's right end,
                                        // including ItemPadding.Right and the border's absolute
                                        // width, stays within RectangleClient.Width, or on a full
                                        // draw.
                                        if (LocationDraw.X + Wide + ItemPadding.Right + ItemBorder.GetAbsoluteSize().Width <= RectangleClient.Width || blnFullDraw)
                                        {
                                            if (ItemBorder is object)
                                            {
                                                if (ItemBorder.Visible)
                                                {
                                                    // ItemBorder is a single object reused for every
                                                    // item and moved to the cursor. Setters run only on
                                                    // change, so a repaint with unchanged layout does
                                                    // not touch DisableInvalidate.
                                                    if (ItemBorder.Location.X != LocationDraw.X | ItemBorder.Location.Y != LocationDraw.Y)
                                                    {
                                                        DisableInvalidate = true;
                                                        ItemBorder.Location = new Point(LocationDraw.X, LocationDraw.Y);
                                                    }

                                                    // Border width is Wide plus the border's own
                                                    // absolute width, so the content inside it keeps
                                                    // Wide; the height is the full item height.
                                                    if (ItemBorder.Size.Width != Wide + ItemBorder.GetAbsoluteSize().Width | ItemBorder.Size.Height != RectangleItem.Size.Height)
                                                    {
                                                        DisableInvalidate = true;
                                                        ItemBorder.Size = new Size(Wide + ItemBorder.GetAbsoluteSize().Width, RectangleItem.Size.Height);
                                                    }

                                                    // Drawn before the background; the fill below is
                                                    // painted afterwards at the inset position computed
                                                    // next.
                                                    ItemBorder.Draw(this, new Rectangle(ItemBorder.Location, ItemBorder.Size), g, DrataTec.Constants.DrawMode.None);
                                                    // Moves the cursor inward by the border's absolute
                                                    // offset and shrinks the item height by its absolute
                                                    // height. The fill, ColorBox, image, counter and
                                                    // title all use these inset values. Example: offset
                                                    // (1,1) and absolute height 2 turn a 30 px item at
                                                    // (14,4) into a 28 px item at (15,5).
                                                    LocationDraw = new Point(LocationDraw.X + ItemBorder.GetAbsoluteLocation().X, LocationDraw.Y + ItemBorder.GetAbsoluteLocation().Y);
                                                    RectangleItem = new Rectangle(RectangleItem.Location, new Size(RectangleItem.Size.Width, RectangleItem.Size.Height - ItemBorder.GetAbsoluteSize().Height));
                                                }
                                            }
                                        }

                                        // Background precedence is the same with and without
                                        // RoundedCorners. Selected and hovered uses
                                        // SelectedHoverBackColor, selected alone uses
                                        // SelectedBackColor, and hovered alone uses
                                        // HoverBackColor. Otherwise BackColor is used unless it is
                                        // Transparent, in which case nothing is filled. An item is
                                        // selected when SelectedItem equals its index or its
                                        // Selected flag is set. It is hovered only in Hover mode
                                        // when HoverID equals its index.
                                        if (RoundedCorners)
                                        {
                                            if (SelectedItem == i | Items[i].Selected)
                                            {
                                                if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                {
                                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedHoverBackColor));
                                                }
                                                else
                                                {
                                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height), RoundedCornersDiamater, new SolidBrush(Items[i].SelectedBackColor));
                                                }
                                            }
                                            else if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                            {
                                                Function.Graphic.FillRoundedRectangle(g, new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height), RoundedCornersDiamater, new SolidBrush(Items[i].HoverBackColor));
                                            }
                                            else if (Items[i].BackColor != Color.Transparent)
                                            {
                                                Function.Graphic.FillRoundedRectangle(g, new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height), RoundedCornersDiamater, new SolidBrush(Items[i].BackColor));
                                            }
                                        }
                                        else if (SelectedItem == i | Items[i].Selected)
                                        {
                                            // Rectangular fill with the same colour precedence as
                                            // the rounded branch above.
                                            if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                            {
                                                g.FillRectangle(new SolidBrush(Items[i].SelectedHoverBackColor), new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height));
                                            }
                                            else
                                            {
                                                g.FillRectangle(new SolidBrush(Items[i].SelectedBackColor), new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height));
                                            }
                                        }
                                        else if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                        {
                                            g.FillRectangle(new SolidBrush(Items[i].HoverBackColor), new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height));
                                        }
                                        else if (Items[i].BackColor != Color.Transparent)
                                        {
                                            g.FillRectangle(new SolidBrush(Items[i].BackColor), new Rectangle(LocationDraw.X, LocationDraw.Y, Wide, RectangleItem.Size.Height));
                                        }

                                        // Records the inset rectangle the background was filled
                                        // in, Wide by the remaining item height, on the item
                                        // itself.
                                        Items[i].CurrentLocation = new Point(LocationDraw.X, LocationDraw.Y);
                                        Items[i].CurrentSize = new Size(Wide, RectangleItem.Size.Height);
                                        IsDrawed = true;

                                        // Zeichne die Farbbox 
                                        if (ColorBox is object)
                                        {
                                            // ColorBox is another shared element. It takes the
                                            // item's Color, is forced to a bottom-only border, and
                                            // is drawn as a strip ColorBox.Wide tall along the
                                            // item's bottom edge. Example: a 28 px item with
                                            // ColorBox.Wide 3 gets a strip at Y+25 and leaves 25
                                            // px for the content.
                                            if (ColorBox.Visible)
                                            {
                                                if (ColorBox.Color != Items[i].Color)
                                                {
                                                    DisableInvalidate = true;
                                                    ColorBox.Color = Items[i].Color;
                                                }

                                                if (ColorBox.Sides != BorderSides.Bottom)
                                                {
                                                    DisableInvalidate = true;
                                                    ColorBox.Sides = BorderSides.Bottom;
                                                }

                                                if (ColorBox.Wide <= RectangleItem.Size.Height || blnFullDraw)
                                                    ColorBox.Draw(this, new Rectangle(LocationDraw.X, LocationDraw.Y + RectangleItem.Size.Height - ColorBox.Wide, Wide, ColorBox.Wide), g, DrataTec.Constants.DrawMode.None);
                                                // Height is reduced even when the strip was skipped
                                                // by its fit test, so the image, counter and title
                                                // keep the same room either way.
                                                RectangleItem = new Rectangle(RectangleItem.Location.X, RectangleItem.Location.Y, RectangleItem.Size.Width, RectangleItem.Size.Height - ColorBox.Wide);
                                            }
                                        }

                                        // Zeichne das Image
                                        if (Image is object)
                                        {
                                            // Image area is used only when the Image element is
                                            // visible and the item has its own image; otherwise
                                            // the else branch collapses it.
                                            if (Image.Visible & Items[i].Image is object)
                                            {
                                                // TextAlign Left puts the image at the item's right
                                                // edge, and Right puts it at the left edge. Any
                                                // other TextAlign value leaves Image.Location where
                                                // the previous item put it.
                                                switch (TextAlign)
                                                {
                                                    case ButtonTextAlign.Left:
                                                        {
                                                            if (Image.Location != new Point(LocationDraw.X + Wide - Items[i].ImageWide, LocationDraw.Y))
                                                            {
                                                                DisableInvalidate = true;
                                                                Image.Location = new Point(LocationDraw.X + Wide - Items[i].ImageWide, LocationDraw.Y);
                                                            }
                                                            // Clamps so an ImageWide larger than Wide cannot
                                                            // push the image left of the item. Example: Wide 20
                                                            // and ImageWide 32 give X-12, which is reset to X.
                                                            if (Image.Location.X < LocationDraw.X)
                                                            {
                                                                DisableInvalidate = true;
                                                                Image.Location = new Point(LocationDraw.X, Image.Location.Y);
                                                            }

                                                            break;
                                                        }

                                                    case ButtonTextAlign.Right:
                                                        {
                                                            if (Image.Location != LocationDraw)
                                                            {
                                                                DisableInvalidate = true;
                                                                Image.Location = LocationDraw;
                                                            }

                                                            break;
                                                        }
                                                }

                                                // Image width is ImageWide, and its height is the
                                                // item height left after the border and ColorBox.
                                                if (Image.Size.Width != Items[i].ImageWide | Image.Size.Height != RectangleItem.Size.Height)
                                                {
                                                    DisableInvalidate = true;
                                                    Image.Size = new Size(Items[i].ImageWide, RectangleItem.Size.Height);
                                                }

                                                // Non-short-circuit operators evaluate the whole
                                                // size test, after which a full draw overrides it.
                                                if ((Image.Size.Width <= Wide) & (Image.Size.Height <= RectangleItem.Size.Height) | blnFullDraw)
                                                {
                                                    // Image choice follows Mode, not HoverID. In Default
                                                    // mode a selected item uses SelectedImage when set.
                                                    // In Hover mode a selected item uses
                                                    // SelectedHoverImage and any other item uses
                                                    // HoverImage. Each falls back to the item's Image,
                                                    // and a Mode value other than these two draws no
                                                    // image.
                                                    switch (Mode)
                                                    {
                                                        case AdvancedMenuMode.Default:
                                                            {
                                                                if (i == SelectedItem | Items[i].Selected)
                                                                {
                                                                    if (Items[i].SelectedImage is object)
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
                                                                if (i == SelectedItem | Items[i].Selected)
                                                                {
                                                                    if (Items[i].SelectedHoverImage is object)
                                                                    {
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].SelectedHoverImage);
                                                                    }
                                                                    else
                                                                    {
                                                                        Image.Draw(this, new Rectangle(Image.Location, Image.Size), new PaintEventArgs(g, new Rectangle(Image.Location, Image.Size)), Items[i].Image);
                                                                    }
                                                                }
                                                                else if (Items[i].HoverImage is object)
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
                                                }
                                            }
                                            else if (Image.Size.Width != 0 | Image.Size.Height != 0)
                                            {
                                                DisableInvalidate = true;
                                                Image.Size = new Size(0, 0);
                                            }
                                        }

                                        // Zeichne den Counter 
                                        if (Counter is object)
                                        {
                                            // Counter font colour also depends on Mode and the
                                            // selected state only. Default mode uses
                                            // SelectedFontColor or FontColor, and Hover mode uses
                                            // SelectedHoverFontColor or HoverFontColor.
                                            if (Counter.Visible)
                                            {
                                                switch (Mode)
                                                {
                                                    case AdvancedMenuMode.Default:
                                                        {
                                                            if (i == SelectedItem | Items[i].Selected)
                                                            {
                                                                if (Counter.FontColor != Items[i].SelectedFontColor)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Counter.FontColor = Items[i].SelectedFontColor;
                                                                }
                                                            }
                                                            else if (Counter.FontColor != Items[i].FontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.FontColor = Items[i].FontColor;
                                                            }

                                                            break;
                                                        }

                                                    case AdvancedMenuMode.Hover:
                                                        {
                                                            if (i == SelectedItem | Items[i].Selected)
                                                            {
                                                                if (Counter.FontColor != Items[i].SelectedHoverFontColor)
                                                                {
                                                                    DisableInvalidate = true;
                                                                    Counter.FontColor = Items[i].SelectedHoverFontColor;
                                                                }
                                                            }
                                                            else if (Counter.FontColor != Items[i].HoverFontColor)
                                                            {
                                                                DisableInvalidate = true;
                                                                Counter.FontColor = Items[i].HoverFontColor;
                                                            }

                                                            break;
                                                        }
                                                }

                                                // Operators.CompareString with binary comparison
                                                // treats null and empty strings as equal, so
                                                // switching between an item without a counter and
                                                // one with an empty counter does not force a Text
                                                // update.
                                                if (Operators.CompareString(Counter.Text, Items[i].Counter, false) != 0)
                                                {
                                                    DisableInvalidate = true;
                                                    Counter.Text = Items[i].Counter;
                                                }

                                                // Width comes from GetMaxWidth(true, true) after the
                                                // text has been set, so it follows this item's
                                                // counter value; the height matches the item.
                                                if (Counter.Size.Width != Counter.GetMaxWidth(true, true) | Counter.Size.Height != RectangleItem.Size.Height)
                                                {
                                                    DisableInvalidate = true;
                                                    Counter.Size = new Size(Counter.GetMaxWidth(true, true), RectangleItem.Size.Height);
                                                }

                                                // Right-aligns the counter inside the item: X is the
                                                // cursor plus Wide minus the counter width.
                                                if (Counter.Location.X != LocationDraw.X + Wide - Counter.Size.Width | Counter.Location.Y != LocationDraw.Y)
                                                {
                                                    DisableInvalidate = true;
                                                    Counter.Location = new Point(LocationDraw.X + Wide - Counter.Size.Width, LocationDraw.Y);
                                                }

                                                // Drawn only when the measured title, the image
                                                // width and the counter width together fit into Wide
                                                // and the counter is no taller than the item. There
                                                // is no full-draw override here. Example: title 60,
                                                // image 16 and counter 18 sum to 94, which fits a
                                                // Wide of 111.
                                                if (Function.Text.MeasureText(g, Items[i].Title, Title.Font).Width + Image.Size.Width + Counter.Size.Width <= Wide & Counter.Size.Height <= RectangleItem.Size.Height)
                                                {
                                                    Counter.Draw(this, new Rectangle(Counter.Location, Counter.Size), new PaintEventArgs(g, new Rectangle(Counter.Location, Counter.Size)));
                                                    // The counter's width is taken off the item
                                                    // rectangle only when it was drawn; the title below
                                                    // still sizes itself from Wide.
                                                    RectangleItem = new Rectangle(RectangleItem.Location.X, RectangleItem.Location.Y, RectangleItem.Size.Width - Counter.Size.Width, RectangleItem.Size.Height);
                                                }
                                            }
                                        }

                                        // Zeichne das kontextmenü
                                        if (Items[i].ContextMenu is object)
                                        {
                                            // RectangleClient is borrowed to hold the arrow's 10x5
                                            // box and is restored afterwards, because the border
                                            // fit test of the following items reads its Width.
                                            Rectangle FitRectangle = RectangleClient;
                                            // The arrow box sits 15 px in from the item's right
                                            // edge, at half the item height minus 2, rounded.
                                            // Example: cursor X 15, Wide 111 and height 28 give a
                                            // box at (111, Y+12).
                                            RectangleClient = new Rectangle(LocationDraw.X + Wide - 10 - 5, (int)Math.Round(LocationDraw.Y + (RectangleItem.Size.Height / (double)2 - 2d)), 10, 5);
                                            // With UseTriangleHover, a hovered selected item and a
                                            // plain selected item use TriangleSelectedColor, a
                                            // hovered item uses TriangleHoverColor, and the rest
                                            // use TriangleColor. Without it every arrow uses
                                            // TriangleColor.
                                            if (UseTriangleHover)
                                            {
                                                if (Mode == AdvancedMenuMode.Hover & i == HoverID)
                                                {
                                                    if (i == SelectedItem | Items[i].Selected)
                                                    {
                                                        Function.Graphic.FillTriangle(g, RectangleClient, TriangleSelectedColor);
                                                    }
                                                    else
                                                    {
                                                        Function.Graphic.FillTriangle(g, RectangleClient, TriangleHoverColor);
                                                    }
                                                }
                                                else if (i == SelectedItem | Items[i].Selected)
                                                {
                                                    Function.Graphic.FillTriangle(g, RectangleClient, TriangleSelectedColor);
                                                }
                                                else
                                                {
                                                    Function.Graphic.FillTriangle(g, RectangleClient, TriangleColor);
                                                }
                                            }
                                            else
                                            {
                                                Function.Graphic.FillTriangle(g, RectangleClient, TriangleColor);
                                            }

                                            // MenuRectangle is the 10 px column at the arrow's X,
                                            // spanning the full remaining item height rather than
                                            // the 5 px of the drawn arrow.
                                            Items[i].MenuRectangle = new Rectangle(LocationDraw.X + Wide - 10 - 5, LocationDraw.Y, 10, RectangleItem.Size.Height);
                                            RectangleClient = FitRectangle;
                                        }

                                        // Zeichne den Text
                                        if (Title is object)
                                        {
                                            // Title text is synced from the item before sizing and
                                            // drawing, so the shared element shows the current
                                            // item's text.
                                            if (Title.Visible)
                                            {
                                                if (Operators.CompareString(Title.Text, Items[i].Title, false) != 0)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Text = Items[i].Title;
                                                }

                                                // Title width is Wide minus the image width, which
                                                // is 0 when the image was collapsed; the height is
                                                // the remaining item height.
                                                if (Title.Size.Width != Wide - Image.Size.Width | Title.Size.Height != RectangleItem.Size.Height)
                                                {
                                                    DisableInvalidate = true;
                                                    Title.Size = new Size(Wide - Image.Size.Width, RectangleItem.Size.Height);
                                                }

                                                // Disabled items use DisabledColor regardless of
                                                // selection or hover. Enabled ones follow the same
                                                // selected and hovered precedence as the background
                                                // fill.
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
                                                        else if (Title.FontColor != Items[i].SelectedFontColor)
                                                        {
                                                            DisableInvalidate = true;
                                                            Title.FontColor = Items[i].SelectedFontColor;
                                                        }
                                                    }
                                                    else if (Mode == AdvancedMenuMode.Hover & i == HoverID)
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

                                                // Placement mirrors the image. Right starts the text
                                                // after the image, and Left starts it at the cursor
                                                // with the image on the right. Other TextAlign
                                                // values keep the previous location.
                                                switch (TextAlign)
                                                {
                                                    case ButtonTextAlign.Right:
                                                        {
                                                            if (Title.Location != new Point(LocationDraw.X + Image.Size.Width, LocationDraw.Y))
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.Location = new Point(LocationDraw.X + Image.Size.Width, LocationDraw.Y);
                                                            }

                                                            break;
                                                        }

                                                    case ButtonTextAlign.Left:
                                                        {
                                                            if (Title.Location != LocationDraw)
                                                            {
                                                                DisableInvalidate = true;
                                                                Title.Location = LocationDraw;
                                                            }

                                                            break;
                                                        }
                                                }

                                                // Drawn when the image and title widths fit into
                                                // Wide, or on a full draw.
                                                if (Image.Size.Width + Title.Size.Width <= Wide || blnFullDraw)
                                                    Title.Draw(this, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)), false);
                                            }
                                        }

                                        // Advances past the item by adding Wide, ItemPadding.Right
                                        // and the border's absolute X offset to the inset cursor.
                                        // Example: starting at X 10 with ItemPadding 4 and offset
                                        // 1, the item draws at 15 and the next begins at 15 + 111
                                        // + 4 + 1 = 131. The offset is added here whether or not
                                        // the border was visible.
                                        LocationDraw = new Point(LocationDraw.X + Wide + ItemPadding.Right + ItemBorder.GetAbsoluteLocation().X, LocationDraw.Y);
                                        break;
                                    }

                                case AdvancedMenuItemStyle.Seperator:
                                    {
                                        // Separators get no ItemPadding.Left indent; only Y is
                                        // reset to the padded top.
                                        LocationDraw = new Point(LocationDraw.X, Location.Y + ItemPadding.Top);
                                        RectangleItem = GetClientRectangle();
                                        // Uses the same padded item area as content items, for the
                                        // column height and the PointInRectangle gate. Its
                                        // location is the client origin, not the cursor.
                                        RectangleItem = new Rectangle(RectangleItem.Location.X, RectangleItem.Location.Y, RectangleItem.Size.Width - ItemPadding.Left - ItemPadding.Right - Padding.Left - Padding.Right, RectangleItem.Size.Height - ItemPadding.Top - ItemPadding.Bottom - Padding.Top - Padding.Bottom);
                                        if (ShowHScrollBar)
                                            RectangleItem = new Rectangle(RectangleItem.Location, new Size(RectangleItem.Size.Width, RectangleItem.Size.Height - ScrollBarWidth));
                                        // Only Fixed3D and FixedSingle draw anything; any other
                                        // Seperator.Style leaves the cursor where it is.
                                        switch (Seperator.Style)
                                        {
                                            case DrataTec.Constants.BorderStyle.Fixed3D:
                                                {
                                                    // Fixed3D draws two 1 px columns, Color then
                                                    // SecondColor, forming a 2 px separator. It draws
                                                    // and advances only when PointInRectangle accepts
                                                    // the point 2 px right of the cursor, or on a full
                                                    // draw.
                                                    if (Function.Window.PointInRectangle(RectangleItem, new Point(LocationDraw.X + 2, LocationDraw.Y)) || blnFullDraw)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(LocationDraw.X, LocationDraw.Y, 1, RectangleItem.Size.Height));
                                                        g.FillRectangle(new SolidBrush(Seperator.SecondColor), new Rectangle(LocationDraw.X + 1, LocationDraw.Y, 1, RectangleItem.Size.Height));
                                                        LocationDraw = new Point(LocationDraw.X + 2, LocationDraw.Y);
                                                    }

                                                    break;
                                                }

                                            case DrataTec.Constants.BorderStyle.FixedSingle:
                                                {
                                                    // FixedSingle draws one column Seperator.Wide wide
                                                    // in Color, gated the same way at its right end. The
                                                    // cursor moves only when the column is drawn.
                                                    if (Function.Window.PointInRectangle(RectangleItem, new Point(LocationDraw.X + Seperator.Wide, LocationDraw.Y)) || blnFullDraw)
                                                    {
                                                        g.FillRectangle(new SolidBrush(Seperator.Color), new Rectangle(LocationDraw.X, LocationDraw.Y, Seperator.Wide, RectangleItem.Size.Height));
                                                        LocationDraw = new Point(LocationDraw.X + Seperator.Wide, LocationDraw.Y);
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

                // FirstInitialize is latched true after the first pass that painted a content
                // item; it is not reset in this method.
                if (IsDrawed)
                {
                    if (!FirstInitialize)
                        FirstInitialize = true;
                }
            }
            catch (Exception ex)
            {
                // An exception ends the pass for all remaining items and is reported to the debug
                // console with this class's name and the method from GetCalledMethod.
                Function.ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

    }
}
