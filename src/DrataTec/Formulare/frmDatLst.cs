/*
 * Shows a dialog listing the data areas of a CTFDats collection, optionally narrowed to the IDs
 * held in the global Session.Programm collection. Init fills the list with one item per area,
 * using the display name as text and the ID as item Name. It then sorts the list, selects the
 * first entry and enables the buttons. If the filter leaves the list empty, Init clears
 * Session.Programm and rebuilds once without it. The detail buttons read the selected ID, load
 * related lists through CTFSysObj and show them. Taking over or double-clicking an entry writes
 * the matching area to the parent's SelectedItem and closes the form.
 */
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	internal partial class frmDatLst
	{
		//Parent (DBereich)
		private DrataTec.Components.CTFDats mParent;

		//Sortierklasse
		private DrataTec.Model.ListViewItemComparer ListItemSorter;

		/// <summary>
		/// Limits Init's empty-list retry to one per form instance; it is set once and never reset.
		/// </summary>
		private bool bZweitesMal;

		//Konstanten für Fehlerbehandlung
		private const string cProjectName = "DrataTec.Formulare"; // Projektname für Fehlerbehandlung
		private const string cClassName = "frmDatLst"; //Name der Klasse für Fehlerbehandlung

		/// <summary>
		/// Used as the title of this form's message boxes.
		/// </summary>
		private const string cProgname = "MELNOLIO-EVRATIX Systemexplorer";

		/// <summary>
		/// The sorter is created here but is only attached to the ListView in the Load handler.
		/// </summary>
		public frmDatLst()
		{
			this.KeyDown += frmDatLst_KeyDown;
			this.Load += frmDatLst_Load;
			this.FormClosing += frmDatLst_FormClosing;
			mParent = null;
			ListItemSorter = new DrataTec.Model.ListViewItemComparer();
			bZweitesMal = false;
			InitializeComponent();
		}

		/// <summary>
		/// Returns true when colDB is empty or holds the integer parsed from strSubject. Example:
		/// strSubject " 12" (Str puts a space before positive numbers) and colDB {5, 12} give true
		/// at j = 2. A parse failure is logged to the debug console and yields false.
		/// </summary>
		private bool DatBereichPruefen(string strSubject, Microsoft.VisualBasic.Collection colDB)
		{
			// Function: DatBereichPruefen
			// Eingabe : strSubject ... Message
			//           colDB ......... DatenbereichCollection
			//
			// Beschreibung:
			// Eine Funktion die prueft, ob strSubject (ID) in der ihr übergebenen Collection enthalten ist.

			int i;
			short j;
			bool b;

			try //Fehler abfangen
			{
				i = 0; j = 0; b = false;

				// An empty collection means no restriction, so every data area passes.
				if (colDB.Count == 0)
				{
					// wenn die Liste leer ist, dann alle Datenbereiche zulassen
					b = true;
					return b;
				}

				i = Conversions.ToInteger(strSubject.ToString());

				// Vergleich Datenbereich mit den Einträgen der Liste
				for (j = 1; j <= colDB.Count; j++)
				{
					// The collection is 1-based and elements are objects, so Visual Basic
					// late-bound equality compares each element with the parsed ID.
					if (Operators.ConditionalCompareObjectEqual(colDB[j], i, false))
					{
						b = true;
						return b;
					}
				}

				return b;
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}

			return false;
		}

		/// <summary>
		/// Loads tfDatLst into the list and returns true. On any exception it shows a message box,
		/// closes the form and returns false. bFuerAuswahl controls whether the take-over button is
		/// offered.
		/// </summary>
		internal bool Init(DrataTec.Components.CTFDats tfDatLst, bool bFuerAuswahl)
		{
			System.Windows.Forms.ListViewItem lItem;
			DrataTec.Components.CTFDat oDatBereich;
			string strMsg;
			string sID;
			string sDispName;

			try //Fehler abfangen
			{
				lItem = null;
				oDatBereich = null;
				strMsg = ""; sID = ""; sDispName = "";

				mParent = tfDatLst;

				// Example: DispRestriction "Lager" gives the title "Datenbereiche - Lager"; an
				// empty restriction leaves just "Datenbereiche".
				this.Text = "Datenbereiche" + (!string.IsNullOrEmpty(mParent.DispRestriction) ? " - " : "") + mParent.DispRestriction;

				// The visibility of this button also records the selection mode, which the retry
				// below and cmdAlle_Click pass back into Init.
				cmdUebernahme.Visible = bFuerAuswahl;

				lvwDBereiche.Items.Clear();
				lvwDBereiche.BeginUpdate();

				ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				ListItemSorter.SortColumn = 0;

				foreach (DrataTec.Components.CTFDat oDat in tfDatLst)
				{
					oDatBereich = oDat;
					//Die ID als Name (skey) verwenden
					sID = Conversions.ToString(oDatBereich.ID);

					sDispName = oDatBereich.DispName;

					// With no Session.Programm every area is listed; otherwise only those whose ID
					// DatBereichPruefen finds in it.
					if (DrataTec.Function.MAllgemein.Session.Programm == null) //alle anzeigen
					{
						lItem = lvwDBereiche.Items.Add(sDispName);
						lItem.Name = sID;
					}
					else if (DatBereichPruefen(Microsoft.VisualBasic.Conversion.Str(oDatBereich.ID), DrataTec.Function.MAllgemein.Session.Programm)) //Nur den aktuellen Kreis anzeigen
					{
						lItem = lvwDBereiche.Items.Add(sDispName);
						lItem.Name = sID;
					}
				}

				lvwDBereiche.EndUpdate();
				// The custom comparer only takes part once the Load handler has assigned it to the
				// ListView.
				lvwDBereiche.Sort();

				if (strMsg != "")
				{
					this.Text = strMsg;
				}

				//Falls Einträge vorhanden sind, Button aktivieren
				if (lvwDBereiche.Items.Count > 0)
				{
					//Ersten Eintrag auswählen
					lvwDBereiche.Items[0].Selected = true;

					//Buttons aktivieren
					cmdProp.Enabled = true;
					cmdForms.Enabled = true;
					cmdTabs.Enabled = true;
					cmdFelder.Enabled = true;
					cmdRsvFld.Enabled = true;
					cmdUebernahme.Enabled = true;
				}
				else
				{
					// The filter matched nothing, so it is dropped globally and the list is
					// rebuilt once, unfiltered, in the same mode. If that list is also empty,
					// bZweitesMal stops further recursion.
					DrataTec.Function.MAllgemein.Session.Programm = null;

					if (!bZweitesMal)
					{
						bZweitesMal = true;
						Init(mParent, this.cmdUebernahme.Visible);
					}
				}

				// The "show all" button is only offered while a filter is still active.
				if (DrataTec.Function.MAllgemein.Session.Programm == null)
				{
					this.cmdAlle.Visible = false;
				}
				else
				{
					this.cmdAlle.Visible = true;
				}
				return true;
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
				this.Close();
			}
			return false;
		}

		/// <summary>
		/// Clears the shared Session.Programm filter, which persists beyond this form, and rebuilds
		/// the list in the current mode.
		/// </summary>
		private void cmdAlle_Click(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				DrataTec.Function.MAllgemein.Session.Programm = null;
				Init(mParent, this.cmdUebernahme.Visible);
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Loads the field list for the selected data area by its ID and shows it. Nothing happens
		/// when no entry is selected.
		/// </summary>
		private void cmdFelder_Click(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				int ID = 0;
				DrataTec.Function.CTFSysObj oSysObj = null;
				DrataTec.Components.CTFFlds oFldLst = null;

				if (lvwDBereiche.SelectedItems.Count > 0)
				{
					ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

					//----------------------------------------
					//FldLst für Datenbereich vom Server laden
					oSysObj = new DrataTec.Function.CTFSysObj();
					oFldLst = oSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, ID);

					oFldLst.ShowLst(false, true);
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		private void cmdRsvFld_Click(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				int ID = 0;
				DrataTec.Function.CTFSysObj oSysObj = null;
				DrataTec.Components.CTFFlds oFldLst = null;

				if (lvwDBereiche.SelectedItems.Count > 0)
				{
					ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

					//----------------------------------------
					//FldLst für Datenbereich vom Server laden
					oSysObj = new DrataTec.Function.CTFSysObj();
					// Same lookup as the fields button, but restricted with FldOnlyRsvFld and
					// shown through ShowRsvFldLst.
					oFldLst = oSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, ID, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);

					oFldLst.ShowRsvFldLst(true);
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Warns if nothing is selected. Otherwise it finds the area in mParent whose ID matches,
		/// stores it as the parent's SelectedItem and closes the form. If no ID matches,
		/// SelectedItem is left unchanged, yet the form still closes.
		/// </summary>
		private void cmdUebernahme_Click(object eventSender, System.EventArgs eventArgs)
		{
			int ID;

			try //Fehler abfangen
			{
				if (lvwDBereiche.SelectedItems.Count == 0)
				{
					Microsoft.VisualBasic.Interaction.MsgBox("Sie haben keinen Datenbereich ausgewählt!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, cProgname);
					return;
				}

				ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

				//Ausgewählten Datenbereich übernehmen
				foreach (DrataTec.Components.CTFDat oDatBereich in mParent)
				{
					if (oDatBereich.ID == ID)
					{
						mParent.SelectedItem = oDatBereich;
						break;
					}
				}

				this.Close();
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Finds the area with the selected ID in mParent and opens its properties. It needs Init
		/// to have set mParent first.
		/// </summary>
		private void cmdProp_Click(object eventSender, System.EventArgs eventArgs)
		{
			int ID;

			try //Fehler abfangen
			{
				ID = 0;

				if (lvwDBereiche.SelectedItems.Count > 0)
				{
					ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

					//Eigenschaften des ausgewählten Datenbereichs anzeigen
					foreach (DrataTec.Components.CTFDat oDatBereich in mParent)
					{
						if (oDatBereich.ID == ID)
						{
							oDatBereich.ShowProperties();
							break;
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Loads the forms related to the selected data area by its ID and shows them.
		/// </summary>
		private void cmdForms_Click(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				int ID = 0;
				DrataTec.Function.CTFSysObj oSysObj = null;
				DrataTec.Components.CTFFrms oFrmLst = null;

				if (lvwDBereiche.SelectedItems.Count > 0)
				{
					ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

					//----------------------------------------
					//FrmLst für Datenbereich vom Server laden
					oSysObj = new DrataTec.Function.CTFSysObj();
					oFrmLst = oSysObj.GetFrmLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, ID);

					oFrmLst.ShowLst(false);
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Loads the tables related to the selected data area by its ID and shows them.
		/// </summary>
		private void cmdTabs_Click(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				if (lvwDBereiche.SelectedItems.Count > 0)
				{
					int ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

					//----------------------------------------
					//TabLst für Datenbereich vom Server laden
					DrataTec.Function.CTFSysObj oSysObj = new DrataTec.Function.CTFSysObj();
					DrataTec.Components.CTFTabs oTabLst = oSysObj.GetTabLst(DrataTec.Function.CTFSysObj.Bezuege.bzgdat, ID);

					oTabLst.ShowLst(false);
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		private void frmDatLst_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				// KeyPreview is set on the form, so Escape closes it even while a child control
				// has focus.
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape) this.Close();
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Attaches the comparer and reselects the first entry, since Init may already have filled
		/// the list. While MAllgemein.bBerlin is set, it hides the five detail buttons.
		/// </summary>
		private void frmDatLst_Load(object eventSender, System.EventArgs eventArgs)
		{
			try //Fehler abfangen
			{
				//Sortierklasse mit Listview verknüpfen
				lvwDBereiche.ListViewItemSorter = ListItemSorter;
				ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				ListItemSorter.SortColumn = 0;

				//1.Listenwert Selektieren
				if (lvwDBereiche.Items.Count > 0) lvwDBereiche.Items[0].Selected = true;

				if (DrataTec.Function.MAllgemein.bBerlin)
				{
					cmdProp.Visible = false;
					cmdForms.Visible = false;
					cmdTabs.Visible = false;
					cmdFelder.Visible = false;
					cmdRsvFld.Visible = false;
				}
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Does the same as the take-over button. It sets SelectedItem even when the form was
		/// opened without selection mode and that button is hidden.
		/// </summary>
		private void lvwDBereiche_DoubleClick(object eventSender, System.EventArgs eventArgs)
		{
			int ID;

			try //Fehler abfangen
			{
				ID = 0;

				if (lvwDBereiche.SelectedItems.Count == 0)
				{
					Microsoft.VisualBasic.Interaction.MsgBox("Sie haben keinen Datenbereich ausgewählt!", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, cProgname);
					return;
				}

				ID = Conversions.ToInteger(this.lvwDBereiche.SelectedItems[0].Name);

				//Ausgewählten Datenbereich übernehmen
				foreach (DrataTec.Components.CTFDat oDatBereich in mParent)
				{
					if (oDatBereich.ID == ID)
					{
						mParent.SelectedItem = oDatBereich;
						break;
					}
				}

				this.Close();
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}

		/// <summary>
		/// Drops the reference to the parent collection, so handlers that still fire after closing
		/// no longer reach it.
		/// </summary>
		private void frmDatLst_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try //Fehler abfangen
			{
				mParent = null;
			}
			catch (System.Exception ex)
			{
				DrataTec.Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex);
			}
		}
	}
}
