/*
 * Draws the combo box's loading state into a given area. When LoadingText is not empty, an image
 * box (if present and a loading image exists) is sized and drawn at the left of the area, then the
 * title label gets the loading text and colour and is drawn in the space that remains. Each child
 * property is written only when its value differs, and DisableInvalidate is set before every such
 * write. Any exception is reported to the debug console and not rethrown.
 */
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Drawing;
using System.Windows.Forms;
using Image = System.Drawing.Image;

namespace DrataTec.Controls
{
    internal partial class AdvancedComboBox : IControl
    {
        /// <summary>
        /// Location and Size describe the area to draw into; they are narrowed locally after the
        /// image is drawn and are not stored on the control.
        /// </summary>
        private void DrawLoading(Graphics g, Point Location, Size Size)
        {
            try
            {
                Image LoadingImage = null;
                var LoadingFontColor = this.LoadingFontColor;

                // An empty LoadingText skips all drawing; the VB string comparison also treats a
                // null string as empty.
                if (Operators.CompareString(this.LoadingText, "", false) != 0)
                {
                    LoadingImage = this.LoadingImage;
                    // Without both an image box and a loading image, the title alone is drawn and
                    // keeps the full area width.
                    if (ImageBox != null & LoadingImage != null)
                    {
                        if (!ImageBox.UseAlign)
                        {
                            DisableInvalidate = true;
                            ImageBox.UseAlign = true;
                        }

                        if (!ReferenceEquals(ImageBox.Image, LoadingImage))
                        {
                            DisableInvalidate = true;
                            ImageBox.Image = LoadingImage;
                        }

                        bool obj2 = ImageBox.Location.X != Location.X;
                        bool obj3 = ImageBox.Location.Y != Location.Y;
                        if (obj2 | obj3)
                        {
                            DisableInvalidate = true;
                            ImageBox.Location = Location;
                        }

                        // The box width is the image width plus left and right padding, taken from
                        // ImageSize when ImageChangeSize is set and from the loading image itself
                        // otherwise; the height always matches the area. Example: width 16 with
                        // padding 2 and 2 gives a box 20 wide.
                        if (ImageBox.ImageChangeSize)
                        {
                            bool obj4 = ImageBox.Size.Width != checked(checked(ImageBox.ImageSize.Width + ImageBox.Padding.Left) + ImageBox.Padding.Right);
                            bool obj5 = ImageBox.Size.Height != Size.Height;
                            if (obj4 | obj5)
                            {
                                DisableInvalidate = true;
                                ImageBox.Size = new Size(checked(checked(ImageBox.ImageSize.Width + ImageBox.Padding.Left) + ImageBox.Padding.Right), Size.Height);
                            }
                        }
                        else
                        {
                            bool obj6 = ImageBox.Size.Width != checked(checked(LoadingImage.Width + ImageBox.Padding.Left) + ImageBox.Padding.Right);
                            bool obj7 = ImageBox.Size.Height != Size.Height;
                            if (obj6 | obj7)
                            {
                                DisableInvalidate = true;
                                ImageBox.Size = new Size(checked(checked(LoadingImage.Size.Width + ImageBox.Padding.Left) + ImageBox.Padding.Right), Size.Height);
                            }
                        }

                        ImageBox.Draw(Title, new Rectangle(ImageBox.Location, ImageBox.Size), new PaintEventArgs(g, new Rectangle(ImageBox.Location, ImageBox.Size)));
                        // The title moves right by the box width plus a 10 px gap and shrinks by
                        // the same amount: X 5 with a box 20 wide puts the title at X 35, 30 px
                        // narrower. Checked arithmetic throws on overflow, which lands in the
                        // catch below.
                        Location = new Point(checked(Location.X + ImageBox.Size.Width + 10), Location.Y);
                        Size = new Size(checked(Size.Width - ImageBox.Size.Width - 10), Size.Height);
                    }

                    if (Title != null)
                    {
                        if (Operators.CompareString(Title.Text, LoadingText, false) != 0)
                        {
                            DisableInvalidate = true;
                            Title.Text = LoadingText;
                        }

                        if (Title.FontColor != LoadingFontColor)
                        {
                            DisableInvalidate = true;
                            Title.FontColor = LoadingFontColor;
                        }

                        bool obj8 = Title.Location.X != Location.X;
                        // The title sits 3 px below the area top, but its height is not reduced by
                        // those 3 px.
                        bool obj9 = Title.Location.Y != checked(Location.Y + 3);
                        if (obj8 | obj9)
                        {
                            DisableInvalidate = true;
                            Title.Location = new Point(Location.X, checked(Location.Y + 3));
                        }

                        if (Title.Size.Width != Size.Width | Title.Size.Height != Size.Height)
                        {
                            DisableInvalidate = true;
                            Title.Size = new Size(Size.Width, Size.Height);
                        }

                        // The loading text is forced onto one line and marked with trailing dots.
                        if (!Title.DotAtEnd)
                        {
                            DisableInvalidate = true;
                            Title.DotAtEnd = true;
                        }

                        if (Title.WordWrap)
                        {
                            DisableInvalidate = true;
                            Title.WordWrap = false;
                        }

                        Title.Draw(Title, new Rectangle(Title.Location, Title.Size), new PaintEventArgs(g, new Rectangle(Title.Location, Title.Size)));
                    }
                }
            }
            catch (Exception ex)
            {
                // The project error is set only while the failure is reported, then cleared again.
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
