/*
 * Supplies the program's info dialog and the vendor contact details. tfAnzeigenInfo opens
 * frmInfoOBRODEX modally, tfInfoAdresse turns an InfoAdresse_Konstanten value into a fixed text,
 * and tfBitteWendenSieSichAn passes its text on to mInfoAdresse.BitteWendenSieSichAn. Each method
 * catches any exception and reports it through ErrorF under this class name. Where a string is
 * expected, the method then returns an empty string, so callers never receive the exception.
 */
using DrataTec.Constants;
using DrataTec.Formulare;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace DrataTec.Function
{
	internal class GTFInfos
	{
		// Fields
		private const string cProjectName = "DrataTec.Function";
		private const string cClassName = "GTFInfos";

		// Constructor
		public GTFInfos()
		{
		}

		// Methods
		public void tfAnzeigenInfo()
		{
			try
			{
				frmInfoOBRODEX frmInfoOBRODEX = new frmInfoOBRODEX();
				// ShowDialog blocks until the form is closed. Errors here go only to the debug
				// console, while the other two methods show a message box.
				frmInfoOBRODEX.ShowDialog();
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				ErrorF.Show(MessageTyp.DebugConsole, "DrataTec.Function", "GTFInfos", ErrorF.GetCalledMethod("GTFInfos", 1), exception, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}


		public string tfInfoAdresse(GTFInfos.InfoAdresse_Konstanten intWelcheInfo)
		{
			try
			{
				// Starts empty, so a value outside the seven enum members falls through the switch
				// and yields an empty string. For example, 0 or an integer cast to 8 does this.
				string text = "";

				switch (intWelcheInfo)
				{
					case InfoAdresse_Konstanten.gconInfoAdresseFirma:
						text = "Beispiel Software GmbH";
						break;
					case InfoAdresse_Konstanten.gconinfoadresseStrasse:
						text = "Musterstraße 1";
						break;
					case InfoAdresse_Konstanten.gconinfoadresseOrt:
						text = "12345 Musterstadt";
						break;
					case InfoAdresse_Konstanten.gconInfoAdresseTelefon:
						text = "01234 / 56789 - 0";
						break;
					case InfoAdresse_Konstanten.gconInfoAdresseFax:
						text = "01234 / 56789 - 11";
						break;
					case InfoAdresse_Konstanten.gconInfoAdresseEMail:
						text = "info@vendor.example";
						break;
					case InfoAdresse_Konstanten.gconInfoAdresseInternet:
						text = "www.vendor.example";
						break;
				}

				return text;
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "GTFInfos", ErrorF.GetCalledMethod("GTFInfos", 1), exception, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}

			return "";
		}

		public string tfBitteWendenSieSichAn(string strText = "")
		{
			try
			{
				// The text is optional and defaults to empty; mInfoAdresse decides what is added
				// to it.
				return mInfoAdresse.BitteWendenSieSichAn(strText);
			}
			catch (Exception exception)
			{
				ProjectData.SetProjectError(exception);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "GTFInfos", ErrorF.GetCalledMethod("GTFInfos", 1), exception, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
			return "";
		}

		// Nested Types
		public enum InfoAdresse_Konstanten
		{
			/// <summary>
			/// Values start at 1, so default(InfoAdresse_Konstanten), which is 0, matches no case
			/// in tfInfoAdresse.
			/// </summary>
			gconInfoAdresseFirma = 1,
			gconinfoadresseStrasse = 2,
			gconinfoadresseOrt = 3,
			gconInfoAdresseTelefon = 4,
			gconInfoAdresseFax = 5,
			gconInfoAdresseEMail = 6,
			gconInfoAdresseInternet = 7
		}
	}
}
