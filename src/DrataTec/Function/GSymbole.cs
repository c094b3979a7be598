/*
 * Shows the modal symbol selection dialog and returns the value it leaves in blkWahl as a string.
 * The first overload works on a connection the caller already holds and leaves it open. The other
 * two open a shared project connection through dwDB.OpenDBShared, run the dialog on it and close
 * the connection afterwards; the last of them also hands a flag to the form first. Every overload
 * catches any exception, reports it in a message box through ErrorF.Show and returns an empty
 * string.
 */
using ADODB;
using DrataTec.Constants;
using DrataTec.Formulare;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using DrataTec.My;
namespace DrataTec.Function
{
	internal class gSymbole
	{
		private const string cProjectName = "DrataTec.Function";

		private const string cClassName = "GSymbole";

		public gSymbole()
		{
		}

		/// <summary>
		/// The caller owns mConn, and this overload neither opens nor closes it. ShowDialog blocks
		/// until the form closes, so blkWahl is read only after the user has finished with the
		/// dialog.
		/// </summary>
		public string gSymbolAuswahl(Connection mConn, string strSymbol, int lngHwndGBS)
		{
			checked
			{
				string result;
				try
				{
					frmSymbol frmSymbol = new frmSymbol();
					frmSymbol.SymbolAuswahl(mConn, strSymbol, lngHwndGBS);
					frmSymbol.ShowDialog();
					string blkWahl = frmSymbol.blkWahl;
					result = blkWahl;
				}
				catch (System.Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "GSymbole", ErrorF.GetCalledMethod("GSymbole", 1), ex, "MELNOLIO-EVRATIX");
					result = "";
					ProjectData.ClearProjectError();
					return result;
				}
				return result;
			}
		}

		public string gSymbolAuswahl(string strProjekt, string strUser, string strPass, string strMDA, string strSymbol, int lngHwndGBS)
		{
			checked
			{
				string result;
				try
				{
					frmSymbol frmSymbol = new frmSymbol();
					ADODB.Connection dbProjekt = null;
					string text = "";
					// When OpenDBShared returns false, no dialog appears and the method returns
					// the empty text set just above.
					if (MAllgemein.dwDB.OpenDBShared(ref dbProjekt, strProjekt, strUser, strPass, strMDA, ""))
					{
						frmSymbol.SymbolAuswahl(dbProjekt, strSymbol, lngHwndGBS);
						frmSymbol.ShowDialog();
						text = frmSymbol.blkWahl;
						dbProjekt.Close();
						dbProjekt = null;
					}
					string result2 = text;
					result = result2;
				}
				catch (System.Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "GSymbole", ErrorF.GetCalledMethod("GSymbole", 1), ex, "MELNOLIO-EVRATIX");
					result = "";
					ProjectData.ClearProjectError();
					return result;
				}
				return result;
			}
		}

		public string gSymbolAuswahl(string strProjekt, string strUser, string strPass, string strMDA, string strSymbol, int lngHwndGBS, bool bGBS)
		{
			checked
			{
				string result;
				try
				{
					frmSymbol frmSymbol = new frmSymbol();
					ADODB.Connection dbProjekt = null;
					string text = "";
					if (MAllgemein.dwDB.OpenDBShared(ref dbProjekt, strProjekt, strUser, strPass, strMDA, ""))
					{
						// The flag is assigned before SymbolAuswahl runs, so it is already set
						// while the form is being prepared.
						frmSymbol.bPruefGBS = bGBS;
						frmSymbol.SymbolAuswahl(dbProjekt, strSymbol, lngHwndGBS);
						frmSymbol.ShowDialog();
						text = frmSymbol.blkWahl;
						dbProjekt.Close();
						dbProjekt = null;
					}
					string result2 = text;
					result = result2;
				}
				catch (System.Exception ex)
				{
					ProjectData.SetProjectError(ex);
					ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "GSymbole", ErrorF.GetCalledMethod("GSymbole", 1), ex, "MELNOLIO-EVRATIX");
					result = "";
					ProjectData.ClearProjectError();
					return result;
				}
				return result;
			}
		}
	}
}
