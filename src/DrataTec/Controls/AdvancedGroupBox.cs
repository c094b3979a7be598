/*
 * Draws a group box with its own frame: OnPaint fills and outlines a slightly rounded rectangle in
 * BorderColor, starting halfway down the caption height, then paints a background-coloured strip
 * over the top edge and writes the caption into it. Changing BorderColor invalidates the control
 * so the frame is repainted. Exceptions during painting are caught and passed to ErrorF.Show
 * instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Controls
{
	internal class AdvancedGroupBox : GroupBox
	{
		private Color _BorderColor;

		private const string cProjectName = "DrataTec.Controls";
		private const string cClassName = "AdvancedGroupBox";
		private const string cTitle = "Fabrikam-EVRATIX";

		public AdvancedGroupBox()
		{
			_BorderColor = Color.Gainsboro;
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "Gainsboro")]
		[Category("Entwurf")]
		[Description("Bestimmt die Rahmenfarbe des Steuerelementes.")]
		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
				// Forces a repaint so the new border colour appears without waiting for another
				// paint trigger.
				Invalidate();
			}
		}

		private GraphicsPath CreatePath(Rectangle rectBorder, int intRadius)
		{
			return CreatePath(rectBorder.X, rectBorder.Y, rectBorder.Width, rectBorder.Height, intRadius);
		}

		/// <summary>
		/// Builds a closed figure clockwise from the top-left, with a quarter arc in a
		/// diameter-sized square at each corner and straight edges between them. Right and bottom
		/// are x+width and y+height, so the far edges lie on those coordinates, which is why the
		/// caller passes Width - 1. With radius 1 the arc squares are 2x2, so the corners are only
		/// faintly rounded.
		/// </summary>
		private GraphicsPath CreatePath(int x, int y, int width, int height, int radius)
		{
			int right = x + width;
			int bottom = y + height;
			int rightCorner = right - radius;
			int bottomCorner = bottom - radius;
			int leftCorner = x + radius;
			int topCorner = y + radius;
			int diameter = radius * 2;
			int rightDiameter = right - diameter;
			int bottomDiameter = bottom - diameter;

			GraphicsPath gp = new GraphicsPath();
			gp.StartFigure();
			gp.AddArc(x, y, diameter, diameter, 180, 90);
			gp.AddLine(leftCorner, y, rightCorner, y);
			gp.AddArc(rightDiameter, y, diameter, diameter, 270, 90);
			gp.AddLine(right, topCorner, right, bottomCorner);
			gp.AddArc(rightDiameter, bottomDiameter, diameter, diameter, 0, 90);
			gp.AddLine(rightCorner, bottom, leftCorner, bottom);
			gp.AddArc(x, bottomDiameter, diameter, diameter, 90, 90);
			gp.AddLine(x, bottomCorner, x, topCorner);
			gp.CloseFigure();

			return gp;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				Size size = Function.Text.MeasureText(e.Graphics, Text, Font);

				// The top border sits at half the text height, so it runs through the middle of
				// the caption line; a height of 13 gives 6.5, which Math.Round rounds to even,
				// giving 6. The height also subtracts that half and 2 more pixels, keeping the
				// bottom edge inside the client area.
				Rectangle rectangle = new Rectangle(0, (int)Math.Round(size.Height / 2.0), ClientRectangle.Width - 1, (int)Math.Round(ClientRectangle.Height - size.Height / 2.0 - 2.0));
				GraphicsPath graphicsPath = CreatePath(rectangle, 1);
				e.Graphics.FillPath(new SolidBrush(BackColor), graphicsPath);
				e.Graphics.DrawPath(new Pen(BorderColor), graphicsPath);

				// The strip starts 6 pixels in and is 5 pixels wider than the text; it is filled
				// before the text is drawn so the border line behind the caption is hidden.
				Rectangle clipRectangle = ClientRectangle;
				clipRectangle.X += 6;
				clipRectangle.Width = size.Width;
				clipRectangle.Width += 5;
				clipRectangle.Height = size.Height;
				e.Graphics.FillRectangle(new SolidBrush(BackColor), clipRectangle);
				e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), clipRectangle);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
				ProjectData.ClearProjectError();
			}
		}
	}
}
