/*
 * Simulates a coloured top border on a WebBrowser by placing a separate PictureBox strip in the
 * browser's parent, laid over the browser's top edge. Setting SolidBorder, BorderWide or
 * BorderColor stores the value, raises PropertyChanged and then the matching change event, and
 * calls Invalidate. The OnInvalidated override then adds, recolours, moves and resizes the strip,
 * or takes it out of the parent. Exceptions thrown by event handlers are caught in each raiser and
 * written to the console through ErrorF, so the calling setter still reaches Invalidate.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Controls
{
	class AdvancedWebBrowser : WebBrowser
	{
		/// <summary>
		/// Project and class names passed to ErrorF.Show so that each error report names where it
		/// came from.
		/// </summary>
		private const string cProjectName = "DrataTec.Controls";
		private const string cClassName = "AdvancedWebBrowser";
		

		[ReadOnly(false)]
		[Browsable(true)]
		public new event EventHandler BorderWideChanged;
		[ReadOnly(false)]
		[Browsable(true)]
		public new event EventHandler BorderColorChanged;
		[ReadOnly(false)]
		[Browsable(true)]
		public new event EventHandler PropertyChanged;

		/// <summary>
		/// Raises SolidBorderChanged for any subscribers; a handler exception is recorded with
		/// ProjectData, reported to the console and then cleared instead of being rethrown.
		/// </summary>
		internal void OnSolidBorderChanged(EventArgs e)
		{
			try
			{
				if ((object)SolidBorderChanged != null)
					SolidBorderChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Same pattern as OnSolidBorderChanged, for BorderWideChanged.
		/// </summary>
		internal void OnBorderWideChanged(EventArgs e)
		{
			try
			{
				if ((object)BorderWideChanged != null)
					BorderWideChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		internal void OnBorderColorChanged(EventArgs e)
		{
			try
			{
				if ((object)BorderColorChanged != null)
					BorderColorChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		internal void OnPropertyChanged(EventArgs e)
		{
			try
			{
				if ((object)PropertyChanged != null)
					PropertyChanged(this, e);
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Backing fields; their starting values match the DefaultValue attributes on the
		/// properties, so the designer treats unchanged values as defaults and does not serialize
		/// them.
		/// </summary>
		private Color _BorderColor = Color.LightGray;

		private int _BorderWide = 1;

		private bool _SolidBorder = false;

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(false)]
		[Category("Darstellung")]
		[Description("Bestimmt einen Wert, welches angibt, ob eine benutzerdefinierten Rahmen gezogen werden soll.")]
		public bool SolidBorder
		{
			get { return _SolidBorder; }

			// The field is written before the events fire so that handlers read the new value;
			// there is no equality check, so assigning the current value still raises both events
			// and repaints.
			set
			{
				_SolidBorder = value;
				OnPropertyChanged(null);
				OnSolidBorderChanged(null);
				Invalidate();
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(1)]
		[Category("Darstellung")]
		[Description("Bestimmt die Rahmenbreite.")]
		public int BorderWide
		{
			get { return _BorderWide; }

			// The value becomes the strip's height in OnInvalidated and is not range-checked here.
			set
			{
				_BorderWide = value;
				OnPropertyChanged(null);
				OnBorderWideChanged(null);
				Invalidate();
			}
		}

		[ReadOnly(false)]
		[Browsable(true)]
		[NotifyParentProperty(true)]
		[DefaultValue(typeof(Color), "LightGray")]
		[Category("Darstellung")]
		[Description("Bestimmt die Rahmenfarbe.")]
		public Color BorderColor
		{
			get { return _BorderColor; }
			
			set
			{
				_BorderColor = value;
				OnPropertyChanged(null);
				OnBorderColorChanged(null);
				Invalidate();
			}
		}

		[Browsable(true), ReadOnly(false)]
		public new event EventHandler SolidBorderChanged;

		/// <summary>
		/// Strip that draws the border; it is a child of the browser's parent rather than of the
		/// browser, and it is created once in Initialize and reused.
		/// </summary>
		private PictureBox PictureBox = null;

		public AdvancedWebBrowser() : base()
		{
			try
			{
				Initialize();
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// If creating the strip throws, PictureBox stays null and OnInvalidated skips both of its
		/// branches, because each one checks for null.
		/// </summary>
		private void Initialize()
		{
			try
			{
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				SetStyle(ControlStyles.ResizeRedraw, true);
				SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
				DoubleBuffered = true;
				PictureBox = new PictureBox();
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			try
			{
				base.OnInvalidated(e);

				// The strip is adjusted only while a solid border is wanted and the browser is
				// shown inside a parent. Location is in parent coordinates, so a 300x200 browser
				// at (10,20) gives a strip 300 wide and BorderWide high at (10,20) along its top edge.
				if(PictureBox != null &&
				   SolidBorder && Visible &&
				   Parent != null)
				{
					// Adds the strip only when it is not already in this parent, so repeated
					// invalidations do not add it twice; BringToFront then keeps it above its
					// siblings, the browser included, so it covers the browser's top rows.
					if(PictureBox.Parent != Parent)
					{
						Parent.Controls.Add(PictureBox);
						PictureBox.BringToFront();
					}
					// Colour, position and size are applied again on every qualifying pass, so a
					// new BorderColor or BorderWide shows once Invalidate has run.
					PictureBox.BackColor = BorderColor;
					PictureBox.Location = new Point(Location.X, Location.Y);
					PictureBox.Size = new Size(Size.Width, BorderWide);
				}
				else if(PictureBox != null && PictureBox.Parent != null)
				{
					// Takes the strip out of the parent while no border is wanted.
					PictureBox.Parent.Controls.Remove(PictureBox);
				}
			}
			catch(Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
				ProjectData.ClearProjectError();
			}
		}
	}
}
