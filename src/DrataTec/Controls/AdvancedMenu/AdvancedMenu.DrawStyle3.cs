/*
 * Paints the menu's visible items in one horizontal row, left to right, starting at a caller-given
 * point. Each default item is built from a handful of shared helper objects (item border, color
 * box, image, title) that are re-pointed at that item's position, size, colors and text before
 * each draw. Separators appear as thin vertical bars. Along the way each item's on-screen
 * location, size and submenu-arrow rectangle is stored back on the item. Any exception, including
 * arithmetic overflow from the checked sums, is reported to the debug console and ends the pass
 * for the remaining items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Controls.AdvancedMenu
{
  internal partial class AdvancedMenu : IControl
  {
    /// <summary>
    /// Only g, Location and the control's own state are read; each item starts at the running X
    /// position and at Location.Y plus ItemPadding.Top, and its height is the padded client height.
    /// </summary>
    private void DrawStyle3(Graphics g, bool bSpecial, Point Location, Size Size, Rectangle Rectangle)
    {
      try
      {
        // Set once any default item passes the fit check; used at the end to flag FirstInitialize.
        bool itemDrawn = false;
        // When true, every fit check below is bypassed, so items and separators are drawn even if
        // they run past the available width.
        bool drawAlways = ((this.Parent != null) | this.IsOwnControl);
        Rectangle clientRectangle = this.GetClientRectangle();
        // Available drawing area: the client rectangle keeps its location but loses the control
        // padding on each side, e.g. width 300 with Padding.Left 4 and Right 4 gives 292.
        clientRectangle = new Rectangle(clientRectangle.Location, new Size(checked(checked(clientRectangle.Size.Width - this.Padding.Left) - this.Padding.Right), checked(checked(clientRectangle.Size.Height - this.Padding.Top) - this.Padding.Bottom)));
        // A visible horizontal scroll bar takes ScrollBarWidth off the bottom of the usable
        // height.
        if (this.ShowHScrollBar)
          clientRectangle = new Rectangle(clientRectangle.Location, new Size(clientRectangle.Size.Width, checked(clientRectangle.Size.Height - this.ScrollBarWidth)));
        // Running pen position; X grows with each drawn item or separator, while Y is reset per
        // item.
        Point point = Location;
        if (this.Items.Count > 0)
        {
          int lastIndex = checked(this.Items.Count - 1);
          for (int i = 0; i <= lastIndex; i = checked(i + 1))
          {
            if (this.Items[i].Visible)
            {
              checked
              {
                DrataTec.Constants.AdvancedMenu.AdvancedMenuItemStyle style = this.Items[i].Style;
                // Non-default styles fall into the separator branch; any style other than
                // Seperator draws nothing and does not move the pen.
                if (style != DrataTec.Constants.AdvancedMenu.AdvancedMenuItemStyle.Default)
                {
                  if (style == DrataTec.Constants.AdvancedMenu.AdvancedMenuItemStyle.Seperator)
                  {
                    // Separators keep the current X but restart at the top of the row, without
                    // adding ItemPadding.Left.
                    point = new Point(point.X, Location.Y + this.ItemPadding.Top);
                    Rectangle rectangle = this.GetClientRectangle();
                    // Separator height is the client height minus both control padding and item
                    // padding, and minus the scroll bar if shown.
                    rectangle = new Rectangle(rectangle.Location.X, rectangle.Location.Y, checked(checked(checked(checked(rectangle.Size.Width - this.ItemPadding.Left) - this.ItemPadding.Right) - this.Padding.Left) - this.Padding.Right), checked(checked(checked(checked(rectangle.Size.Height - this.ItemPadding.Top) - this.ItemPadding.Bottom) - this.Padding.Top) - this.Padding.Bottom));
                    if (this.ShowHScrollBar)
                      rectangle = new Rectangle(rectangle.Location, new Size(rectangle.Size.Width, checked(rectangle.Size.Height - this.ScrollBarWidth)));
                    DrataTec.Constants.BorderStyle seperatorStyle = this.Seperator.Style;
                    // Separator border styles other than Fixed3D and FixedSingle produce no bar
                    // and no advance.
                    if (seperatorStyle == DrataTec.Constants.BorderStyle.Fixed3D)
                    {
                      // The bar is drawn only if its right end (X + 2) still lies inside the
                      // padded area, unless drawAlways is set.
                      if (DrataTec.Function.Window.PointInRectangle(rectangle, new Point(checked(point.X + 2), point.Y)) | drawAlways)
                      {
                        g.FillRectangle(new SolidBrush(this.Seperator.Color), new Rectangle(point.X, point.Y, 1, rectangle.Size.Height));
                        g.FillRectangle(new SolidBrush(this.Seperator.SecondColor), new Rectangle(checked(point.X + 1), point.Y, 1, rectangle.Size.Height));
                        // A Fixed3D separator is two one-pixel columns in Color and SecondColor,
                        // so the pen moves right by exactly 2.
                        point = new Point(checked(point.X + 2), point.Y);
                      }
                    }
                    else if (seperatorStyle == DrataTec.Constants.BorderStyle.FixedSingle)
                    {
                      // FixedSingle separators are Seperator.Wide pixels wide and are checked
                      // against the area in the same way.
                      if (DrataTec.Function.Window.PointInRectangle(rectangle, new Point(checked(point.X + this.Seperator.Wide), point.Y)) | drawAlways)
                      {
                        g.FillRectangle(new SolidBrush(this.Seperator.Color), new Rectangle(point.X, point.Y, this.Seperator.Wide, rectangle.Size.Height));
                        point = new Point(checked(point.X + this.Seperator.Wide), point.Y);
                      }
                    }
                  }
                }
                else
                {
                  Rectangle rectangle = this.GetClientRectangle();
                  // Per-item rectangle whose height is shrunk step by step below as the border,
                  // color box and image take space, leaving the remainder for the title.
                  rectangle = new Rectangle(rectangle.Location, new Size(checked(checked(checked(checked(rectangle.Size.Width - this.Padding.Left) - this.Padding.Right) - this.ItemPadding.Left) - this.ItemPadding.Right), checked(checked(checked(checked(rectangle.Size.Height - this.Padding.Top) - this.Padding.Bottom) - this.ItemPadding.Top) - this.ItemPadding.Bottom)));
                  if (this.ShowHScrollBar)
                    rectangle = new Rectangle(rectangle.Location, new Size(rectangle.Size.Width, checked(rectangle.Size.Height - this.ScrollBarWidth)));
                  // The item starts ItemPadding.Left to the right of the pen and back at the top
                  // row position.
                  point = new Point(checked(point.X + this.ItemPadding.Left), checked(Location.Y + this.ItemPadding.Top));
                  int itemWidth;
                  // Auto width example: title text 60 wide, ImageWide 80 gives 80; a submenu adds
                  // 20 for 100; the fixed 15 gives 115; item Padding 5 and 5 gives 125.
                  if (this.ItemAutoSize)
                  {
                    Size textSize = DrataTec.Function.Text.MeasureText(g, this.Items[i].Title, this.Title.Font);
                    if (this.Items[i].Image != null)
                    {
                      // An image that is wider than the text sets the minimum width, but only when
                      // the item actually has an image.
                      if (textSize.Width < this.Items[i].ImageWide)
                        textSize = new Size(this.Items[i].ImageWide, textSize.Height);
                    }
                    // Extra room is reserved for the submenu triangle drawn near the right edge.
                    if (this.Items[i].ContextMenu != null)
                      textSize = new Size(checked(textSize.Width + 20), textSize.Height);
                    itemWidth = textSize.Width;
                    itemWidth = checked(itemWidth + 15);
                    itemWidth = checked(itemWidth + (this.Items[i].Padding.Left + this.Items[i].Padding.Right));
                  }
                  else
                  {
                    // Without auto size every item gets the same fixed ItemWide.
                    itemWidth = this.ItemWide;
                  }
                  // Fit check: the item's right edge including ItemPadding.Right and the border's
                  // absolute width must not pass the usable width. Only the border, background,
                  // stored geometry and color box depend on this check; the steps after this block
                  // run either way.
                  if (((checked(checked(checked(point.X + itemWidth) + this.ItemPadding.Right) + this.ItemBorder.GetAbsoluteSize().Width) <= clientRectangle.Width) | drawAlways))
                  {
                    if (this.ItemBorder != null)
                    {
                      if (this.ItemBorder.Visible)
                      {
                        // Each helper property is changed only when it differs, and
                        // DisableInvalidate is set before every such change.
                        if (this.ItemBorder.Location.X != point.X | this.ItemBorder.Location.Y != point.Y)
                        {
                          this.DisableInvalidate = true;
                          this.ItemBorder.Location = new Point(point.X, point.Y);
                        }
                        // The border is as wide as the item plus its own absolute width and spans
                        // the full item height.
                        if (this.ItemBorder.Size.Width != checked(itemWidth + this.ItemBorder.GetAbsoluteSize().Width) | this.ItemBorder.Size.Height != rectangle.Size.Height)
                        {
                          this.DisableInvalidate = true;
                          this.ItemBorder.Size = new Size(checked(itemWidth + this.ItemBorder.GetAbsoluteSize().Width), rectangle.Size.Height);
                        }
                        this.ItemBorder.Draw(this, new Rectangle(this.ItemBorder.Location, this.ItemBorder.Size), g, DrataTec.Constants.DrawMode.None);
                        // After the border is drawn, the pen moves inside it by the border's
                        // absolute offset and the height loses the border's absolute height.
                        point = new Point(checked(point.X + this.ItemBorder.GetAbsoluteLocation().X), checked(point.Y + this.ItemBorder.GetAbsoluteLocation().Y));
                        rectangle = new Rectangle(rectangle.Location, new Size(rectangle.Size.Width, checked(rectangle.Size.Height - this.ItemBorder.GetAbsoluteSize().Height)));
                      }
                    }
                    // Background priority: selected (with a separate color when also hovered in
                    // Hover mode), then hovered, then the item's own BackColor unless it is
                    // transparent.
                    if (SelectedItem == i | this.Items[i].Selected)
                    {
                      if (this.Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == this.HoverID)
                        g.FillRectangle(new SolidBrush(this.Items[i].SelectedHoverBackColor), new Rectangle(point.X, point.Y, itemWidth, rectangle.Size.Height));
                      else
                        g.FillRectangle(new SolidBrush(this.Items[i].SelectedBackColor), new Rectangle(point.X, point.Y, itemWidth, rectangle.Size.Height));
                    }
                    else if (this.Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == this.HoverID)
                      g.FillRectangle(new SolidBrush(this.Items[i].HoverBackColor), new Rectangle(point.X, point.Y, itemWidth, rectangle.Size.Height));
                    else if (this.Items[i].BackColor != Color.Transparent)
                      g.FillRectangle(new SolidBrush(this.Items[i].BackColor), new Rectangle(point.X, point.Y, itemWidth, rectangle.Size.Height));
                    // The stored location and size reflect the pen after the border inset, with
                    // the height still including the color box, image and title.
                    this.Items[i].CurrentLocation = new Point(point.X, point.Y);
                    this.Items[i].CurrentSize = new Size(itemWidth, rectangle.Size.Height);
                    itemDrawn = true;
                    if (this.ColorBox != null)
                    {
                      if (this.ColorBox.Visible)
                      {
                        // The shared color box is recolored to this item's Color before drawing.
                        if (!(this.ColorBox.Color == this.Items[i].Color))
                        {
                          this.DisableInvalidate = true;
                          this.ColorBox.Color = this.Items[i].Color;
                        }
                        // The strip is only painted if it fits in the remaining height, but the
                        // pen and height move past it either way.
                        if (this.ColorBox.Wide <= rectangle.Size.Height | drawAlways)
                          this.ColorBox.Draw(this, new Rectangle(point.X, point.Y, itemWidth, this.ColorBox.Wide), g, DrataTec.Constants.DrawMode.None);
                        point = new Point(point.X, checked(point.Y + this.ColorBox.Wide));
                        rectangle = new Rectangle(rectangle.Location.X, rectangle.Location.Y, rectangle.Size.Width, checked(rectangle.Size.Height - this.ColorBox.Wide));
                      }
                    }
                  }
                  // Image and title start after the item's own left padding; the triangle and
                  // next-item math subtract it back out.
                  point = new Point(checked(point.X + this.Items[i].Padding.Left), point.Y);
                  if (this.Image != null)
                  {
                    if (this.Image.Visible && this.Items[i].Image != null)
                    {
                      if (this.Image.Location.X != point.X | this.Image.Location.Y != point.Y)
                      {
                        this.DisableInvalidate = true;
                        this.Image.Location = new Point(point.X, point.Y);
                      }
                      // A CustomImageSize of -1 by -1 means no override, so image resizing is
                      // switched off.
                      if (CustomImageSize.Width == -1 & CustomImageSize.Height == -1)
                      {
                        if (this.Image.ImageChangeSize)
                        {
                          this.DisableInvalidate = true;
                          this.Image.ImageChangeSize = false;
                        }
                      }
                      else
                      {
                        // Any other CustomImageSize turns resizing on and forces that exact image
                        // size.
                        if (!this.Image.ImageChangeSize)
                        {
                          this.DisableInvalidate = true;
                          this.Image.ImageChangeSize = true;
                        }
                        if (!(this.Image.ImageSize.Width == this.CustomImageSize.Width) | !(this.Image.ImageSize.Height == this.CustomImageSize.Height))
                        {
                          this.DisableInvalidate = true;
                          this.Image.ImageSize = new Size(CustomImageSize.Width, CustomImageSize.Height);
                        }
                      }
                      // The image area spans the whole item width and is ImageWide tall.
                      if (this.Image.Size.Width != itemWidth | this.Image.Size.Height != this.Items[i].ImageWide)
                      {
                        this.DisableInvalidate = true;
                        this.Image.Size = new Size(itemWidth, this.Items[i].ImageWide);
                      }
                      // Image choice depends on Mode and selection only; in Hover mode a
                      // non-selected item uses HoverImage whenever one is set, and modes other
                      // than Default and Hover draw no image.
                      switch (this.Mode)
                      {
                        case AdvancedMenu.AdvancedMenuMode.Default:
                          if (i == SelectedItem | this.Items[i].Selected)
                          {
                            if (this.Items[i].SelectedImage != null)
                              this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].SelectedImage);
                            else
                              this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].Image);
                          }
                          else
                            this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].Image);
                          break;
                        case AdvancedMenu.AdvancedMenuMode.Hover:
                          if (i == SelectedItem | this.Items[i].Selected)
                          {
                            if (this.Items[i].SelectedHoverImage != null)
                              this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].SelectedHoverImage);
                            else
                              this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].Image);
                          }
                          else if (this.Items[i].HoverImage != null)
                            this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].HoverImage);
                          else
                            this.Image.Draw(this, new Rectangle(this.Image.Location, this.Image.Size), new PaintEventArgs(g, new Rectangle(this.Image.Location, this.Image.Size)), this.Items[i].Image);
                          break;
                      }
                      // Image height is consumed from the top, so the title below starts lower and
                      // gets less height.
                      point = new Point(point.X, checked(point.Y + this.Image.Size.Height));
                      rectangle = new Rectangle(rectangle.Location, new Size(rectangle.Size.Width, checked(rectangle.Size.Height - this.Image.Size.Height)));
                    }
                    if (this.Items[i].ContextMenu != null)
                    {
                      // clientRectangle is briefly reused to hold the triangle box, so its fit
                      // value is saved here.
                      Rectangle fitRectangle = clientRectangle;
                      // Triangle box is 10 by 5, ending 5 pixels left of the item's right edge and
                      // centered in the remaining height: left edge 100, width 125 gives X 210; Y
                      // 50 with height 40 gives 50 + 20 - 2 = 68.
                      clientRectangle = new Rectangle(checked(point.X - this.Items[i].Padding.Left + itemWidth - 10 - 5), checked((int)Math.Round(point.Y + (rectangle.Size.Height / 2d - 2d))), 10, 5);
                      if (this.UseTriangleHover)
                      {
                        if (this.Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == this.HoverID)
                        {
                          if (i == SelectedItem)
                            Graphic.FillTriangle(g, clientRectangle, this.TriangleSelectedColor);
                          else
                            Graphic.FillTriangle(g, clientRectangle, this.TriangleHoverColor);
                        }
                        else if (i == SelectedItem)
                          Graphic.FillTriangle(g, clientRectangle, this.TriangleSelectedColor);
                        else
                          Graphic.FillTriangle(g, clientRectangle, this.TriangleColor);
                      }
                      else
                        Graphic.FillTriangle(g, clientRectangle, this.TriangleColor);
                      // The stored submenu rectangle uses the same X and width 10 but covers the
                      // full remaining height from the pen's Y.
                      this.Items[i].MenuRectangle = new Rectangle(checked(point.X - this.Items[i].Padding.Left + itemWidth - 10 - 5), point.Y, 10, rectangle.Size.Height);
                      // Restoring the saved area keeps later items' fit checks against the padded
                      // client width.
                      clientRectangle = fitRectangle;
                    }
                    if (this.Title != null)
                    {
                      if (this.Title.Visible)
                      {
                        // Binary string comparison (textCompare false) decides whether the shared
                        // title needs new text.
                        if (Operators.CompareString(this.Title.Text, this.Items[i].Title, false) != 0)
                        {
                          this.DisableInvalidate = true;
                          this.Title.Text = this.Items[i].Title;
                        }
                        // Title width is the item width minus the item's left and right padding;
                        // its height is whatever is left after border, color box and image.
                        if (this.Title.Size.Width != checked(checked(itemWidth - this.Items[i].Padding.Left) - this.Items[i].Padding.Right) | this.Title.Size.Height != rectangle.Size.Height)
                        {
                          this.DisableInvalidate = true;
                          this.Title.Size = new Size(checked(checked(itemWidth - this.Items[i].Padding.Left) - this.Items[i].Padding.Right), rectangle.Size.Height);
                        }
                        // A disabled item always uses DisabledColor, whatever its selection or
                        // hover state.
                        if (this.Items[i].Enabled)
                        {
                          if (SelectedItem == i | this.Items[i].Selected)
                          {
                            if (this.Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == this.HoverID)
                            {
                              if (this.Title.FontColor != this.Items[i].SelectedHoverFontColor)
                              {
                                this.DisableInvalidate = true;
                                this.Title.FontColor = this.Items[i].SelectedHoverFontColor;
                              }
                            }
                            else if (this.Title.FontColor != this.Items[i].SelectedFontColor)
                            {
                              this.DisableInvalidate = true;
                              this.Title.FontColor = this.Items[i].SelectedFontColor;
                            }
                          }
                          else if (this.Mode == AdvancedMenu.AdvancedMenuMode.Hover & i == this.HoverID)
                          {
                            if (this.Title.FontColor != this.Items[i].HoverFontColor)
                            {
                              this.DisableInvalidate = true;
                              this.Title.FontColor = this.Items[i].HoverFontColor;
                            }
                          }
                          else if (this.Title.FontColor != this.Items[i].FontColor)
                          {
                            this.DisableInvalidate = true;
                            this.Title.FontColor = this.Items[i].FontColor;
                          }
                        }
                        else if (this.Title.FontColor != this.Items[i].DisabledColor)
                        {
                          this.DisableInvalidate = true;
                          this.Title.FontColor = this.Items[i].DisabledColor;
                        }
                        // The title sits at the pen, that is after item padding, border inset,
                        // color box and image.
                        if (this.Title.Location.X != point.X | this.Title.Location.Y != point.Y)
                        {
                          this.DisableInvalidate = true;
                          this.Title.Location = new Point(point.X, point.Y);
                        }
                        this.Title.Draw(this, new Rectangle(this.Title.Location, this.Title.Size), new PaintEventArgs(g, new Rectangle(this.Title.Location, this.Title.Size)));
                      }
                    }
                  }
                  // Next pen X adds the item width, ItemPadding.Right and the border offset to the
                  // current X, which already includes the item's left padding and border inset; Y
                  // goes back to the top of the row.
                  point = new Point(checked(checked(checked(point.X + itemWidth) + this.ItemPadding.Right) + this.ItemBorder.GetAbsoluteLocation().X), checked(Location.Y + this.ItemPadding.Top));
                }
              }
            }
          }
        }
        // FirstInitialize is only ever switched on here, never off.
        if (itemDrawn & !this.FirstInitialize)
          this.FirstInitialize = true;
      }
      catch (Exception ex)
      {
        // The VB project error state is set for the report and cleared afterward, so the failure
        // does not stay recorded once it has been shown.
        ProjectData.SetProjectError(ex);
        ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
        ProjectData.ClearProjectError();
      }
    }
  }
}
