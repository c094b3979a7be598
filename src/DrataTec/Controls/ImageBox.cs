using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;
using DrawMode = DrataTec.Constants.DrawMode;

namespace DrataTec.Controls
{
    /// <summary>
    /// An image drawn through IControl: background, a Border and the image inside them, at
    /// ImageSize when ImageChangeSize is set and placed by Align when UseAlign is set. With
    /// AllowAnimate an animated image runs its frames. As an own control it paints itself; made
    /// with IsOwnControl false, the owning control calls Draw.
    /// </summary>
    [Designer(typeof(DrataTec.Designer.ControlDesigner))]
    [DesignTimeVisible(true)]
    internal class ImageBox : Model.IControl
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "ImageBox";
        private const string cTitle = "MELNOLIO-EVRATIX";

        private System.Drawing.Image _Image;
        private Size _ImageSize = new Size(16, 16);
        private bool _ImageChangeSize = false;
        private ContentAlignment _Align = ContentAlignment.MiddleCenter;
        private bool _UseAlign = true;
        private bool _AllowAnimate = false;
        /// <summary>
        /// True only while ImageAnimator has Image_FrameChanged registered for _Image.
        /// </summary>
        private bool Animating = false;
        private Border _Border;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EventHandler ImageChangedEvent;

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(null)]
        [Category("Darstellung")]
        [Description("Das angezeigte Bild.")]
        public System.Drawing.Image Image
        {
            get => _Image;

            set
            {
                // The old image is stopped before _Image changes, since StopAnimate unregisters
                // whatever _Image holds. The new one starts only if AllowAnimate is set and it can
                // animate.
                StopAnimate();
                _Image = value;
                StartAnimate();
                OnPropertyChanged(null);
                // Handlers receive null, not EventArgs.Empty, as their EventArgs.
                OnImageChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(Size), "16,16")]
        [Category("Layout")]
        [Description("Die Größe, in der das Bild gezeichnet wird, wenn ImageChangeSize gesetzt ist.")]
        public Size ImageSize
        {
            get => _ImageSize;

            set
            {
                _ImageSize = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Bild in der Größe ImageSize statt in seiner eigenen Größe gezeichnet wird.")]
        public bool ImageChangeSize
        {
            get => _ImageChangeSize;

            set
            {
                _ImageChangeSize = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(typeof(ContentAlignment), "MiddleCenter")]
        [Category("Darstellung")]
        [Description("Bestimmt die Ausrichtung des Bildes.")]
        public ContentAlignment Align
        {
            get => _Align;

            set
            {
                _Align = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(true)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob das Bild nach Align ausgerichtet oder oben links gezeichnet wird.")]
        public bool UseAlign
        {
            get => _UseAlign;

            set
            {
                _UseAlign = value;
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DefaultValue(false)]
        [Category("Verhalten")]
        [Description("Bestimmt, ob ein animiertes Bild abgespielt wird.")]
        public bool AllowAnimate
        {
            get => _AllowAnimate;

            set
            {
                // StopAnimate goes by Animating, not AllowAnimate, so clearing AllowAnimate still
                // stops a running animation.
                StopAnimate();
                _AllowAnimate = value;
                StartAnimate();
                OnPropertyChanged(null);
                Invalidate();
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Darstellung")]
        [Description("Der Rahmen des Steuerelementes.")]
        public Border Border
        {
            get => _Border;
        }

        [ReadOnly(false)]
        [Browsable(true)]
        public event EventHandler ImageChanged
        {
            add { ImageChangedEvent += value; }
            remove { ImageChangedEvent -= value; }
        }

        public ImageBox() : base()
        {
        }

        public ImageBox(bool IsOwnControl) : base(IsOwnControl)
        {
        }

        internal void OnImageChanged(EventArgs e)
        {
            try
            {
                // Copied to a local so the null check and the call use the same delegate.
                EventHandler handler = ImageChangedEvent;
                if (handler is not null)
                    handler(this, e);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// The border is made here, as Initialize runs from the base constructor. The background
        /// starts transparent, so the image lies on what is under it.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                base.Initialize();
                _Border = new Border(false);
                _Border.PropertyChanged += Border_PropertyChanged;
                BackColor = Color.Transparent;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        private void Border_PropertyChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void StartAnimate()
        {
            if (AllowAnimate && _Image is not null && ImageAnimator.CanAnimate(_Image))
            {
                ImageAnimator.Animate(_Image, Image_FrameChanged);
                Animating = true;
            }
        }

        private void StopAnimate()
        {
            // The flag is cleared even when no image is set, so a later StartAnimate begins from a
            // clean state.
            if (Animating && _Image is not null)
                ImageAnimator.StopAnimate(_Image, Image_FrameChanged);

            Animating = false;
        }

        private void Image_FrameChanged(object sender, EventArgs e)
        {
            // This only asks for a repaint; the next frame is chosen in Draw through UpdateFrames.
            Invalidate();
        }

        public override void Draw(object sender, Rectangle Rectangle, PaintEventArgs g)
        {
            Draw(sender, Rectangle, g, Image);
        }

        /// <summary>
        /// Draws at Location and Size into the owner's Graphics.
        /// </summary>
        public void Draw(object sender, Graphics g)
        {
            // Location is used rather than the origin because the drawing goes onto the owner's
            // Graphics.
            var rectangle = new Rectangle(Location, Size);
            Draw(sender, rectangle, new PaintEventArgs(g, rectangle), Image);
        }

        /// <summary>
        /// Draws the background and border, then the given image instead of Image, so an owner
        /// can show another picture per state with one box.
        /// </summary>
        public void Draw(object sender, Rectangle Rectangle, PaintEventArgs g, System.Drawing.Image Image)
        {
            try
            {
                // The background is drawn before the visibility checks. In design mode a hidden
                // box still draws, and an own control without a Parent stops after the background.
                base.Draw(sender, Rectangle, g);
                if (!(Visible || IsDesignMode) || (IsOwnControl && Parent is null))
                    return;

                // An own control draws in its own coordinates from (0,0); otherwise it draws at
                // Location in the owner's coordinates.
                var area = IsOwnControl ? new Rectangle(Point.Empty, Size) : new Rectangle(Location, Size);
                if (Border is not null && Border.Visible)
                {
                    Border.Draw(this, area, g.Graphics, DrawMode.None);
                    Point offset = Border.GetAbsoluteLocation();
                    Size space = Border.GetAbsoluteSize();
                    // The area shrinks by the border's absolute offset and size, so the image is
                    // placed inside the border.
                    area = new Rectangle(area.X + offset.X, area.Y + offset.Y, area.Width - space.Width, area.Height - space.Height);
                }

                area = new Rectangle(area.X + Padding.Left, area.Y + Padding.Top, area.Width - Padding.Horizontal, area.Height - Padding.Vertical);
                // Example: a 20x20 box with Padding 10 on every side leaves a 0x0 area, so no
                // image is drawn.
                if (Image is null || area.Width <= 0 || area.Height <= 0)
                    return;

                // Only the image registered with ImageAnimator is advanced. An image passed in by
                // an owner draws its current frame.
                if (Animating && ReferenceEquals(Image, _Image))
                    ImageAnimator.UpdateFrames(Image);

                // The size is not fitted to the area, so a larger image is drawn beyond the
                // padding and border.
                Size size = ImageChangeSize ? ImageSize : Image.Size;
                var location = area.Location;
                if (UseAlign)
                {
                    int align = (int)Align;
                    // One bit per cell, as in ContentAlignment: 1, 2, 4 top, 16, 32, 64 middle,
                    // 256, 512, 1024 bottom; left, centre, right within each row.
                    int x = (align & 0x111) != 0 ? area.X : (align & 0x222) != 0 ? area.X + (area.Width - size.Width) / 2 : area.Right - size.Width;
                    int y = (align & 0x7) != 0 ? area.Y : (align & 0x70) != 0 ? area.Y + (area.Height - size.Height) / 2 : area.Bottom - size.Height;
                    // Example: area (10,10,100,50), a 16x16 image and MiddleCenter give x = 10 +
                    // (100-16)/2 = 52 and y = 10 + (50-16)/2 = 27.
                    location = new Point(x, y);
                }

                // Drawing into a rectangle scales the image to size, so ImageChangeSize can
                // enlarge or shrink it.
                g.Graphics.DrawImage(Image, new Rectangle(location, size));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // Stopped while disposing so ImageAnimator drops its Image_FrameChanged
                    // handler.
                    StopAnimate();
                    if (_Border is not null)
                    {
                        // Unsubscribed before disposal so the border raises no further repaint for
                        // this box.
                        _Border.PropertyChanged -= Border_PropertyChanged;
                        _Border.Dispose();
                    }
                }

                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
                ProjectData.ClearProjectError();
            }
        }
    }
}
