/*
 * Reads the project name, password and user from TF0001.dll for a given window handle. Each method
 * has dwDB load the library, passes a buffer of 255 spaces to RetrieveParams along with a constant
 * selecting the value, trims the result and returns it. On any exception it shows a message box
 * and returns an empty string.
 */
using DrataTec.Constants;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using DrataTec.My;
namespace DrataTec.Function
{
	[StandardModule]
	internal sealed class MRetrieveParams
	{
		private const string cProjectName = "DrataTec.Function";

		private const string cClassName = "MRetrieveParams";

		public static string ProjektName(int hwndAccessApp)
		{
			string result;
			try
			{
				string text = "";
				MAllgemein.dwDB.LadeDLL("TF0001.dll");
				// The native side writes into this buffer, so it is sized first. If nothing is
				// written, Trim turns the 255 spaces into an empty string.
				string ptext = Strings.Space(255);
				checked
				{
					// The enum constant is cast to short inside a checked block, so a value
					// outside -32768 to 32767 raises OverflowException, which the catch turns into
					// an empty result.
					short rueckgabe = MAllgemein.RetrieveParams(hwndAccessApp, (short)GRetrieveParams.RetrieveParams_Konstanten.gConRetrieveProjektName, ref ptext);
					ptext = Strings.Trim(ptext);
					text = ptext;
					string result2 = text;
					result = result2;
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "MRetrieveParams", ErrorF.GetCalledMethod("MRetrieveParams", 1), ex, "MELNOLIO-EVRATIX");
				result = "";
				ProjectData.ClearProjectError();
				return result;
			}
			return result;
		}

		public static string GetPassword(int hwndAccessApp)
		{
			string result;
			try
			{
				MAllgemein.dwDB.LadeDLL("TF0001.dll");
				string text = "";
				string ptext = Strings.Space(255);
				checked
				{
					// The sequence matches ProjectName, only with the password selector; the int
					// handle widens to the long that the wrapper expects.
					short rueckgabe = MAllgemein.RetrieveParams(hwndAccessApp, (short)GRetrieveParams.RetrieveParams_Konstanten.gConRetrievePassword, ref ptext);
					text = Strings.Trim(ptext);
					result = text;
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "MRetrieveParams", ErrorF.GetCalledMethod("MRetrieveParams", 1), ex, "MELNOLIO-EVRATIX");
				result = "";
				ProjectData.ClearProjectError();
				return result;
			}
			return result;
		}

		public static string GetUser(int hwndAccessApp)
		{
			string result;
			try
			{
				MAllgemein.dwDB.LadeDLL("TF0001.dll");
				string text = "";
				string ptext = Strings.Space(255);
				checked
				{
					short rueckgabe = MAllgemein.RetrieveParams(hwndAccessApp, (short)GRetrieveParams.RetrieveParams_Konstanten.gConRetrieveUser, ref ptext);
					text = Strings.Trim(ptext);
					result = text;
				}
			}
			catch (System.Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "MRetrieveParams", ErrorF.GetCalledMethod("MRetrieveParams", 1), ex, "MELNOLIO-EVRATIX");
				result = "";
				ProjectData.ClearProjectError();
				return result;
			}
			return result;
		}
	}
}
