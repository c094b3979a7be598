using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Shows the errors that the classes catch: on the console, in a message box or in the
	/// debug output, as the caller's MessageTyp says.
	/// </summary>
	internal static class ErrorF
	{
		// The exception code that Windows gives every exception of the CLR.
		const int cCLRExceptionCode = -532462766;

		public static void Show(MessageTyp typ, string strProjectName, string strClassName, string strMethod, Exception ex, string strTitle = "", params object[] args)
		{
			string strMessage = strProjectName + "." + strClassName + "." + strMethod + ": " + (ex == null ? "" : ex.Message);
			switch (typ)
			{
				case MessageTyp.MessageBox:
					MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				case MessageTyp.DebugConsole:
					Debug.WriteLine((strTitle == "" ? "" : strTitle + ": ") + strMessage + Environment.NewLine + ex);
					break;
				default:
					Console.WriteLine((strTitle == "" ? "" : strTitle + ": ") + strMessage);
					break;
			}
		}

		/// <summary>Shows a message of the caller's own in place of an exception's.</summary>
		public static void Show(MessageTyp typ, string strProjectName, string strClassName, string strMethod, string strText, string strTitle = "")
		{
			Show(typ, strProjectName, strClassName, strMethod, new Exception(strText), strTitle);
		}

		/// <summary>The name of the method that called, skipping nStackFrame frames above it.</summary>
		public static string GetCalledMethod(string strClassName, int nStackFrame = 0)
		{
			var method = new StackFrame(nStackFrame + 1, false).GetMethod();
			return method == null ? strClassName : method.Name;
		}

		/// <summary>The code of the exception being handled; 0 when there is none.</summary>
		public static int ErrorNumber()
		{
			try
			{
				return Marshal.GetExceptionCode();
			}
			catch (Exception)
			{
				// Mono has no GetExceptionCode: a project error set by the catch block is a CLR exception.
				return Information.Err().Number != 0 ? cCLRExceptionCode : 0;
			}
		}
	}
}
