/*
 * Shows a semi-transparent gray layer over the lower part of an AdvancedForm, starting 5 pixels
 * below that form's close button. The constructor stores the owner and subscribes to its
 * SizeChanged and Disposed events. OnLoad then moves the window into the owner and positions,
 * sizes and paints it. Painting goes through GetBitmap, which fills a 32-bit ARGB bitmap, and
 * SetBitmap, which hands that bitmap to UpdateLayeredWindow; this relies on the layered style
 * added in CreateParams. Owner resizes repeat the sizing and painting, owner disposal disposes
 * this form, and mouse hit-tests fall through to whatever lies beneath.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using DrataTec.Controls;
using DrataTec.Constants;
using DrataTec.Constants.Native;
using DrataTec.Function;

namespace DrataTec.Formulare
{
    /// <summary>
    /// This borderless form, hidden from the taskbar, gets its visible content from a
    /// layered-window bitmap rather than from normal painting. Most of its methods catch their own
    /// exceptions and hand them to ErrorF.Show instead of rethrowing them.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    internal class frmShadows : System.Windows.Forms.Form
    {
        //Das Formular überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose() ;
                // Removes the handlers that Initialize added, so the owner no longer calls into
                // this disposed form. When disposal comes from OnOwnerDisposed, the owner is
                // itself already disposing.
                if (Owner != null)
                {
                    Owner.SizeChanged -= OnOwnerSizeChanged ;
                    Owner.Disposed -= OnOwnerDisposed ;
                }
            }
            finally
            {
                base.Dispose(disposing) ;
            }
        }

        // Erforderlich für den Windows Form-Designer
        private System.ComponentModel.IContainer components ;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        // Kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShadows));
            this.SuspendLayout() ;
            //
            //frmShadows
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f) ;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font ;
            this.BackColor = System.Drawing.Color.White ;
            this.ClientSize = new System.Drawing.Size(731, 397) ;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None ;
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon") ;
            this.MaximizeBox = false ;
            this.MinimizeBox = false ;
            this.Name = cClassName ;
            this.ShowIcon = false ;
            this.ShowInTaskbar = false ;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide ;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual ;
            this.Text = "frmMainDetails";
            this.ResumeLayout(false) ;
        }
        #region Deklarationen

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmShadows";

        /// <summary>
        /// This property has the same name as Form.Owner, so inside this class Owner means the
        /// value stored here. Setting it does not set the base form's owner relation.
        /// </summary>
        private AdvancedForm _Owner ;
        [Browsable(true), NotifyParentProperty(true), ReadOnly(false)]
        public AdvancedForm Owner
        {
            get
            {
                return this._Owner ;
            }
            set
            {
                this._Owner = value ;
            }
        }
        #endregion

        #region Konstruktor

        /// <summary>
        /// frm must be an AdvancedForm: the cast throws InvalidCastException otherwise, and a null
        /// frm makes the Icon read throw NullReferenceException. Either exception is caught below,
        /// leaving InitializeComponent and Initialize not run.
        /// </summary>
        public frmShadows(Form frm) : base()
        {
            try
            {
                // Owner has to be set before Initialize, because Initialize subscribes to the
                // owner's events only when Owner is non-null.
                this.Owner = (AdvancedForm)frm;
                this.Icon = this.Owner.Icon;

                //Dieser Aufruf ist für den Windows Form-Designer erforderlich.
                this.InitializeComponent();

                //Des Formular initialisieren
                this.Initialize();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                // Constructor errors are reported with MessageTyp.MessageBox, as are OnLoad
                // errors; the other methods use MessageTyp.Console.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #region Initialisieren

        private void Initialize()
        {
            try
            {
                // These styles double-buffer ordinary painting and redraw on resize. The overlay's
                // actual image comes from UpdateLayeredWindow in SetBitmap.
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SetStyle(ControlStyles.EnableNotifyMessage, true);
                SetStyle(ControlStyles.ResizeRedraw, true);
                this.ShowInTaskbar = false;
                this.FormBorderStyle = FormBorderStyle.None;
                this.DoubleBuffered = true;
                this.Name = cClassName;
                this.Text = cClassName;

                if (this.Owner != null)
                {
                    // SizeChanged keeps the overlay's size and bitmap in step with the owner, and
                    // Disposed ends this form's life together with the owner's.
                    this.Owner.SizeChanged += OnOwnerSizeChanged;
                    this.Owner.Disposed += OnOwnerDisposed;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #region Routinen

        /// <summary>
        /// Pushes the bitmap from GetBitmap onto the layered window. Only a Format32bppArgb bitmap
        /// is handled, which is the format that new Bitmap(width, height) produces. A null bitmap,
        /// returned when GetBitmap fails, leaves the window unchanged.
        /// </summary>
        public void SetBitmap()
        {
            try
            {
                using (Bitmap TheBitmap = GetBitmap())
                {
                    if (TheBitmap != null)
                    {
                        switch (TheBitmap.PixelFormat)
                        {
                            case PixelFormat.Format32bppArgb:
                                // The screen DC, obtained from GetDC with a null window, is passed
                                // as the destination DC and also serves as the template for the
                                // memory DC that holds the source bitmap.
                                var ScreenHandle = User32.GetDC(IntPtr.Zero);
                                var MemoryDeviceContext = User32.CreateCompatibleDC(ScreenHandle);
                                var BitmapHandle = IntPtr.Zero;
                                var OldBitmapHandle = IntPtr.Zero;

                                try
                                {
                                    //create a device independant bitmap and select it into our memory device context
                                    BitmapHandle = TheBitmap.GetHbitmap(Color.FromArgb(0));
                                    // The GDI bitmap must be selected into the memory DC so that
                                    // UpdateLayeredWindow can read it. The previously selected
                                    // object is kept so it can be selected back before the bitmap
                                    // is deleted.
                                    OldBitmapHandle = User32.SelectObject(MemoryDeviceContext, BitmapHandle);

                                    //Set the size of the window
                                    var Size = new User32.Size(TheBitmap.Width, TheBitmap.Height);

                                    ////the source of the glow is always at coordinates (0,0) in the memory device context
                                    var SourceLocation = new User32.Point(0, 0);

                                    ////The blend function is set to use per pixel alpha and always use a constant alpha val 
                                    var TopPos = Owner == null ? new User32.Point(0, 0) : new User32.Point(0, Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5);
                                    // TopPos mirrors SetLocation: X is 0 and Y is 5 pixels below
                                    // the owner's close button. For example, a button at Y 8 with
                                    // height 22 gives Y 35.
                                    User32.BLENDFUNCTION Blend;
                                    // Additive blending with SourceconstantAlpha 0xFF lets the
                                    // per-pixel alpha alone decide opacity. The fill alpha of 150
                                    // from GetBitmap therefore shows as about 59 percent opaque.
                                    Blend.BlendOp = (byte)BlendOperation.BlendOperationAdd;
                                    Blend.BlendFlags = 0;
                                    Blend.SourceconstantAlpha = 0xFF;
                                    Blend.AlphaFormat = (byte)BlendFlags.BlendFlagsAlpha;

                                    ////Call UpdateLayeredWindow
                                    User32.UpdateLayeredWindow(Handle, ScreenHandle, ref TopPos, ref Size, MemoryDeviceContext, ref SourceLocation, 0, ref Blend, 2);
                                }
                                finally
                                {
                                    // This cleanup runs even if UpdateLayeredWindow throws. The
                                    // screen DC is released, and the original object is selected
                                    // back so the bitmap is no longer selected when DeleteObject
                                    // frees it. The memory DC is deleted last.
                                    User32.ReleaseDC(IntPtr.Zero, ScreenHandle);

                                    if (BitmapHandle != IntPtr.Zero)
                                    {
                                        if (OldBitmapHandle != IntPtr.Zero)
                                            User32.SelectObject(MemoryDeviceContext, OldBitmapHandle);

                                        User32.DeleteObject(BitmapHandle);
                                    }

                                    User32.DeleteDC(MemoryDeviceContext);
                                }

                                TheBitmap.Dispose();
                                GC.Collect();
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Sizes the bitmap from the owner's outer Size: full width, and height minus the
        /// close-button offset. Without an owner it uses this form's own size. For example, an
        /// 800x600 owner whose button sits at Y 8 with height 22 gives an 800x565 bitmap. A zero or
        /// negative height makes new Bitmap throw ArgumentException, which is caught here and
        /// turned into a null result. The caller owns the returned bitmap.
        /// </summary>
        public Bitmap GetBitmap()
        {
            Bitmap result;
            try
            {
                var Bitmap = Owner == null ? new Bitmap(Size.Width, Size.Height) : new Bitmap(Owner.Size.Width, Owner.Size.Height - (Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5));
                var Graphics = System.Drawing.Graphics.FromImage(Bitmap);

                Graphics.CompositingMode = CompositingMode.SourceOver;
                Graphics.CompositingQuality = CompositingQuality.HighSpeed;
                Graphics.PixelOffsetMode = PixelOffsetMode.Half;
                Graphics.SmoothingMode = SmoothingMode.HighSpeed;
                Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Every pixel gets ARGB 150,150,150,150, giving a uniform semi-transparent gray
                // with no shading or edges.
                Graphics.FillRectangle(new SolidBrush(Color.FromArgb(150, 150, 150, 150)), new Rectangle(0, 0, Bitmap.Size.Width, Bitmap.Size.Height));

                if (Graphics != null)
                {
                    Graphics.Dispose();
                    Graphics = null;
                }

                GC.Collect();

                result = Bitmap;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Reapplies location, size and the extended-style change. The bitmap is not repainted
        /// here, so a size change still needs a later SetBitmap call to show the new size.
        /// </summary>
        public void Draw(Graphics g)
        {
            try
            {
                SetLocation();
                SetSize();

                RemoveFromTaskbar();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Returns true only when Location actually changes. It returns false when there is no
        /// owner, when the computed point already matches, or when an exception is caught.
        /// </summary>
        private bool SetLocation()
        {
            Point point;
            bool result = false;
            try
            {
                if (this.Owner != null)
                {
                    // Y is the close button's bottom edge plus 5; for example, Y 8 plus height 22
                    // plus 5 gives 35.
                    point = new Point(0, Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5);
                    if (Location.X != point.X | Location.Y != point.Y)
                    {
                        Location = point;
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Unlike GetBitmap, this uses the owner's ClientSize. For example, a 784x561 client area
        /// with an offset of 35 gives a 784x526 overlay. Like SetLocation, it returns true only
        /// when the size really changes.
        /// </summary>
        private bool SetSize()
        {
            Size size;
            bool result = false;
            try
            {
                if (this.Owner != null)
                {
                    size = new Size(Owner.ClientSize.Width, Owner.ClientSize.Height - (this.Owner.CloseButton.Location.Y + Owner.CloseButton.Size.Height + 5));
                    if (Size.Width != size.Width | Size.Height != size.Height)
                    {
                        Size = size;
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Reads the extended window style, sets bit 0x80, clears bit 0x40000 and writes the result
        /// back. The ulong arithmetic is truncated to int for SetWindowLong; for example, a style
        /// of 0x40008 becomes 0x88.
        /// </summary>
        private void RemoveFromTaskbar()
        {
            try
            {
                var ExtendedStyle = User32.GetWindowLong(Handle, (int)WindowStyles.GWL_EXSTYLE);
                User32.SetWindowLong(Handle, (int)WindowStyles.GWL_EXSTYLE, (int)((long)((ExtendedStyle | 0x80UL) & ~0x40000UL)));
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        #endregion

        #region Ereignisse

        /// <summary>
        /// A minimized owner is skipped because its shrunken size would give a tiny or negative
        /// overlay height. Otherwise the window is resized first and then repainted from a fresh
        /// bitmap, since a layered window's image does not follow a resize by itself.
        /// </summary>
        private void OnOwnerSizeChanged(object sender, EventArgs e)
        {
            try
            {
                if (Owner.WindowState != FormWindowState.Minimized)
                {
                    SetSize();
                    SetBitmap();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Ties this form's lifetime to the owner's. Dispose in turn unsubscribes from the owner's
        /// events.
        /// </summary>
        private void OnOwnerDisposed(object sender, EventArgs e)
        {
            try
            {
                Dispose();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Answering every WM_NCHITTEST with HTTRANSPARENT passes mouse input to the window beneath
        /// in the same thread, so the overlay never takes clicks. All other messages go to the base
        /// handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case (int)WindowMessages.WM_NCHITTEST:
                        {
                            m.Result = new IntPtr((int)User32.HitControl.HTTRANSPARENT);
                            break;
                        }

                    default:
                        {
                            base.WndProc(ref m);
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        #endregion
        //Erzeugung der Formularparameter
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_LAYERED is added when the window handle is created, and SetBitmap's
                // UpdateLayeredWindow call depends on it. WS_EX_TOOLWINDOW is cleared here, while
                // RemoveFromTaskbar later adjusts the extended style again.
                var CP = base.CreateParams;
                CP.ExStyle = CP.ExStyle | (int)WindowStylesEx.WS_EX_LAYERED;
                CP.ExStyle = CP.ExStyle & ~(int)WindowStylesEx.WS_EX_TOOLWINDOW;
                return CP;
            }
        }

        //Beim Laden des Formulars
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                base.OnLoad(e);
                Text = "EVRATIX Installation";
                if (Owner != null)
                {
                    // After reparenting, Location is relative to the owner's client area, so X
                    // stays 0.
                    User32.SetParent((int)Handle, (int)Owner.Handle);
                    // Location and size are applied after SetParent, so they are measured in the
                    // owner's client coordinates. The bitmap comes last, once the size is final.
                    SetLocation();
                    SetSize();
                    SetBitmap();
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }

}
