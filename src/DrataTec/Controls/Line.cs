/*
 * Provides a line control built on IControl that is either a horizontal or a vertical bar whose
 * thickness is Wide. Style and Wide decide the Size: CheckSize forces the thickness dimension to
 * Wide, and switching Style swaps width and height so the length carries over to the new
 * orientation. Setters store the value, raise PropertyChanged and a specific change event, then
 * call Invalidate. DrawBackColor paints with Color in place of a background,
 * ChangePropertyAttribute hides inherited designer properties that do not apply, and Clone copies
 * the line's own properties onto a new instance.
 */
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrataTec.Controls
{
	[Designer(typeof(DrataTec.Designer.LineDesigner))]
	[DesignTimeVisible(true)]
	class Line : IControl
	{
		private const string cProjectName = "DrataTec.Controls";
		private const string cClassName = "Line";
		

		/// <summary>
		/// Forwards to the base Text but is hidden from the property grid and never serialized.
		/// </summary>
		[ReadOnly(false)]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Layout")]
		[Description("Bestimmt dem zugeordneten Text.")]
		public new string Text
		{
			get { return base.Text; }
			
			set { base.Text = value; }
		}

		private bool _DisableInvalidate = false;

		[ReadOnly(true)]
		[Browsable(false)]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Entwurf")]
		[Description("Beschreibt einen Wert, der angibt, ob das Event 'PropertyChanged' aus einem bestimmten Grund nicht ausgelöst werden soll.")]
		public bool DisableInvalidate
		{
			get { return _DisableInvalidate; }
			set { _DisableInvalidate = value; }
		}

		private Color _Color = Color.LightGray;

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "LightGray")]
		[Category("Darstellung")]
		[Description("Bestimmt die Linienfarbe.")]
		public Color Color
		{
			get { return _Color; }

			// No equality check, so assigning the same colour still raises both events; a value of
			// Color.Transparent makes DrawBackColor paint nothing.
			set
			{
				_Color = value;
				OnPropertyChanged(null);
				OnColorChanged(null);
				Invalidate();
			}
		}

		private ScrollBarStyle _Style = ScrollBarStyle.Vertical;
		/// <summary>
		/// The first assignment to Style on an instance only stores the value; only later
		/// assignments that change the orientation resize the control.
		/// </summary>
		private bool FirstStyle = true;

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(ScrollBarStyle), "Vertical")]
		[Category("Darstellung")]
		[Description("Bestimmt den Stil.")]
		public ScrollBarStyle Style
		{
			get { return _Style; }
			
			set
			{
				if(FirstStyle)
					FirstStyle = false;
				else
				{
					if(value != _Style)
					{
						// Swaps the length onto the other axis and makes the thickness Wide; for
						// example, the initial vertical 1x50 with Wide 1 becomes a horizontal
						// 50x1, and switching back gives 1x50 again.
						switch(value)
						{
							case ScrollBarStyle.Horizontal:
								Size = new Size(Size.Height, Wide);
								break;

							case ScrollBarStyle.Vertical:
								Size = new Size(Wide, Size.Width);
								break;
						}
					}
				}
				
				_Style = value;
				OnPropertyChanged(null);
				OnStyleChanged(null);
				Invalidate();
			}
		}

		private int _Wide = 1;

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(1)]
		[Category("Darstellung")]
		[Description("Bestimmt die Linienbreite.")]
		public int Wide
		{
			get { return _Wide; }

			// Size is not changed here; Wide reaches Size only through CheckSize or a Style
			// switch.
			set
			{
				_Wide = value;
				OnPropertyChanged(null);
				OnWideChanged(null);
				Invalidate();
			}
		}

		[ReadOnly(true)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Entwurf")]
		[Description("Bestimmt, ob das Steuerelement als eigenständiges Objekt oder in einem weiteren Steuerelement genutzt werden soll.")]
		public new bool IsOwnControl
		{
			get { return base.IsOwnControl; }

			// Reruns ChangePropertyAttribute because the set of hidden designer properties depends
			// on IsOwnControl; RefreshProperties.All makes the grid read them again.
			set
			{
				base.IsOwnControl = value;
				ChangePropertyAttribute();
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(true)]
		[RefreshProperties(RefreshProperties.All)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[Category("Layout")]
		[Description("Gibt an, ob die Größe des Steuerelementes automatisch an den Inhalt anpasst.")]
		public new bool AutoSize
		{
			get { return base.AutoSize; }

			// Also reruns ChangePropertyAttribute after the base AutoSize has been updated.
			set
			{
				base.AutoSize = value;
				ChangePropertyAttribute();
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		public new event EventHandler WideChanged;
		
		[ReadOnly(false)]
		[Browsable(true)]
		public new event EventHandler ColorChanged;


		/// <summary>
		/// Raises ColorChanged; a handler exception is recorded, written to the console and cleared
		/// rather than rethrown.
		/// </summary>
		internal void OnColorChanged(EventArgs e)
		{
			try
			{
				if((object)ColorChanged != null)
					ColorChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Same pattern as OnColorChanged, for WideChanged.
		/// </summary>
		internal void OnWideChanged(EventArgs e)
		{
			try
			{
				if((object)WideChanged != null)
					WideChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}


		public Line() : base()
		{
			try
			{
				
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		public Line(bool IsOwnControl) : base(IsOwnControl)
		{
			try
			{
				
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Returns a rectangle at the origin that spans the full Size, e.g. {0,0,1,50} for a 1x50
		/// line, or Rectangle.Empty if reading Size fails.
		/// </summary>
		private Rectangle GetClientRectangle()
		{
			try
			{
				Point p = new Point(0, 0);
				Size s = Size;

				return new Rectangle(p, s);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}

			return Rectangle.Empty;
		}

		/// <summary>
		/// Fills the rectangle it is given with the line colour in place of BackColor; with
		/// Transparent, nothing is drawn, so whatever lies below shows through.
		/// </summary>
		public override void DrawBackColor(object sender, Rectangle Rectangle, Graphics g)
		{
			try
			{
				Color col = Color;

				if(col != Color.Transparent)
					g.FillRectangle(new SolidBrush(col), Rectangle);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// After the base check, forces the thickness dimension to Wide; for example, a horizontal
		/// 120x7 with Wide 2 becomes 120x2, and a vertical 1x50 with Wide 3 becomes 3x50.
		/// </summary>
		public override void CheckSize()
		{
			try
			{
				base.CheckSize();
				Size s = new Size();

				switch(Style)
				{
					case ScrollBarStyle.Horizontal:
						s = new Size(Size.Width, Wide);
						break;

					case ScrollBarStyle.Vertical:
						s = new Size(Wide, Size.Height);
						break;
				}

				// Size is assigned only when it actually differs, which avoids a redundant resize
				// and repaint.
				if(s.Width != Size.Width || s.Height != Size.Height)
					Size = s;
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs the base setup, then turns on double-buffered painting and redraw on resize, and
		/// makes the line unable to take focus.
		/// </summary>
		public override void Initialize()
		{
			try
			{
				base.Initialize();

				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
				SetStyle(ControlStyles.EnableNotifyMessage, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.Selectable, false);
				// The starting 1x50 size matches the default vertical Style and the default Wide
				// of 1.
				Size = new Size(1, 50);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The base Clone fills in a fresh Line, and the line-specific values are then copied onto
		/// it; null is returned if any step throws.
		/// </summary>
		public new Line Clone()
		{
			try
			{
				var c = (Line)base.Clone(new Line());

				if(c != null)
				{
					c.Color = Color;
					c.Style = Style;
					c.Wide = Wide;
					c.Name = Name;
				}

				return c;
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}

			return null;
		}

		/// <summary>
		/// Hides inherited properties that have no meaning for a line, such as background, padding
		/// and rounded corners.
		/// </summary>
		public override void ChangePropertyAttribute()
		{
			try
			{
				base.ChangePropertyAttribute();

				Function.DesignTime.SetBrowsable(this, "AutoSize", false);
				Function.DesignTime.SetBrowsable(this, "BackColor", false);
				Function.DesignTime.SetBrowsable(this, "DisableColor", false);
				Function.DesignTime.SetBrowsable(this, "Enabled", false);
				Function.DesignTime.SetBrowsable(this, "MouseClickEnabled", false);
				Function.DesignTime.SetBrowsable(this, "Padding", false);
				Function.DesignTime.SetBrowsable(this, "RoundedCorners", false);
				Function.DesignTime.SetBrowsable(this, "RoundedCornersDiamater", false);
				Function.DesignTime.SetBrowsable(this, "RoundedCornersSides", false);
				Function.DesignTime.SetBrowsable(this, "UseParentBackColor", false);

				// The non-short-circuit & always calls GetParentIsDesignMode; layout and identity
				// properties are hidden only for a line embedded in another control while its
				// parent is in design mode.
				if(!IsOwnControl & GetParentIsDesignMode())
				{
					Function.DesignTime.SetBrowsable(this, "Parent", false);
					Function.DesignTime.SetBrowsable(this, "Name", false);
					Function.DesignTime.SetBrowsable(this, "Size", false);
					Function.DesignTime.SetBrowsable(this, "Location", false);
				}
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
