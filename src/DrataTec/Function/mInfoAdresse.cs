/*
 * Builds a contact message: a lead text, which has a default, followed by fixed address, phone and
 * fax lines.
 */
using DrataTec.Constants;
using Microsoft.VisualBasic.CompilerServices;
using System;
using DrataTec.My;
namespace DrataTec.Function
{
	[StandardModule]
	internal sealed class mInfoAdresse
	{
		private const string cProjectName = "DrataTec.Function";

		private const string cClassName = "mInfoAdresse";

		public const string gstrInfoAdresseFirma = "Muster Software GmbH";

		public const string gstrInfoAdresseStrasse = "Musterweg 1";

		public const string gstrInfoAdresseOrt = "12345 Musterstadt";

		public const string gstrInfoAdresseTelefon = "01234 / 56789 - 0";

		public const string gstrInfoAdresseFax = "01234 / 56789 - 11";

		public const string gstrInfoAdresseEMail = "info@muster-software.example";

		public const string gstrInfoAdresseInternet = "www.muster-software.example";

		public static string BitteWendenSieSichAn(string strText = null)
		{
			checked
			{
				string result;
				try
				{
					string text = string.Empty;
					// CompareString treats null as an empty string, so both the default null
					// argument and an empty argument get the standard lead text.
					if (Operators.CompareString(strText, string.Empty, false) == 0)
					{
						strText = "Bitte wenden Sie sich an:";
					}
					// The two CRLF pairs leave a blank line after the lead text, and each
					// following line is indented by three spaces.
					text = strText + "\r\n\r\n   Muster Software GmbH\r\n   Musterweg 1\r\n   12345 Musterstadt\r\n   Tel.: 01234 / 56789 - 0\r\n   Fax: 01234 / 56789 - 11";
					result = text;
				}
				catch (System.Exception ex)
				{
					ProjectData.SetProjectError(ex);
					// Errors here go to the debug console rather than a message box, and the
					// result is an empty string.
					ErrorF.Show(MessageTyp.DebugConsole, "DrataTec.Function", "mInfoAdresse", ErrorF.GetCalledMethod("mInfoAdresse", 1), ex, "MELNOLIO-EVRATIX");
					result = "";
					ProjectData.ClearProjectError();
					return result;
				}
				return result;
			}
		}
	}
}
