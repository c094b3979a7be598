/*
 * Static helpers for images and colors. They write a copy of a file with one color made
 * transparent as a PNG, cut a bitmap into an ellipse, resize a bitmap, convert between colors and
 * hex strings, and fetch shell thumbnails as GDI+ bitmaps. Each method catches its own exceptions,
 * reports them through ErrorF.Show (as a message box or on the debug console) and then returns a
 * fallback: false, null, an empty string or a default Color. GenerateThumbnail gets a native
 * bitmap from the shell, wraps it as a WPF BitmapSource and converts that with
 * BitmapSourceToBitmap. BitmapSourceToBitmapV2 does the same conversion by encoding the image in
 * memory.
 */
using System;
using System.IO;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using DrataTec.Constants;
using static DrataTec.Constants.Native.User32;
using static DrataTec.Constants.Native.User32.UnsafeNativeMethods;
using static DrataTec.Constants.Native.User32.SIIGBF;
using static DrataTec.Function.ErrorF;

namespace DrataTec.Function
{
    /// <summary>
    /// Bereitstellen von Modulfuntionen f端r die Grafikbearbeitung
    /// </summary>
    internal class Image
    {
        /// <summary>
        /// Projektbezeichnung
        /// </summary>
        private const string cProjectName = "DrataTec.Function";
        /// <summary>
        /// Klassenbezeichnung
        /// </summary>
        private const string cClassName = "Image";
        /// <summary>
        /// Meldungstitel
        /// </summary>
        private const string cTitle = "MELNOLIO-EVRATIX";

        /// <summary>
        /// Initialisiert die Image-Klasse
        /// </summary>
        public Image()
        {
        }

        /// <summary>
        /// Das Bild bekommt die gew端nschte Transparenz-Farbe
        /// </summary>
        /// <param name="strPath">Zu 端berschreibendes Bild 
        /// Erstellt ZusA?tzlich ein *.Png Bild essentiell zur deren transparentz 
        /// f端r die Ausgabe is Bitmap 端berschreibung irrelevant 
        /// allerdings nachteilig w旦rde es als PNG gespeichert werden</param>
        /// <param name="TransparentColor">Gew端nschte Transparente Farbe</param>
        /// <returns>true wenn die Farbe des Bildes 端berschrieben wurde</returns>
        public static bool MakeTransparent(string strPath,
                                           System.Drawing.Color TransparentColor)
        {
            try
            {
                // A missing file is not treated as an error. Nothing is written, and the method
                // still reaches the return of true below.
                if (File.Exists(strPath))
                {
                    using (var Bitmap = new System.Drawing.Bitmap(strPath))
                    {
                        // Every pixel whose color equals TransparentColor gets alpha 0. Only the
                        // in-memory copy changes here; the result is stored by the Save that
                        // follows.
                        Bitmap.MakeTransparent(TransparentColor);
                        // The PNG goes into the source's folder under the same base name. For
                        // example, C:\img\logo.bmp produces C:\img\logo.png.
                        Bitmap.Save(Path.Combine(Path.GetDirectoryName(strPath), Path.GetFileNameWithoutExtension(strPath) + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as an unreadable image or a failed save, is shown to the user
                // as a message box, and false is returned.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        /// <summary>
        /// Das Bild bekommt die gew端nschte Transparenz-Farbe
        /// </summary>
        /// <param name="strPath">Zu 端berschreibendes Bild 
        /// Erstellt ZusA?tzlich ein *.Png Bild essentiell zur deren transparentz 
        /// f端r die Ausgabe is Bitmap 端berschreibung irrelevant 
        /// allerdings nachteilig w旦rde es als PNG gespeichert werden</param>
        /// <param name="TransparentColor">Gew端nschte Transparente Farbe (Ole)</param>
        /// <returns>true wenn die Farbe des Bildes 端berschrieben wurde</returns>
        public static bool MakeTransparent(string strPath,
                                           int TransparentColor)
        {
            try
            {
                if (File.Exists(strPath))
                {
                    // The target path is built the same way as in the other overload: same folder,
                    // same base name, extension .png.
                    string NewFile = Path.Combine(Path.GetDirectoryName(strPath), Path.GetFileNameWithoutExtension(strPath) + ".png");

                    // An older PNG with that name is removed first. The full-path comparison
                    // ignores case and keeps a .png source from being deleted before it is read.
                    if (File.Exists(NewFile) && !string.Equals(Path.GetFullPath(NewFile), Path.GetFullPath(strPath), StringComparison.OrdinalIgnoreCase))
                    {
                        // A failed delete is ignored. The Save below then either overwrites the
                        // file or throws into the outer catch.
                        try
                        {
                            File.Delete(NewFile);
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // The int is read as an OLE color value with red in the low byte, then green,
                    // then blue. For example, 0x0000FF becomes pure red.
                    System.Drawing.Color clrBackground = System.Drawing.ColorTranslator.FromOle(TransparentColor);

                    using (var Bitmap = new System.Drawing.Bitmap(strPath))
                    {
                        Bitmap.MakeTransparent(clrBackground);
                        Bitmap.Save(NewFile, System.Drawing.Imaging.ImageFormat.Png);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }

        /// <summary>
        /// Schneidet ein Bild in Kreisform aus
        /// </summary>
        /// <param name="SrcBitmap">Bitmap Quellbild</param>
        /// <returns>Kreisf旦rmiges Bild</returns>
        public static System.Drawing.Bitmap CropCircle(System.Drawing.Bitmap SrcBitmap)
        {
            try
            {
                // The destination has the same size and pixel format as the source. With an
                // indexed format, Graphics.FromImage throws, so the call ends in the catch and
                // returns null.
                System.Drawing.Bitmap DstBitmap = new System.Drawing.Bitmap(SrcBitmap.Width, SrcBitmap.Height, SrcBitmap.PixelFormat);

                using (var g = System.Drawing.Graphics.FromImage(DstBitmap))
                {
                    using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        // Clearing to transparent leaves the area outside the ellipse see-through,
                        // but only if the pixel format has an alpha channel.
                        g.Clear(System.Drawing.Color.Transparent);

                        // Graphic.SetDrawSettings takes its argument by ref, so a local copy of
                        // the reference is passed. g is still the object that the using block
                        // disposes.
                        System.Drawing.Graphics Context = g;

                        Graphic.SetDrawSettings(ref Context, GraphicMode.Quality);

                        // A TextureBrush tiles the source from the origin, so each destination
                        // pixel inside the path takes the source pixel at the same position.
                        System.Drawing.Brush ImgBr = new System.Drawing.TextureBrush(SrcBitmap);

                        // The ellipse fills the whole bounding rectangle, so non-square images
                        // give an oval. For example, a 200 by 100 image gives an ellipse 200 wide
                        // and 100 high.
                        gp.AddEllipse(0, 0, SrcBitmap.Width, SrcBitmap.Height);

                        g.FillPath(ImgBr, gp);
                    }
                }

                return DstBitmap;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        /// <summary>
        /// Schneidet ein Bild in Kreisform aus
        /// </summary>
        /// <param name="SrcBitmap">Bitmap Quellbild</param>
        /// <param name="PixelFormat">Zielbildformat</param>
        /// <returns>Kreisf旦rmiges Bild</returns>
        public static System.Drawing.Bitmap CropCircle(System.Drawing.Bitmap SrcBitmap, System.Drawing.Imaging.PixelFormat PixelFormat)
        {
            try
            {
                // This works like the first overload, except that the caller picks the destination
                // pixel format, for example one with alpha for a source that has none.
                System.Drawing.Bitmap DstBitmap = new System.Drawing.Bitmap(SrcBitmap.Width, SrcBitmap.Height, PixelFormat);

                using (var g = System.Drawing.Graphics.FromImage(DstBitmap))
                {
                    using (var gp = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        g.Clear(System.Drawing.Color.Transparent);

                        System.Drawing.Graphics Context = g;

                        Graphic.SetDrawSettings(ref Context, GraphicMode.Quality);

                        System.Drawing.Brush ImgBr = new System.Drawing.TextureBrush(SrcBitmap);

                        gp.AddEllipse(0, 0, SrcBitmap.Width, SrcBitmap.Height);

                        g.FillPath(ImgBr, gp);
                    }
                }

                return DstBitmap;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        /// <summary>
        /// Image Resize
        /// </summary>
        /// <param name="SrcBitmap">Bitmap quelle</param>
        /// <param name="NewSize">Neue Gr旦e des Bitmaps</param>
        /// <returns>Bild in der neuen Gr旦e</returns>
        public static System.Drawing.Bitmap Resize(System.Drawing.Bitmap SrcBitmap, System.Drawing.Size NewSize)
        {
            try
            {
                // The image is stretched to exactly NewSize without keeping the aspect ratio. The
                // new bitmap uses the GDI+ default of 32-bit ARGB.
                var DstBitmap = new System.Drawing.Bitmap(NewSize.Width, NewSize.Height);

                // The output keeps the source's DPI values, so only the pixel dimensions change.
                DstBitmap.SetResolution(SrcBitmap.HorizontalResolution, SrcBitmap.VerticalResolution);

                using (var g = System.Drawing.Graphics.FromImage(DstBitmap))
                {
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    // The explicit width and height make DrawImage scale to the target rectangle,
                    // whatever DPI the source has.
                    g.DrawImage(SrcBitmap, 0, 0, DstBitmap.Width, DstBitmap.Height);
                }

                return DstBitmap;
            }
            catch (Exception ex)
            {
                // Unlike most helpers here, a failure is only written to the debug console before
                // null is returned.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        /// <summary>
        /// .Net Color konvertieren in Hex
        /// </summary>
        /// <param name="c">.Net Color</param>
        /// <returns>Hex-Code im Format #AARRGGBB</returns>
        public static string ColorToHex(System.Drawing.Color c)
        {
            try
            {
                // Alpha comes first and each channel is padded to two uppercase hex digits. For
                // example, opaque orange (A 255, R 255, G 165, B 0) becomes "#FFFFA500".
                return "#" +
                        c.A.ToString("X2") +
                        c.R.ToString("X2") +
                        c.G.ToString("X2") +
                        c.B.ToString("X2");
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }

        /// <summary>
        /// HTML Hex handeln in Color
        /// </summary>
        /// <param name="Hex">HEX-Code welcher konvertiert werden soll</param>
        /// <returns>Konvertierte Farbe</returns>
        public static System.Drawing.Color HexToColor(string Hex)
        {
            try
            {
                // FromHtml accepts HTML forms such as "#RRGGBB", "#RGB" and named colors.
                System.Drawing.Color clrResult = System.Drawing.ColorTranslator.FromHtml(Hex);

                return clrResult;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            // Invalid input ends here. The default Color is equal to Color.Empty, so callers can
            // test IsEmpty.
            return new System.Drawing.Color();
        }

        /// <summary>
        /// Erstellt ein Vorschaubild
        /// </summary>
        /// <param name="FileName">Quelldatei</param>
        /// <param name="Size">Gr旦e des bildes</param>
        /// <returns>Vorschaubild</returns>
        public static System.Drawing.Bitmap GenerateThumbnail(string FileName, System.Drawing.Size Size)
        {
            try
            {
                IShellItem miniCutImg = null;
                IntPtr hbitmap = IntPtr.Zero;
                Guid guid = new Guid("43826d1e-e718-42ee-bc55-a1e261c37bfe");

                // The returned status is not checked. If parsing fails, miniCutImg stays null, and
                // the GetImage call on the next line throws into the catch.
                SHCreateItemFromParsingName(FileName, IntPtr.Zero, guid, out miniCutImg);

                ((IShellItemImageFactory)miniCutImg).GetImage(Size, SIIGBF_RESIZETOFIT, out hbitmap);

                // The native bitmap is copied into a managed BitmapSource. This is why the handle
                // can be released with DeleteObject just below.
                BitmapSource bs = Imaging.CreateBitmapSourceFromHBitmap(hbitmap,
                                                                        IntPtr.Zero,
                                                                        System.Windows.Int32Rect.Empty,
                                                                        BitmapSizeOptions.FromEmptyOptions());

                System.Runtime.InteropServices.Marshal.ReleaseComObject(miniCutImg);
                DeleteObject(hbitmap);

                // A failed conversion yields null from BitmapSourceToBitmap without any message,
                // so this method then returns null as well.
                return BitmapSourceToBitmap(bs);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }

        /// <summary>
        /// Konvertiert ein Hintergrundbild in ein Bitmap
        /// </summary>
        /// <param name="srs">Hintergrundbild</param>
        /// <returns>Konvertiertes Bitmap</returns>
        public static System.Drawing.Bitmap BitmapSourceToBitmap(BitmapSource srs)
        {
            try
            {
                System.Drawing.Bitmap map = null;
                int width = srs.PixelWidth;
                int height = srs.PixelHeight;
                // The row length in bytes is rounded up to a multiple of 4. For 3 pixels at 24
                // bits: (72 + 31) / 32 * 4 = 12 bytes. For 10 pixels at 32 bits: (320 + 31) / 32 *
                // 4 = 40 bytes.
                int stride = (width * srs.Format.BitsPerPixel + 31) / 32 * 4;
                // The buffer holds height * stride bytes, one padded row per scanline.
                byte[] pixels = new byte[height * stride - 1 + 1];

                srs.CopyPixels(pixels, stride, 0);

                lock (pixels)
                {
                    // The unmanaged copy is needed because the Bitmap constructor below takes a
                    // raw pointer. The finally block frees it whether or not the copy succeeds.
                    var ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(pixels.Length);

                    try
                    {
                        System.Runtime.InteropServices.Marshal.Copy(pixels, 0, ptr, pixels.Length);

                        // The temporary Bitmap uses the unmanaged buffer at ptr as its pixel memory,
                        // so map is copied from it before that memory is freed. The pixels are read as
                        // 32-bit premultiplied ARGB, whatever srs.Format is.
                        using (var tmp = new System.Drawing.Bitmap(width,
                                                        height,
                                                        stride,
                                                        System.Drawing.Imaging.PixelFormat.Format32bppPArgb,
                                                        ptr))
                        {
                            // Copying into a new Bitmap gives map its own pixel memory, so it
                            // stays valid after ptr is freed.
                            map = new System.Drawing.Bitmap(tmp);
                        }
                    }
                    finally
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
                    }
                }

                return map;
            }
            catch (Exception)
            {
                // Errors are not reported here. The caller only sees null.
                return null;
            }
        }

        /// <summary>
        /// Konvertiert ein Hintergrundbild in ein Bitmap
        /// </summary>
        /// <param name="srs">Hintergrundbild</param>
        /// <returns>Konvertiertes Bitmap</returns>
        public static System.Drawing.Bitmap BitmapSourceToBitmapV2(BitmapSource srs)
        {
            try
            {
                // The source is encoded as BMP into memory and decoded again by GDI+, which avoids
                // the manual pixel copy and format assumptions of BitmapSourceToBitmap.
                using (MemoryStream ms = new MemoryStream())
                {
                    BitmapEncoder bbe = new BmpBitmapEncoder();

                    bbe.Frames.Add(BitmapFrame.Create(srs));
                    bbe.Save(ms);

                    using (var tmp = new System.Drawing.Bitmap(ms))
                    {
                        // A Bitmap read from a stream needs that stream kept open for its
                        // lifetime. The copy is therefore returned before ms is disposed.
                        return new System.Drawing.Bitmap(tmp);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return null;
        }
    }
}
