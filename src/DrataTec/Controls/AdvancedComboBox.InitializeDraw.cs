/*
 * Builds, paints, clones and tears down a custom-drawn combo box. Initialize sets paint styles and
 * default colors and borders, and creates the title label, the image box and the item list before
 * hooking their change events. Draw paints the base and the border, then works out the padded
 * content area. It then draws either a loading animation or the optional title plus the body for
 * the current DropDownStyle. Dispose removes the mouse, size and color handlers, clears the items
 * and disposes the border set and sub-controls.
 */
using DrataTec.Controls;
using DrataTec.Function;
using DrataTec.Model;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
namespace DrataTec.Controls
{
    partial class AdvancedComboBox : IControl
    {
        /// <summary>
        /// Draw uses Mode to pick the text color; HoverArrow has no color of its own and falls back
        /// to the Default text color.
        /// </summary>
        public enum ComboBoxMode
        {
            Default = 0,
            Hover,
            Selected,
            SelectedHover,
            HoverArrow
        }

        /// <summary>
        /// Every object must be created before its handler is attached further down, because
        /// subscribing to a null member would throw and end setup early.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                base.Initialize();

                // Double buffering with all painting done in WM_PAINT skips the separate
                // background erase, which avoids flicker.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.EnableNotifyMessage, true);
                // ResizeRedraw repaints the whole control on every resize, since the layout
                // depends on the client size.
                SetStyle(ControlStyles.ResizeRedraw, true);
                // With Selectable off, the control does not take focus the way standard selectable
                // controls do.
                SetStyle(ControlStyles.Selectable, false);

                BackColors = new IColor(Color.White, Color.FromArgb(0, 120, 215), Color.FromArgb(0, 84, 153), Color.FromArgb(0, 120, 215));
                Borders = new IBorder();
                ArrowBorderColors = new IColor(Color.Gray, Color.FromArgb(0, 120, 215), Color.FromArgb(0, 84, 153), Color.FromArgb(0, 120, 215));
                ArrowBackColors = new IColor(Color.White, Color.FromArgb(204, 228, 247), Color.FromArgb(204, 228, 247), Color.FromArgb(204, 228, 247));
                ArrowColors = new IColor(Color.Gray, Color.FromArgb(46, 48, 50), Color.FromArgb(82, 87, 90), Color.FromArgb(46, 48, 50));
                TextColors = new IColor(Color.Black, Color.Black, Color.Black, Color.Black);
                ToolTipObj = new ToolTip();

                // Borders are switched on for all four states, each with its own color below.
                Borders.Default.Visible = true;
                Borders.Hover.Visible = true;
                Borders.Selected.Visible = true;
                Borders.SelectedHover.Visible = true;

                Borders.Default.Color = Color.Gray;
                Borders.Hover.Color = Color.FromArgb(0, 120, 215);
                Borders.Selected.Color = Color.FromArgb(0, 84, 153);
                Borders.SelectedHover.Color = Color.FromArgb(0, 120, 215);

                UseParentBackColor = false;
                Size = new Size(50, 20);
                AutoSize = false;
                Title = new AdvancedLabel(false);
                ImageBox = new ImageBox(false);
                // The item list gets a reference to this combo box.
                Items = new Components.AdvancedComboBoxItemsImageList(this);

                // Dispose detaches the mouse, size and color handlers attached here.
                Items.ListChanged += Items_ListChanged;
                Items.PropertyChanged += Items_PropertyChanged;
                MouseMove += AdvancedComboBox_MouseMove;
                MouseClick += AdvancedComboBox_MouseClicked;
                MouseLeave += AdvancedComboBox_MouseLeave;
                BackColors.PropertyChanged += BackColors_PropertyChanged;
                Borders.PropertyChanged += Borders_PropertyChanged;
                ArrowBorderColors.PropertyChanged += ArrowBorderColors_PropertyChanged;
                ArrowBackColors.PropertyChanged += ArrowBackColors_PropertyChanged;
                ArrowColors.PropertyChanged += ArrowColors_PropertyChanged;
                TextColors.PropertyChanged += TextColors_PropertyChanged;
                SizeChanged += AdvancedComboBox_SizeChanged;

                if (Title != null)
                {
                    Title.Border.Visible = false;
                    Title.Visible = true;
                    Title.AutoSize = false;
                    Title.Align = ContentAlignment.MiddleLeft;
                    Title.MultiLine = false;
                    Title.DotAtEnd = true;
                    Title.PropertyChanged += Title_PropertyChanged;
                    // Property names handed to the title label's RemoveDesignerProperties.
                    Title.RemoveDesignerProperties = new string[] { "BackColor", "Border", "DisableColor", "FontColor", "LineColor", "MouseClickEnabled", "RoundedCorners", "RoundedCornersDiamater", "RoundedCornersSides", "Tag", "Text", "Visible" };
                }

                if (ImageBox != null)
                {
                    ImageBox.UseAlign = true;
                    ImageBox.Border.Visible = false;
                    ImageBox.Visible = true;
                    ImageBox.AutoSize = false;
                    ImageBox.Align = ContentAlignment.MiddleCenter;
                    ImageBox.PropertyChanged += ImageBox_PropertyChanged;
                    ImageBox.RemoveDesignerProperties = new string[] { "BackColor", "AllowAnimate", "Border", "DesignAnimationStop", "DisableColor", "Image", "RoundedCorners", "RoundedCornersDiamater", "RoundedCornersSides", "MouseClickEnabled", "Tag", "UseAlign", "Visible" };
                }
            }
            catch (Exception ex)
            {
                // The exception is reported, not rethrown, so the control keeps whatever was set
                // before the failing step.
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Hides the base Clone and returns a typed copy, or null if copying throws.
        /// </summary>
        public new AdvancedComboBox Clone()
        {
            try
            {
                // The base copies this control's state into a freshly constructed instance; Name
                // is then set on its own.
                AdvancedComboBox Obj = (AdvancedComboBox)base.Clone(new AdvancedComboBox());
                if (Obj != null) Obj.Name = Name;
                return Obj;
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        /// <summary>
        /// Any exception is reported in a message box, and the paint pass ends at that point.
        /// </summary>
        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            try
            {
                // Base drawing and the border come first, so the title and body are painted on top
                // of them.
                base.Draw(sender, Rectangle, g);
                DrawBorder(sender, Rectangle, g.Graphics);

                Rectangle = g.ClipRectangle;
                // The content area is the client rectangle shrunk by Padding.
                Rectangle ClientRectangle = GetClientRectangle();
                Size Size = ClientRectangle.Size;

                ClientRectangle = GetClientRectangle();
                Point Location = ClientRectangle.Location;
                // Example: a 50x20 client area with Padding 2 on every side gives a 46x16 area
                // starting 2 pixels right and down from the client origin.
                Size = new Size(Size.Width - Padding.Left - Padding.Right, Size.Height - Padding.Top - Padding.Bottom);
                Location = new Point(Location.X + Padding.Left, Location.Y + Padding.Top);

                // Offset des Parent berücksichtigen
                if (!IsOwnControl & Parent == null) Location = new Point(this.Location.X + Location.X, this.Location.Y + Location.Y);

                // Lade-Animation
                if (ShowLoading) DrawLoading(g.Graphics, Location, Size);
                else
                {
                    // Titel
                    if (ShowTitel)
                    {
                        // The measured height is only used to center the title vertically in the
                        // non-Bottom branch.
                        Size TextSize = Function.Text.MeasureText(g.Graphics, TitelText, TitelFont);
                        Color FontColor = default(Color);

                        // An unlisted Mode value leaves FontColor at default(Color).
                        switch (Mode)
                        {
                            case ComboBoxMode.Default:
                                {
                                    FontColor = TextColors.Default;
                                    break;
                                }

                            case ComboBoxMode.Hover:
                                {
                                    FontColor = TextColors.Hover;
                                    break;
                                }

                            case ComboBoxMode.Selected:
                                {
                                    FontColor = TextColors.Selected;
                                    break;
                                }

                            case ComboBoxMode.SelectedHover:
                                {
                                    FontColor = TextColors.SelectedHover;
                                    break;
                                }

                            case ComboBoxMode.HoverArrow:
                                {
                                    FontColor = TextColors.Default;
                                    break;
                                }
                        }

                        // ClearType grid fitting is set on the shared Graphics before the title is
                        // drawn, so later text drawing in this pass inherits it.
                        g.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                        // With Bottom alignment the title is drawn at the top-left of the content
                        // area, with no vertical centering.
                        if (TitleAlign == Constants.ButtonTextAlign.Bottom)
                        {
                            using (var brush = new SolidBrush(FontColor))
                            {
                                g.Graphics.DrawString(TitelText, TitelFont, brush, new Point(Location.X, Location.Y));
                            }
                        }
                        else
                        {
                            using (var brush = new SolidBrush(FontColor))
                            {
                                // Centers the text and shifts it 2 pixels down. Example:
                                // Location.Y 3, height 16 and text height 12 give 3 + 2 + (8 - 6)
                                // = 7.
                                g.Graphics.DrawString(TitelText, TitelFont, brush, new Point(Location.X, (int)Math.Round(Location.Y + 2 + (Size.Height / 2d - TextSize.Height / 2d))));
                            }
                        }
                    }

                    // Combobox Style
                    switch (DropDownStyle)
                    {
                        // Only these three styles have a body renderer; any other DropDownStyle
                        // value leaves just the base, the border and the title.
                        case Constants.ComboBoxStyle.DropDownList:
                            {
                                DrawDropDownListStyle(g.Graphics, Location, Size);
                                break;
                            }

                        case Constants.ComboBoxStyle.DropDownListDescription:
                            {
                                DrawDropDownListDescriptionStyle(g.Graphics, Location, Size);
                                break;
                            }

                        case Constants.ComboBoxStyle.DropDownListCustomText:
                            {
                                DrawDropDownListCustomTextStyle(g.Graphics, Location, Size);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }

        /// <summary>
        /// Base disposal runs first, then the handlers are removed; a failure is reported in a
        /// message box and stops the remaining steps.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);

                MouseMove -= AdvancedComboBox_MouseMove;
                MouseLeave -= AdvancedComboBox_MouseLeave;
                MouseClick -= AdvancedComboBox_MouseClicked;
                SizeChanged -= AdvancedComboBox_SizeChanged;

                // Items is dereferenced without a null check, unlike the members below.
                Items.Clear();

                // Borders is the only color or border set that is disposed as well as unhooked.
                if (Borders != null) { Borders.PropertyChanged -= Borders_PropertyChanged; Borders.Dispose(); }
                if (BackColors != null) BackColors.PropertyChanged -= BackColors_PropertyChanged;
                if (ArrowBorderColors != null) ArrowBorderColors.PropertyChanged -= ArrowBorderColors_PropertyChanged;
                if (ArrowBackColors != null) ArrowBackColors.PropertyChanged -= ArrowBackColors_PropertyChanged;
                if (ArrowColors != null) ArrowColors.PropertyChanged -= ArrowColors_PropertyChanged;
                if (TextColors != null) TextColors.PropertyChanged -= TextColors_PropertyChanged;

                if (Title != null) Title.Dispose();
                if (ImageBox != null) ImageBox.Dispose();
            }
            catch (Exception ex)
            {
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
        }
    }
}
