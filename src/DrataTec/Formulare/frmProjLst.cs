/*
 * Shows the projects of a CTFProjekte collection in a sortable list and lets the user pick one or
 * several, mark favorites, open a project's properties or start an external backup program for it.
 * The caller fills the list through Init, and Init runs again whenever one of the two filter boxes
 * changes. Load restores those boxes from the registry, and FormClosing writes them back. Each
 * row's Tag holds its index in the collection, so every handler maps a row back to its project
 * whatever the sort order. The flags bInit, bFertig and bDoppelKlick keep the check events from
 * writing favorites to the database while the list is rebuilt or a row is double-clicked.
 */
using System;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	internal partial class frmProjLst : System.Windows.Forms.Form
	{
		/// <summary>
		/// Requests a password prompt on selection; together with mbMultiSelect it also decides
		/// whether the list allows more than one selected row.
		/// </summary>
		private bool mbPWDlg;
		private bool mbPWSensitive;
		/// <summary>
		/// Stored by Init so that the filter handlers can call Init again with the same options.
		/// </summary>
		private bool mbMultiSelect;
		private bool mbFavoriten;
		string cProjectName = "DrataTec.Formulare";
		string cClassName = "frmProjLst";
		/// <summary>
		/// Comparer shared by Init, Load and ColumnClick; its SortColumn and Order survive list
		/// rebuilds unless a handler resets them.
		/// </summary>
		private DrataTec.Model.ListViewItemComparer ListItemSorter;
		private DrataTec.Components.CTFProjekte mParent;
		/// <summary>
		/// Display index of the preselected row, or -1 when Init found none.
		/// </summary>
		private int intSelItem;
		/// <summary>
		/// Subitem indexes in column order: name is 0, then description, path, size and last
		/// change.
		/// </summary>
		private const short CSIBez = 1;
		private const short cSIPath = 2;
		private const short cSIFileSize = 3;
		private const short cSILstChng = 4;
		/// <summary>
		/// True while Init rebuilds the list; the checkbox and ItemCheck handlers test it so that
		/// changes made by Init do not start another rebuild.
		/// </summary>
		private bool bInit;
		private System.Windows.Forms.ListViewItem Item;
		/// <summary>
		/// Set by MouseDown on a double click, so that the check handlers ignore the check toggle
		/// it would cause.
		/// </summary>
		private bool bDoppelKlick;
		/// <summary>
		/// False until Init has finished adding rows, so ItemChecked skips the Checked values Init
		/// assigns.
		/// </summary>
		private bool bFertig;

		public frmProjLst() : base()
		{
			// Both handlers are attached before InitializeComponent, and the sorter exists before
			// Init assigns it to the list.
			Load += frmProjLst_Load;
			FormClosing += frmProjLst_FormClosing;
			ListItemSorter = new DrataTec.Model.ListViewItemComparer();
			bInit = false;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a SQL string literal; null becomes
		/// an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return (value ?? "").Replace("'", "''");
		}
		
		/// <summary>
		/// Returns the project name from the last row the query yields for the current user,
		/// because the loop overwrites strProj on each row; no rows, a failed open or an exception
		/// all give an empty string.
		/// </summary>
		private string GetLastProj()
        {
			try
			{
				ADODB.Connection cnn = null;
				ADODB.Recordset rst = null;	
				string strDatei = DrataTec.Function.MAllgemein.dwRP.tfTIFFDatei;
				string strSql = "SELECT TIFF_PROJEKT.P_NAME FROM TIFF_PROJEKT INNER JOIN TIFF_BENUTZER ON TIFF_PROJEKT.PNR = TIFF_BENUTZER.PNR " + "WHERE TIFF_BENUTZER.B_KURZ = '" + SqlText(DrataTec.Function.MAllgemein.giUser) + "'";
				string strProj = "";
				if (DrataTec.Function.MAllgemein.dwDB.OpenDBShared(ref cnn, strDatei, DrataTec.Function.MAllgemein.giUser, DrataTec.Function.MAllgemein.giPassword, DrataTec.Function.MAllgemein.giMDA))
				{
					if (DrataTec.Function.MAllgemein.dwDB.OeffneRecordset(ref rst, ref cnn, strSql, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown))
					{
                        if (!rst.EOF)
                        {
							// With several matching rows only the last P_NAME is kept.
							while(!rst.EOF)
							{
								strProj = rst.Fields["P_NAME"].Value.ToString();
								rst.MoveNext();
							}
                        }
						rst.Close();
						rst = null;
					}
					cnn.Close();
					cnn = null;
				}
				return strProj;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
			return "";
		}
		
		/// <summary>
		/// Rebuilds the rows from Parent and applies the filters and the preselection; returns true
		/// on success and false after an exception, which is reported in a message box.
		/// </summary>
		public bool Init(DrataTec.Components.CTFProjekte Parent, bool bSelect, bool bMultiSelect, bool bPWDlg, bool bPWSensitive, string strSelItem, bool bFavoriten)
		{
			try
			{
				lvwProjekte.ListViewItemSorter = ListItemSorter;
				ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				bFertig = false;
				mbPWDlg = bPWDlg;
				mbPWSensitive = bPWSensitive;
				mbMultiSelect = bMultiSelect;
				mbFavoriten = bFavoriten;
				// Several rows can be selected only when both the multi-select and the
				// password-dialog flags are true.
				lvwProjekte.MultiSelect = mbMultiSelect & mbPWDlg;
				lvwProjekte.Items.Clear();
				// Raised before any row is added, so that ItemCheck events caused by setting
				// item.Checked below are ignored.
				bInit = true;
				mParent = Parent;
				//*** Select-Button darstellen ***
				cmdAuswahl.Visible = bSelect;

				long lCount = 0L;
				intSelItem =  - 1;
				// Without favorite mode the check boxes and the favorite filter box are hidden,
				// but a checked filter box still filters in the loop below.
				if (!mbFavoriten)
				{
					lvwProjekte.CheckBoxes = false;
					chkFavorit.Visible = false;
				}
				else
				{
					lvwProjekte.CheckBoxes = true;
					chkFavorit.Visible = true;
				}
				// Count - 1 is the last index, so an empty collection skips the loop and leaves
				// zero rows.
				int projectCount = mParent.Count - 1;
				for (int i = 0; i <= projectCount; i = checked(i + 1))
				{
					bool addItem = true;
					// In favorite mode only projects whose ustab is not exactly "N" stay; the
					// comparison is case-sensitive.
					if (chkFavorit.Checked)
					{
						if (string.Compare(mParent[i].ustab, "N", false) == 0)
						{
							addItem = false;
						}
					}
					// Projects whose file does not exist are left out while the existence box is
					// checked.
					if (chkVorhanden.Checked && !System.IO.File.Exists(mParent[i].FullPath))
					{
						addItem = false;
					}
					if (addItem)
					{
						// Because a sorter is set, the new row may land anywhere, so Tag keeps the
						// collection index for later lookups.
						System.Windows.Forms.ListViewItem item = lvwProjekte.Items.Add(mParent[i].Name);
						item.Tag = i;
						item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, mParent[i].NameLang));
						item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, mParent[i].FullPath));
						// Size in kilobytes with thousand grouping and no decimals, e.g. 1,536,000
						// bytes / 1024 = 1500, shown as "1,500 KB" under an English culture.
						item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, (Strings.Format((mParent[i].FileSize / 1024.0), "0,0").ToString() + " KB")));
						item.SubItems.Add(new System.Windows.Forms.ListViewItem.ListViewSubItem(null, (mParent[i].LastChange.ToString("dd.MM.yyyy HH:mm"))));
						// Only an exact "J" checks the row; any other value leaves it unchecked.
						if (string.Compare(mParent[i].ustab, "J", false) == 0)
						{
							item.Checked = true;
						}
						else
						{
							item.Checked = false;
						}
						// A given name selects the row whose name matches exactly; without a name
						// the row of the current project ID is selected and its name becomes the
						// target for the search below.
						if (string.Compare(strSelItem, "", false) != 0)
						{
							//*** letzes Projekt besonders markieren
							if (string.Compare(mParent[i].Name, strSelItem, false) == 0)
							{
								item.Selected = true;
							}
						}
						else if (mParent[i].ID == DrataTec.Function.MAllgemein.glngProjektID)
						{
							item.Selected = true;
							strSelItem = mParent[i].Name;
						}
						// Counts added rows, not the whole collection, so the label reflects the
						// filters.
						lCount = checked(lCount + 1L);
					}
				}

				//*** evtl. erstes Element markieren
				if ((string.Compare(strSelItem, "", false) == 0) & lvwProjekte.Items.Count >= 1)
				{
					// With no target name the first row in sorted order is selected and intSelItem
					// becomes 0.
					lvwProjekte.Items[0].Selected = true;
					intSelItem = 0;
				}
				else if (string.Compare(strSelItem, "", false) != 0)
				{
					//*** aktuelles Projekt besonders markieren
					int iMax = checked(lvwProjekte.Items.Count - 1);
					// Finds the target by a case-insensitive name match in display order and
					// scrolls it into view; if nothing matches intSelItem stays -1.
					for (int i = 0; i <= iMax; i = checked(i + 1))
					{
						if (string.Compare(Strings.UCase(lvwProjekte.Items[i].Text), Strings.UCase(strSelItem), false) == 0)
						{
							intSelItem = i;
							lvwProjekte.Items[i].EnsureVisible();
							break;
						}
					}
				}
				// The label text is rebuilt from lCount on each Init call.
				lblAnzahl.Text = (lCount.ToString() + " Projekte in der Liste");
				// Only now may ItemChecked act on check changes made by the user.
				bFertig = true;
				bInit = false;
				return true;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
			return false;
		}
		
		/// <summary>
		/// Runs when the form is first shown and restores the two filter boxes, hides buttons
		/// according to the global settings and attaches ItemChecked last.
		/// </summary>
		private void frmProjLst_Load(object sender, System.EventArgs e)
		{
			try
			{
				string strLastAuswahl = "N";
				string strLastAuswahlVorhanden = "J";
				object objVal = DBNull.Value;

				lvwProjekte.ListViewItemSorter = ListItemSorter;
				ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				// Resets sorting to the name column, ascending.
				ListItemSorter.SortColumn = 0;
				strLastAuswahl = Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahl"));
				// A missing or empty registry value is written with its default and used at once:
				// "N" for the favorite filter and "J" for the existence filter.
				if (string.Compare(strLastAuswahl, "", false) == 0)
				{
					DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahl", "N");
					strLastAuswahl = "N";
				}
				strLastAuswahlVorhanden = Conversions.ToString(DrataTec.Function.Registry.GetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahlVor"));
				if (string.Compare(strLastAuswahlVorhanden, "", false) == 0)
				{
					DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahlVor", "J");
					strLastAuswahlVorhanden = "J";
				}

				// The favorite filter is restored only when Init made the box visible; checking it
				// raises CheckedChanged, which rebuilds the list through Init with an empty
				// selection name.
				if (string.Compare(strLastAuswahl, "J", false) == 0)
				{
					if (chkFavorit.Visible)
					{
						chkFavorit.Checked = true;
					}
					else
					{
						chkFavorit.Checked = false;
					}
				}
				// Checking this box also rebuilds the list, so by default only projects with an
				// existing file are listed.
				if (string.Compare(strLastAuswahlVorhanden, "J", false) == 0)
				{
					chkVorhanden.Checked = true;
				}

				//*** Berlin ***
				if (DrataTec.Function.MAllgemein.bBerlin)
				{
					// Hides the favorite filter and the backup and properties buttons for this
					// mode.
					chkFavorit.Visible = false;
					cmdSichern.Visible = false;
					cmdProp.Visible = false;
				}

				//*** Projekt sichern ***
				string strProg = DrataTec.Function.MAllgemein.dwRP.tfProgPfad + "VALTARIX.exe";
				// Runs after the block above, so it decides the backup button's visibility even
				// when that block hid it.
				if (System.IO.File.Exists(strProg))
				{
					cmdSichern.Visible = true;
				}
				else
				{
					cmdSichern.Visible = false;
				}

				//*** aktuelles Projekt scrollen ***
				lvwProjekte.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(lvwProjekte_ItemChecked);
				// The selection made by Init may lie outside the visible area after sorting.
				if (lvwProjekte.SelectedItems.Count > 0)
				{
					lvwProjekte.SelectedItems[0].EnsureVisible();
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Clicking the current sort column flips the order, and clicking another column sorts it
		/// ascending; e.g. clicking the size column twice gives ascending, then descending.
		/// </summary>
		private void lvwProjekte_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				System.Windows.Forms.ColumnHeader ColHeader = lvwProjekte.Columns[e.Column];

				//*** Sortierrichtung setzen ***
				if (ListItemSorter.SortColumn == ColHeader.Index)
				{
					if (ListItemSorter.Order == System.Windows.Forms.SortOrder.Ascending)
					{
						ListItemSorter.Order = System.Windows.Forms.SortOrder.Descending;
					}
					else
					{
						ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
					}
				}
				else
				{
					ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
				ListItemSorter.SortColumn = ColHeader.Index;
				lvwProjekte.Sort();
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Runs before a row's check state changes.
		/// </summary>
		private void lvwProjekte_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs eventArgs)
		{
			try
			{
				if (!bInit && !bDoppelKlick)
				{
					// Remembers the row being toggled by the user.
					Item = lvwProjekte.Items[eventArgs.Index];
				}
				else if (bDoppelKlick)
				{
					// Keeping the current value cancels the toggle that a double click would
					// cause, so double-clicking a row to select a project leaves its favorite mark
					// unchanged.
					eventArgs.NewValue = eventArgs.CurrentValue;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs after a row's check state has changed and stores it as the user's favorite mark.
		/// </summary>
		private void lvwProjekte_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
		{
			try
			{
				string strU = "";
				string strSql = "";
				string strPNr = "";
				DrataTec.Function.MAllgemein.Projekt pro = default(DrataTec.Function.MAllgemein.Projekt);
				if (bFertig)
				{
					// Makes the toggled row's project the collection's selected item even when the
					// database write below is skipped.
					mParent.SelectedItem = mParent[Conversions.ToInteger(e.Item.Tag)];
					strPNr = Conversions.ToString(mParent.SelectedItem.ID);
					// Changes made by Init or during a double click are not saved.
					if (!bInit && !bDoppelKlick)
					{
						ADODB.Connection cnnDB = DrataTec.Function.MAllgemein.dwObjects.GetTiffDB(DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.QuelleManager, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);
						// A checked row writes true and sets ustab to "J"; an unchecked row writes
						// false and sets ustab to "N".
						if (e.Item.Checked)
						{
							strU = "J";
							strSql = "Update TIFF_PB set opbool10 = true where PNR = " + strPNr + " and benutzer = '" + SqlText(DrataTec.Function.MAllgemein.Session.User) + "'";
						}
						else
						{
							strU = "N";
							strSql = "Update TIFF_PB set opbool10 = false where PNR = " + strPNr + " and benutzer = '" + SqlText(DrataTec.Function.MAllgemein.Session.User) + "'";
						}
						// Without a connection no database update is made, but ustab below is
						// still changed.
						if (cnnDB != null)
						{
							object recordsAffected;
							cnnDB.Execute(strSql, out recordsAffected, -1);
							cnnDB.Close();
							cnnDB = null;
						}
						// Updating ustab keeps the favorite filter in the next Init in line with
						// the new mark.
						mParent.SelectedItem.ustab = strU;
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Resets sorting to the name column and rebuilds the list with no target name, passing
		/// true for bSelect, so the select button is visible after a filter change.
		/// </summary>
		private void chkFavorit_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!bInit)
				{
					ListItemSorter.SortColumn = 0;
					Init(mParent, true, mbMultiSelect, mbPWDlg, mbPWSensitive, "", mbFavoriten);
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Rebuilds the list like the favorite filter, but keeps the current sort column; Init
		/// still resets the order to ascending.
		/// </summary>
		private void chkVorhanden_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!bInit)
				{
					Init(mParent, true, mbMultiSelect, mbPWDlg, mbPWSensitive, "", mbFavoriten);
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Return acts like the select button, and only while that button is visible.
		/// </summary>
		private void lvwProjekte_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Return)
				{
					if (cmdAuswahl.Visible)
					{
						cmdAuswahl_Click(cmdAuswahl, null);
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Checks the first selected row, the project file, its version and its password, then
		/// returns the choice through the collection's SelectedItem or SelectedItemLst and closes
		/// the form.
		/// </summary>
		private void cmdAuswahl_Click(object eventSender, System.EventArgs eventArgs)
		{
			DrataTec.Components.CTFProjekte lstProj;
			try
			{
				if (lvwProjekte.SelectedItems.Count == 0)
				{
					Interaction.MsgBox("Sie müssen ein Projekt auswählen!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
					return;
				}
				string strError = "";
				string strArbeitsGruppe = "";
				// An empty workgroup file in the session is filled from the system database path
				// before the version check uses it.
				if (string.Compare(DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, "", false) == 0)
				{
					// neue Session
					DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei = DrataTec.Function.MAllgemein.dwRP.tfSystemDBDatei;
					strArbeitsGruppe = DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei;
				}
				else
				{
					strArbeitsGruppe = DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei;
				}
				// Only the first selected row is used for the file and version checks, also in
				// multi-select mode.
				mParent.SelectedItem = mParent[Conversions.ToInteger(lvwProjekte.SelectedItems[0].Tag)];
				string strProj = mParent.SelectedItem.FullPath;
				// A missing file ends the method with a message and leaves the form open.
				if (!System.IO.File.Exists(strProj))
				{
					Interaction.Beep();
					Interaction.MsgBox("Das ausgewählte Projekt ist aktuell nicht verfügbar!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
					return;
				}

				short iRet;
				// In this mode the version check is skipped by forcing a result of 1.
				if(DrataTec.Function.MAllgemein.bBerlin)
					iRet = 1; else
					iRet = (short)checked(DrataTec.Function.Version.GetVersion(strProj, "V2024R01012024", "20240101", DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei, ref strError));

				// A result of 0 means the project needs a version adjustment; the adjustment
				// starts only if the user answers Yes (6), and the selection is cleared either way
				// so no project is returned.
				if (iRet == 0)
				{
					// Versionswechsel notwendig  
					iRet = (short) Interaction.MsgBox("Dieses Projekt muss versionsangepasst werden!\r\n" + "Wollen Sie die Versionsanpassung jetzt starten?", Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Information, "MELNOLIO-EVRATIX");
					if (iRet == 6)
					{
						DrataTec.Function.Version.VersionsanpassungStarten(strProj, DrataTec.Function.MAllgemein.Session.User, DrataTec.Function.MAllgemein.Session.Password, DrataTec.Function.MAllgemein.Session.Arbeitsgruppendatei);
					}
					mParent.SelectedItem = null;
					return;
				}
                if (!mbMultiSelect)
                {
                    // A password prompt appears only when it was requested and the project has a
                    // non-empty password; a failed prompt clears the selection and the form stays
                    // open.
                    if (mbPWDlg & string.Compare(mParent.SelectedItem.Password, "", false) != 0)
                    {
                        if (!DrataTec.Function.MAllgemein.dwTP.GetPW(mParent.SelectedItem.Password, mbPWSensitive))
                        {
                            mParent.SelectedItem = null;
                        }
                    }
                    if (mParent.SelectedItem != null)
                    {
                        Close();
                    }
                }
                else
                {
                    // Collects every selected row's project that the collection returns non-null;
                    // no password is checked in this branch.
                    lstProj = new DrataTec.Components.CTFProjekte();
                    foreach (System.Windows.Forms.ListViewItem selItem in lvwProjekte.SelectedItems)
                    {
                        if (selItem.Selected == true)
                        {
                            if (mParent[Conversions.ToInteger(selItem.Tag)] != null)
                            {
                                lstProj.Add(mParent[Conversions.ToInteger(selItem.Tag)]);
                            }
                        }
                    }
                    // The form closes only when at least one project was collected.
                    if (lstProj.Count > 0)
                    {
                        mParent.SelectedItemLst = lstProj;
                        Close();
                    }
                }
            }
			catch (Exception excError)
			{
				ProjectData.SetProjectError(excError);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), excError, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

	

		/// <summary>
		/// Saves both filter boxes as "J" or "N" under the keys that Load reads, on every way the
		/// form closes.
		/// </summary>
		private void frmProjLst_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				//*** letzte Auswahl sichern ***
				string strAuswahl;
				if (chkFavorit.Checked)
				{
					strAuswahl = "J";
				}
				else
				{
					strAuswahl = "N";
				}
				string strAuswahlVorhanden;
				if (chkVorhanden.Checked)
				{
					strAuswahlVorhanden = "J";
				}
				else
				{
					strAuswahlVorhanden = "N";
				}
				DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahl", strAuswahl);
				DrataTec.Function.Registry.SetRegData(RegistryHive.CurrentUser, "Software\\EvreRel\\EVRATIX\\5.0\\MANAGER", "PAuswahlVor", strAuswahlVorhanden);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// The designer makes this the form's cancel button, so Escape also ends up here.
		/// </summary>
		private void cmdAbbrechen_Click(object sender, System.EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Opens the property view for the project of the first selected row.
		/// </summary>
		private void cmdProp_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (lvwProjekte.SelectedItems.Count == 0)
				{
					Interaction.MsgBox("Sie müssen ein Projekt auswählen!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "MELNOLIO-EVRATIX");
					return;
				}
				DrataTec.Components.CTFProjekt Proj = mParent[System.Convert.ToInt32(lvwProjekte.SelectedItems[0].Tag)];
				Proj.ShowProperties();
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Acts like the select button, and only while that button is visible.
		/// </summary>
		private void lvwProjekte_DoubleClick(object sender, System.EventArgs e)
		{
			try
			{
				if (cmdAuswahl.Visible)
				{
					cmdAuswahl_Click(cmdAuswahl, new System.EventArgs());
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Any single click resets the flag, so it only stays set from a double click until the
		/// next click.
		/// </summary>
		private void lvwProjekte_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Set the Doppelklick Flag if the mouse click-count is 2
			try
			{
				if (e.Clicks == 2)
				{
					bDoppelKlick = true;
				}
				else
				{
					bDoppelKlick = false;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Starts the external backup program for the first selected row and does nothing without a
		/// selection.
		/// </summary>
		private void CmdSichern_Click(object sender, System.EventArgs e)
		{
			// Projekt sichern
			try
			{
				if (lvwProjekte.SelectedItems.Count > 0)
				{
					// The trailing space is removed by Trim before the existence check and the
					// start.
					string strProg = DrataTec.Function.MAllgemein.dwRP.tfProgPfad + "ValtaRix.Exe ";
					if (System.IO.File.Exists(strProg.Trim()))
					{							
						// Passes the row name and the folder of its path column with a trailing
						// backslash, e.g. a path C:\Daten\A.mdb gives "Pfad:=C:\Daten\".
						string strParam = "Proj:=" + lvwProjekte.SelectedItems[0].Text + "||Pfad:=" + Path.GetDirectoryName(lvwProjekte.SelectedItems[0].SubItems[cSIPath].Text) + '\\';
						System.Diagnostics.Process.Start(strProg.Trim(), strParam);
					}
					else
					{
						Interaction.MsgBox("Die für das Sichern notwendige Datei " + strProg.Trim() + " konnte nicht gefunden werden." + "\r\n" + "Bitte überprüfen Sie den Pfad!"
							, Microsoft.VisualBasic.MsgBoxStyle.Information, "Projekt sichern");
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), exc, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
	}
}
