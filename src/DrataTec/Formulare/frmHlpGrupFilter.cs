/*
 * Shows a pick list of the distinct, non-empty values of one field in a table, lets the user take
 * one, and hands it back through the parent component's SelectedItem. The parent supplies the
 * table, field, optional filter and connection, so Parent_Renamed, and Nurlesen if wanted, must be
 * set before the form loads. Load sets ascending sort on column 0 and calls RefreshList, which
 * runs ListeAnzeigen. The button, a double-click on a row, or Escape ends the dialog. In read-only
 * mode the parent always receives an empty string.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
	[DesignerGenerated()]
	internal partial class frmHlpGrupFilter : System.Windows.Forms.Form
	{

		#region  Initialisierung 

		public frmHlpGrupFilter() : base()
		{
			// The form's KeyDown also sees Escape pressed while the list has focus, because the
			// designer sets KeyPreview.
			Load += new EventHandler(frmHlpGrupFilter_Load);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmHlpGrupFilter_FormClosed);
			KeyDown += new System.Windows.Forms.KeyEventHandler(frmHlpGrupFilter_KeyDown);

			// The comparer must exist before Load sets its order and column, and before any column
			// click uses it.
			ListItemSorter = new DrataTec.Model.ListViewItemComparer();
			InitializeComponent();
		}

		public void RefreshList()
		{
			try
			{
				ListeAnzeigen();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}
		}

		#endregion

		#region  Private Variable/Prozedure 

		private const string cProjectName = "DrataTec.Formulare";
		private const string cClassName = "frmHlpGrupFilter";

		/// <summary>
		/// Holds the recordset only while the list is being built; ListeAnzeigen closes it and sets
		/// it back to null afterwards.
		/// </summary>
		private ADODB.Recordset mrsFields;

		private DrataTec.Components.CTFHlpGrpFilter mParent;
		/// <summary>
		/// True puts the form in read-only mode: the button is relabelled and no value from the
		/// list is handed back.
		/// </summary>
		private bool mbNurlesen;
		private DrataTec.Model.ListViewItemComparer ListItemSorter;

		public bool Nurlesen
		{
			set
			{
				mbNurlesen = value;
			}
		}

		public DrataTec.Components.CTFHlpGrpFilter Parent_Renamed
		{
			set
			{
				mParent = value;
			}
		}

		private void ListeAnzeigen()
		{
			try
			{

				string fSql = "";
				string fTab = "";
				string fAttr = "";
				string fFilter = "";

				// Every part of the query comes from the parent, so mParent must be set; if it is
				// null, the exception is reported by the catch below.
				fTab = mParent.HTabelle;
				fAttr = mParent.HFeld;
				fFilter = mParent.HFilter;

				// Example: table T, field F and filter X=1 give SELECT DISTINCTROW F AS FLIST FROM
				// T WHERE X=1 GROUP BY F. With an empty filter the WHERE part is left out, and
				// GROUP BY yields one row per value.
				fSql = "SELECT DISTINCTROW " + fAttr + " AS FLIST FROM " + fTab + "";
				if (fFilter != "")
				{
					fSql = fSql + " WHERE " + fFilter + "";
				}
				fSql = fSql + " GROUP BY " + fAttr + "";
				ADODB.Connection projektDB = mParent.ProjektDB;
				// The list is rebuilt only when the recordset opens; otherwise the current items
				// stay as they are.
				if (Function.MAllgemein.dwDB.OeffneRecordset(ref mrsFields, ref projektDB, fSql, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText))
				{

					lvwInhalte.Items.Clear();
					// The sorter is removed so items are not sorted on each insert; putting it
					// back after the loop sorts the list once.
					lvwInhalte.ListViewItemSorter = null;
					// Ends any update still open and hides the hint; any exception raised here is
					// ignored.
					try
					{
						lvwInhalte.EndUpdate();
						lblHinweis.Visible = false;
					}
					catch (Exception)
					{
					}

					lvwInhalte.BeginUpdate();
					// The hint stays visible while the rows are read and is hidden again after
					// EndUpdate, or in the catch below.
					lblHinweis.Visible = true;

					ADODB.Recordset rs = mrsFields;
					while (!rs.EOF)
					{
						// NULL and empty values are skipped, so the list can hold fewer items than
						// the recordset has rows.
						if (!Information.IsDBNull(rs.Fields["FLIST"].Value))
						{
							if (rs.Fields["FLIST"].Value.ToString() != "")
							{
								// The key is the value in single quotes and the text is the bare
								// value: for example, ABC gets the key 'ABC' and the text ABC.
								// Only the text is handed back to the parent.
								System.Windows.Forms.ListViewItem oListItem = lvwInhalte.Items.Add("'" + rs.Fields["FLIST"].Value.ToString() + "'", rs.Fields["FLIST"].Value.ToString(), 0);
							}
						}
						rs.MoveNext();
					}

					rs = null;
					lvwInhalte.EndUpdate();
					lblHinweis.Visible = false;
					lvwInhalte.ListViewItemSorter = ListItemSorter;

					// Selecting the first item lets the button work at once; with an empty list
					// nothing is selected, and the button beeps instead.
					if (lvwInhalte.Items.Count > 0)
					{
						lvwInhalte.Items[0].Selected = true;
					}

					mrsFields.Close();
					mrsFields = null;

				}
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
				lblHinweis.Visible = false;
			}
		}

		#endregion

		#region Ereignisroutinen

		private void cmdUebernahme_Click(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{

				// In read-only mode the parent gets an empty string, whatever is selected.
				if (mbNurlesen)
				{
					mParent.SelectedItem = "";
				}
				else
				{
					// Without a selection the form stays open after the beep and the message.
					if (lvwInhalte.SelectedItems.Count == 0)
					{
						Interaction.Beep();
						Interaction.MsgBox("Sie haben kein Kürzel ausgewählt!", MsgBoxStyle.Exclamation, "Eingabeunterstützung");
						return;
					}
					mParent.SelectedItem = lvwInhalte.SelectedItems[0].Text;
				}
				Close();

			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void frmHlpGrupFilter_Load(System.Object eventSender, System.EventArgs eventArgs)
		{

			try
			{
				ListItemSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				ListItemSorter.SortColumn = 0;
				RefreshList();
				// The button text is changed only here, so Nurlesen must be set before the form is
				// shown.
				if (mbNurlesen)
				{
					cmdUebernahme.Text = "&Schließen";
				}
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void frmHlpGrupFilter_FormClosed(System.Object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
		{

			try
			{
				// Closing by Escape or the window frame in read-only mode also clears the parent's
				// value. In normal mode the value is left as the button set it, or unchanged.
				if (mbNurlesen)
				{
					mParent.SelectedItem = "";
				}
				// Once the parent reference is dropped, the list must not be refreshed again.
				mParent = null;
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void lvwInhalte_ColumnClick(System.Object eventSender, System.Windows.Forms.ColumnClickEventArgs eventArgs)
		{

			try
			{
                System.Windows.Forms.ColumnHeader tmpColumn = lvwInhalte.Columns[eventArgs.Column];
				// Clicking the sorted column flips the order, while another column starts
				// ascending. With the single column, clicks alternate Descending, Ascending and so
				// on, starting from the Ascending set in Load.
				if (ListItemSorter.SortColumn == tmpColumn.Index)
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
				ListItemSorter.SortColumn = tmpColumn.Index;
				lvwInhalte.Sort();
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}

		}

		private void lvwInhalte_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// A double-click on a row behaves exactly like the button, including the message
				// when nothing is selected.
				cmdUebernahme_Click(cmdUebernahme, new System.EventArgs());
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}
		}

		private void frmHlpGrupFilter_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape)
				{
					Close();
				}
			}
			catch (Exception ex)
			{
				Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
			}
		}

		#endregion
	}
}
