/*
 * Lets the user pick a folder through a drive list and a folder list, search it on a
 * BackgroundWorker for files matching a pattern, and hand the chosen full paths back through
 * SelectedFiles. Init has to run before the form is shown: it reads the per-user registry
 * settings, chooses the start folder and sets up multi-select and the search box. Starting a
 * search disables the inputs, pauses list drawing and passes the pattern, folder and subfolder
 * flag to the worker. The worker's recursive walk pushes each file to the UI thread with Invoke,
 * and its completion re-enables everything and installs a fresh sorter. The bBeenden flag decides
 * whether a close request is honoured, and every close attempt writes column widths and options
 * back to the registry.
 */
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	// Dies ist das Formular frmSearchFile zum Suchen, Anzeigen und Auswählen von Dateien

	internal partial class frmSearchFile : Form
	{

		// Dieses Formular bietet die Möglichkeit, im Dateimanager zu navigieren und Drag and Drop
		// zu nutzen. 
		// Über Klick auf cmdStarten erfolgt anhand der eingegebenen Steuerwerte die Ausführung
		// Nach Abschluss der Suchfunktion stehen die gefundenen Dateien in der Liste lvwFiles.

		private string strVerZeigen;
		/// <summary>
		/// Copied from Init's MultiSelection argument; it decides whether the "select all" button
		/// cmdAlle is visible.
		/// </summary>
		private bool mbMultiSelect;

		// Collection aller gefundenen Dateien - abhängig von mbMultiSelect
		private Collection mcolSelectedFiles = new Collection();
		private string strSchalter;
		/// <summary>
		/// "J"/"N" text flag stored as DatAusOhne; Init ticks chkOhne only when it is "J", and
		/// FormClosing rewrites it from the checkbox.
		/// </summary>
		private string strOhne;
		private string mstrProjekt;
		/// <summary>
		/// When "J", a start folder remembered in strDatAusMerk is used if the caller passes no
		/// usable start path.
		/// </summary>
		private string strDatAusLast;
		private string strDatAusMerk;
		/// <summary>
		/// The three favourite folders loaded by RegLesen and replaced by the matching save
		/// buttons; SicherSchreiben persists only the ones that are not empty.
		/// </summary>
		private string strVerz1 = string.Empty;
		private string strVerz2 = string.Empty;
		private string strVerz3 = string.Empty;
		/// <summary>
		/// Loaded from DatPfad under the Pfade key by RegLesen; stays empty when that key or value
		/// is absent, and then cmdProjekt does nothing.
		/// </summary>
		private string strVerzProj = string.Empty;
		/// <summary>
		/// Loaded from ProgPfad; also the folder FormClosing changes to on a real close and the
		/// drive that dirVerzeichnis_DriveChanged jumps back to.
		/// </summary>
		private string strVerzTiff32 = string.Empty;
		/// <summary>
		/// True only while Init runs, so drvLaufwerk_DirPathChanged does not show its access
		/// warning while the lists are being set up.
		/// </summary>
		private bool bInit;
		/// <summary>
		/// Read by FormClosing: false cancels the close, true lets it through and cancels a running
		/// search; FormClosing sets it back to true at its end.
		/// </summary>
		private bool bBeenden = false;
		/// <summary>
		/// Set when the form closes or when adding an item to the list fails; BgWorker_Completed
		/// then skips restoring the controls.
		/// </summary>
		private bool bExitBGWorker = false; // VB6 GoTo Ersatz

		private int anzFiles = 0;
		/// <summary>
		/// Reset before each search and set by the walk when it sees CancellationPending, so
		/// BGWorkerFinished can say the result is partial.
		/// </summary>
		private bool bCanceledBG = false;
		/// <summary>
		/// True while the extra "Typ" column (index 3) is shown; AddToListView then adds a fourth
		/// sub-item and cmdStarten and FormClosing undo the width change.
		/// </summary>
		private bool bAddClmn = false;

		/// <summary>
		/// Replaced by a sorter bound to lvwFiles after each finished search; lvwFiles_ColumnClick
		/// changes its column and order.
		/// </summary>
		private ListViewItemComparer ListItemSorter;

		private delegate void DelegateListViewSync(bool bSync);
		private delegate void DelegateBGWorkerFinished();
		private delegate void DelegateGetAllAccessibleFiles(string rootPath, string searchPattern, BackgroundWorker BGWorker, ref System.Collections.Generic.List<string> alreadyFound, SearchOption searchOption);
		private delegate void DelegateAddToListview(string strFile, string strKey, FileInfo fi);
		private delegate void DelegateSub();
		private delegate void DelegateUpdateControls();

		// Projektkonstanten
		private const string cProjectName = "DrataTec.Formulare";
		private const string cClassName = "frmSearchFile";

		// Spaltenindex für die ColumnHeader-Items
		private const short cSIFileSize = 1; //Gesamtlänge
		private const short cSIFileDate = 2; //Zeit der letzten Änderung
		private const short cBottomMargin = 500;
		private const short cRightMargin = 300;

		/// <summary>
		/// Walks rootPath depth first on the worker thread and adds every file matching
		/// searchPattern to lvwFiles through Invoke. With AllDirectories it recurses into each
		/// visible subfolder before listing the folder's own files. With TopDirectoryOnly it lists
		/// only rootPath. Cancellation is checked before the walk, after each subfolder and after
		/// the files.
		/// </summary>
		private void GetAllAccessibleFiles(string rootPath, string searchPattern, BackgroundWorker BGWorker, ref System.Collections.Generic.List<string> alreadyFound, SearchOption searchOption)
		{
			try
			{
				var di = new DirectoryInfo(rootPath);

				IEnumerable<DirectoryInfo> subs = di.EnumerateDirectories();
				// Counts files in this folder only and is used as the item key, so keys start
				// again at "0" in each folder.
				int i = 0;

				// If we didn't initialise alreadyFound ourselves, start with empty list
				// ReSharper disable once JoinNullCheckWithUsage

				if (alreadyFound == null)
					alreadyFound = new System.Collections.Generic.List<string>();

				if (BGWorker != null)
				{
					if (BGWorker.CancellationPending == true)
					{
						this.bCanceledBG = true;
						return;
					}
				}

				// Subfolders are handled before this folder's files, so files from deeper folders
				// appear in the list ahead of files from their parents.
				if (searchOption == SearchOption.AllDirectories)
				{
					foreach (var d in subs)
					{
						// A hidden subfolder is skipped together with its whole subtree.
						if ((d.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
						{
							GetAllAccessibleFiles(d.FullName, searchPattern, BGWorker, ref alreadyFound, SearchOption.AllDirectories);
						}

						if (BGWorker != null)
						{
							if (BGWorker.CancellationPending == true)
							{
								this.bCanceledBG = true;
								return;
							}
						}
					}
				}


				// Matches only files directly in rootPath; the loop above supplies the deeper
				// levels.
				string[] results = System.IO.Directory.GetFiles(rootPath, searchPattern);

				foreach (string strFile in results)
				{
					// alreadyFound gathers every path across the recursion, while the list view is
					// filled separately item by item.
					alreadyFound.Add(strFile);
					FileInfo fi = My.MyProject.Computer.FileSystem.GetFileInfo(strFile);

					try
					{
						// Invoke blocks the worker until the UI thread has added the item; it
						// throws if the form can no longer process the call, for example while it
						// is closing.
						this.Invoke(new frmSearchFile.DelegateAddToListview(AddToListView), new object[] { strFile, i.ToString(), fi });
					}
					catch(Exception)
					{
						// Leaves only this recursion level; the caller carries on with its own
						// loop.
						this.bExitBGWorker = true;                                          // GoTo: ExitBGWorker
						return;
					}
					i += 1;
				}

				if (BGWorker != null)
				{
					if (BGWorker.CancellationPending == true)
					{
						this.bCanceledBG = true;
						return;
					}
				}

			}
			catch (Exception ex)
			{
				// An exception anywhere in this folder ends the work for this folder only, and the
				// caller continues with its next subfolder. Errors other than number 5 are written
				// to the debug console.
				ProjectData.SetProjectError(ex);
				// Access denied exceptions are thrown for hidden system directories, like "System Volume Information"
				if (Information.Err().Number != 5)
					ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs on the UI thread, called through Invoke from BgWorker_DoWork when the pattern is
		/// exactly "*.*". It appends a "Typ" column at index 3 and sets bAddClmn so later items get
		/// an extension sub-item.
		/// </summary>
		private void addColumn()
		{
			try
			{
				lvwFiles.Columns.Add("Typ");

				// Keeps the overall width: with column 0 at 530 and a new column 60 wide, column 0
				// shrinks to 470. cmdStarten and FormClosing add the 60 back.
				if (lvwFiles.Columns[3].Width < lvwFiles.Columns[0].Width)
					lvwFiles.Columns[0].Width = lvwFiles.Columns[0].Width - lvwFiles.Columns[3].Width;

				bAddClmn = true;
			}
			catch (Exception ex)
			{
            	ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

			/// <summary>
			/// Runs on the UI thread through Invoke from GetAllAccessibleFiles. It adds one row of
			/// full path, formatted size and short date, plus the extension when the Typ column
			/// exists.
			/// </summary>
			private void AddToListView(string strFile, string strKey, FileInfo fi)
		{
			try
			{
				// strKey becomes the item's name, the full path its text, and the image key is
				// empty.
				ListViewItem oListItem = lvwFiles.Items.Add(strKey, strFile, "");
				oListItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, Converter.ConvertBytesToString(Constants.ConvertByteTypes.Auto, fi.Length).ToString()));
				oListItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, fi.LastWriteTime.ToShortDateString()));

				if (bAddClmn)
					oListItem.SubItems.Add(new ListViewItem.ListViewSubItem(null, fi.Extension.ToString()));

				// The tooltip holds the full path, and cmdOK_Click builds SelectedFiles from it.
				oListItem.ToolTipText = strFile;
			}
			catch (System.Exception ex)
			{
				
            	ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Filled only by cmdOK_Click, which replaces it with a new collection each time, so it is
		/// empty unless OK was pressed with a selection.
		/// </summary>
		public Microsoft.VisualBasic.Collection SelectedFiles
		{
			get
			{
				return mcolSelectedFiles;
			}
		}

		/// <summary>
		/// The folder currently selected in dirVerzeichnis; the save buttons store it as a
		/// favourite.
		/// </summary>
		public string gewaehlterPfad
		{
			get
			{
				return dirVerzeichnis.Path;
			}
		}

		/// <summary>
		/// Runs on the UI thread after the search ends. It reports the count, re-enables every
		/// input that cmdStarten disabled, ends the paused list update, hides the progress image
		/// and selects the first row.
		/// </summary>
		private void BGWorkerFinished()
		{
		   	try
			{
				if (lvwFiles.Items.Count > 0)
				{
					// After a cancelled search txtPfad keeps its previous text; only a complete
					// search copies the searched folder into it.
					if (this.bCanceledBG == true)
						lblInfo.Text = (lvwFiles.Items.Count).ToString() + " Dateien gefunden (Suche abgebrochen...)";
					else
					{
						lblInfo.Text = (lvwFiles.Items.Count).ToString() + " Dateien gefunden";
						txtPfad.Text = dirVerzeichnis.Path;
					}
				}
				else
				{
					cmdOK.Enabled = false;
					lblInfo.Text = "Keine Dateien gefunden!";
				}

				dirVerzeichnis.Enabled = true;
				drvLaufwerk.Enabled = true;
				cmdProjekt.Enabled = true;
				cmdProg.Enabled = true;
				cmdVerz1.Enabled = true;
				cmdVerz2.Enabled = true;
				cmdVerz3.Enabled = true;
				cmdVerz1Save.Enabled = true;
				cmdVerz2Save.Enabled = true;
				cmdVerz3Save.Enabled = true;
				chkOhne.Enabled = true;
				chkLastMerk.Enabled = true;
				cmdAlle.Enabled = true;
				cmdExplorer.Enabled = true;
				cmdOK.Enabled = true;
				txtSucheNach.Enabled = true;
				cmdStarten.Enabled = true;
				lvwFiles.Enabled = true;

				// Matches the BeginUpdate in cmdStarten_Click; without it the list would keep its
				// drawing suspended.
				lvwFiles.EndUpdate();

				cmdCancelBG.Visible = false;
				LoadingGif.Visible = false;
				this.UseWaitCursor = false;

				lvwFiles.Focus();

				//Erstes Item in der Listview lvwFiles selektieren
				if (lvwFiles.Items.Count > 0)
					lvwFiles.Items[0].Selected = true;

				cmdOK.Enabled = true;
				// cmdStarten clears the sorter so that rows are not re-sorted while they are
				// added; a new one bound to lvwFiles is installed once all rows are in.
				ListItemSorter = new ListViewItemComparer(this.lvwFiles);
				this.lvwFiles.ListViewItemSorter = ListItemSorter;
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Fills the fields from the registry: the Menue key holds the favourites and options, and
		/// the Pfade key holds the project and program folders.
		/// </summary>
		private void RegLesen()
		{
			try
			{
				object obKey = DBNull.Value;

				// Defaults that stay in effect for every value the registry lacks.
				strVerz1 = string.Empty;
				strVerz2 = string.Empty;
				strVerz3 = string.Empty;
				strDatAusMerk = string.Empty;
				strVerZeigen = "N";
				strOhne = "J";
				strDatAusLast = "N";

				try
				{
					RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

					// On first use the key is created and the defaults above are written, so later
					// reads find every value.
					if (subKey == null)
					{
						subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

						subKey.SetValue("Verz1", strVerz1);
						subKey.SetValue("Verz2", strVerz2);
						subKey.SetValue("Verz3", strVerz3);
						subKey.SetValue("VerzZeigen", strVerZeigen);
						subKey.SetValue("DatAusOhne", strOhne);
						subKey.SetValue("DatAusLast", strDatAusLast);
						subKey.SetValue("DatAusMerk", "");
						subKey.Close();
					}
					else
					{
						obKey = subKey.GetValue("Verz1");

						if (obKey != null)
							strVerz1 = Conversions.ToString(obKey);

						obKey = subKey.GetValue("Verz2");

						if (obKey != null)
							strVerz2 = Conversions.ToString(obKey);

						obKey = subKey.GetValue("Verz3");

						if (obKey != null)
							strVerz3 = Conversions.ToString(obKey);

						obKey = subKey.GetValue("VerzZeigen");

						if (obKey != null)
							strVerZeigen = Conversions.ToString(obKey);

						obKey = subKey.GetValue("DatAusOhne");

						if (obKey != null)
							strOhne = Conversions.ToString(obKey);

						obKey = subKey.GetValue("DatAusLast");

						if (obKey != null)
							strDatAusLast = Conversions.ToString(obKey);

						obKey = subKey.GetValue("DatAusMerk");

						if (obKey != null)
							strDatAusMerk = Conversions.ToString(obKey);
					}

					strVerzTiff32 = string.Empty;
					strVerzProj = string.Empty;

					// Opened read-only; if the key is missing, strVerzProj and strVerzTiff32 stay
					// empty.
					subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade", false);

					if (subKey != null)
					{
						obKey = subKey.GetValue("DatPfad");
						if (obKey != null)
						{
							strVerzProj = Conversions.ToString(obKey);
						}

						obKey = subKey.GetValue("ProgPfad");
						if (obKey != null)
						{
							strVerzTiff32 = Conversions.ToString(obKey);
						}
					}
				}
				catch (System.Exception ex)
				{
					// Registry failures are shown to the user in a message box; anything outside
					// this block only goes to the debug console.
					ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
				}
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Shortens a file path for display, and only when strVerZeigen is "N". The txtPfad prefix
		/// becomes "...". If the result is still longer than 50 characters and has more than three
		/// segments, only segment 1 and the last two are kept: "...\A\B\C\d.txt" split gives 5
		/// parts, giving "...\A\...\C\d.txt". Returns "" after an exception.
		/// </summary>
		private string VerzVerkuerzen(string strDatei)
		{
			try
			{
				string VerzVerkuerzen = string.Empty;

				if (Operators.CompareString(strVerZeigen, "N", false) == 0)
				{
					strDatei = strDatei.Replace(txtPfad.Text, "...");

					if (Strings.Len(strDatei) > 50)
					{
						string[] Str = strDatei.Split('\\');
						short iStr = (short)Str.GetLength(0);

						if (iStr > 3)
							VerzVerkuerzen = "...\\" + Str[1] + "\\...\\" + Str[iStr - 2] + "\\" + Str[iStr - 1];
						else
						{
							VerzVerkuerzen = strDatei;
						}
					}
					else
					{
						VerzVerkuerzen = strDatei;
					}
				}
				else
				{
					VerzVerkuerzen = strDatei;
				}

				return VerzVerkuerzen;
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}

			return "";
		}

		/// <summary>
		/// Writes the three favourites to the Menue key, creating the key if needed.
		/// </summary>
		private void SicherSchreiben()
		{
			try
			{
				object obKey = DBNull.Value;

				RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

				if (subKey == null)
					subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

				// An empty favourite is not written, so it never erases a stored value.
				if (Operators.CompareString(strVerz1, string.Empty, false) != 0)
					subKey.SetValue("Verz1", strVerz1);

				if (Operators.CompareString(strVerz2, string.Empty, false) != 0)
					subKey.SetValue("Verz2", strVerz2);

				if (Operators.CompareString(strVerz3, string.Empty, false) != 0)
					subKey.SetValue("Verz3", strVerz3);

				subKey.Close();
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Shows each folder button's target path as its tooltip; called after a favourite is
		/// saved.
		/// </summary>
		private void ToolTSetzen()
		{
			try
			{
				this.ToolTip1.SetToolTip(cmdProg, strVerzTiff32);
				this.ToolTip1.SetToolTip(cmdProjekt, strVerzProj);
				this.ToolTip1.SetToolTip(cmdVerz1, strVerz1);
				this.ToolTip1.SetToolTip(cmdVerz2, strVerz2);
				this.ToolTip1.SetToolTip(cmdVerz3, strVerz3);
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Prepares the form before it is shown: it loads settings, fills the drive and folder
		/// lists, picks the start folder and applies the search-box and selection options. Returns
		/// true on success and false after any exception, with bInit cleared in both cases.
		/// </summary>
		public bool Init(ref bool SearchEnabled, ref bool MultiSelection, ref string File, ref string StartPath, ref string strProjekt)
		{
			try
			{
				string strLast = string.Empty;

				// Turn off event processing on the form to prevent flickering as we
				// change the contents of the list box.
				bInit = true;

				// Projektpfad holen und Listbox auf Basis String anzeigen
				RegLesen();

				// sonst beim ersten Aufruf der Combobox noch nicht befüllt
				drvLaufwerk.newDrive();
				// Both lists are filled here before a drive or path is set on them.
				dirVerzeichnis.NewDir();
				// Pfad im Projekt bestimmen
				// ... das übergebene Verzeichnis oder das letztbekannte benutzen
				// ...mindestens jedoch CurDir anzeigen
				if (Operators.CompareString(StartPath, string.Empty, false) == 0)
				{
					if (Operators.CompareString(strDatAusLast, "J", false) == 0)
					{
						if (Operators.CompareString(strDatAusMerk, string.Empty, false) != 0)
							strLast = strDatAusMerk;
					}
				}
				else
				{
					if (Directory.Exists(StartPath))
						strLast = StartPath;
					else
					{
						if (Operators.CompareString(strDatAusLast, "J", false) == 0)
						{
							if (Operators.CompareString(strDatAusMerk, string.Empty, false) != 0)
								strLast = strDatAusMerk;
						}
					}
				}

				// Fallback chain: a start path that exists, else the remembered folder if "J" is
				// set, else the current directory. An empty strLast also fails Directory.Exists
				// and lands on CurDir.
				if (!Directory.Exists(strLast))
					strLast = Conversions.ToString(Microsoft.VisualBasic.FileSystem.CurDir());

				// The first three characters give the drive root, for example "D:\Daten" gives
				// "D:\"; a path shorter than three characters throws, and Init returns false.
				drvLaufwerk.SetDriveDrive(strLast.Substring(0, 3), true);
				dirVerzeichnis.SetDirPath(strLast);

				mstrProjekt = strProjekt;

				// Initialize the dialog.
				if (Operators.CompareString(strProjekt, string.Empty, false) != 0)
				{
					// With a project given, strOhne becomes "0", so the "J" test below leaves
					// chkOhne as it is.
					strSchalter = "1";
					strOhne = "0";

					if (Operators.CompareString(strSchalter, string.Empty, false) == 0)
						strSchalter = "1";

					if (Operators.CompareString(strOhne, string.Empty, false) == 0)
						strOhne = "0";
				}

				// Set up for the selection.
				mstrProjekt = strProjekt;
				//Clear the file list.
				lvwFiles.Items.Clear();

				// The list's own multi-select and the stored flag are set together so that
				// cmdAlle's visibility matches the list.
				lvwFiles.MultiSelect = MultiSelection;
				mbMultiSelect = MultiSelection;

				// Set up the controls.
				txtSucheNach.ReadOnly = !SearchEnabled;
				txtSucheNach.Enabled = SearchEnabled;
				txtSucheNach.Text = File;

				cmdAlle.Visible = mbMultiSelect;

				if (Operators.CompareString(strOhne, "J", false) == 0)
					chkOhne.Checked = true;

				if (Operators.CompareString(strDatAusLast, "J", false) == 0)
					chkLastMerk.Checked = true;

				// From here on drvLaufwerk_DirPathChanged may show its access warning again.
				bInit = false;

				return true;
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
				bInit = false;
			}

			return false;
		}

		/// <summary>
		/// Switches both lists to strVerz. An empty string is ignored, and a folder that does not
		/// exist produces an information message instead.
		/// </summary>
		public void VerzWechsel(string strVerz)
		{
			try
			{
				if (Operators.CompareString(strVerz, "", false) == 0) return;

				if (Directory.Exists(strVerz))
				{
					// Verzeichnis zum darunter- oder daruberliegenden verzeichnis wechseln
					if (Operators.CompareString(Strings.Mid(strVerz, 1, 1), "|", false) == 0)
					{
						// A leading "|" is cut off before the folder is switched to.
						strVerz = Strings.Mid(strVerz, 2);

						if (Operators.CompareString(mstrProjekt, string.Empty, false) != 0)
						{
						}
					}

					if (Operators.CompareString(strVerz, string.Empty, false) == 0)
					{                                   // GoTo ExitRoutine
					}
					else
					{
						// Setting the drive first raises DirPathChanged, which moves to the drive
						// root only if the folder list is on a different drive; SetDirPath then
						// selects the exact folder.
						drvLaufwerk.SetDriveDrive(Strings.Left(strVerz, 3), true);
						dirVerzeichnis.SetDirPath(strVerz);
					}
				}
				else
				{
					Interaction.MsgBox("Das Verzeichnis \"" + strVerz + "\" existiert anscheinend nicht mehr", MsgBoxStyle.Information, "Dateisuche");
				}
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		//	********** Eventhandler für' s Formular
		private void cmdAlle_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// Alle Sichbare Zeilen in der ListView lvwFiles markieren
				foreach (ListViewItem li in lvwFiles.Items)
				{
					// Only has an effect in multi-select mode; otherwise each selection replaces
					// the previous one.
					li.Selected = true;
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Opens the file manager with the first selected file highlighted in its folder; with
		/// nothing selected, the current folder is highlighted inside its parent.
		/// </summary>
		private void cmdExplorer_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				//Wenn Datei ausgewählt, datei im Explorer an gleicher Stelle öffnen, ansonsten das Fenster in dem Pfad öffnen
				if (lvwFiles.SelectedItems.Count > 0)
					//Datei im Explorer öffnen
					Process.Start("explorer.exe", "/select,\"" + lvwFiles.SelectedItems[0].Text + "\"");
				else
				{
					//Explorer aufrufen
					Process.Start("explorer.exe", "/select,\"" + dirVerzeichnis.Path + "\"");
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// The form has KeyPreview set, so Escape reaches this handler even when a child control
		/// has focus.
		/// </summary>
		private void frmSearchFile_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				// Mit ESC abbrechen
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape)
					Close();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Applies the column widths saved as ColWidthN. If none are stored, the designer widths
		/// are written as the first value.
		/// </summary>
		private void frmSearchFile_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				string strColW = string.Empty;
				object obKey = DBNull.Value;

				// Allows the form to close unless a folder button clears the flag again.
				bBeenden = true;

				//Listview lvwFiles Verhalten einstellen
				short i = 0;

				// Builds "w0;w1;w2;" from the first three columns, for example "530;118;189;".
				do
				{
					strColW = strColW + lvwFiles.Columns[i].Width.ToString() + ";";
					i = (short)unchecked(i + 1);
				} while (i <= 2);

				RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

				if (subKey == null)
				{
					subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

					subKey.SetValue("ColWidthN", strColW);
					subKey.Close();
				}
				else
				{
					obKey = subKey.GetValue("ColWidthN");

					if (obKey != null)
						strColW = Conversions.ToString(obKey);
				}

				if (Operators.CompareString(strColW, string.Empty, false) != 0)
				{
					// RemoveEmptyEntries drops the piece after the trailing ";", so three widths
					// give three entries.
					string[] Str = strColW.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);

					i = (short)(Str.Length - 1);
					var loopTo = i;

					for (i = 0; i <= loopTo; i = (short)unchecked(i + 1))
						lvwFiles.Columns[i].Width = Conversions.ToInteger(Str[i]);
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Starts a search unless one is running: it clears the list, disables every input, pauses
		/// list drawing and passes the pattern, folder and subfolder flag to the worker.
		/// </summary>
		private void cmdStarten_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				if (!this.BgWorker.IsBusy) 
				{
					lblInfo.Text = "Suche...";
					//Teile, welche die ListView zwischen Eingabe und Such-/Abbrechbutton stören
					lvwFiles.Items.Clear();
					cmdStarten.Enabled = false;
					dirVerzeichnis.Enabled = false;
					drvLaufwerk.Enabled = false;
					cmdProjekt.Enabled = false;
					cmdProg.Enabled = false;
					cmdVerz1.Enabled = false;
					cmdVerz2.Enabled = false;
					cmdVerz3.Enabled = false;
					cmdVerz1Save.Enabled = false;
					cmdVerz2Save.Enabled = false;
					cmdVerz3Save.Enabled = false;
					chkOhne.Enabled = false;
					chkLastMerk.Enabled = false;
					cmdAlle.Enabled = false;
					cmdExplorer.Enabled = false;
					cmdOK.Enabled = false;
					txtSucheNach.Enabled = false;
					// No sorter while rows are added, so each insert does not trigger a re-sort.
					lvwFiles.ListViewItemSorter = null;
					this.UseWaitCursor = true;
					LoadingGif.Visible = true;
					cmdCancelBG.Enabled = true;
					cmdCancelBG.Visible = true;
					lvwFiles.Enabled = false;

					//Dadurch wird die Größe der Listview gepuffert bis EndUpdate ausgeführt wird sonst
					//verringert sich die Größe der Listview jedesmal, wenn ein Datensatz hinzugefügt wird...
					lvwFiles.BeginUpdate();

					//Typ-Feld entfernen
					if (bAddClmn == true)
					{
						// Undoes addColumn from the previous search: column 0 gets the Typ width
						// back and the column is removed, so a search with another pattern shows
						// three columns.
						lvwFiles.Columns[0].Width = lvwFiles.Columns[0].Width + lvwFiles.Columns[3].Width;
						lvwFiles.Columns.Remove(lvwFiles.Columns[3]);
						bAddClmn = false;
					}

					//Wenn der BGW durch Button abgebrochen wird, mit dem Wert "true"
					this.bCanceledBG = false;

					// Lets the disabled controls and the progress image paint before the worker
					// starts.
					System.Windows.Forms.Application.DoEvents();

					// The argument order pattern, folder, chkOhne is the order BgWorker_DoWork
					// reads them in.
					this.BgWorker.RunWorkerAsync(new object[] { txtSucheNach.Text, dirVerzeichnis.Path, chkOhne.Checked });
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Hands the UI reset to BGWorkerFinished. It skips the reset when the form is closing or
		/// an item could not be added.
		/// </summary>
		private void BgWorker_Completed(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				//If you need any animations or buttons etc to stop, remeber to move them here so when the thread 
				//is completed the application will reset back to normal.
				if (bExitBGWorker == true) return;

				this.Invoke(new frmSearchFile.DelegateSub(BGWorkerFinished));
			}
			catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Runs on the worker thread. It unpacks the three arguments, adds the Typ column for "*.*"
		/// and starts the recursive walk with a fresh result list.
		/// </summary>
		private void BgWorker_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				object[] args = (object[])e.Argument;
				// Only the exact text "*.*" adds the column; "*" or "*.txt" do not.
				if (Operators.CompareString((string)args[0], "*.*", false) == 0)
					//Spalte typ einfügen
					this.Invoke(new frmSearchFile.DelegateSub(addColumn));

				string selectedPath = (string)args[1];
				string searchPattern = (string)args[0];
				//ohne Unterverzeichnisse anzeigen & ohne versteckte Systemverzeichnisse
				BackgroundWorker BgWorker = this.BgWorker;
				System.Collections.Generic.List<string> alreadyFound = null;

				// chkOhne ticked maps to TopDirectoryOnly, unticked to AllDirectories.
				GetAllAccessibleFiles(selectedPath, searchPattern, BgWorker, ref alreadyFound, (SearchOption)Conversions.ToInteger(Interaction.IIf((bool)args[2], SearchOption.TopDirectoryOnly, SearchOption.AllDirectories)));
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Collects the full paths of the selected rows into a new SelectedFiles collection and
		/// closes the form. With no selection it beeps, warns and stays open.
		/// </summary>
		private void cmdOK_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				bBeenden = true;

				// Make collection of selected files and return it to the calling function. For
				//   a single file selection, it might be more useful just to return the file name
				//   but until we have a way to indicate to the calling function what kind of
				//   results we are returning, we'll just return a collection in all cases.
				mcolSelectedFiles = new Microsoft.VisualBasic.Collection();

				if (lvwFiles.SelectedItems.Count == 0)
				{
					Interaction.Beep();
					Interaction.MsgBox("Sie haben keine Datei ausgewählt!", MsgBoxStyle.Exclamation, "Beispiel-EVRATIX");
					return;
				}

				foreach (ListViewItem liste in lvwFiles.SelectedItems)
				{
					if (liste.Selected)
						mcolSelectedFiles.Add(liste.ToolTipText);
				}

				// bBeenden was set above, so FormClosing lets this close through.
				this.Close();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Clicking the current sort column flips its order; clicking another column sorts it
		/// ascending. For example, clicking size twice gives ascending, then descending.
		/// </summary>
		private void lvwFiles_ColumnClick(System.Object eventSender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				var col = lvwFiles.Columns[e.Column];

				if (ListItemSorter.SortColumn == col.Index)
				{
					if (ListItemSorter.Order == SortOrder.Ascending)
						ListItemSorter.Order = SortOrder.Descending;
					else
					{
						ListItemSorter.Order = SortOrder.Ascending;
					}
				}
				else
				{
					ListItemSorter.Order = SortOrder.Ascending;
				}

				ListItemSorter.SortColumn = col.Index;
				lvwFiles.Sort();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Clearing bBeenden makes FormClosing cancel a close request. In the designer this button
		/// carries DialogResult.Cancel, which on a form shown with ShowDialog raises such a
		/// request.
		/// </summary>
		private void cmdProjekt_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				VerzWechsel(strVerzProj);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern as cmdProjekt_Click, switching to the program folder.
		/// </summary>
		private void cmdProg_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				VerzWechsel(strVerzTiff32);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern as cmdProjekt_Click, switching to favourite 1.
		/// </summary>
		private void cmdVerz1_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				VerzWechsel(strVerz1);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern as cmdProjekt_Click, switching to favourite 2.
		/// </summary>
		private void cmdVerz2_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				VerzWechsel(strVerz2);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Switches to favourite 3 and clears bBeenden like the other folder buttons.
		/// </summary>
		private void cmdVerz3_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				VerzWechsel(strVerz3);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Stores the current folder as favourite 1, persists it and refreshes the tooltips;
		/// bBeenden is cleared because this button also carries DialogResult.Cancel.
		/// </summary>
		private void cmdVerz1Save_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				strVerz1 = gewaehlterPfad;
				SicherSchreiben();
				ToolTSetzen();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Same as cmdVerz1Save_Click for favourite 2.
		/// </summary>
		private void cmdVerz2Save_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				strVerz2 = gewaehlterPfad;
				SicherSchreiben();
				ToolTSetzen();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Same as cmdVerz1Save_Click for favourite 3.
		/// </summary>
		private void cmdVerz3Save_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = false;
				strVerz3 = gewaehlterPfad;
				SicherSchreiben();
				ToolTSetzen();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Runs on every close attempt. It saves column widths and options to the registry each
		/// time, even when the close is then cancelled because bBeenden is false.
		/// </summary>
		private void frmSearchFile_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				object obKey = DBNull.Value;

				string strColW = string.Empty;
				lblInfo.Text = string.Empty;

				//Backgroundworker Canceln wenn gerade am Arbeiten
				if (bBeenden == true)
				{
					// Gives column 0 back the Typ width so that the width saved below matches the
					// three-column layout.
					if (bAddClmn == true)
						lvwFiles.Columns[0].Width = lvwFiles.Columns[0].Width + lvwFiles.Columns[3].Width;

					bExitBGWorker = true;
					this.BgWorker.CancelAsync();
				}

				RegistryKey subKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

				if (subKey == null)
					subKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Menue", true);

				short i = 0;

				do
				{
					// Only the first three widths are saved, matching what frmSearchFile_Load
					// restores.
					strColW = strColW + lvwFiles.Columns[i].Width.ToString() + ";";
					i = (short)unchecked(i + 1);
				} while (i <= 2);

				subKey.SetValue("ColWidthN", strColW);
				subKey.SetValue("VerzZeigen", strVerZeigen);

				strOhne = "N";

				if (chkOhne.Checked == true)
					strOhne = "J";

				subKey.SetValue("DatAusOhne", strOhne);

				strDatAusLast = "N";

				if (chkLastMerk.Checked == true)
					strDatAusLast = "J";

				subKey.SetValue("DatAusLast", strDatAusLast);

				// The folder last shown in txtPfad becomes the remembered start folder that Init
				// uses when DatAusLast is "J".
				strDatAusMerk = txtPfad.Text;
				subKey.SetValue("DatAusMerk", strDatAusMerk);

				subKey.Close();

				// A cancelled close leaves the form open. After a real close the current directory
				// is changed to the program folder.
				if (bBeenden == false)
					e.Cancel = true;
				else
				{
					Microsoft.VisualBasic.FileSystem.ChDir(strVerzTiff32);
				}

				// Restored so that the next close attempt, such as Escape, goes through.
				bBeenden = true;
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Sets bBeenden so that the close is not cancelled by FormClosing.
		/// </summary>
		private void cmdAbbrechen_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				bBeenden = true;
				Close();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Adds each dropped path as a row without size or date and selects the first one; the
		/// tooltip holds the path so cmdOK_Click can return it.
		/// </summary>
		private void LvwFiles_DragDrop(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				string[] objDropList = (string[])e.Data.GetData(DataFormats.FileDrop);

				bool bFirst = true;

				foreach (string item in objDropList)
				{
					var li = lvwFiles.Items.Add(item);

					if (bFirst == true)
					{
						bFirst = false;
						li.Selected = true;
					}

					li.ToolTipText = item;
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Only file drops get the copy effect; other data keeps the default effect and cannot be
		/// dropped.
		/// </summary>
		private void lvwFiles_DragEnter(System.Object sender, System.Windows.Forms.DragEventArgs e)
		{
			try
			{
				if (e.Data.GetDataPresent(DataFormats.FileDrop))
					e.Effect = DragDropEffects.Copy;
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// Keeps txtPfad showing the selected folder; FormClosing saves that text as the remembered
		/// folder.
		/// </summary>
		private void dirVerzeichnis_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				txtPfad.Text = dirVerzeichnis.Path;
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		//Laufwerksliste aktualisieren, wenn in dirVerzeichnis ein neues Verzeichnis gewählt wurde
		private void dirVerzeichnis_NewDir(System.Object sender, System.EventArgs e)
		{
			try
			{
				drvLaufwerk.RefreshDriveList();
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// When a program folder is known, the drive list is set back to its drive root, for
		/// example "C:\".
		/// </summary>
		private void dirVerzeichnis_DriveChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (Operators.CompareString(strVerzTiff32, "", false) != 0)
					drvLaufwerk.SetDriveDrive(strVerzTiff32.Substring(0,3), true);
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// CancelAsync only raises CancellationPending; the walk stops at its next check and
		/// BGWorkerFinished then runs as usual. The button is disabled so the request is not
		/// repeated.
		/// </summary>
		private void cmdCancelBG_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				this.BgWorker.CancelAsync();
				cmdCancelBG.Enabled = false; 
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		private void drvLaufwerk_DirPathChanged(System.Object sender, System.EventArgs e)
		{
			try
			{
				// SelectedIndex is -1 when nothing is chosen. The access message is suppressed
				// while Init runs. The drive is the item's text before its label ("C: [System]");
				// the drive list raises this on every refresh, so the folder moves only to another drive.
				if (!(drvLaufwerk.SelectedIndex < 0))
				{
					// For an item "C: [System]" the split at " [" yields "C:".
					string strLaufwerk = Strings.Split(Conversions.ToString(drvLaufwerk.Items[drvLaufwerk.SelectedIndex]), " [")[0];
					if (!dirVerzeichnis.Path.StartsWith(strLaufwerk, StringComparison.OrdinalIgnoreCase) && !dirVerzeichnis.SetDirPath(strLaufwerk))
						if (!bInit)
							Interaction.MsgBox("Auf das ausgewählte Laufwerk konnte nicht zugegriffen werden.", MsgBoxStyle.Critical, "Beispiel EVRATIX");
				}
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}

		/// <summary>
		/// A double-click acts exactly like pressing the OK button.
		/// </summary>
		private void lvwFiles_DoubleClick(System.Object sender, System.EventArgs e)
		{
			try
			{
				cmdOK_Click(cmdOK, new System.EventArgs());
			}
            catch (System.Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "Beispiel-EVRATIX");
			}
		}
	}
}
