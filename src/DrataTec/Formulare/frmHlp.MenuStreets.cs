/*
 * Wraps the form's menu, context-menu, tool-strip, splitter and timer controls in properties whose
 * setters move event handlers from the old control to the new one. Street entries are loaded from
 * the recordset mrsStrasse into lvListView, searched by name, and written back when edited.
 * SaveChanges compares the edit boxes with the selected list item for the area of the current tree
 * node (mAktNode.strBereich), then passes to the save routine of that area. Positionieren chooses
 * a tree node from the host's area settings, runs the node handler, and then selects the host's
 * current entry in the list.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Formulare
{
	/// <summary>
	/// The piece of frmHlp that holds the menu, tool-strip, splitter and timer controls with their
	/// handlers, the street list and search, saving pending edits and positioning on the entry the
	/// host asked for.
	/// </summary>
	partial class frmHlp{

		public virtual System.Windows.Forms.MenuStrip MenuStrip1{
			get{
				return _MenuStrip1;
			}
			// Synchronized on an instance setter makes each assignment hold a lock on the form, so
			// two assignments cannot interleave.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_MenuStrip1 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuFile{
			get{
				return _mnuFile;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_mnuFile = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuFileAss{
			get{
				return _mnuFileAss;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				// The handler is removed from the old item before the field changes and added to
				// the new one after it. Assigning a new item therefore never leaves Click wired to
				// the old item, and a null value leaves the property unwired.
				System.EventHandler ClickEventHandler = mnuFileAss_Click;
				if (_mnuFileAss != null)
				{
					_mnuFileAss.Click -= ClickEventHandler;
				}
				_mnuFileAss = value;
				if (_mnuFileAss != null)
				{
					_mnuFileAss.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1{
			get{
				return _ToolStripSeparator1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator1 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuFileClose{
			get{
				return _mnuFileClose;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuFileClose_Click;
				if (_mnuFileClose != null)
				{
					_mnuFileClose.Click -= ClickEventHandler;
				}
				_mnuFileClose = value;
				if (_mnuFileClose != null)
				{
					_mnuFileClose.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEdit{
			get{
				return _mnuEdit;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_mnuEdit = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditTrans{
			get{
				return _mnuEditTrans;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditTrans_Click;
				if (_mnuEditTrans != null)
				{
					_mnuEditTrans.Click -= ClickEventHandler;
				}
				_mnuEditTrans = value;
				if (_mnuEditTrans != null)
				{
					_mnuEditTrans.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSearch{
			get{
				return _mnuEditSearch;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditSearch_Click;
				if (_mnuEditSearch != null)
				{
					_mnuEditSearch.Click -= ClickEventHandler;
				}
				_mnuEditSearch = value;
				if (_mnuEditSearch != null)
				{
					_mnuEditSearch.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2{
			get{
				return _ToolStripSeparator2;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator2 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditFlds{
			get{
				return _mnuEditFlds;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditFlds_Click;
				if (_mnuEditFlds != null)
				{
					_mnuEditFlds.Click -= ClickEventHandler;
				}
				_mnuEditFlds = value;
				if (_mnuEditFlds != null)
				{
					_mnuEditFlds.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator3{
			get{
				return _ToolStripSeparator3;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator3 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditNew{
			get{
				return _mnuEditNew;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditNew_Click;
				if (_mnuEditNew != null)
				{
					_mnuEditNew.Click -= ClickEventHandler;
				}
				_mnuEditNew = value;
				if (_mnuEditNew != null)
				{
					_mnuEditNew.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSave{
			get{
				return _mnuEditSave;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditSave_Click;
				if (_mnuEditSave != null)
				{
					_mnuEditSave.Click -= ClickEventHandler;
				}
				_mnuEditSave = value;
				if (_mnuEditSave != null)
				{
					_mnuEditSave.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditDelete{
			get{
				return _mnuEditDelete;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditDelete_Click;
				if (_mnuEditDelete != null)
				{
					_mnuEditDelete.Click -= ClickEventHandler;
				}
				_mnuEditDelete = value;
				if (_mnuEditDelete != null)
				{
					_mnuEditDelete.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator4{
			get{
				return _ToolStripSeparator4;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator4 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSel{
			get{
				return _mnuEditSel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditSel_Click;
				if (_mnuEditSel != null)
				{
					_mnuEditSel.Click -= ClickEventHandler;
				}
				_mnuEditSel = value;
				if (_mnuEditSel != null)
				{
					_mnuEditSel.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip1{
			get{
				return _ContextMenuStrip1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ContextMenuStrip1 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditTrans1{
			get{
				return _mnuEditTrans1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				// The context-menu copy is wired to the same handler as mnuEditTrans, so both
				// entries act alike; the other *1 items below follow the same pattern.
				System.EventHandler ClickEventHandler = mnuEditTrans_Click;
				if (_mnuEditTrans1 != null)
				{
					_mnuEditTrans1.Click -= ClickEventHandler;
				}
				_mnuEditTrans1 = value;
				if (_mnuEditTrans1 != null)
				{
					_mnuEditTrans1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSearch1{
			get{
				return _mnuEditSearch1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditSearch_Click;
				if (_mnuEditSearch1 != null)
				{
					_mnuEditSearch1.Click -= ClickEventHandler;
				}
				_mnuEditSearch1 = value;
				if (_mnuEditSearch1 != null)
				{
					_mnuEditSearch1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator5{
			get{
				return _ToolStripSeparator5;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator5 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditFlds1{
			get{
				return _mnuEditFlds1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditFlds_Click;
				if (_mnuEditFlds1 != null)
				{
					_mnuEditFlds1.Click -= ClickEventHandler;
				}
				_mnuEditFlds1 = value;
				if (_mnuEditFlds1 != null)
				{
					_mnuEditFlds1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator6{
			get{
				return _ToolStripSeparator6;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator6 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditNew1{
			get{
				return _mnuEditNew1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditNew_Click;
				if (_mnuEditNew1 != null)
				{
					_mnuEditNew1.Click -= ClickEventHandler;
				}
				_mnuEditNew1 = value;
				if (_mnuEditNew1 != null)
				{
					_mnuEditNew1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSave1{
			get{
				return _mnuEditSave1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditSave_Click;
				if (_mnuEditSave1 != null)
				{
					_mnuEditSave1.Click -= ClickEventHandler;
				}
				_mnuEditSave1 = value;
				if (_mnuEditSave1 != null)
				{
					_mnuEditSave1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditDelete1{
			get{
				return _mnuEditDelete1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuEditDelete_Click;
				if (_mnuEditDelete1 != null)
				{
					_mnuEditDelete1.Click -= ClickEventHandler;
				}
				_mnuEditDelete1 = value;
				if (_mnuEditDelete1 != null)
				{
					_mnuEditDelete1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator7{
			get{
				return _ToolStripSeparator7;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator7 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuEditSel1{
			get{
				return _mnuEditSel1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				// Unlike the other context-menu copies, mnuEditSel1 has its own handler,
				// mnuEditSel1_Click, rather than sharing mnuEditSel_Click.
				System.EventHandler ClickEventHandler = mnuEditSel1_Click;
				if (_mnuEditSel1 != null)
				{
					_mnuEditSel1.Click -= ClickEventHandler;
				}
				_mnuEditSel1 = value;
				if (_mnuEditSel1 != null)
				{
					_mnuEditSel1.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem1{
			get{
				return _ToolStripMenuItem1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripMenuItem1 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuHelpContents{
			get{
				return _mnuHelpContents;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuHelpContents_Click;
				if (_mnuHelpContents != null)
				{
					_mnuHelpContents.Click -= ClickEventHandler;
				}
				_mnuHelpContents = value;
				if (_mnuHelpContents != null)
				{
					_mnuHelpContents.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator8{
			get{
				return _ToolStripSeparator8;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator8 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem mnuHelpAbout{
			get{
				return _mnuHelpAbout;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = mnuHelpAbout_Click;
				if (_mnuHelpAbout != null)
				{
					_mnuHelpAbout.Click -= ClickEventHandler;
				}
				_mnuHelpAbout = value;
				if (_mnuHelpAbout != null)
				{
					_mnuHelpAbout.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.SplitContainer SplitContainer1{
			get{
				return _SplitContainer1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				// Both splitter events are moved together, so the moving and moved handlers always
				// watch the same SplitContainer.
				System.Windows.Forms.SplitterEventHandler SplitterMovedEventHandler = SplitContainer1_SplitterMoved;
				System.Windows.Forms.SplitterCancelEventHandler SplitterMovingEventHandler = SplitContainer1_SplitterMoving;
				if (_SplitContainer1 != null)
				{
					_SplitContainer1.SplitterMoved -= SplitterMovedEventHandler;
					_SplitContainer1.SplitterMoving -= SplitterMovingEventHandler;
				}
				_SplitContainer1 = value;
				if (_SplitContainer1 != null)
				{
					_SplitContainer1.SplitterMoved += SplitterMovedEventHandler;
					_SplitContainer1.SplitterMoving += SplitterMovingEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ImageList ImageList1{
			get{
				return _ImageList1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ImageList1 = value;
			}
		}

		public virtual System.Windows.Forms.Timer Timer1{
			get{
				return _Timer1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler TickEventHandler = Timer1_Tick;
				if (_Timer1 != null)
				{
					_Timer1.Tick -= TickEventHandler;
				}
				_Timer1 = value;
				if (_Timer1 != null)
				{
					_Timer1.Tick += TickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator9{
			get{
				return _ToolStripSeparator9;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator9 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripLabel lblSuchen{
			get{
				return _lblSuchen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_lblSuchen = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripTextBox txtSuchen{
			get{
				return _txtSuchen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				// The three text-box events are moved as a group, so TextChanged, KeyPress and
				// LostFocus always point at the same ToolStripTextBox.
				System.EventHandler TextChangedEventHandler = txtSuchen_TextChanged;
				System.Windows.Forms.KeyPressEventHandler KeyPressEventHandler = txtSuchen_KeyPress;
				System.EventHandler LostFocusEventHandler = txtSuchen_LostFocus;
				if (_txtSuchen != null)
				{
					_txtSuchen.TextChanged -= TextChangedEventHandler;
					_txtSuchen.KeyPress -= KeyPressEventHandler;
					_txtSuchen.LostFocus -= LostFocusEventHandler;
				}
				_txtSuchen = value;
				if (_txtSuchen != null)
				{
					_txtSuchen.TextChanged += TextChangedEventHandler;
					_txtSuchen.KeyPress += KeyPressEventHandler;
					_txtSuchen.LostFocus += LostFocusEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator10{
			get{
				return _ToolStripSeparator10;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_ToolStripSeparator10 = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem TSMSuchen{
			get{
				return _TSMSuchen;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				_TSMSuchen = value;
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem TSMIAnfang{
			get{
				return _TSMIAnfang;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = TSMIAnfang_Click;
				if (_TSMIAnfang != null)
				{
					_TSMIAnfang.Click -= ClickEventHandler;
				}
				_TSMIAnfang = value;
				if (_TSMIAnfang != null)
				{
					_TSMIAnfang.Click += ClickEventHandler;
				}
			}
		}

		public virtual System.Windows.Forms.ToolStripMenuItem TSMITeil{
			get{
				return _TSMITeil;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set{
				System.EventHandler ClickEventHandler = TSMITeil_Click;
				if (_TSMITeil != null)
				{
					_TSMITeil.Click -= ClickEventHandler;
				}
				_TSMITeil = value;
				if (_TSMITeil != null)
				{
					_TSMITeil.Click += ClickEventHandler;
				}
			}
		}

		/// <summary>
		/// Saves the entry being edited. Nothing pending gives true. With bFrage the user is asked
		/// first: No drops the edit, Cancel gives false and keeps it.
		/// </summary>
		private bool SaveChanges(bool bFrage)
		{
			try
			{
				// A new entry (mbNeu) counts as changed without any comparison.
				bool bGeaendert = mbNeu;
				// The comparison runs only while the current item still belongs to a ListView; an
				// item that has been removed from the list has a null ListView and is not
				// compared.
				if (!bGeaendert && mAktItem != null && mAktItem.ListView != null)
				{
					switch (mAktNode.strBereich)
					{
						case cHlpSecStrasse:
							// Streets compare the key with the item's Text, the long text with
							// column 1, and the Ortsteil with column 2. The Ortsteil is checked
							// only while lblOrtsteil is visible. Example: key "A1" is unchanged,
							// but the name "Hauptstr." differs from "Hauptstraße", so the entry
							// counts as changed.
							bGeaendert = txtKuerzel.Text != mAktItem.Text || txtLangtext.Text != mAktItem.SubItems[1].Text || (lblOrtsteil.Visible && txtOrtsteil.Text != mAktItem.SubItems[2].Text);
							break;
						case cHlpSecTexte:
							bGeaendert = txtKuerzel.Text != mAktItem.Text || txtLangtext.Text != mAktItem.SubItems[1].Text;
							break;
						case cHlpSecMinMax:
							// MinMax entries compare with columns 1 and 2 rather than with the
							// item's Text.
							bGeaendert = txtKuerzel.Text != mAktItem.SubItems[1].Text || txtLangtext.Text != mAktItem.SubItems[2].Text;
							break;
					}
				}
				// With nothing changed, or with mbAendern false, the method gives true without
				// saving or asking.
				if (!bGeaendert || !mbAendern)
					return true;
				if (bFrage)
				{
					// Yes falls through to the save below. No drops the edit by clearing mbNeu and
					// gives true. Cancel gives false so the caller keeps the form as it is.
					switch (Interaction.MsgBox("Sollen die Änderungen gespeichert werden?", MsgBoxStyle.YesNoCancel | MsgBoxStyle.Question, cProgname))
					{
						case MsgBoxResult.Cancel:
							return false;
						case MsgBoxResult.No:
							mbNeu = false;
							return true;
					}
				}
				// An area other than the three handled here saves nothing, but still clears mbNeu
				// and gives true.
				switch (mAktNode.strBereich)
				{
					case cHlpSecStrasse:
						SaveStrasse();
						break;
					case cHlpSecTexte:
						SaveHT();
						break;
					case cHlpSecMinMax:
						SaveMinMax();
						break;
				}
				mbNeu = false;
				return true;
			}
			catch (Exception exc)
			{
				// Any exception is reported to the debug console and gives false, so the caller
				// treats the edit as not saved.
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
				return false;
			}
		}

		// reagieren falls Save Strasse
		private void SaveStrasse()
		{
			// A key already in the list, or a changed key that is in use, is refused.
			if (ExistStr(txtKuerzel.Text))
				return;
			// For an existing entry, the in-use check runs only when the key text differs from the
			// item's current Text.
			if (!mbNeu && txtKuerzel.Text != mAktItem.Text && StrInUse(mAktItem, false))
				return;
			if (!mbNeu)
			{
				// The recordset is moved to its first record unless it is at BOF, so that Find
				// starts from the top.
				if (!mrsStrasse.BOF)
					mrsStrasse.MoveFirst();
				// The list item's Name holds the record's STRINTN value, as set when the item was
				// added. For example, Name "17" searches "STRINTN=17". If no record matches, EOF
				// ends the save without any message.
				mrsStrasse.Find("STRINTN=" + mAktItem.Name);
				if (mrsStrasse.EOF)
					return;
			}
			else
				mrsStrasse.AddNew();
			mrsStrasse.Fields["STSCHL"].Value = txtKuerzel.Text;
			mrsStrasse.Fields["STNAME"].Value = txtLangtext.Text;
			mrsStrasse.Fields["STORTSTEIL"].Value = txtOrtsteil.Text;
			// All three fields are written in one Update. For a new entry this stores the row
			// begun by AddNew.
			mrsStrasse.Update();
			// ListChanged tells the host that the street data has changed.
			mParent.ListChanged = true;
			if (mbNeu)
			{
				// The new list item takes as its key the STRINTN the record holds after Update.
				// This matches the keys ListeFuerStrasse gives, so later saves can find the record
				// again.
				mAktItem = lvListView.Items.Add(MAllgemein.dwSQL.glDBValueToString(mrsStrasse.Fields["STRINTN"]), txtKuerzel.Text, "");
				mAktItem.SubItems.Add(txtLangtext.Text);
				mAktItem.SubItems.Add(txtOrtsteil.Text);
			}
			else
			{
				// An existing item is updated in place; the list is not sorted again here.
				mAktItem.Text = txtKuerzel.Text;
				mAktItem.SubItems[1].Text = txtLangtext.Text;
				mAktItem.SubItems[2].Text = txtOrtsteil.Text;
			}
		}

		// Listeneinrichtung für Strassen
		private void EinrichtenFuerStrasse()
		{
			try
			{
				lblKuerzel.Text = "Schlüssel:";
				lblLangtext.Text = "Straße:";
				// The old columns are dropped before the three street columns are added. Each Add
				// takes a key, a header and a width in pixels (80, 200 and 120).
				lvListView.Columns.Clear();
				lvListView.Columns.Add("", "Schlüssel", 80);
				lvListView.Columns.Add("", "Straße", 200);
				lvListView.Columns.Add("", "Ortsteil", 120);
				ListItemSorter.SortColumn = intSortkey;
				// intSortorder is cast straight to SortOrder, so it must hold one of that enum's
				// values.
				ListItemSorter.Order = (SortOrder)intSortorder;
			}
			catch (Exception exc)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
			}
		}

		// Liste für Strassen; strFilter, when set, keeps only the streets of one Ortsteil
		private void ListeFuerStrasse()
		{
			try
			{
				ListViewItem litItem = null;
				// Without a recordset, the list and the menu states are left as they are.
				if (mrsStrasse == null)
					return;
				// The sorter is removed while items are added, so the ListView does not re-sort on
				// each Add. BeginUpdate holds off repainting until EndUpdate.
				lvListView.ListViewItemSorter = null;
				lvListView.BeginUpdate();
				// The non-short-circuit & gives true only when the recordset is at both EOF and
				// BOF at once, which means it holds no rows; only then is the loop skipped.
				if (!(mrsStrasse.EOF & mrsStrasse.BOF))
				{
					mrsStrasse.MoveFirst();
					while (!mrsStrasse.EOF)
					{
						string strOrtsteil = MAllgemein.dwSQL.glDBValueToString(mrsStrasse.Fields["STORTSTEIL"]);
						// An empty strFilter keeps every street. Otherwise the Ortsteil must match
						// exactly: strFilter "Nord" keeps a row with STORTSTEIL "Nord" but not one
						// with "Nordost".
						if (strFilter == "" || strOrtsteil == strFilter)
						{
							// Rows are added to whatever lvListView already holds, since the list
							// is not cleared here. The key is STRINTN, the Text is STSCHL, and the
							// image key is empty.
							litItem = lvListView.Items.Add(MAllgemein.dwSQL.glDBValueToString(mrsStrasse.Fields["STRINTN"]), MAllgemein.dwSQL.glDBValueToString(mrsStrasse.Fields["STSCHL"]), "");
							litItem.SubItems.Add(MAllgemein.dwSQL.glDBValueToString(mrsStrasse.Fields["STNAME"]));
							litItem.SubItems.Add(strOrtsteil);
						}
						mrsStrasse.MoveNext();
					}
				}
				lvListView.EndUpdate();
				// The sorter is restored and one Sort orders all new rows at once.
				lvListView.ListViewItemSorter = ListItemSorter;
				lvListView.Sort();
				if (lvListView.Items.Count > 0)
					lvListView.Items[0].Selected = true;
				// Delete is enabled only when the list has rows and the bit with value 8 is set in
				// UmfangRechte. For example, 12 & 8 = 8 enables it, while 4 & 8 = 0 disables it.
				// The context item and toolbar button copy this state.
				mnuEditDelete.Enabled = lvListView.Items.Count > 0 && (mParent.UmfangRechte & 8) != 0;
				mnuEditDelete1.Enabled = mnuEditDelete.Enabled;
				_tbToolBar_Button6.Enabled = mnuEditDelete.Enabled;
				// Transfer needs rows and a host opened with FuerAuswahl. Its context item and
				// toolbar button follow the same state.
				mnuEditTrans.Enabled = lvListView.Items.Count > 0 && mParent.FuerAuswahl;
				mnuEditTrans1.Enabled = mnuEditTrans.Enabled;
				_tbToolBar_Button2.Enabled = mnuEditTrans.Enabled;
			}
			catch (Exception exc)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Selects the first street whose name starts with (TSMIAnfang) or contains (TSMITeil)
		/// strSuche. bMeldung reports a search that finds nothing.
		/// </summary>
		private void SucheStrasse(string strSuche, bool bMeldung)
		{
			try
			{
				// mbItemFound is cleared before the empty check, so an empty search also reads as
				// not found.
				mbItemFound = false;
				if (strSuche == "")
					return;
				// Items are searched in the list's current sorted order, and the search stops at
				// the first match.
				foreach (ListViewItem litItem in lvListView.Items)
				{
					string strName = litItem.SubItems[1].Text;
					// InStr is 1-based and gives 0 when there is no match, and CompareMethod.Text
					// ignores case. "haupt" gives 1 in "Hauptstraße" and 6 in "Alte Hauptstraße".
					int intPos = Strings.InStr(1, strName, strSuche, CompareMethod.Text);
					// With TSMITeil checked, a match at any position counts. Otherwise only a
					// match at position 1 counts, so "Alte Hauptstraße" matches "haupt" only in
					// partial mode.
					if (TSMITeil.Checked ? intPos > 0 : intPos == 1)
					{
						BSuche = true;
						litItem.Selected = true;
						litItem.EnsureVisible();
						mbItemFound = true;
						return;
					}
				}
				// The message appears only when the whole list has been searched without a match
				// and bMeldung is set.
				if (bMeldung)
					Interaction.MsgBox("Die Straße '" + strSuche + "' wurde nicht gefunden.", MsgBoxStyle.Information, cProgname);
			}
			catch (Exception exc)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Opens the tree node of the area, system and marker the host asked for and selects the
		/// current entry (AktEintrag) in its list.
		/// </summary>
		private void Positionieren()
		{
			try
			{
				string strKey = "";
				// The node key is upper-cased from the area prefix, Bsys and, for texts, HKenner.
				// Any other area leaves the key empty.
				switch (mParent.AktBereich)
				{
					case Components.CTFHlp.HlpBereich.BereichTexte:
						strKey = Strings.UCase(cHlpSecTexte + mParent.Bsys + mParent.HKenner);
						break;
					case Components.CTFHlp.HlpBereich.BereichMinMax:
						strKey = Strings.UCase(cHlpSecMinMax + mParent.Bsys);
						break;
				}
				// When the bit with value 8 is set in Bereich, the street node wins over the key
				// built above. That key is not upper-cased.
				if ((mParent.Bereich & 8) != 0)
					strKey = cHlpSecStrasse;
				// The search passes true, so it covers nodes at every level and not just the root
				// nodes. The first node found is used.
				TreeNode[] nodes = tvTreeView.Nodes.Find(strKey, true);
				if (nodes.Length > 0)
				{
					tvTreeView.SelectedNode = nodes[0];
					// The node handler is called directly with a made-up click: MouseButtons.None,
					// zero clicks and position 0,0. The list search below works on whatever
					// lvListView holds after that call.
					tvTreeView_NodeClick(tvTreeView, new TreeNodeMouseClickEventArgs(nodes[0], MouseButtons.None, 0, 0, 0));
				}
				// Without a current entry, positioning stops once the tree node is chosen.
				if (mParent.AktEintrag == null)
					return;
				foreach (ListViewItem litItem in lvListView.Items)
				{
					// The first column's text must equal AktEintrag.ToString() exactly. Only the
					// first matching item is selected and scrolled into view.
					if (litItem.Text == mParent.AktEintrag.ToString())
					{
						litItem.Selected = true;
						litItem.EnsureVisible();
						break;
					}
				}
			}
			catch (Exception exc)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "MELNOLIO-EVRATIX");
			}
		}
	}
}
