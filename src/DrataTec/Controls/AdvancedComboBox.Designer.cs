using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing.Drawing2D;

namespace DrataTec.Controls
{
    internal partial class AdvancedComboBox : Model.IControl
    {
        /// <summary>
        /// Methode die die Liste zeichnet
        /// </summary>
        /// <param name="g">Graphicsklasse der Methode Draw</param>
        /// <param name="Location">Position der gezeichneten ListBox</param>
        /// <param name="Size">Die größe der ListBox</param>
        private void DrawDropDownListStyle(Graphics g, Point Location, Size Size)
        { try
            {
                Image Image = null;
                bool ImageOrTextDone = false;
                Color Arrow_Color = Color.Empty;
                Color ArrowBorder_Color = Color.Empty;
                Color ArrowBack_Color = Color.Empty;
                Color Title_Color = Color.Empty;
                switch (Mode)
                {
                    
                        case  ComboBoxMode.Default:
                                Arrow_Color = ArrowColors.Default;
                                ArrowBorder_Color = ArrowBorderColors.Default;
                                ArrowBack_Color = ArrowBackColors.Default;
                                Title_Color = TextColors.Default;
                        
                        break;
                    case ComboBoxMode.Hover:
                                Arrow_Color = ArrowColors.Hover;
                                ArrowBorder_Color = ArrowBorderColors.Hover;
                                ArrowBack_Color = ArrowBackColors.Hover;
                                Title_Color = TextColors.Hover;
                        break;
                    case ComboBoxMode.Selected:
                                Arrow_Color = ArrowColors.Selected;
                                ArrowBorder_Color = ArrowBorderColors.Selected;
                                ArrowBack_Color = ArrowBackColors.Selected;
                                Title_Color = TextColors.Selected;
                        break;
                    case ComboBoxMode.SelectedHover:
                                Arrow_Color = ArrowColors.SelectedHover;
                                ArrowBorder_Color = ArrowBorderColors.SelectedHover;
                                ArrowBack_Color = ArrowBackColors.SelectedHover;
                                Title_Color = TextColors.SelectedHover;
                        break;
                    case ComboBoxMode.HoverArrow:
                                Arrow_Color = ArrowColors.Hover;
                                ArrowBorder_Color = ArrowBorderColors.Hover;
                                ArrowBack_Color = ArrowBackColors.Hover;
                            Title_Color = TextColors.Default;
                        break;
                }

                if (!string.IsNullOrEmpty(Value))
                {
                    int i;
                    var loopTo = Items.Count - 1;
                    for (i = 0; i <= loopTo; i++)
                    {
                        if (Strings.UCase(Items[i].Text) == Strings.UCase(Value))
                        {
                            Image = Items[i].Image;
                            SelectedIndex = i;
                            ImageOrTextDone = true;
                            break;
                        }
                    }
                }
                if (SelectedIndex > -1)
                    ImageOrTextDone = true;

                g.SmoothingMode = SmoothingMode.AntiAlias;
                switch (ArrowSide)
                {
                    case Constants.BorderSides.Bottom:
                        {
                            if (RoundedCorners)
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(Location.X, Location.Y + Size.Height - 10, Size.Width, 10), RoundedCornersDiamater, draw_brush, Constants.RoundedCornersSides.LeftBottom | Constants.RoundedCornersSides.RightBottom);
                            }
                            else
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    g.FillRectangle(draw_brush, Location.X, Location.Y + Size.Height - 10, Size.Width, 10);
                            }

                            switch (ArrowAlign)
                            {
                                case Constants.BorderSides.Bottom:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + (intArrowButtonWidth / 2d - 2d)), Location.Y + Size.Height - 9), new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + intArrowButtonWidth / 2d + 2d), Location.Y + Size.Height - 5));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + (intArrowButtonWidth / 2d + 2d)), Location.Y + Size.Height - 5), new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + intArrowButtonWidth / 2d + 6d), Location.Y + Size.Height - 9));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Left:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) + 2d), Location.Y + Size.Height - 9), new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) - 2d), Location.Y + Size.Height - 5));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) + 2d), Location.Y + Size.Height - 1), new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) - 2d), Location.Y + Size.Height - 5));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Right:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) - 2d), Location.Y + Size.Height - 9), new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) + 2d), Location.Y + Size.Height - 5));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) - 2d), Location.Y + Size.Height - 1), new Point((int)Math.Round(Location.X + (Size.Width / 2d - 2d) + 2d), Location.Y + Size.Height - 5));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Top:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + (intArrowButtonWidth / 2d - 2d)), Location.Y + Size.Height - 5), new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + intArrowButtonWidth / 2d + 2d), Location.Y + Size.Height - 9));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + (intArrowButtonWidth / 2d + 2d)), Location.Y + Size.Height - 9), new Point((int)Math.Round(Location.X + (Size.Width / 2d - intArrowButtonWidth / 2d) + intArrowButtonWidth / 2d + 6d), Location.Y + Size.Height - 5));
                                        }

                                        break;
                                    }
                            }

                            if (SplitButton)
                                RectangleArrow = new Rectangle(Location.X, Location.Y + Size.Height - 10, Size.Width, 10);
                            Size = new Size(Size.Width, Size.Height - 9);
                            break;
                        }

                    case Constants.BorderSides.Left:
                        {
                            if (RoundedCorners)
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(Location.X, Location.Y, intArrowButtonWidth, Size.Height), RoundedCornersDiamater, draw_brush, Constants.RoundedCornersSides.LeftTop | Constants.RoundedCornersSides.LeftBottom);
                            }
                            else
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    g.FillRectangle(draw_brush, Location.X, Location.Y, intArrowButtonWidth, Size.Height);
                            }

                            switch (ArrowAlign)
                            {
                                case Constants.BorderSides.Bottom:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d - 4d)), (int)Math.Round(Size.Height / 2d - 2d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d), (int)Math.Round(Size.Height / 2d + 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d + 2d), (int)Math.Round(Size.Height / 2d + 2d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d + 6d), (int)Math.Round(Size.Height / 2d - 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Left:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d + 2d)), (int)Math.Round(Size.Height / 2d - 4d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d - 2d), (int)Math.Round(Size.Height / 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d + 2d)), (int)Math.Round(Size.Height / 2d + 4d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d - 2d), (int)Math.Round(Size.Height / 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Right:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d - 2d)), (int)Math.Round(Size.Height / 2d - 4d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d + 2d), (int)Math.Round(Size.Height / 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d - 2d)), (int)Math.Round(Size.Height / 2d + 4d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d + 2d), (int)Math.Round(Size.Height / 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Top:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + (intArrowButtonWidth / 2d - 4d)), (int)Math.Round(Size.Height / 2d + 2d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d), (int)Math.Round(Size.Height / 2d - 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d), (int)Math.Round(Size.Height / 2d - 2d)), new Point((int)Math.Round(Location.X + intArrowButtonWidth / 2d + 4d), (int)Math.Round(Size.Height / 2d + 2d)));
                                        }

                                        break;
                                    }
                            }

                            if (SplitButton)
                                RectangleArrow = new Rectangle(Location.X, Location.Y, intArrowButtonWidth, Size.Height);
                            Location = new Point(Location.X + intArrowButtonWidth + 5, Location.Y);
                            Size = new Size(Size.Width - intArrowButtonWidth - 5, Size.Height);
                            break;
                        }

                    case Constants.BorderSides.Right:
                        {
                            if (RoundedCorners)
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(Location.X + Size.Width - intArrowButtonWidth - 5, Location.Y, intArrowButtonWidth + 5, Size.Height), RoundedCornersDiamater, draw_brush, Constants.RoundedCornersSides.RightTop | Constants.RoundedCornersSides.RightBottom);
                            }
                            else
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    g.FillRectangle(draw_brush, Location.X + Size.Width - intArrowButtonWidth - 5, Location.Y, intArrowButtonWidth + 5, Size.Height);
                            }

                            switch (ArrowAlign)
                            {
                                case Constants.BorderSides.Bottom:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d - 4d) - 5d), (int)Math.Round(Size.Height / 2d - 2d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 5d), (int)Math.Round(Size.Height / 2d + 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 5d), (int)Math.Round(Size.Height / 2d + 2d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d + 4d - 5d), (int)Math.Round(Size.Height / 2d - 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Left:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d + 2d) - 5d), (int)Math.Round(Size.Height / 2d - 4d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 2d - 5d), (int)Math.Round(Size.Height / 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d + 2d) - 5d), (int)Math.Round(Size.Height / 2d + 4d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 2d - 5d), (int)Math.Round(Size.Height / 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Right:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d - 2d) - 5d), (int)Math.Round(Size.Height / 2d - 4d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d + 2d - 5d), (int)Math.Round(Size.Height / 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d - 2d) - 5d), (int)Math.Round(Size.Height / 2d + 4d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d + 2d - 5d), (int)Math.Round(Size.Height / 2d)));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Top:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + (intArrowButtonWidth / 2d - 4d) - 5d), (int)Math.Round(Size.Height / 2d + 2d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 5d), (int)Math.Round(Size.Height / 2d - 2d)));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d - 5d), (int)Math.Round(Size.Height / 2d - 2d)), new Point((int)Math.Round(Location.X + Size.Width - intArrowButtonWidth + intArrowButtonWidth / 2d + 4d - 5d), (int)Math.Round(Size.Height / 2d + 2d)));
                                        }

                                        break;
                                    }
                            }

                            if (SplitButton)
                                RectangleArrow = new Rectangle(Location.X + Size.Width - intArrowButtonWidth, Location.Y, intArrowButtonWidth, Size.Height);
                            Size = new Size(Size.Width - intArrowButtonWidth, Size.Height);
                            break;
                        }

                    case Constants.BorderSides.Top:
                        {
                            if (RoundedCorners)
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    Function.Graphic.FillRoundedRectangle(g, new Rectangle(Location.X, Location.Y, Size.Width, 10), RoundedCornersDiamater, draw_brush, Constants.RoundedCornersSides.LeftTop | Constants.RoundedCornersSides.RightTop);
                            }
                            else
                            {
                                using (SolidBrush draw_brush = new SolidBrush(ArrowBack_Color))
                                    g.FillRectangle(draw_brush, Location.X, Location.Y, Size.Width, 10);
                            }


                            switch (ArrowAlign)
                            {
                                case Constants.BorderSides.Bottom:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d - 4d), Location.Y + 3), new Point((int)Math.Round(Location.X + Size.Width / 2d), Location.Y + 7));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d), Location.Y + 7), new Point((int)Math.Round(Location.X + Size.Width / 2d + 4d), Location.Y + 3));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Left:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d + 2d), Location.Y + 1), new Point((int)Math.Round(Location.X + Size.Width / 2d - 2d), Location.Y + 5));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d + 2d), Location.Y + 9), new Point((int)Math.Round(Location.X + Size.Width / 2d - 2d), Location.Y + 5));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Right:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d - 2d), Location.Y + 1), new Point((int)Math.Round(Location.X + Size.Width / 2d + 2d), Location.Y + 5));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d - 2d), Location.Y + 9), new Point((int)Math.Round(Location.X + Size.Width / 2d + 2d), Location.Y + 5));
                                        }

                                        break;
                                    }
                                case Constants.BorderSides.Top:
                                    {
                                        using (Pen draw_pen = new Pen(Arrow_Color, 2f))
                                        {
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d - 4d), Location.Y + 7), new Point((int)Math.Round(Location.X + Size.Width / 2d), Location.Y + 3));
                                            g.DrawLine(draw_pen, new Point((int)Math.Round(Location.X + Size.Width / 2d), Location.Y + 3), new Point((int)Math.Round(Location.X + Size.Width / 2d + 4d), Location.Y + 7));
                                        }

                                        break;
                                    }
                            }

                            if (SplitButton)
                                RectangleArrow = new Rectangle(Location.X, Location.Y, Size.Width, 10);
                            Location = new Point(Location.X, Location.Y + 10);
                            Size = new Size(Size.Width, Size.Height - 10);
                            break;
                        }
                }

                var Titel_Height = default(int);
                if (ShowTitel)
                {
                    switch (TitleAlign)
                    {
                        case Constants.ButtonTextAlign.Bottom:
                            {
                                Titel_Height = Function.Text.MeasureText(g, TitelText, TitelFont).Height;
                                Size.Height = Size.Height - Titel_Height;
                                Location.Y = Location.Y + Titel_Height;
                                break;
                            }

                        case Constants.ButtonTextAlign.Right:
                            {
                                int TitelWidth = Function.Text.MeasureText(g, TitelText, TitelFont).Width;
                                Size.Width = Size.Width - (TitelWidth - 5);
                                Location.X = Location.X + (TitelWidth + 5);
                                break;
                            }
                    }
                }

                if (!string.IsNullOrEmpty(Value) | SelectedIndex > -1)
                {
                    if (ImageOrTextDone)
                    {
                        if (Image is null)
                        {
                            if (SelectedIndex > -1)
                                Image = Items[SelectedIndex].Image;
                        }

                        if (this.ImageBox is object & Image is object)
                        {
                            if (this.ImageBox.UseAlign == false)
                            {
                                DisableInvalidate = true;
                                this.ImageBox.UseAlign = true;
                            }

                            if (!ReferenceEquals(this.ImageBox.Image, Image))
                            {
                                DisableInvalidate = true;
                                this.ImageBox.Image = Image;
                            }

                            if (this.ImageBox.Location.X != Location.X | this.ImageBox.Location.Y != Location.Y)
                            {
                                DisableInvalidate = true;
                                this.ImageBox.Location = Location;
                            }

                            if (this.ImageBox.ImageChangeSize)
                            {
                                if (this.ImageBox.Size.Width != this.ImageBox.ImageSize.Width + this.ImageBox.Padding.Left + this.ImageBox.Padding.Right | this.ImageBox.Size.Height != Size.Height)
                                {
                                    DisableInvalidate = true;
                                    this.ImageBox.Size = new Size(this.ImageBox.ImageSize.Width + this.ImageBox.Padding.Left + this.ImageBox.Padding.Right, Size.Height);
                                }
                            }
                            else if (this.ImageBox.Size.Width != Image.Width + this.ImageBox.Padding.Left + this.ImageBox.Padding.Right | this.ImageBox.Size.Height != Size.Height)
                            {
                                DisableInvalidate = true;
                                this.ImageBox.Size = new Size(Image.Size.Width + this.ImageBox.Padding.Left + this.ImageBox.Padding.Right, Size.Height);
                            }

                            this.ImageBox.Draw(Title, new Rectangle(this.ImageBox.Location, this.ImageBox.Size), new PaintEventArgs(g, new Rectangle(this.ImageBox.Location, this.ImageBox.Size)));
                            Location = new Point(Location.X + this.ImageBox.Size.Width + 10, Location.Y);
                            Size = new Size(Size.Width - this.ImageBox.Size.Width - 10, Size.Height);
                        }

                        if (ShowText)
                        {
                            if (Title is object)
                            {
                                if (!string.IsNullOrEmpty(Value))
                                {
                                    if (Title.Text != Value)
                                    {
                                        DisableInvalidate = true;
                                        Title.Text = Value;
                                    }
                                }
                                else if (Title.Text != Items[SelectedIndex].Text)
                                {
                                    DisableInvalidate = true;
                                    Title.Text = Items[SelectedIndex].Text;
                                }

                                if (Title.FontColor != Title_Color)
                                {
                                    DisableInvalidate = true;
                                    Title.FontColor = Title_Color;
                                }

                                if (Title.Location.X != Location.X | Title.Location.Y != Location.Y + 3)
                                {
                                    DisableInvalidate = true;
                                    Title.Location = new Point(Location.X, Location.Y + 3);
                                }

                                if (Title.Size.Width != Size.Width | Title.Size.Height != Size.Height)
                                {
                                    DisableInvalidate = true;
                                    Title.Size = new Size(Size.Width, Size.Height);
                                }

                                Title.Draw(Title, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
