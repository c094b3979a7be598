/*
 * Shows the entries flagged Reservefeld from a field list in a ListView and lets the user rename
 * their display text, writing changed names into the RESERVEFELDER table of the project database.
 * Init fills the rows from a CTFFlds collection, and each row's Name holds the field ID, which the
 * handlers use to find the matching CTFFld in mFldLst again. Renaming takes two steps: cmdEditOK
 * copies the textbox into the selected row and sets mbHasChanged, and SaveChanges later writes
 * only the rows whose text differs from the model's DispName. SaveChanges runs from the save
 * button, the project switch or the close prompt. The other buttons open properties, the table,
 * data-range lists or form lists for the selected field, and column clicks re-sort the rows
 * through a shared comparer.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ADODB;
using DrataTec;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using DrataTec.Components;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	internal partial class frmRsvFldLst
	{
		/// <summary>
		/// Field collection passed to Init; rows refer back to it by ID, and SaveChanges updates
		/// its DispName after each successful write.
		/// </summary>
		private CTFFlds mFldLst;
		/// <summary>
		/// Row whose text the textbox edits; null until the first selection.
		/// </summary>
		private ListViewItem mLitItem;
		private bool mbAllowEdits;
		/// <summary>
		/// Set when a row's text changed in the list but has not been written yet; checked before
		/// closing and before switching project.
		/// </summary>
		private bool mbHasChanged;
		/// <summary>
		/// Holds sort column and direction across column clicks; Load attaches it to the ListView.
		/// </summary>
		private ListViewItemComparer ListItemSorter = new ListViewItemComparer();
		/// <summary>
		/// Passed to ErrorF.Show to identify where an error was raised.
		/// </summary>
		const string cProjectName = "DrataTec.Formulare"; // Modul- Klassenname übergeben
		const string cClassName = "frmRsvFldLst"; // Modul- Klassenname übergeben
		/// <summary>
		/// Caption of the save prompts.
		/// </summary>
		const string cProgname = "MELNOLIO-EVRATIX Systemexplorer";

		public frmRsvFldLst() : base()
		{
			// Form events are wired here, while control events are wired by the designer's
			// property setters when InitializeComponent assigns each control.
			FormClosed += frmRsvFldLst_FormClosed;
			KeyDown += frmRsvFldLst_KeyDown;
			Load += frmRsvFldLst_Load;
			mFldLst = null;
			mLitItem = null;
			mbAllowEdits = false;
			mbHasChanged = false;
			//This call is required by the designer.
			InitializeComponent();
		}

		/// <summary>
		/// Writes changed row texts back to the project database, matching rows to records by
		/// SYSFELDID.
		/// </summary>
		private void SaveChanges()
		{
			try
			{
				Connection objCnDw;
				Recordset rstRsvFld;
				ListViewItem objLitItem;
				int nID;
				string strSQL;
				string strFldText;

				objCnDw = null;
				rstRsvFld = null;
				objLitItem = null;
				nID = 0;
				strSQL = "";
				strFldText = "";
				// Datenbank öffnen
				objCnDw = MAllgemein.dwObjects.GetProjDB(MAllgemein.Session.User, MAllgemein.Session.Password, lblAktProjekt.Text, "");
				// With no connection, nothing is written and no message is shown.
				if (objCnDw != null)
				{
					strSQL = "Select * from RESERVEFELDER";
					// A keyset cursor with optimistic locking allows finding and updating records
					// in place; if opening fails, the loop is skipped but the connection below is
					// still closed.
					if (MAllgemein.dwDB.OeffneRecordset(ref rstRsvFld, ref objCnDw, strSQL, CursorTypeEnum.adOpenKeyset, LockTypeEnum.adLockOptimistic, CommandTypeEnum.adCmdText))
					{
						// Geänderte Bezeichnungen speichern
						foreach (ListViewItem currentObjLitItem_loopVariable in lvwFelder.Items)
						{
							objLitItem = currentObjLitItem_loopVariable;
							nID = Conversions.ToInteger(objLitItem.Name);
							// The comparison is binary, so it is case-sensitive; unchanged rows
							// cause no database access.
							if (Operators.CompareString(mFldLst.Find(f => f.ID == nID).DispName, objLitItem.Text, false) != 0)
							{
								// Find searches forward from the current record, so the cursor is
								// rewound first; otherwise an ID lying before the previous match
								// would not be found.
								if (!rstRsvFld.BOF)
									rstRsvFld.MoveFirst();
								// Write changes to db
								((_Recordset)rstRsvFld).Find(("SYSFELDID=" + nID.ToString()), 0, SearchDirectionEnum.adSearchForward, Missing.Value);
								// EOF after Find means no record carries this SYSFELDID, and the
								// row is skipped without a message.
								if (!rstRsvFld.EOF)
								{
									// DefinedSize is the column's maximum length; a longer name is
									// refused with a message and left unsaved, while the loop goes
									// on with the other rows. Example: a 35-character name against
									// a 30-character column is refused.
									if (Strings.Len(objLitItem.Text) > rstRsvFld.Fields["Langtext"].DefinedSize)
									{
										strFldText = objLitItem.SubItems[1].Text;
										// The message names the field by its original name from
										// the second column and prefixes "Reservefeld " unless the
										// text already starts with it, ignoring case. Example: "3"
										// becomes "Reservefeld 3".
										if (Operators.CompareString(Strings.UCase(Strings.Left(strFldText, Strings.Len("Reservefeld"))), Strings.UCase("Reservefeld"), false) != 0)
											strFldText = "Reservefeld " + strFldText;
										Interaction.MsgBox(("Die Bezeichnung für das " + strFldText + " (" + rstRsvFld.Fields["KURZTEXT"].Value.ToString() + ")" + "\r\nist zu lang, es sind nur " + rstRsvFld.Fields["Langtext"].DefinedSize.ToString() + " Zeichen zugelassen." + "\r\n\r\nGeben Sie bitte eine andere Bezeichnung ein."), MsgBoxStyle.Exclamation, "Reservefelder");
									}
									else
									{
										rstRsvFld.Fields["LANGTEXT"].Value = objLitItem.Text;
										((_Recordset)rstRsvFld).Update(Missing.Value, Missing.Value);
										// Syncing the model makes this row count as unchanged on
										// the next save, so it is not written again.
										mFldLst.Find(f => f.ID == nID).DispName = objLitItem.Text;
									}
								}
							}
						}
						rstRsvFld.Close();
						rstRsvFld = null;
					}
					objCnDw.Close();
					objCnDw = null;
				}
			}
			catch (Exception ex)
			{
				// The exception is held in the VB Err object while it is reported, then cleared;
				// this report goes to a message box, unlike most handlers here.
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Binds the form to a field list and fills the grid; the list is cleared first, so a
		/// repeated call from the project switch replaces the rows. Returns true on success; on an
		/// exception it reports, closes the form and returns false.
		/// </summary>
		internal bool Init(CTFFlds tfFldLst, bool bAllowEdits)
		{
			try
			{
				ListViewItem objLitItem;
				CTFFld objFld;
				string strNr;
				string strName;

				objLitItem = null;
				objFld = null;
				strNr = "";
				strName = "";

				mFldLst = tfFldLst;
				mbAllowEdits = bAllowEdits;

				// The title appends the restriction only when it is non-empty; "Kunden" gives
				// "Reservefelder - Kunden", and an empty value gives "Reservefelder".
				Text = Conversions.ToString(Operators.AddObject(Operators.AddObject("Reservefelder", Interaction.IIf(Operators.CompareString(mFldLst.DispRestriction, "", false) != 0, " - ", "")), mFldLst.DispRestriction));

				// Projektinfo setzen
				if (Operators.CompareString(MAllgemein.Session.SelProjekt, "", false) != 0)
					lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
				else if (Operators.CompareString(MAllgemein.Session.AktProjekt, "", false) != 0)
					lblAktProjekt.Text = MAllgemein.Session.AktProjekt;
				// SelProjekt takes precedence over AktProjekt; if both are empty, the label keeps
				// its earlier text and this button follows it.
				cmdProjProp.Enabled = Operators.CompareString(lblAktProjekt.Text, "", false) != 0;

				// Liste füllen
				lvwFelder.Items.Clear();
				// Repainting is suspended while rows are added and resumed by EndUpdate.
				lvwFelder.BeginUpdate();
				foreach (CTFFld currentObjFld_loopVariable in mFldLst)
				{
					objFld = currentObjFld_loopVariable;
					if (objFld.Reservefeld)
					{
						strNr = objFld.ID.ToString();
						strName = objFld.DispName;
						objLitItem = lvwFelder.Items.Add(strName);
						// The ID is stored as a string and read back with Conversions.ToInteger by
						// SaveChanges and the button handlers.
						objLitItem.Name = strNr;
						// The subitems fill the original name, table short text and type columns;
						// the selection handler and SaveChanges read index 1 as the original name.
						objLitItem.SubItems.Add(new ListViewItem.ListViewSubItem(default(ListViewItem), objFld.DefaultDispName));
						objLitItem.SubItems.Add(new ListViewItem.ListViewSubItem(default(ListViewItem), objFld.TabKurzText));
						objLitItem.SubItems.Add(new ListViewItem.ListViewSubItem(default(ListViewItem), objFld.Typ));
						objLitItem.Tag = objFld.TabellenID.ToString();
					}
				}
				lvwFelder.EndUpdate();
				// The designer leaves these controls disabled; they are switched on only when at
				// least one row exists, and the edit controls follow bAllowEdits.
				if (lvwFelder.Items.Count > 0)
				{
					// ReservefelderListe
					fraEdit.Enabled = bAllowEdits;
					cmdEditCancel.Enabled = bAllowEdits;
					cmdEditOK.Enabled = bAllowEdits;
					txtBezeichnung.Enabled = bAllowEdits;
					lblBez.Enabled = bAllowEdits;
					cmdProp.Enabled = true;
					cmdTab.Enabled = true;
					cmdDats.Enabled = true;
					cmdForms.Enabled = true;
				}
				// The edit frame and the save button are hidden after Init, whatever bAllowEdits
				// is.
				fraEdit.Visible = false;
				cmdSave.Visible = false;

				return true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				Close();
				ProjectData.ClearProjectError();
			}
			return false;
		}

		private void cmdProjProp_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				string strProjName;
				CTFProjekt objProj;

				// Does nothing while no project name is shown.
				if (Operators.CompareString(lblAktProjekt.Text, "", false) == 0)
					return;

				strProjName = lblAktProjekt.Text;
				objProj = new CTFProjekt();
				objProj.Create(strProjName);
				objProj.ShowProperties();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs cmdEditOK_Click first, so text typed but not yet taken over counts as a change
		/// before the save prompt.
		/// </summary>
		private void frmRsvFldLst_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
		{
			try
			{
				// Aktuelle Änderungen?
				cmdEditOK_Click(cmdEditOK, new EventArgs());
				if (mbHasChanged)
				{
					if (Interaction.MsgBox("Sollen die Änderungen gespeichert werden?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, cProgname) == MsgBoxResult.Yes)
					{
						SaveChanges();
					}
				}
				mFldLst = null;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdDats_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int nFldID;
				CTFSysObj objSys = null;
				CTFDats objDats = null;

				nFldID = 0;
				// MultiSelect is off, so this acts on the one selected row; without a selection
				// nothing happens.
				if (lvwFelder.SelectedItems.Count > 0)
				{
					nFldID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
					objSys = new CTFSysObj();
					// The selected row's field ID drives the query, and the data ranges found are
					// restricted to reserve fields.
					objDats = objSys.GetDatLst(CTFSysObj.Bezuege.BzgFld, nFldID, CTFSysObj.RestrDatList.DatOnlyRsvFld);
					objDats.ShowLst(false);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdForms_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int nFldID;
				CTFSysObj objSys = null;
				CTFFrms objFrms = null;

				nFldID = 0;
				if (lvwFelder.SelectedItems.Count > 0)
				{
					nFldID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
					objSys = new CTFSysObj();
					// Same lookup as cmdDats_Click, but lists the forms related to the field.
					objFrms = objSys.GetFrmLst(CTFSysObj.Bezuege.BzgFld, nFldID);
					objFrms.ShowLst(false);
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdTab_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int nFldID;

				nFldID = 0;
				if (lvwFelder.SelectedItems.Count > 0)
				{
					nFldID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
					// Linear search by ID; the first match is used, and no match does nothing.
					foreach (CTFFld currentObjFld_loopVariable in mFldLst)
					{
						CTFFld objFld = currentObjFld_loopVariable;
						if (objFld.ID == nFldID)
						{
							objFld.Tabelle.ShowProperties();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdProp_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				int nFldID;

				nFldID = 0;
				if (lvwFelder.SelectedItems.Count > 0)
				{
					nFldID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
					// Same ID lookup as cmdTab_Click, but shows the field's own properties.
					foreach (CTFFld currentObjFld_loopVariable in mFldLst)
					{
						CTFFld objFld = currentObjFld_loopVariable;
						if (objFld.ID == nFldID)
						{
							objFld.ShowProperties();
							break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Clicking the current sort column flips its direction, and another column starts
		/// ascending. Example: clicks on columns 1, 1, 0 give 1 ascending, 1 descending, 0
		/// ascending.
		/// </summary>
		private void lvwFelder_ColumnClick(object eventSender, ColumnClickEventArgs eventArgs)
		{
			try
			{
				var objColumnHeader = lvwFelder.Columns[eventArgs.Column];

				// Wurde vorher schon nach derselben Spalte sortiert?
				if ((ListItemSorter.SortColumn == objColumnHeader.Index))
				{
					// Sortierungsrichtung umstellen
					if ((ListItemSorter.Order == SortOrder.Ascending))
					{
						ListItemSorter.Order = SortOrder.Descending;
					}
					else
					{
						ListItemSorter.Order = SortOrder.Ascending;
					}
				}
				else
				{
					// Standard-Sortierungsrichtung setzen
					ListItemSorter.Order = SortOrder.Ascending;
				}
				// Stored only after the check above, which compares against the previous column.
				ListItemSorter.SortColumn = objColumnHeader.Index;

				// Sortieren
				lvwFelder.Sort();
				// Ersten Eintrag selektieren
				if ((lvwFelder.Items.Count > 0))
					lvwFelder.Items[0].Selected = true;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Offers to save first, because Init below replaces the rows and pending edits would be
		/// lost; the flag is cleared either way.
		/// </summary>
		private void cmdProjAuswahl_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				CTFFlds tfFldLst = null;

				if (mbHasChanged)
				{
					if (Interaction.MsgBox("Sollen die Änderungen gespeichert werden?", MsgBoxStyle.YesNo | MsgBoxStyle.Question, cProgname) == MsgBoxResult.Yes)
						SaveChanges();
				}
				mbHasChanged = false;
				cmdSave.Enabled = false;

				CTFSysObj objSys = new CTFSysObj();
				CTFProjekte objPrj;
				// Only a chosen project updates the session and the label; without a choice, the
				// list is reloaded for the label's current project.
				objPrj = objSys.GetProjLst("I", "", 0);
				objPrj.ShowLst(true, false, false, false, "", true);
				if (objPrj.SelectedItem != null)
                    {
					MAllgemein.Session.SelProjekt = objPrj.SelectedItem.Name;
					lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
				}
				cmdProjProp.Enabled = Operators.CompareString(lblAktProjekt.Text, "", false) != 0;

				// ID's der Standardtabellen holen
				objSys.Create(MAllgemein.Session.User, MAllgemein.Session.Password, lblAktProjekt.Text, "", "", MAllgemein.Session.Arbeitsgruppendatei, false);
				tfFldLst = objSys.GetFldLst(CTFSysObj.Bezuege.KeinBzg, 0, CTFSysObj.RestrFieldList.FldOnlyRsvFld);
				// Neues ReservefeldObjekt für neues Projekt anlegen
				Init(tfFldLst, false);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		// Bei Änderung der Liste
		private void lvwFelder_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A deselect also raises this event; it is ignored, so mLitItem keeps the last
				// row.
				if (lvwFelder.SelectedItems.Count > 0)
				{
					// Vorhandene Eingabe übernehmen
					if ((mLitItem != null))
						cmdEditOK_Click(cmdEditOK, new EventArgs());
					// Text für Rahmen der Bearbeitung setzen
					fraEdit.Text = "Bearbeitung '" + lvwFelder.SelectedItems[0].Text + "' (" + lvwFelder.SelectedItems[0].SubItems[1].Text + ")";
					// Text in Textfeld übernehmen
					txtBezeichnung.Text = lvwFelder.SelectedItems[0].Text;
					// Order matters: mLitItem still points to the previous row while
					// cmdEditOK_Click runs above, so that row gets the pending text before the
					// textbox is overwritten.
					mLitItem = lvwFelder.SelectedItems[0];
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Copies the textbox into the edited row; the designer makes this the AcceptButton, so
		/// Enter triggers it. Only the list changes, and the database is touched later by
		/// SaveChanges.
		/// </summary>
		private void cmdEditOK_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if ((mLitItem == null))
					return;

				// Empty names are refused and focus returns to the textbox, so the row keeps its
				// old text.
				if (Operators.CompareString(txtBezeichnung.Text, "", false) == 0)
				{
					Interaction.MsgBox("Bitte Bezeichnung eingeben!", MsgBoxStyle.Information, "Übernehmen");
					txtBezeichnung.Focus();
					return;
				}

				// Geänderten Text in Liste aktualisieren
				if (Operators.CompareString(mLitItem.Text, txtBezeichnung.Text, false) != 0)
				{
					mLitItem.Text = txtBezeichnung.Text;
					// Set only when the text differs case-sensitively; retyping the same text
					// leaves the state unchanged.
					mbHasChanged = true;
					cmdSave.Enabled = true;
				}
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Restores the textbox from the selected row; the row itself is not touched.
		/// </summary>
		private void cmdEditCancel_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				if (lvwFelder.SelectedItems.Count > 0)
					txtBezeichnung.Text = lvwFelder.SelectedItems[0].Text;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void cmdSave_Click(object eventSender, EventArgs eventArgs)
		{
			try
			{
				// SaveChanges catches its own exceptions, so this catch only sees failures in the
				// lines after it.
				SaveChanges();
				lvwFelder.Focus();
				mbHasChanged = false;
				cmdSave.Enabled = false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		private void frmRsvFldLst_KeyDown(object eventSender, KeyEventArgs eventArgs)
		{
			try
			{
				// KeyPreview is on in the designer, so Escape reaches the form even while a child
				// control has focus.
				if (eventArgs.KeyCode == Keys.Escape)
					Close();
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Attaches the shared comparer so column clicks sort through it, starting on column 0
		/// ascending; selecting the first row raises the selection handler, which loads that row
		/// into the textbox.
		/// </summary>
		private void frmRsvFldLst_Load(object sender, EventArgs e)
		{
			try
			{
				// ListView an die Klasse binden und Sortierer zuweisen
				lvwFelder.ListViewItemSorter = ListItemSorter;
                ListItemSorter.Order = SortOrder.Ascending;
                ListItemSorter.SortColumn = 0;
                // Ersten Eintrag selektieren
                if ((lvwFelder.Items.Count > 0))
				    lvwFelder.Items[0].Selected = true;

            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
		}
	}
}
