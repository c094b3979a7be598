/*
 * Wraps a raw window handle as an IWin32Window so that Windows Forms calls that take an owner
 * window can accept it.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;



namespace DrataTec.Components
{
	internal class WindowWrapper : IWin32Window
	{
		public WindowWrapper(IntPtr Handle)
		{
			try
			{
				this._hwnd = Handle;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Components", "WindowWrapper", ErrorF.GetCalledMethod("WindowWrapper", 1), ex, "MELNOLIO-EVRATIX", Array.Empty<object>());
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// An explicit implementation: Handle can be reached only through an IWin32Window
		/// reference, and it returns the pointer stored at construction.
		/// </summary>
		IntPtr IWin32Window.Handle
		{
			get
			{
				return this._hwnd;
			}
		}

		private IntPtr _hwnd;

		private const string cProjectName = "DrataTec.Components";

		private const string cClassName = "WindowWrapper";
	}
}
