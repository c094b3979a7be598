/*
 * Event handlers for the help form tie a tree of sections to a list view and an edit area.
 * Choosing, expanding or collapsing a tree node goes through tvTreeView_NodeClick. It first asks
 * SaveChanges whether it may leave the current entry, then reads the node's Tag into the shared
 * mAktNode state and rebuilds the list, edit boxes, menus and toolbar for one of three areas:
 * Strasse, MinMax or Texte. The other handlers read that mAktNode state to sort columns, switch
 * multi-selection, open the import/export dialog, size the panels and run the incremental street
 * search box. Every handler catches its own exceptions and passes them to ErrorF.Show.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static DrataTec.Components.CTFHlp;
using DrataTec.Constants;
using DrataTec.Function;
using static DrataTec.Function.ErrorF;
using Util = DrataTec.Function.MAllgemein;

namespace DrataTec.Formulare
{
	internal partial class frmHlp
	{

		private void tvTreeView_AfterCollapse(System.Object eventSender, System.Windows.Forms.TreeViewEventArgs eventArgs)
		{
			try
			{
				System.Windows.Forms.TreeNode nodNode = eventArgs.Node;

				// Selecting the node first and then passing synthetic click args (no button, zero
				// clicks, position 0,0) makes expanding a node load its list exactly as a mouse
				// click would.
				tvTreeView.SelectedNode = nodNode;
				tvTreeView_NodeClick(tvTreeView, new System.Windows.Forms.TreeNodeMouseClickEventArgs(nodNode, System.Windows.Forms.MouseButtons.None, 0, 0, 0));

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void tvTreeView_AfterExpand(System.Object eventSender, System.Windows.Forms.TreeViewEventArgs eventArgs)
		{
			try
			{
				System.Windows.Forms.TreeNode nodNode = eventArgs.Node;

				// Same path as after collapse, so expanding a node also makes it the active
				// section.
				tvTreeView.SelectedNode = nodNode;
				tvTreeView_NodeClick(tvTreeView, new System.Windows.Forms.TreeNodeMouseClickEventArgs(nodNode, System.Windows.Forms.MouseButtons.None, 0, 0, 0));

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void tvTreeView_KeyUp(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				// Keys pressed in any other area are ignored here.
				if (mAktNode.strBereich == cHlpSecStrasse) { lvListView_KeyUp(lvListView, eventArgs); }
				// wenn Tastendruck erkannt wird, ist der Focus auf der TreeView
				// den Fall von Strasse alles vom ListView behandeln lassen
				return;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}


		private void tvTreeView_NodeClick(System.Object eventSender, System.Windows.Forms.TreeNodeMouseClickEventArgs eventArgs)
		{
			try
			{

				System.Windows.Forms.TreeNode nodNode = eventArgs.Node;

				// The tree can report a null node, and the rest of the method needs a node to read
				// its Tag.
				if (nodNode == null) { return; }

				if (!tvTreeView.SelectedNode.Equals(nodNode))
				{
					tvTreeView.SelectedNode = nodNode;
				}

				string strMessage = "";

				// If the pending edit may not be left, the click is undone. The new node is
				// collapsed and the selection and expansion return to the node stored in mAktNode,
				// whose lists and controls were never touched.
				if (!SaveChanges(true))
				{
					nodNode.Collapse();
					tvTreeView.SelectedNode = mAktNode.nodNode;
					tvTreeView.SelectedNode.Expand();
					return;
				}

				// From here on the form is reset to an empty, read-only state. Each command exists
				// as a menu item, its "1" twin and usually a toolbar button, and all of them must
				// be switched together. The switch further down turns back on only what the chosen
				// area and the user's rights allow.
				mAktItem = null;
				sbStatusBar.Items[0].Text = "";

				lvListView.Items.Clear();

				txtKuerzel.Text = "";
				txtLangtext.Text = "";

				txtKuerzel.Enabled = false;
				txtLangtext.Enabled = false;

				lblOrtsteil.Visible = false;
				txtOrtsteil.Visible = false;
				txtOrtsteil.Text = "";

				mnuEditSearch.Enabled = false;
				mnuEditSearch1.Enabled = false;

				mnuEditNew.Enabled = false;
				mnuEditNew1.Enabled = false;
				_tbToolBar_Button4.Enabled = false;

				mnuEditDelete.Enabled = false;
				mnuEditDelete1.Enabled = false;
				_tbToolBar_Button6.Enabled = false;

				mnuEditTrans.Enabled = false;
				mnuEditTrans1.Enabled = false;
				_tbToolBar_Button2.Enabled = false;

				mnuEditFlds.Enabled = false;
				mnuEditFlds1.Enabled = false;
				_tbToolBar_Button8.Enabled = false;

				mnuEditSave.Enabled = false;
				mnuEditSave1.Enabled = false;
				_tbToolBar_Button5.Enabled = false;

				_lblTitle_1.Text = "Einträge für: " + nodNode.FullPath;
				// The comparison is on the whole FullPath, so the F2 hint appears only for a
				// top-level node with exactly this text.
				if (nodNode.FullPath == "Straßenschlüssel") { _lblTitle_1.Text = _lblTitle_1.Text + " (Taste F2 für Filter Ortsteil)"; }

				mAktNode.nodNode = nodNode;
				// Each setting is pulled out of the node's Tag text, with ":=" and ";" passed as
				// separators. These fields of mAktNode are what later handlers read, so they are
				// updated before any list is loaded.
				mAktNode.strBereich = Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamBereich, ":=", ";");
				mAktNode.strBsys = Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamBSys, ":=", ";");
				mAktNode.strKenner = Util.dwString.glGetParameter(nodNode.Tag.ToString(), "Kenner", ":=", ";");
				// A missing length becomes 0. A value that is not a number makes Convert.ToInt16
				// throw, and the catch below then leaves mAktNode with only its earlier fields
				// updated.
				if (Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamLaenge1, ":=", ";") == "")
				{
					mAktNode.intLaenge1 = 0;

				}
				else
				{
					mAktNode.intLaenge1 = Convert.ToInt16(Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamLaenge1, ":=", ";"));
				}

				if (Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamLaenge2, ":=", ";") == "")
				{
					mAktNode.intLaenge2 = 0;

				}
				else
				{
					mAktNode.intLaenge2 = Convert.ToInt16(Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamLaenge2, ":=", ";"));

				}

				mAktNode.strEinheit = Util.dwString.glGetParameter(nodNode.Tag.ToString(), cParamEinheit, ":=", ";");



				// A Bereich value that matches none of the three cases leaves everything disabled
				// and the status text empty.
				switch(mAktNode.strBereich)
				{
					case cHlpSecStrasse :
							{
								EinrichtenFuerStrasse();
								ListeFuerStrasse();

								mnuEditFlds.Enabled = true;
								mnuEditFlds1.Enabled = true;
								mnuEditSearch.Enabled = true;
								mnuEditSearch1.Enabled = true;
								_tbToolBar_Button8.Enabled = true;

								// Bit value 2 of UmfangRechte gates creating entries and bit value
								// 4 gates editing and saving. For example, UmfangRechte = 4 allows
								// Save but not New, and 6 allows both. Fields and search stay
								// available whatever the rights are.
								mnuEditNew.Enabled = (mParent.UmfangRechte & 2) != 0;
								mnuEditNew1.Enabled = (mParent.UmfangRechte & 2) != 0;
								_tbToolBar_Button4.Enabled = (mParent.UmfangRechte & 2) != 0;

								strMessage = "erlaubte Länge für Schlüssel: " + cMaxLenStrSchl.ToString() + " Ziffern";
								txtKuerzel.Enabled = (mParent.UmfangRechte & 4) != 0;
								txtLangtext.Enabled = (mParent.UmfangRechte & 4) != 0;
								txtOrtsteil.Enabled = (mParent.UmfangRechte & 4) != 0;
								mnuEditSave.Enabled = (mParent.UmfangRechte & 4) != 0;
								mnuEditSave1.Enabled = (mParent.UmfangRechte & 4) != 0;
								_tbToolBar_Button5.Enabled = (mParent.UmfangRechte & 4) != 0;

								break;

							}
					case cHlpSecMinMax :
							{
								EinrichtenFuerMinMax();
								// Without a Bsys value no list is loaded. Save is still enabled
								// below by rights alone.
								if (mAktNode.strBsys != "")
								{
									ListeFuerMinMax(mAktNode.strBsys);
									if (mAktNode.strEinheit == "")
									{
										// With intLaenge1 = 5 and intLaenge2 = 2 and no unit, the
										// status reads "keine Einheit, erlaubte Größen: 5.2".
										strMessage = "keine Einheit, erlaubte Größen: " + mAktNode.intLaenge1.ToString() + "." + mAktNode.intLaenge2.ToString() + "";

									}
									else
									{
										strMessage = "Einheit: " + mAktNode.strEinheit + ", erlaubte Größen: " + mAktNode.intLaenge1.ToString() + "." + mAktNode.intLaenge2.ToString() + "";
									}

								}
								mnuEditSave.Enabled = (mParent.UmfangRechte & 4) != 0;
								mnuEditSave1.Enabled = (mParent.UmfangRechte & 4) != 0;
								_tbToolBar_Button5.Enabled = (mParent.UmfangRechte & 4) != 0;
								break;

							}
					case cHlpSecTexte :
							{
								EinrichtenFuerTexte();
								// Texte needs both Bsys and Kenner before anything is listed or
								// made editable. If either is empty, the area stays read-only with
								// an empty list.
								if ((mAktNode.strBsys != ""))
								{
									if ((mAktNode.strKenner != ""))
									{
										ListeFuerTexte(ref mAktNode.strBsys, ref mAktNode.strKenner);

										mnuEditNew.Enabled = (mParent.UmfangRechte & 2) != 0;
										mnuEditNew1.Enabled = (mParent.UmfangRechte & 2) != 0;
										_tbToolBar_Button4.Enabled = (mParent.UmfangRechte & 2) != 0;

										strMessage = "erlaubte Länge für Kürzel: " + mAktNode.intLaenge1.ToString() + " Zeichen";

										txtKuerzel.Enabled = (mParent.UmfangRechte & 4) != 0;
										txtLangtext.Enabled = (mParent.UmfangRechte & 4) != 0;
										mnuEditSave.Enabled = (mParent.UmfangRechte & 4) != 0;
										mnuEditSave1.Enabled = (mParent.UmfangRechte & 4) != 0;
										_tbToolBar_Button5.Enabled = (mParent.UmfangRechte & 4) != 0;
									}
								}
								break;

							}
				}

				// strMessage is still empty when no case produced one, so this also clears any
				// older message.
				sbStatusBar.Items[0].Text = strMessage;

				return;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void frmHlp_SizeChanged(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// While the form is minimized the layout is not recalculated, so controls keep
				// their last sizes.
				if (WindowState != System.Windows.Forms.FormWindowState.Minimized) { SizeControls(true); }

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void lvListView_ColumnClick(System.Object eventSender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				// Clicking the column that is already sorted reverses its direction. For example,
				// ascending on column 2, clicked again, becomes descending. Clicking a different
				// column always starts ascending.
				System.Windows.Forms.ColumnHeader colHdr = lvListView.Columns[e.Column];

				// Check to see if the column clicked is different from the previous.
				// If it's different, set the ListItemSorter.SortColumn to the index
				// of the column.
				if (ListItemSorter.SortColumn == colHdr.Index)
				{
					// If the column clicked is the same as the previous column clicked, then change the sort order 
					// for the current column by determining whether ListItemSorter.Order was set to
					// SortOrder.Ascending or SortOrder.Descending.
					// Reverse the current sort direction for this column.
					if (ListItemSorter.Order == SortOrder.Ascending)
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

					// Set the column number that is to be sorted; default to ascending.
					ListItemSorter.Order = SortOrder.Ascending;

				}

				// Set the ListViewItemSorter
				ListItemSorter.SortColumn = colHdr.Index;

				// Sort the items in the list view.
				lvListView.Sort();

				// im Modul MAllg gemerkt, wird dann später wieder gesetzt
				if (mAktNode.strBereich == cHlpSecStrasse)
				{
					// The sort state is kept in separate variables for the Strasse and Texte
					// areas, so each list can get its own order back. MinMax sorting is not
					// remembered.
					intSortkey = (Int16)ListItemSorter.SortColumn;
					intSortorder = (Int16)ListItemSorter.Order;
				}

				if (mAktNode.strBereich == cHlpSecTexte)
				{
					intSortkeyT = (Int16)ListItemSorter.SortColumn;
					intSortorderT = (Int16)ListItemSorter.Order;
				}

			}

			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}
		/// <summary>
		/// Works as a toggle based on the current Checked state. mnuEditSel1_Click repeats the same
		/// logic, and both set the Checked flag of both items so they never disagree.
		/// </summary>
		public void mnuEditSel_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// meint Anfang und Ende Multi-Selektion

			try
			{
				short i = 0;

				if (mnuEditSel.Checked)
				{
					// Leaving multi-selection first clears every selection, so switching back to
					// single-select does not leave several items marked.
					short loopTo = (short)(lvListView.Items.Count - 1);
					for (i = 0; i <= loopTo; i++)
					{
						lvListView.Items[i].Selected = false;
					}

					lvListView.MultiSelect = false;
					sbStatusBar.Items[0].Text = "";

					mnuEditSel.Checked = false;
					mnuEditSel1.Checked = false;

					// The edit boxes come back only when mbAendern is set, and the Ortsteil box
					// only for the street area.
					if (mbAendern)
					{
						txtKuerzel.Visible = true;
						txtLangtext.Visible = true;

						if ((mAktNode.strBereich == cHlpSecStrasse))
						{
							txtOrtsteil.Visible = true;

						}

						SizeControls(false);
					}

					// The first item is selected again so the single-select view shows an entry.
					// Transfer is enabled only if the list has items, the parent is in selection
					// mode and the area is not MinMax. The non-short-circuit & evaluates all three
					// conditions.
					if (lvListView.Items.Count > 0) { lvListView.Items[0].Selected = true; }
					mnuEditTrans.Enabled = lvListView.Items.Count != 0 & mParent.FuerAuswahl & mAktNode.strBereich != cHlpSecMinMax;
					mnuEditTrans1.Enabled = lvListView.Items.Count != 0 & mParent.FuerAuswahl & mAktNode.strBereich != cHlpSecMinMax;

				}
				else
				{

					// Pending edits are saved before the edit boxes are hidden. Transfer stays off
					// while several items can be selected.
					SaveChanges(true);
					mnuEditTrans.Enabled = false;
					mnuEditTrans1.Enabled = false;
					mnuEditSel.Checked = true;
					mnuEditSel1.Checked = true;

					if (mbAendern)
					{
						txtKuerzel.Visible = false;
						txtLangtext.Visible = false;
						txtOrtsteil.Visible = false;

						SizeControls(false);

						sbStatusBar.Items[0].Text = "Mehrfachselektion aufheben (Menü Bearbeiten), um die Einträge zu editieren";

					}

					lvListView.MultiSelect = true;

				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}
		}

		/// <summary>
		/// Handler for the twin menu item. It behaves like mnuEditSel_Click but decides by
		/// mnuEditSel1.Checked, and it updates both items.
		/// </summary>
		public void mnuEditSel1_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// meint Anfang und Ende Multi-Selektion

			try
			{
				short i = 0;

				if (mnuEditSel1.Checked)
				{
					short loopTo = (short)(lvListView.Items.Count - 1);
					for (i = 0; i <= loopTo; i++)
					{
						lvListView.Items[i].Selected = false;
					}

					lvListView.MultiSelect = false;
					sbStatusBar.Items[0].Text = "";

					mnuEditSel.Checked = false;
					mnuEditSel1.Checked = false;

					if (mbAendern)
					{
						txtKuerzel.Visible = true;
						txtLangtext.Visible = true;

						if ((mAktNode.strBereich == cHlpSecStrasse))
						{
							txtOrtsteil.Visible = true;

						}

						SizeControls(false);
					}

					if (lvListView.Items.Count > 0) { lvListView.Items[0].Selected = true; }
					mnuEditTrans.Enabled = lvListView.Items.Count != 0 & mParent.FuerAuswahl & mAktNode.strBereich != cHlpSecMinMax;
					mnuEditTrans1.Enabled = lvListView.Items.Count != 0 & mParent.FuerAuswahl & mAktNode.strBereich != cHlpSecMinMax;

				}
				else
				{

					SaveChanges(true);
					mnuEditTrans.Enabled = false;
					mnuEditTrans1.Enabled = false;
					mnuEditSel.Checked = true;
					mnuEditSel1.Checked = true;

					if (mbAendern)
					{
						txtKuerzel.Visible = false;
						txtLangtext.Visible = false;
						txtOrtsteil.Visible = false;

						SizeControls(false);

						sbStatusBar.Items[0].Text = "Mehrfachselektion aufheben (Menü Bearbeiten), um die Einträge zu editieren";

					}

					lvListView.MultiSelect = true;

				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}
		}

		private void frmHlp_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
		{
			try
			{
				// Escape closes the form from any control that passes its key to this handler.
				if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape) { Close(); }

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}


		public void mnuFileAss_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			HlpBereich enmBereich = default(HlpBereich);

			try
			{
				// An area that matches no case leaves enmBereich at its default value, and that
				// value is still passed on.
				switch(mAktNode.strBereich)
				{
					case cHlpSecStrasse :
						{
							enmBereich = HlpBereich.BereichStrasse;
							break;
						}
					case cHlpSecMinMax :
						{
							enmBereich = HlpBereich.BereichMinMax;
							break;
						}
					case cHlpSecTexte :
						{
							enmBereich = HlpBereich.BereichTexte;
							break;
						}
				}

				// The parent receives the area and Kenner before the dialog is built, so it holds
				// the current context while the modal dialog runs.
				mParent.AktBereich = enmBereich;
				mParent.AktHKenner = mAktNode.strKenner;

				frmHlpImpExp frmHlpImpExp1 = new frmHlpImpExp();

				// The dialog gets the Bsys, Kenner, current title text, the field set mrsFields
				// and this form as its owner, and blocks until it is closed.
				frmHlpImpExp1.Create(mParent, enmBereich, mAktNode.strBsys, mAktNode.strKenner, _lblTitle_1.Text, mrsFields, this);

				frmHlpImpExp1.ShowDialog();

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void tbToolBar_ButtonClick(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				ToolStripItem button = (ToolStripItem)eventSender;
				
				// Buttons are told apart by their Name. Each known button runs the same handler as
				// its menu item, and any other name does nothing.
				string strName = button.Name;

				switch(strName)
				{

					case "_tbToolBar_Button6":
						{
							mnuEditDelete_Click(mnuEditDelete, new System.EventArgs());
							break;
						}
					case "_tbToolBar_Button5":
						{
							mnuEditSave_Click(mnuEditSave, new System.EventArgs());
							break;
						}
					case "_tbToolBar_Button4":
						{
							mnuEditNew_Click(mnuEditNew, new System.EventArgs());
							break;
						}
					case "_tbToolBar_Button2":
						{
							mnuEditTrans_Click(mnuEditTrans, new System.EventArgs());
							break;
						}
					case "_tbToolBar_Button9":
						{
							mnuFileAss_Click(mnuFileAss, new System.EventArgs());
							break;
						}
					case "_tbToolBar_Button8":
						{
							mnuEditFlds_Click(mnuEditFlds, new System.EventArgs());
							break;
						}
				}



			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}
		}
		public void mnuFileClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				Close();

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void SplitContainer1_SplitterMoved(System.Object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			try
			{
				// After the split moves, the two title labels are shifted and sized to match the
				// left and right panels again.
				SizeControls(false);

				_lblTitle_0.Location = new Point(SplitContainer1.Panel1.Location.X, _lblTitle_0.Location.Y);
				_lblTitle_0.Size = new Size(SplitContainer1.Panel1.Size.Width, _lblTitle_0.Size.Height);

				_lblTitle_1.Location = new Point(SplitContainer1.Panel2.Location.X, _lblTitle_1.Location.Y);
				_lblTitle_1.Size = new Size(SplitContainer1.Panel2.Size.Width, _lblTitle_1.Size.Height);

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void SplitContainer1_SplitterMoving(System.Object sender, System.Windows.Forms.SplitterCancelEventArgs e)
		{
			try
			{
				// The splitter must stay between 100 pixels from the left and 150 pixels from the
				// right edge. With a client width of 800, positions from 100 to 650 are accepted.
				if (e.SplitX < 100)
				{
					e.Cancel = true;

				}
				else if (e.SplitX > ClientSize.Width - 150)
				{
					e.Cancel = true;
				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}


		}

		private void Timer1_Tick(System.Object sender, System.EventArgs e)
		{
			try
			{
				// The date is written as day.month.year and the time in 24-hour form without
				// seconds.
				_sbStatusBar_Panel2.Text = DateTime.Now.ToString("dd.MM.yyyy");
				_sbStatusBar_Panel3.Text = DateTime.Now.ToString("HH:mm");
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void txtSuchen_TextChanged(System.Object sender, EventArgs e)
		{
			try
			{
				// The check on Visible stops a search when txtSuchen_LostFocus clears the text of
				// a box it has just hidden.
				if (txtSuchen.Visible)
				{
					strStrasse = txtSuchen.Text;

					// The search runs again on every change, using the whole current text.
					SucheStrasse(strStrasse, false);

					// Focus goes back to the box after the search, so the user can keep typing.
					txtSuchen.Focus();

				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}


		}

		private void txtSuchen_KeyPress(System.Object sender, KeyPressEventArgs e)
		{
			try
			{
				// Strings.Asc returns the character code. The Keys values for Return, Escape and
				// Back equal their character codes, which is why they can be compared here.
				switch(Strings.Asc(e.KeyChar))  //Check for KeyChar
				{

					case (int)Keys.Return:  //Pressed Return key
					case (int)Keys.Escape:  //Pressed Escape key
						{
							lvListView.Focus();
							txtSuchen.Visible = false;
							lblSuchen.Visible = false;
							break;

						}
					case (int)Keys.Back:  //Pressed Backspace
						{
							// KeyPress fires before the text changes. Backspace on "a" therefore
							// leaves the box open, and only a further Backspace on the now empty
							// box closes it.
							if (txtSuchen.Text == "")
							{
								lvListView.Focus();
								txtSuchen.Visible = false;
								lblSuchen.Visible = false;
							}
							break;

						}
				}

				return;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}

		}

		private void txtSuchen_LostFocus(System.Object sender, EventArgs e)
		{

			try
			{
				// BSuche skips hiding and clearing for exactly one focus loss, because it is reset
				// to false right after.
				if (!BSuche)
				{
					txtSuchen.Visible = false;
					lblSuchen.Visible = false;
					txtSuchen.Text = "";
				}

				BSuche = false;


			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}


		}

		private void TSMIAnfang_Click(System.Object sender, EventArgs e)
		{
			try
			{
				// Both branches end with TSMIAnfang checked and TSMITeil unchecked, so the two
				// search modes act like a radio pair.
				if (TSMIAnfang.Checked)
				{
					TSMITeil.Checked = false;

				}
				else
				{
					TSMIAnfang.Checked = true;
					TSMITeil.Checked = false;

				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}


		}

		private void TSMITeil_Click(System.Object sender, EventArgs e)
		{
			try
			{
				// Mirror of TSMIAnfang_Click: TSMITeil ends up checked and TSMIAnfang unchecked
				// either way.
				if (TSMITeil.Checked)
				{
					TSMIAnfang.Checked = false;

				}
				else
				{
					TSMITeil.Checked = true;
					TSMIAnfang.Checked = false;

				}

			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, GetCalledMethod(cClassName, 1), ex, "XYZ-EVRATIX");
			}


		}
	}
}
