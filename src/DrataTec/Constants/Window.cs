/*
 * Holds one top-level window's text, handle, visibility, size, location and class name as get-only
 * values that only the constructor sets, so an entry keeps the values it was built with.
 */
using System;
using System.Drawing;

namespace DrataTec.Constants
{
	/// <summary>
	/// One top-level window as Function.Window.GetWindowList finds it.
	/// </summary>
	internal class Window
	{
		public string Text { get; }
		public IntPtr Handle { get; }
		public bool Visible { get; }
		public Size Size { get; }
		public Point Location { get; }
		public string ClassName { get; }

		public Window(string Text, IntPtr Handle, bool Visible, Size Size, Point Location, string ClassName)
		{
			this.Text = Text;
			this.Handle = Handle;
			this.Visible = Visible;
			this.Size = Size;
			this.Location = Location;
			this.ClassName = ClassName;
		}
	}
}
