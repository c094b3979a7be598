/*
 * Sets the rendering quality of a Graphics object and builds or paints shapes: rectangles with
 * chosen corners rounded, and triangles pointing toward one side. RoundedRectangle builds the path
 * that FillRoundedRectangle and DrawRoundedRectangle paint and then dispose. A path taken directly
 * from RoundedRectangle belongs to the caller. The painting methods write exceptions to the debug
 * output instead of throwing them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Drawing helpers of the controls: quality settings, rounded rectangles and triangles.
	/// </summary>
	internal static class Graphic
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Graphic";
		const string cTitle = "MELNOLIO-EVRATIX";

		/// <summary>Sets smoothing, interpolation and text rendering of g for the mode.</summary>
		public static void SetDrawSettings(ref Graphics g, GraphicMode mode)
		{
			try
			{
				// Fastest trades quality for speed. FastestQuality antialiases edges but keeps
				// fast pixel offset and compositing. Quality picks the high-quality setting for
				// each property. Any other mode resets all five to their defaults.
				switch (mode)
				{
					case GraphicMode.Fastest:
						g.SmoothingMode = SmoothingMode.HighSpeed;
						g.InterpolationMode = InterpolationMode.NearestNeighbor;
						g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
						g.CompositingQuality = CompositingQuality.HighSpeed;
						g.TextRenderingHint = TextRenderingHint.SystemDefault;
						break;
					case GraphicMode.FastestQuality:
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.InterpolationMode = InterpolationMode.Bilinear;
						g.PixelOffsetMode = PixelOffsetMode.HighSpeed;
						g.CompositingQuality = CompositingQuality.HighSpeed;
						g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
						break;
					case GraphicMode.Quality:
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.InterpolationMode = InterpolationMode.HighQualityBicubic;
						g.PixelOffsetMode = PixelOffsetMode.HighQuality;
						g.CompositingQuality = CompositingQuality.HighQuality;
						g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
						break;
					default:
						g.SmoothingMode = SmoothingMode.Default;
						g.InterpolationMode = InterpolationMode.Default;
						g.PixelOffsetMode = PixelOffsetMode.Default;
						g.CompositingQuality = CompositingQuality.Default;
						g.TextRenderingHint = TextRenderingHint.SystemDefault;
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}

		/// <summary>The outline of rect with the corners of sides rounded to the diameter.</summary>
		public static GraphicsPath RoundedRectangle(Rectangle rect, float diameter, RoundedCornersSides sides = RoundedCornersSides.All)
		{
			var path = new GraphicsPath();
			// The diameter is clamped between 0 and the shorter side. For example, a 100 x 40
			// rectangle with diameter 60 gets d = 40, which makes both short ends fully round.
			float d = Math.Max(0f, Math.Min(diameter, Math.Min(rect.Width, rect.Height)));
			// When there is nothing to round, the plain rectangle is returned.
			if (d <= 0f || sides == RoundedCornersSides.None)
			{
				path.AddRectangle(rect);
				return path;
			}
			// Corners are added clockwise from the top left, each one an arc with a 90-degree
			// sweep in a d x d box at that corner. A corner left sharp gets a zero-length line at
			// its point, so the outline still passes through it.
			if ((sides & RoundedCornersSides.LeftTop) != 0)
				path.AddArc(rect.X, rect.Y, d, d, 180, 90);
			else
				path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
			if ((sides & RoundedCornersSides.RightTop) != 0)
				path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
			else
				path.AddLine(rect.Right, rect.Y, rect.Right, rect.Y);
			if ((sides & RoundedCornersSides.RightBottom) != 0)
				path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
			else
				path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
			if ((sides & RoundedCornersSides.LeftBottom) != 0)
				path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
			else
				path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
			// Closing the figure adds the left edge from the last corner back to the first.
			path.CloseFigure();
			return path;
		}

		public static void FillRoundedRectangle(Graphics g, Rectangle rect, float diameter, Brush brush, RoundedCornersSides sides = RoundedCornersSides.All, bool bAntiAliasing = true)
		{
			try
			{
				SmoothingMode mode = g.SmoothingMode;
				// The caller's smoothing mode is saved and put back, so a normal fill leaves g as
				// it found it.
				g.SmoothingMode = bAntiAliasing ? SmoothingMode.AntiAlias : SmoothingMode.None;
				using (GraphicsPath path = RoundedRectangle(rect, diameter, sides))
				{
					g.FillPath(brush, path);
				}
				g.SmoothingMode = mode;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}

		public static void DrawRoundedRectangle(Graphics g, Rectangle rect, float diameter, Pen pen, RoundedCornersSides sides = RoundedCornersSides.All)
		{
			try
			{
				using (GraphicsPath path = RoundedRectangle(rect, diameter, sides))
				{
					// The outline uses g's current smoothing mode, unlike the fill, which sets its
					// own.
					g.DrawPath(pen, path);
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}

		/// <summary>Fills a triangle in rect whose tip points to side (down by default).</summary>
		public static void FillTriangle(Graphics g, Rectangle rect, Color color, TaskBarSide side = TaskBarSide.Bottom)
		{
			try
			{
				PointF[] points;
				// Dividing by 2f keeps half pixels, so a width of 11 puts the tip 5.5 from the
				// left.
				float midX = rect.X + rect.Width / 2f;
				float midY = rect.Y + rect.Height / 2f;
				switch (side)
				{
					case TaskBarSide.Top:
						points = new[] { new PointF(rect.X, rect.Bottom), new PointF(rect.Right, rect.Bottom), new PointF(midX, rect.Y) };
						break;
					case TaskBarSide.Left:
						points = new[] { new PointF(rect.Right, rect.Y), new PointF(rect.Right, rect.Bottom), new PointF(rect.X, midY) };
						break;
					case TaskBarSide.Right:
						points = new[] { new PointF(rect.X, rect.Y), new PointF(rect.X, rect.Bottom), new PointF(rect.Right, midY) };
						break;
					// For Bottom and any other side, the base is the top edge and the tip is the
					// middle of the bottom edge. For example, rect (0, 0, 10, 6) gives (0, 0),
					// (10, 0), (5, 6).
					default:
						points = new[] { new PointF(rect.X, rect.Y), new PointF(rect.Right, rect.Y), new PointF(midX, rect.Bottom) };
						break;
				}
				// The brush is made for this call and disposed after the fill.
				using (var brush = new SolidBrush(color))
				{
					g.FillPolygon(brush, points);
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
		}
	}
}
