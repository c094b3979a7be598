/*
 * Shows a fixed-size info dialog with contact text over a stretched picture. It closes on the
 * close button or on a double-click on the form, the text or the picture. Load fills in the text
 * and loads the picture from the program folder. The designer makes the close button the cancel
 * button, so Escape goes through cmdSchliessen_Click as well.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmInfoOBRODEX : System.Windows.Forms.Form
	{

		
		#region  Initialisierung 

		public frmInfoOBRODEX() : base()
		{
			DoubleClick += new EventHandler(frmInfoOBRODEX_DoubleClick);
			Load += new EventHandler(frmInfoOBRODEX_Load);
			InitializeComponent();
		}

		#endregion

		#region  Private Variable/Prozedure 

		private const string cProjectName = "DrataTec.Formulare";
		private const string cClassName = "frmInfoOBRODEX";

		#endregion

		#region Ereignisroutinen

		private void cmdSchliessen_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				// Escape reaches this handler too, because the designer makes this button the
				// form's cancel button.
				Close();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		/// <summary>
		/// Every double-click target ends the dialog the same way as the button does.
		/// </summary>
		private void frmInfoOBRODEX_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				Close();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void frmInfoOBRODEX_Load(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				// The contact text is fixed, and its lines are separated by CR LF.
				lblInfo.Text = "Beispiel Software GmbH" + "\r\n" + "Musterweg 1" + "\r\n" + "12345 Musterstadt" + "\r\n" + "\r\n" + "Telefon: 01234 / 56789 - 0" + "\r\n" + "Telefax: 01234 / 56789 - 11" + "\r\n" + "\r\n" + "E-Mail: info@vendor.example" + "\r\n" + "Internet: www.vendor.example";

				// The file name is appended directly to tfProgPfad, so that path must end with a
				// separator. A missing file leaves the picture empty instead of raising an error.
				string Bildname = Function.MAllgemein.dwRP.tfProgPfad + "evratix.png";
				if (System.IO.File.Exists(Bildname))
				imgEVRATIX.Image = System.Drawing.Image.FromFile(Bildname);
            }
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void imgEVRATIX_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				Close();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void lblInfo_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				Close();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		#endregion
	}
}
