/*
 * Provides the dialogs and database lookups that surround a project: logging in, choosing a
 * project, simple input boxes, path and file pickers, and queries against the project registry
 * database and against single project databases. The login methods copy the credentials that their
 * dialog leaves in shared MAllgemein state into gUser, gPassword and gMDA and into
 * MAllgemein.Session. Every database method opens its connection with those three values, so a
 * login or a filled Session must come before any query. The project-selection methods fill the
 * gProjekt fields from the chosen list entry, and gSchadenstabelle later builds the project's
 * database path from them. Each method apart from the constructor catches its own exceptions,
 * reports them through ErrorF.Show, and returns a fallback value such as "", 0, -1, false, null or
 * "Fehler".
 */
namespace DrataTec.Function;

using ADODB;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Formulare;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using File = System.IO.File;

/// <summary>
/// Credentials and the chosen project live in instance fields, so login, project selection and the
/// later queries have to run on the same instance to see each other's results.
/// </summary>
internal class TFProjekte
{
	/// <summary>
	/// Scratch record that FuellenCollection overwrites field by field for each registry row before
	/// adding it to MAllgemein.Projekte.
	/// </summary>
	private MAllgemein.Projekt lProjekt;

	/// <summary>
	/// User name passed to every OpenDBShared call; set by a successful login or, when still empty,
	/// taken from MAllgemein.Session by FuellenCollection.
	/// </summary>
	public string gUser;

	/// <summary>
	/// Password that goes with gUser; it is set in the same places and at the same time as gUser.
	/// </summary>
	public string gPassword;

	/// <summary>
	/// Passed to OpenDBShared as the fifth argument and mirrored into Session.Arbeitsgruppendatei
	/// after login.
	/// </summary>
	public string gMDA;

	/// <summary>
	/// Name of the chosen project; gSchadenstabelle appends ".mdb" to gProjektPfad plus this name
	/// to find the project database.
	/// </summary>
	public string gProjektName;

	/// <summary>
	/// Long project name, copied from the selected entry's NameLang.
	/// </summary>
	public string gProjektBez;

	/// <summary>
	/// Project ID of the selection, converted to text.
	/// </summary>
	public string gProjektNr;

	public string gProjektPW;

	/// <summary>
	/// Folder of the chosen project, copied from NurPath; it is joined directly with gProjektName,
	/// so it needs its own trailing separator.
	/// </summary>
	public string gProjektPfad;

	private Form frmPWParent;

	private frmPopupMessage frmNotify;

	/// <summary>
	/// Same values as the literal strings passed to ErrorF.Show in every catch block.
	/// </summary>
	private const string cProjectName = "DrataTec.Function";

	private const string cClassName = "TFProjekte";

	/// <summary>
	/// Every string starts empty rather than null, because FuellenCollection compares gUser with ""
	/// to decide whether to fall back to the Session credentials.
	/// </summary>
	public TFProjekte()
	{
		lProjekt = default(MAllgemein.Projekt);
		gUser = "";
		gPassword = "";
		gMDA = "";
		gProjektName = "";
		gProjektBez = "";
		gProjektNr = "";
		gProjektPW = "";
		gProjektPfad = "";
	}

	/// <summary>
	/// Shows a non-modal popup owned by owner, with the given colours, font, corner style and
	/// display time, and keeps at most one popup per instance.
	/// </summary>
	public void ShowNotification(IWin32Window owner, Color BackColor, string Message, Font Font, Color FontColor, bool RoundedCorners, long Timer)
	{
		try
		{
			// Any earlier popup is closed if it is still visible and then dropped, so repeated
			// calls replace the message instead of stacking popups.
			if (frmNotify != null)
			{
				if (frmNotify.Visible)
				{
					frmNotify.Close();
				}
				frmNotify = null;
			}
			// The owner is cast to Form; an owner that is not a Form raises InvalidCastException,
			// which lands in the catch block, and no popup is shown.
			frmNotify = new frmPopupMessage((Form)owner);
			frmNotify.BackColor = BackColor;
			frmNotify.Message = Message;
			frmNotify.Font = Font;
			frmNotify.ForeColor = FontColor;
			frmNotify.RoundedCorners = RoundedCorners;
			// The checked cast rejects values outside the int range: for example, a Timer of
			// 3000000000 throws OverflowException, the error is reported, and the popup is created
			// but never shown.
			frmNotify.Timer = checked((int)Timer);
			frmNotify.Show(owner);
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
	}

	/// <summary>
	/// Modal text prompt that always allows alphanumeric input and returns the text the dialog
	/// leaves in ReturnText, or "" if anything throws.
	/// </summary>
	public string TFInputBox(string Content, string Header, string DefaultText = "", bool PasswordChar = false, int X = -1, int Y = -1)
	{
		try
		{
			string result = "";
			using (frmInputBox frmInputBox = new frmInputBox())
			{
				frmInputBox.Header = Header;
				frmInputBox.Content = Content;
				frmInputBox.PasswordChar = PasswordChar;
				frmInputBox.DefaultText = DefaultText;
				frmInputBox.Alphanumeric = true;
				// Only the pair (-1, -1) means "centre on screen"; if just one coordinate is -1,
				// for example X = -1 and Y = 200, the form is still placed at the point (-1, 200).
				if (X == -1 && Y == -1)
				{
					frmInputBox.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					frmInputBox.Location = new Point(X, Y);
				}
				// ShowDialog blocks until the user closes the box; ReturnText is read before the
				// using block disposes the form.
				frmInputBox.ShowDialog();
				result = frmInputBox.ReturnText;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		// Reached only after an exception has been reported, so the caller cannot tell an error
		// from an empty entry.
		return "";
	}

	/// <summary>
	/// Same prompt as TFInputBox, but it shows ListEntry as a list of choices and can be owned by a
	/// window; it returns the chosen or typed text from ReturnText.
	/// </summary>
	public string TFInputList(IWin32Window handle, string Content, string Header, List<AdvancedComboBoxItemImage> ListEntry, int X = -1, int Y = -1)
	{
		try
		{
			string result = "";
			using (frmInputBox frmInputBox = new frmInputBox())
			{
				frmInputBox.Header = Header;
				frmInputBox.Content = Content;
				frmInputBox.ShowList = true;
				frmInputBox.Alphanumeric = true;
				frmInputBox.ListEntry = ListEntry;
				if (X == -1 && Y == -1)
				{
					frmInputBox.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					frmInputBox.Location = new Point(X, Y);
				}
				// Without an owner handle, TopMost keeps the ownerless modal box from disappearing
				// behind other windows.
				if (handle != null)
				{
					frmInputBox.ShowDialog(handle);
				}
				else
				{
					frmInputBox.TopMost = true;
					frmInputBox.ShowDialog();
				}
				result = frmInputBox.ReturnText;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// Overload that lets the caller decide whether input is limited to alphanumeric text instead
	/// of forcing it on.
	/// </summary>
	public string TFInputBox(string Content, string Header, bool Alphanumeric, string DefaultText = "", bool PasswordChar = false, int X = -1, int Y = -1)
	{
		try
		{
			string result = "";
			using (frmInputBox frmInputBox = new frmInputBox())
			{
				frmInputBox.Header = Header;
				frmInputBox.Content = Content;
				frmInputBox.PasswordChar = PasswordChar;
				frmInputBox.DefaultText = DefaultText;
				frmInputBox.Alphanumeric = Alphanumeric;
				if (X == -1 && Y == -1)
				{
					frmInputBox.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					frmInputBox.Location = new Point(X, Y);
				}
				frmInputBox.ShowDialog();
				result = frmInputBox.ReturnText;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// Like the Alphanumeric overload, with an extra Warning text passed to the dialog; the
	/// positioning and return rules are the same.
	/// </summary>
	public string TFInputBox(string Content, string Header, string Warning, bool Alphanumeric, string DefaultText = "", bool PasswordChar = false, int X = -1, int Y = -1)
	{
		try
		{
			string result = "";
			using (frmInputBox frmInputBox = new frmInputBox())
			{
				frmInputBox.Header = Header;
				frmInputBox.Content = Content;
				frmInputBox.PasswordChar = PasswordChar;
				frmInputBox.DefaultText = DefaultText;
				frmInputBox.Alphanumeric = Alphanumeric;
				frmInputBox.Warning = Warning;
				if (X == -1 && Y == -1)
				{
					frmInputBox.StartPosition = FormStartPosition.CenterScreen;
				}
				else
				{
					frmInputBox.Location = new Point(X, Y);
				}
				frmInputBox.ShowDialog();
				result = frmInputBox.ReturnText;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// Counts the rows in TIFF_PROJEKT of the registry database named by dwRP.tfTIFFDatei, and
	/// returns 0 when the file is missing, the open or query fails, or the table is empty.
	/// </summary>
	public int AnzahlProjekte()
	{
		try
		{
			Recordset rs = null;
			Connection cnn = null;
			string StrSQL = "";
			string tfTIFFDatei = MAllgemein.dwRP.tfTIFFDatei;
			int result = 0;
			// Short-circuit order matters: the connection is opened only for an existing file, and
			// cnn.Close below runs only when the open reported success.
			if (File.Exists(tfTIFFDatei) && MAllgemein.dwDB.OpenDBShared(ref cnn, tfTIFFDatei, gUser, gPassword, gMDA))
			{
				StrSQL = "SELECT PNR FROM TIFF_PROJEKT";
				if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, StrSQL))
				{
					if (!rs.EOF)
					{
						// The cursor is moved to the last row before RecordCount is read, so the
						// count is taken after the whole result set has been walked; an empty set
						// skips this and leaves the result at 0.
						rs.MoveLast();
						result = rs.RecordCount;
					}
					rs.Close();
					rs = null;
				}
				cnn.Close();
				cnn = null;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return 0;
	}

	/// <summary>
	/// Shows the password prompt set up with the expected password and the case rule, and returns
	/// the dialog's PWKorrekt flag once it closes; false on an exception.
	/// </summary>
	public bool GetPW(string Password, bool CaseSensitive = false)
	{
		try
		{
			frmPWDlgPass frmPWDlgPass = new frmPWDlgPass();
			frmPWDlgPass.Init(Password, CaseSensitive);
			frmPWDlgPass.ShowDialog();
			return frmPWDlgPass.PWKorrekt;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Returns 1 when the project's HSTE table has no row with SCHART=3 and SCHADENZ='C', 0 when
	/// such a row exists, and -1 when no connection or recordset could be obtained or an exception
	/// occurred.
	/// </summary>
	public int PruefeUmsetzung(string Projekt)
	{
		try
		{
			Connection cnn = null;
			Recordset rs = null;
			string StrSQL = "";
			int result = -1;
			// The return value of OpenDBShared is not used; the null check on cnn decides instead
			// whether to continue.
			MAllgemein.dwDB.OpenDBShared(ref cnn, Projekt, gUser, gPassword, gMDA);
			int num;
			if (cnn != null)
			{
				StrSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE SCHART=3 AND SCHADENZ='C'";
				MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, StrSQL);
				if (rs != null)
				{
					// EOF right after opening means no matching row, which maps to 1; one or more
					// rows map to 0.
					result = ((!rs.EOF) ? 0 : 1);
					rs.Close();
					rs = null;
				}
				cnn.Close();
				cnn = null;
				// Both branches return result, which is still -1 when the connection or the
				// recordset was null.
				num = result;
			}
			else
			{
				num = result;
			}
			return num;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return -1;
	}

	/// <summary>
	/// Works out the catalogue label for the project database in gProjektPfad, which a project
	/// selection must have set first. A result of 1 from PruefeUmsetzung goes to PruefeNeu, 0 goes
	/// to the four-way check in PruefeArt, and anything else gives "Fehler".
	/// </summary>
	public string gSchadenstabelle()
	{
		try
		{
			// gProjektPfad ist der Ordner des Projekts, geöffnet wird seine Datenbank
			string strProjekt = gProjektPfad + gProjektName + ".mdb";
			// The path is built by plain concatenation with no separator inserted: a folder
			// "C:\P\" and the name "Kanal" give "C:\P\Kanal.mdb", while a folder without the
			// trailing backslash gives a file name that does not exist.
			int num = PruefeUmsetzung(strProjekt);
			string result;
			if (num == 1)
			{
				result = PruefeNeu(strProjekt);
			}
			else
			{
				// A result of -1, meaning the connection or the query failed, is handled here and
				// skips PruefeArt.
				if (num != 0)
				{
					return "Fehler";
				}
				// PruefeArt's -1 (exception) falls through to the default case and also yields
				// "Fehler".
				switch (PruefeArt(strProjekt))
				{
				case 1:
					result = "Konnte nicht ermittelt werden";
					break;
				case 2:
					result = "ISYBAU";
					break;
				case 3:
					result = "DWA";
					break;
				case 4:
					result = "Keine Felder vorhanden";
					break;
				default:
					result = "Fehler";
					break;
				}
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "Fehler";
	}

	/// <summary>
	/// Opens the given project database and returns one of two fixed label strings, chosen by
	/// whether HSTE holds a row with SCHART=1 and SCHADENZ='BCBZA'; "Fehler" when the open or query
	/// fails.
	/// </summary>
	public string PruefeNeu(string projekt)
	{
		try
		{
			Connection cnn = null;
			Recordset rs = null;
			string StrSQL = "";
			string result = "Fehler";
			if (MAllgemein.dwDB.OpenDBShared(ref cnn, projekt, gUser, gPassword, gMDA))
			{
				StrSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE SCHART=1 AND SCHADENZ='BCBZA'";
				if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, StrSQL))
				{
					// A matching row selects the first label; an empty result selects the second
					// label.
					result = ((!rs.EOF) ? "DIN-EN 13508-2:2011 / Nationale Festlegung Arbeitshilfen Abwasser" : "DWA-M 149-2:2013");
					rs.Close();
					rs = null;
				}
				// The connection is closed even when the query failed, because the close sits
				// outside the recordset check.
				cnn.Close();
				cnn = null;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "Fehler";
	}

	/// <summary>
	/// Runs two lookups in HSTE, each for a fixed set of four SCHART/SCHADENZ pairs, and encodes
	/// which of the two sets is fully present as 1 to 4; -1 only on an exception.
	/// </summary>
	public int PruefeArt(string strProjekt)
	{
		try
		{
			Connection cnn = null;
			Recordset rs = null;
			string StrSQL = "";
			bool bErsterSatz = false;
			bool bZweiterSatz = false;
			if (MAllgemein.dwDB.OpenDBShared(ref cnn, strProjekt, gUser, gPassword, gMDA))
			{
				StrSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE (SCHART=1 AND SCHADENZ='BAKZ') OR (SCHART=1 AND SCHADENZ='BALZ') OR (SCHART=6 AND SCHADENZ='DAKZ') OR (SCHART=6 AND SCHADENZ='DALZ')";
				if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, StrSQL))
				{
					// A set counts as present only when exactly four rows come back, one per
					// listed pair; three rows, or five rows because of a duplicate, leave the flag
					// false.
					if (!rs.EOF && rs.RecordCount == 4)
					{
						bErsterSatz = true;
					}
					rs.Close();
					rs = null;
				}
				// The second set uses the same SCHART values as the first, with codes that differ
				// by a trailing extra "Z".
				StrSQL = "SELECT SCHART, SCHADENZ FROM HSTE WHERE (SCHART=1 AND SCHADENZ='BAKZZ') OR (SCHART=1 AND SCHADENZ='BALZZ') OR (SCHART=6 AND SCHADENZ='DAKZZ') OR (SCHART=6 AND SCHADENZ='DALZZ')";
				if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, StrSQL))
				{
					if (!rs.EOF && rs.RecordCount == 4)
					{
						bZweiterSatz = true;
					}
					rs.Close();
					rs = null;
				}
				cnn.Close();
				cnn = null;
			}
			int result;
			// Both sets found gives 1, only the first gives 2, only the second gives 3, and
			// neither gives 4. For example, 4 rows for the first query and 2 for the second give
			// 2. A failed open leaves both flags false and so also returns 4, not an error code.
			if (bErsterSatz && bZweiterSatz)
			{
				result = 1;
			}
			else if (bErsterSatz)
			{
				result = 2;
			}
			else if (bZweiterSatz)
			{
				result = 3;
			}
			else
			{
				result = 4;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return -1;
	}

	/// <summary>
	/// Shows text in the zoom dialog, editable or read-only, and returns TextOut; if Init returns
	/// false the dialog is never shown and "" comes back.
	/// </summary>
	public string ZoomDlg(bool EditAllowed, string ZoomText, string WndCaption = "")
	{
		try
		{
			frmZoom frmZoom = new frmZoom();
			string result = "";
			if (frmZoom.Init(EditAllowed, ZoomText, WndCaption))
			{
				frmZoom.ShowDialog();
				result = frmZoom.TextOut;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// Folder picker owned by frmParent; it returns SelectedPath after the modal dialog closes, or
	/// "" when Init fails or something throws.
	/// </summary>
	public string SelectPathDlg(IWin32Window frmParent, string StartPath = "", string Projekt = "")
	{
		try
		{
			frmSelectPath frmSelectPath = new frmSelectPath();
			string result = "";
			if (frmSelectPath.Init(StartPath, Projekt))
			{
				frmSelectPath.ShowDialog(frmParent);
				result = frmSelectPath.SelectedPath;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// Ownerless folder picker that can also replace the window caption.
	/// </summary>
	public string SelectPathDlg(string StartPath = "", string Projekt = "", string strTitel = "")
	{
		try
		{
			frmSelectPath frmSelectPath = new frmSelectPath();
			string result = "";
			if (frmSelectPath.Init(StartPath, Projekt))
			{
				// An empty title keeps whatever caption the form already has.
				if (Operators.CompareString(strTitel, "", TextCompare: false) != 0)
				{
					frmSelectPath.Text = strTitel;
				}
				frmSelectPath.ShowDialog();
				result = frmSelectPath.SelectedPath;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return "";
	}

	/// <summary>
	/// File picker owned by frmParent that returns the dialog's SelectedFiles collection, or null
	/// when Init refuses or an exception is reported.
	/// </summary>
	public Collection SearchFileDlg(IWin32Window frmParent, bool SearchEnabled, bool MultiSelection, string File = "*.*", string StartPath = "", string Projekt = "")
	{
		try
		{
			frmSearchFile frmSearchFile = new frmSearchFile();
			Collection result = null;
			// All five arguments go to Init by reference, so Init can adjust the locals it
			// receives; the adjusted values stay inside this method.
			if (frmSearchFile.Init(ref SearchEnabled, ref MultiSelection, ref File, ref StartPath, ref Projekt))
			{
				frmSearchFile.ShowDialog(frmParent);
				result = frmSearchFile.SelectedFiles;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return null;
	}

	/// <summary>
	/// Same as the owned overload, but the dialog is shown without an owner.
	/// </summary>
	public Collection SearchFileDlg(bool SearchEnabled, bool MultiSelection, string File = "*.*", string StartPath = "", string Projekt = "")
	{
		try
		{
			frmSearchFile frmSearchFile = new frmSearchFile();
			Collection result = null;
			if (frmSearchFile.Init(ref SearchEnabled, ref MultiSelection, ref File, ref StartPath, ref Projekt))
			{
				frmSearchFile.ShowDialog();
				result = frmSearchFile.SelectedFiles;
			}
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return null;
	}

	/// <summary>
	/// Shows the login dialog and reports whether it ended with a successful login; the dialog
	/// signals success through the shared MAllgemein.gbAngemeldet flag.
	/// </summary>
	public bool bAnmeldungEVRATIX(IWin32Window frmParemt)
	{
		try
		{
			frmPWDlg frmPWDlg = new frmPWDlg();
			// The flag is cleared first so that a login left over from an earlier call cannot be
			// read as success; gbLoginSystem is set to true before the dialog opens because the
			// dialog runs against that shared state.
			MAllgemein.gbAngemeldet = false;
			MAllgemein.gbLoginSystem = true;
			frmPWDlg.ShowDialog(frmParemt);
			// Only on success are the credentials the dialog left in giUser, giPassword and giMDA
			// copied into this instance and into Session, so that later database calls and other
			// code use the same login.
			if (MAllgemein.gbAngemeldet)
			{
				gUser = MAllgemein.giUser;
				gPassword = MAllgemein.giPassword;
				gMDA = MAllgemein.giMDA;
				MAllgemein.Session.User = gUser;
				MAllgemein.Session.Password = gPassword;
				MAllgemein.Session.Arbeitsgruppendatei = gMDA;
			}
			return MAllgemein.gbAngemeldet;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Same as the owner-only overload, but the user and password boxes are filled in beforehand,
	/// so the dialog opens with the given values.
	/// </summary>
	public bool bAnmeldungEVRATIX(Form frmParent, string strUser, string strPW)
	{
		try
		{
			frmPWDlg frmPWDlg = new frmPWDlg();
			frmPWDlg.txtUser.Text = strUser;
			frmPWDlg.txtPW.Text = strPW;
			MAllgemein.gbAngemeldet = false;
			MAllgemein.gbLoginSystem = true;
			frmPWDlg.ShowDialog(frmParent);
			if (MAllgemein.gbAngemeldet)
			{
				gUser = MAllgemein.giUser;
				gPassword = MAllgemein.giPassword;
				gMDA = MAllgemein.giMDA;
				MAllgemein.Session.User = gUser;
				MAllgemein.Session.Password = gPassword;
				MAllgemein.Session.Arbeitsgruppendatei = gMDA;
			}
			return MAllgemein.gbAngemeldet;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Login variant that sets gbLoginSystem to false and turns off the dialog's
	/// CheckForSystemRights check; the success handling is the same as in the other login methods.
	/// </summary>
	public bool bAnmeldungEVRATIXAlle(IWin32Window frmParemt)
	{
		try
		{
			frmPWDlg frmPWDlg = new frmPWDlg();
			MAllgemein.gbAngemeldet = false;
			MAllgemein.gbLoginSystem = false;
			frmPWDlg.CheckForSystemRights = false;
			frmPWDlg.ShowDialog(frmParemt);
			if (MAllgemein.gbAngemeldet)
			{
				gUser = MAllgemein.giUser;
				gPassword = MAllgemein.giPassword;
				gMDA = MAllgemein.giMDA;
				MAllgemein.Session.User = gUser;
				MAllgemein.Session.Password = gPassword;
				MAllgemein.Session.Arbeitsgruppendatei = gMDA;
			}
			return MAllgemein.gbAngemeldet;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Login through the picture-based dialog; it clears gbAngemeldet but leaves gbLoginSystem at
	/// whatever value an earlier call set.
	/// </summary>
	public bool bAnmeldungEVRATIXBild(IWin32Window frmParemt)
	{
		try
		{
			frmPWDBild frmPWDBild = new frmPWDBild();
			MAllgemein.gbAngemeldet = false;
			frmPWDBild.ShowDialog(frmParemt);
			if (MAllgemein.gbAngemeldet)
			{
				gUser = MAllgemein.giUser;
				gPassword = MAllgemein.giPassword;
				gMDA = MAllgemein.giMDA;
				MAllgemein.Session.User = gUser;
				MAllgemein.Session.Password = gPassword;
				MAllgemein.Session.Arbeitsgruppendatei = gMDA;
			}
			return MAllgemein.gbAngemeldet;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Lets the user pick from the list GetProjLst returns for the arguments "I" and "", shown with
	/// frmParent as owner, and copies the picked entry into the gProjekt fields; false when nothing
	/// was picked.
	/// </summary>
	public bool bProjektAuswahl(IWin32Window frmParent)
	{
		try
		{
			CTFSysObj cTFSysObj = new CTFSysObj();
			// Visual styles are enabled on every call, before the list window is created.
			Application.EnableVisualStyles();
			bool result = false;
			CTFProjekte projLst = cTFSysObj.GetProjLst("I", "");
			projLst.ShowLst((Form)frmParent);
			// A null SelectedItem means the list was closed without a choice, so the gProjekt
			// fields keep their previous values.
			if (projLst.SelectedItem != null)
			{
				gProjektName = projLst.SelectedItem.Name;
				gProjektPW = projLst.SelectedItem.Password;
				gProjektPfad = projLst.SelectedItem.NurPath;
				gProjektNr = Conversions.ToString(projLst.SelectedItem.ID);
				gProjektBez = projLst.SelectedItem.NameLang;
				result = true;
			}
			projLst = null;
			cTFSysObj = null;
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Project selection with a choice of list source, user and rights, a message when the list is
	/// empty, and an optional direct pick by database name that skips the list window.
	/// </summary>
	public bool bProjektAuswahl(IWin32Window frmParent, bool bBerlin, string User, int sRecht, bool SystemVerw, string strMDB)
	{
		try
		{
			CTFSysObj cTFSysObj = new CTFSysObj();
			Application.EnableVisualStyles();
			bool result = false;
			// sRecht is narrowed with a checked cast, so a value above 32767, such as 40000,
			// throws OverflowException; the error is reported and the method returns false.
			CTFProjekte cTFProjekte = ((!bBerlin) ? cTFSysObj.GetProjLst("TFMain", User, checked((short)sRecht)) : cTFSysObj.GetProjLst("Berlin", User, checked((short)sRecht)));
			// An empty list never shows a window; the message depends on whether the caller is a
			// system administrator (SystemVerw) and on whether the registry holds any projects at
			// all.
			if (cTFProjekte.Count == 0)
			{
				if (SystemVerw)
				{
					// For administrators, a registry that does hold projects gets the message that
					// none were found, and an empty registry gets the message that the demo
					// project could not be created.
					if (AnzahlProjekte() > 0)
					{
						string prompt = "Es sind keine Projekte zur Auswahl vorhanden, da kein Projekt gefunden wurde!";
						prompt += "\r\n\r\n";
						prompt += "Bitte wenden Sie sich an unseren Support:";
						prompt += "\r\n\r\n";
						prompt += "Beispiel Softwarehaus GmbH";
						prompt += "\r\n";
						prompt += "12345 Musterstadt";
						prompt += "\r\n\r\n";
						prompt += "Tel.: 0000 / 00000-0";
						prompt += "\r\n";
						prompt += "Fax: 0000 / 00000-11";
						prompt += "\r\n";
						prompt += "Mail: support@vendor.example";
						Interaction.MsgBox(prompt, MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
					}
					else
					{
						string prompt = "Es sind keine Projekte zur Auswahl vorhanden. Das EVRATIX-Demoprojekt konnte nicht automatisch angelegt werden!";
						prompt += "\r\n\r\n";
						prompt += "Bitte wenden Sie sich an unseren Support:";
						prompt += "\r\n\r\n";
						prompt += "Beispiel Softwarehaus GmbH";
						prompt += "\r\n";
						prompt += "12345 Musterstadt";
						prompt += "\r\n\r\n";
						prompt += "Tel.: 0000 / 00000-0";
						prompt += "\r\n";
						prompt += "Fax: 0000 / 00000-11";
						prompt += "\r\n";
						prompt += "Mail: support@vendor.example";
						Interaction.MsgBox(prompt, MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
					}
					return false;
				}
				// For other users, a non-empty registry means no project has been released to this
				// user yet; an empty one means none exist.
				if (AnzahlProjekte() > 0)
				{
					Interaction.MsgBox("Für Ihren Benutzer wurden noch keine Projekte freigegeben. Kontaktieren Sie einen Systemverwalter!", MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
				}
				else
				{
					Interaction.MsgBox("Es sind keine Projekte zur Auswahl vorhanden. Um Projekte anzulegen, kontaktieren Sie einen Systemverwalter!", MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
				}
				return false;
			}
			// With a name given in strMDB, the first entry whose Name matches exactly, with a
			// case-sensitive binary comparison, is taken without showing the list; no match
			// returns false and leaves the fields unchanged.
			if (Operators.CompareString(strMDB, "", TextCompare: false) != 0)
			{
				int num = cTFProjekte.Count - 1;
				for (int i = 0; i <= num; i = checked(i + 1))
				{
					if (Operators.CompareString(cTFProjekte[i].Name, strMDB, TextCompare: false) == 0)
					{
						gProjektName = cTFProjekte[i].Name;
						gProjektPW = cTFProjekte[i].Password;
						gProjektPfad = cTFProjekte[i].NurPath;
						gProjektNr = Conversions.ToString(cTFProjekte[i].ID);
						gProjektBez = cTFProjekte[i].NameLang;
						result = true;
						break;
					}
				}
				return result;
			}
			// Without strMDB, the user chooses from the list window owned by frmParent.
			cTFProjekte.ShowLst((Form)frmParent);
			if (cTFProjekte.SelectedItem != null)
			{
				gProjektName = cTFProjekte.SelectedItem.Name;
				gProjektPW = cTFProjekte.SelectedItem.Password;
				gProjektPfad = cTFProjekte.SelectedItem.NurPath;
				gProjektNr = Conversions.ToString(cTFProjekte.SelectedItem.ID);
				gProjektBez = cTFProjekte.SelectedItem.NameLang;
				result = true;
			}
			cTFProjekte = null;
			cTFSysObj = null;
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Like bProjektAuswahl, but the list is shown with bFavoriten set to false.
	/// </summary>
	public bool bProjektAuswahlOhneFav(IWin32Window frmParent)
	{
		try
		{
			CTFSysObj cTFSysObj = new CTFSysObj();
			Application.EnableVisualStyles();
			bool result = false;
			CTFProjekte projLst = cTFSysObj.GetProjLst("I", "");
			projLst.ShowLst((Form)frmParent, bFavoriten: false);
			if (projLst.SelectedItem != null)
			{
				gProjektName = projLst.SelectedItem.Name;
				gProjektPW = projLst.SelectedItem.Password;
				gProjektPfad = projLst.SelectedItem.NurPath;
				gProjektNr = Conversions.ToString(projLst.SelectedItem.ID);
				gProjektBez = projLst.SelectedItem.NameLang;
				result = true;
			}
			projLst = null;
			cTFSysObj = null;
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Removes the projects named in listProjekt from the list before showing it, then copies the
	/// user's choice into the gProjekt fields.
	/// </summary>
	public bool bProjektAuswahlMitAusnahmen(IWin32Window frmParent, List<string> listProjekt, bool bFavoriten)
	{
		try
		{
			CTFSysObj cTFSysObj = new CTFSysObj();
			Application.EnableVisualStyles();
			bool result = false;
			CTFProjekte projLst = cTFSysObj.GetProjLst("I", "");
			// Each name in listProjekt removes at most the first project whose name matches it
			// case-insensitively. For example, names "a" and "B" against projects "A", "b" and "C"
			// leave only "C".
			int num = listProjekt.Count - 1;
			for (int i = 0; i <= num; i = checked(i + 1))
			{
				int num2 = projLst.Count - 1;
				for (int j = 0; j <= num2; j = checked(j + 1))
				{
					if (Operators.CompareString(Strings.UCase(projLst[j].Name), Strings.UCase(listProjekt[i]), TextCompare: false) == 0)
					{
						// The inner loop stops right after RemoveAt, so it never continues with an
						// upper bound that no longer matches the shortened list.
						projLst.RemoveAt(j);
						break;
					}
				}
			}
			projLst.ShowLst((Form)frmParent, bFavoriten: bFavoriten);
			if (projLst.SelectedItem != null)
			{
				gProjektName = projLst.SelectedItem.Name;
				gProjektPW = projLst.SelectedItem.Password;
				gProjektPfad = projLst.SelectedItem.NurPath;
				gProjektNr = Conversions.ToString(projLst.SelectedItem.ID);
				gProjektBez = projLst.SelectedItem.NameLang;
				result = true;
			}
			projLst = null;
			cTFSysObj = null;
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Same selection as bProjektAuswahl, but the list is shown without an owner window.
	/// </summary>
	public bool bProjektAuswahlOhne()
	{
		try
		{
			CTFSysObj cTFSysObj = new CTFSysObj();
			Application.EnableVisualStyles();
			bool result = false;
			CTFProjekte projLst = cTFSysObj.GetProjLst("I", "");
			projLst.ShowLst();
			if (projLst.SelectedItem != null)
			{
				gProjektName = projLst.SelectedItem.Name;
				gProjektPW = projLst.SelectedItem.Password;
				gProjektPfad = projLst.SelectedItem.NurPath;
				gProjektNr = Conversions.ToString(projLst.SelectedItem.ID);
				gProjektBez = projLst.SelectedItem.NameLang;
				result = true;
			}
			projLst = null;
			cTFSysObj = null;
			return result;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Loads every registry project visible to the current user into the shared MAllgemein.Projekte
	/// collection, keyed by project ID as text; it returns true when the query gave at least one
	/// row.
	/// </summary>
	public bool FuellenCollection()
	{
		try
		{
			bool flag = false;
			bool bOpened = false;
			Recordset rs = null;
			int num = 1;
			// The collection works as a cache: once it holds entries, nothing is reloaded and true
			// is returned at once, so changes to the registry after that first load do not show up
			// here.
			if (MAllgemein.Projekte.Count > 0)
			{
				return true;
			}
			// Without a prior login on this instance, the credentials stored in Session are used.
			if (Operators.CompareString(gUser, "", TextCompare: false) == 0)
			{
				gUser = MAllgemein.Session.User;
				gPassword = MAllgemein.Session.Password;
				gMDA = MAllgemein.Session.Arbeitsgruppendatei;
			}
			// The LEFT JOIN keeps projects that have no TIFF_PB row at all, plus rows for this
			// user. Doubling single quotes keeps a name such as O'Neil from ending the SQL string
			// literal.
			string StrSQL = "SELECT TIFF_PROJEKT.*, TIFF_PB.OpBool10 as FAVORIT, TIFF_PB.PNR, TIFF_PB.benutzer, TIFF_PB.BNR, TIFF_PB.zugang, TIFF_PB.system, TIFF_PB.manager, TIFF_PB.rechte, TIFF_PB.walis, TIFF_PB.klug, TIFF_PB.OpBool01, TIFF_PB.OpBool02, TIFF_PB.OpBool03, TIFF_PB.OpBool04, TIFF_PB.OpBool05, TIFF_PB.OpBool06, TIFF_PB.OpBool07, TIFF_PB.OpBool08, TIFF_PB.OpBool09, TIFF_PB.OpBool10, TIFF_PB.OP01, TIFF_PB.OP02, TIFF_PB.OP03, TIFF_PB.OP04, TIFF_PB.OP05, TIFF_PB.OP06, TIFF_PB.OP07, TIFF_PB.OP08, TIFF_PB.OP09, TIFF_PB.OP10 FROM TIFF_PROJEKT LEFT JOIN TIFF_PB ON TIFF_PROJEKT.PNR = TIFF_PB.PNR WHERE TIFF_PB.PNR Is Null OR TIFF_PB.benutzer = '" + Strings.Replace(gUser, "'", "''") + "'";
			string tfTIFFDatei = MAllgemein.dwRP.tfTIFFDatei;
			// The connection is stored in the shared MAllgemein.gdbTiff and is closed and set to
			// null again below, once the recordset is done.
			bOpened = MAllgemein.dwDB.OpenDBShared(ref MAllgemein.gdbTiff, tfTIFFDatei, gUser, gPassword, gMDA);
			if (bOpened)
			{
				if (MAllgemein.dwDB.OeffneRecordset(ref rs, ref MAllgemein.gdbTiff, StrSQL))
				{
					// BOF right after opening means the result set is empty; the method then
					// returns false even though the query succeeded.
					if (!rs.BOF)
					{
						flag = true;
						while (!rs.EOF)
						{
							Recordset recordset = rs;
							// The project ID comes from the qualified TIFF_PROJEKT.PNR column,
							// because the select list also contains TIFF_PB.PNR.
							lProjekt.mlngID = Conversions.ToInteger(RuntimeHelpers.GetObjectValue(recordset.Fields["TIFF_PROJEKT.PNR"].Value));
							// Each text column maps DBNull to "" so that the string conversion
							// does not fail on empty database fields.
							lProjekt.mstrName = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_NAME"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_NAME"].Value))));
							lProjekt.mstrFullName = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_LANG"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_LANG"].Value))));
							// FlieRi is the only column whose DBNull default is "I" instead of "".
							lProjekt.mstrFlieri = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["FlieRi"].Value)), "I", RuntimeHelpers.GetObjectValue(recordset.Fields["FlieRi"].Value))));
							lProjekt.mstrBildPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VBilder"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VBilder"].Value))));
							lProjekt.mstrTopoPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VTOPO"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VTOPO"].Value))));
							lProjekt.mstrAnlageVon = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["B_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["B_ERST"].Value))));
							lProjekt.mdatAnlageAm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["D_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["D_ERST"].Value))));
							lProjekt.mdatAnlageUm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Z_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["Z_ERST"].Value))));
							lProjekt.mstrReorgVon = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["B_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["B_KOMP"].Value))));
							lProjekt.mdatReorgAm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["D_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["D_KOMP"].Value))));
							lProjekt.mdatReorgUm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Z_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["Z_KOMP"].Value))));
							lProjekt.mstrBeschreibung = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["BESCHREIB"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["BESCHREIB"].Value))));
							lProjekt.mstrPW = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_PASS"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_PASS"].Value))));
							lProjekt.mstrPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_VERZ"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_VERZ"].Value))));
							lProjekt.mstrProjektLW = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_LAUF"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_LAUF"].Value))));
							lProjekt.mstrVHilfe = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VHilfe"].Value))));
							lProjekt.mstrVStab = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VStab"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VStab"].Value))));
							lProjekt.mstrVSTRASE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VStrase"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VStrase"].Value))));
							lProjekt.mstrPHILFE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PHilfe"].Value))));
							lProjekt.mstrPSTAB = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PStab"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PStab"].Value))));
							lProjekt.mstrPSTRASE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PStrase"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PStrase"].Value))));
							lProjekt.mstrUHILFE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["UHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["UHilfe"].Value))));
							lProjekt.mstrLBILDER = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["LBilder"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["LBilder"].Value))));
							lProjekt.mstrLTOPO = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["LTopo"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["LTopo"].Value))));
							// The FAVORIT alias becomes "J" only when it is not null and is true;
							// projects without a TIFF_PB row therefore get "N".
							if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Favorit"].Value)) && Conversions.ToBoolean(recordset.Fields["Favorit"].Value))
							{
								lProjekt.mstrUSTAB = "J";
							}
							else
							{
								lProjekt.mstrUSTAB = "N";
							}
							// The database file path is folder plus name plus ".mdb", for example
							// "C:\P\" and "Kanal" give "C:\P\Kanal.mdb".
							lProjekt.mstrFullPath = lProjekt.mstrPath + lProjekt.mstrName + ".mdb";
							recordset = null;
							// A project whose file is missing is still added, with size 0 and an
							// empty date; for an existing file, the last access time is stored as
							// text in mdatLstChng.
							if (File.Exists(lProjekt.mstrFullPath))
							{
								FileInfo fileInfo = new FileInfo(lProjekt.mstrFullPath);
								lProjekt.mdblGroesse = fileInfo.Length;
								lProjekt.mdatLstChng = fileInfo.LastAccessTime.ToString();
								MAllgemein.Projekte.Add(lProjekt, Conversions.ToString(lProjekt.mlngID));
							}
							else
							{
								lProjekt.mdblGroesse = 0.0;
								lProjekt.mdatLstChng = "";
								MAllgemein.Projekte.Add(lProjekt, Conversions.ToString(lProjekt.mlngID));
							}
							num = checked(num + 1);
							rs.MoveNext();
						}
					}
					rs.Close();
					rs = null;
				}
				MAllgemein.gdbTiff.Close();
				MAllgemein.gdbTiff = null;
			}
			return flag;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Variant of FuellenCollection that leaves out projects whose name is in listAusnahmen,
	/// compared case-insensitively; the cache check, the query and the field mapping are the same.
	/// </summary>
	public bool FuellenCollection(List<string> listAusnahmen)
	{
		try
		{
			bool flag = false;
			bool bOpened = false;
			Recordset rs = null;
			int num = 1;
			bool bAusnahme = false;
			if (MAllgemein.Projekte.Count > 0)
			{
				return true;
			}
			if (Operators.CompareString(gUser, "", TextCompare: false) == 0)
			{
				gUser = MAllgemein.Session.User;
				gPassword = MAllgemein.Session.Password;
				gMDA = MAllgemein.Session.Arbeitsgruppendatei;
			}
			string StrSQL = "SELECT TIFF_PROJEKT.*, TIFF_PB.OpBool10 as FAVORIT, TIFF_PB.PNR, TIFF_PB.benutzer, TIFF_PB.BNR, TIFF_PB.zugang, TIFF_PB.system, TIFF_PB.manager, TIFF_PB.rechte, TIFF_PB.walis, TIFF_PB.klug, TIFF_PB.OpBool01, TIFF_PB.OpBool02, TIFF_PB.OpBool03, TIFF_PB.OpBool04, TIFF_PB.OpBool05, TIFF_PB.OpBool06, TIFF_PB.OpBool07, TIFF_PB.OpBool08, TIFF_PB.OpBool09, TIFF_PB.OpBool10, TIFF_PB.OP01, TIFF_PB.OP02, TIFF_PB.OP03, TIFF_PB.OP04, TIFF_PB.OP05, TIFF_PB.OP06, TIFF_PB.OP07, TIFF_PB.OP08, TIFF_PB.OP09, TIFF_PB.OP10 FROM TIFF_PROJEKT LEFT JOIN TIFF_PB ON TIFF_PROJEKT.PNR = TIFF_PB.PNR WHERE TIFF_PB.PNR Is Null OR TIFF_PB.benutzer = '" + Strings.Replace(gUser, "'", "''") + "'";
			string tfTIFFDatei = MAllgemein.dwRP.tfTIFFDatei;
			bOpened = MAllgemein.dwDB.OpenDBShared(ref MAllgemein.gdbTiff, tfTIFFDatei, gUser, gPassword, gMDA);
			if (bOpened)
			{
				MAllgemein.dwDB.OeffneRecordset(ref rs, ref MAllgemein.gdbTiff, StrSQL);
				if (!rs.BOF)
				{
					// The result is true as soon as the query returns rows, even if every one of
					// them is later excluded and none is added.
					flag = true;
					while (!rs.EOF)
					{
						bAusnahme = false;
						Recordset recordset = rs;
						lProjekt.mlngID = Conversions.ToInteger(RuntimeHelpers.GetObjectValue(recordset.Fields["TIFF_PROJEKT.PNR"].Value));
						lProjekt.mstrName = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_NAME"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_NAME"].Value))));
						lProjekt.mstrFullName = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_LANG"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_LANG"].Value))));
						lProjekt.mstrFlieri = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["FlieRi"].Value)), "I", RuntimeHelpers.GetObjectValue(recordset.Fields["FlieRi"].Value))));
						lProjekt.mstrBildPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VBilder"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VBilder"].Value))));
						lProjekt.mstrTopoPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VTOPO"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VTOPO"].Value))));
						lProjekt.mstrAnlageVon = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["B_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["B_ERST"].Value))));
						lProjekt.mdatAnlageAm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["D_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["D_ERST"].Value))));
						lProjekt.mdatAnlageUm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Z_ERST"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["Z_ERST"].Value))));
						lProjekt.mstrReorgVon = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["B_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["B_KOMP"].Value))));
						lProjekt.mdatReorgAm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["D_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["D_KOMP"].Value))));
						lProjekt.mdatReorgUm = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Z_KOMP"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["Z_KOMP"].Value))));
						lProjekt.mstrBeschreibung = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["BESCHREIB"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["BESCHREIB"].Value))));
						lProjekt.mstrPW = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_PASS"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_PASS"].Value))));
						lProjekt.mstrPath = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_VERZ"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_VERZ"].Value))));
						lProjekt.mstrProjektLW = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["P_LAUF"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["P_LAUF"].Value))));
						lProjekt.mstrVHilfe = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VHilfe"].Value))));
						lProjekt.mstrVStab = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VStab"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VStab"].Value))));
						lProjekt.mstrVSTRASE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["VStrase"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["VStrase"].Value))));
						lProjekt.mstrPHILFE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PHilfe"].Value))));
						lProjekt.mstrPSTAB = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PStab"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PStab"].Value))));
						lProjekt.mstrPSTRASE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["PStrase"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["PStrase"].Value))));
						lProjekt.mstrUHILFE = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["UHilfe"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["UHilfe"].Value))));
						lProjekt.mstrLBILDER = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["LBilder"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["LBilder"].Value))));
						lProjekt.mstrLTOPO = Conversions.ToString(RuntimeHelpers.GetObjectValue(Interaction.IIf(Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["LTopo"].Value)), "", RuntimeHelpers.GetObjectValue(recordset.Fields["LTopo"].Value))));
						if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(recordset.Fields["Favorit"].Value)) && Conversions.ToBoolean(recordset.Fields["Favorit"].Value))
						{
							lProjekt.mstrUSTAB = "J";
						}
						else
						{
							lProjekt.mstrUSTAB = "N";
						}
						lProjekt.mstrFullPath = lProjekt.mstrPath + lProjekt.mstrName + ".mdb";
						recordset = null;
						if (File.Exists(lProjekt.mstrFullPath))
						{
							FileInfo fileInfo = new FileInfo(lProjekt.mstrFullPath);
							lProjekt.mdblGroesse = fileInfo.Length;
							lProjekt.mdatLstChng = fileInfo.LastAccessTime.ToString();
						}
						else
						{
							lProjekt.mdblGroesse = 0.0;
							lProjekt.mdatLstChng = "";
						}
						// Size and date are filled in before the exclusion test, so the file is
						// checked even for projects that end up skipped.
						int num2 = listAusnahmen.Count - 1;
						for (int i = 0; i <= num2; i = checked(i + 1))
						{
							if (Operators.CompareString(Strings.UCase(listAusnahmen[i]), Strings.UCase(lProjekt.mstrName), TextCompare: false) == 0)
							{
								bAusnahme = true;
								break;
							}
						}
						// Only projects not named in listAusnahmen reach the shared collection.
						// For example, an exclusion "kanal" skips a project named "KANAL".
						if (!bAusnahme)
						{
							MAllgemein.Projekte.Add(lProjekt, Conversions.ToString(lProjekt.mlngID));
						}
						num = checked(num + 1);
						rs.MoveNext();
					}
				}
				rs.Close();
				rs = null;
			}
			return flag;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Shows the backup dialog for the given project and returns its Gesichert flag once the dialog
	/// closes; false on an exception.
	/// </summary>
	public bool SaveProjekt(string strProjekt)
	{
		try
		{
			frmSave frmSave = new frmSave();
			frmSave.Init(strProjekt);
			frmSave.ShowDialog();
			return frmSave.Gesichert;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}

	/// <summary>
	/// Checks the database lock limit and, if it is too low and bMessage is set, offers to run a
	/// helper program with administrator rights; false means the user cancelled or an error
	/// occurred.
	/// </summary>
	public bool OpenDialogForMaxLocks(bool bMessage, bool bApplicationHide)
	{
		try
		{
			// With bMessage false, or when the check returns false, no dialog appears and the
			// method returns true.
			if (Database.CheckMaxLocksPerFile() && bMessage)
			{
				string text = "Die Anzahl der Dateisperrungen ist zu gering und kann möglicherweise\r\nwährend des Prozesses zu Problemen führen.\r\n\r\nDer MaxLocksPerFile-Wert bestimmt die maximale Anzahl \r\nan Sperrungen pro Datei, die während der Ausführung von Transaktionen erforderlich sind.\r\n\r\n";
				text += "Um einen reibungslosen Ablauf zu gewährleisten wird eine Anpassung empfohlen.";
				text += "\r\n\r\nFür diesen Vorgang werden Administrationsrechte benötigt.";
				using frmMsgBox frmMsgBox = new frmMsgBox();
				frmMsgBox.Init(MsgBoxTyp.MaxLocksPerFile, text);
				frmMsgBox.ShowDialog();
				// Ok starts the helper and waits for it, Cancel returns false, and any other
				// result falls through to true without starting anything.
				switch (frmMsgBox.Result)
				{
				case MsgBoxResult.Ok:
				{
					ProcessStartInfo processStartInfo = new ProcessStartInfo();
					// The "runas" verb only takes effect with UseShellExecute set to true; it asks
					// Windows to start the program elevated from the program folder in
					// dwRP.tfProgPfad.
					processStartInfo.UseShellExecute = true;
					processStartInfo.WorkingDirectory = MAllgemein.dwRP.tfProgPfad;
					processStartInfo.FileName = "DalveVio.exe";
					processStartInfo.Verb = "runas";
					if (bApplicationHide)
					{
						// With bApplicationHide set, the argument "HIDE:=Y" is passed to the
						// helper.
						processStartInfo.Arguments = "HIDE:=Y";
					}
					// WaitForExit blocks the calling thread until the helper ends. If the user
					// declines elevation, Process.Start throws, the error is reported, and false
					// is returned.
					Process.Start(processStartInfo).WaitForExit();
					break;
				}
				case MsgBoxResult.Cancel:
					return false;
				}
			}
			return true;
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Function", "TFProjekte", ErrorF.GetCalledMethod("TFProjekte", 1), ex, "MELNOLIO-EVRATIX");
			ProjectData.ClearProjectError();
		}
		return false;
	}
}
