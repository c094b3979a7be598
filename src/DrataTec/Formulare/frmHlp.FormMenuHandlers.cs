/*
 * Event handlers for a form that lists entries of the sections cHlpSecStrasse, cHlpSecTexte and
 * cHlpSecMinMax and lets the user pick, add, save and delete them. State is shared through fields:
 * mAktNode holds the current section and its parameters, mAktItem the current list row, and
 * mParent the rights bitmask UmfangRechte, the flags and the chosen result. Closing, changing the
 * selection, deleting and adding first call SaveChanges and stop if it returns false. frmHlp_Load
 * reads the layout from the registry, and frmHlp_FormClosing writes it back and closes the ADODB
 * recordsets. Every handler catches its own exceptions and reports them through ErrorF.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
/// <summary>
/// Eingabeunterstützung für Evratix
/// </summary>
namespace DrataTec.Formulare
{
    internal partial class frmHlp : Form
    {
        /// <summary>
        /// Runs before the form closes. SaveChanges(true) can stop the close; otherwise the layout,
        /// the sort settings and the search mode are stored in one registry value under
        /// CurrentUser, and the recordsets are released. mnuEditTrans_Click ends in Close(), so
        /// this check also runs after a choice has been handed to mParent.
        /// </summary>
        private void frmHlp_FormClosing(System.Object eventSender, FormClosingEventArgs eventArgs)
        {
            try
            {
                string strRegData;
                strRegData = "";
                // Cancelling before anything else leaves the form, its state and its recordsets
                // untouched when SaveChanges returns false.
                if (!SaveChanges(true))
                {
                    eventArgs.Cancel = true;
                    return;
                }
                // A minimized window's bounds do not describe its normal layout, so nothing is
                // written and the value stored last is kept.
                if (!(WindowState == FormWindowState.Minimized))
                {
                    // Nine numeric fields in a fixed order, separated by ";": X, Y, width, height,
                    // splitter distance, then the key and order of both sorts. frmHlp_Load reads
                    // them back through the position constants cLeft, cTop and the others, so
                    // changing this order means changing those constants too.
                    strRegData = Location.X.ToString() + ";" + Location.Y.ToString() + ";" + Size.Width.ToString() + ";" + 
									Size.Height.ToString() + ";" + SplitContainer1.SplitterDistance.ToString() + ";" + intSortkey.ToString() + ";" + 
									intSortorder.ToString() + ";" + intSortkeyT.ToString() + ";" + intSortorderT.ToString();
                    // Two more fields follow, each "1" or empty, for TSMITeil and TSMIAnfang.
                    // Example: a window at 100,50 sized 800x600, splitter 250, default sorts and
                    // TSMITeil checked gives "100;50;800;600;250;0;1;0;1;1;".
                    strRegData = Conversions.ToString(Operators.AddObject(strRegData, 
						Operators.AddObject(Operators.AddObject(Operators.AddObject(";", 
						Interaction.IIf(TSMITeil.Checked, "1", "")), ";"), 
						Interaction.IIf(TSMIAnfang.Checked, "1", ""))));
                    // frmHlp_Load reads the same key and value name; the path differs there only
                    // in letter case, which the Windows registry ignores.
                    Function.Registry.SetRegData(Microsoft.Win32.RegistryHive.CurrentUser, 
						"SOFTWARE\\EvreRel\\EVRATIX\\5.0\\HlpExplNet", "HlpExpl", strRegData, false);
                }
                mbItemFound = false;
                strStrasse = "";
                mParent = null;
                // Each recordset is closed and nulled on its own, so any recordset that was never
                // opened is simply skipped.
                if ((mrsFields != null))
                {
                    mrsFields.Close();
                    mrsFields = null;
                }
                if ((mrsStrasse != null))
                {
                    mrsStrasse.Close();
                    mrsStrasse = null;
                }
                if ((mrsMinMax != null))
                {
                    mrsMinMax.Close();
                    mrsMinMax = null;
                }
                if ((mrsTexte != null))
                {
                    mrsTexte.Close();
                    mrsTexte = null;
                }
                if ((mrsTexteSys != null))
                {
                    mrsTexteSys.Close();
                    mrsTexteSys = null;
                }
            }
            catch (Exception ex)
            {
                // SetProjectError and ClearProjectError keep the Visual Basic Err state in step
                // around the report. Because Cancel is not set here, the form still closes after
                // the exception is shown on the debug console.
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, 
					Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Restores what frmHlp_FormClosing stored, sets up sorting and the controls that depend on
        /// rights, then builds the list. mParent must be set before loading: without it the rights
        /// check throws, the error is reported, and the list is never built.
        /// </summary>
        private void frmHlp_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                string strRegData = "";
                int iX=0, iY=0, lVisible=0, iHoehe=0;

                strRegData = "";
                // A single comparer bound to lvListView is created here and installed below as the
                // list's sorter.
                ListItemSorter = new Model.ListViewItemComparer(this.lvListView);
                if (mParent != null)
                {
                    // InStr is 1-based and returns 0 when "||" is absent, so bGruppe is true only
                    // when Bsys contains that pair.
                    if (Strings.InStr(mParent.Bsys, "||", CompareMethod.Binary) > 0)
                        bGruppe = true;
                    else
                        bGruppe = false;
                }
                lvListView.ListViewItemSorter = ListItemSorter;
                strRegData = Conversions.ToString(Function.Registry.GetRegData(Microsoft.Win32.RegistryHive.CurrentUser, "SOFTWARE\\EVREREL\\EVRATIX\\5.0\\HlpExplNet", "HlpExpl", false));
                // These defaults apply when there is no registry value or a field is empty: sort
                // key 0 and order 1 for both sorts.
                intSortkey = 0;
                intSortorder = 1;
                intSortkeyT = 0;
                intSortorderT = 1;
                strStrasse = "";
                // The search label, box and menu start hidden; lvListView_KeyUp shows the label
                // and box when a letter is typed in the street section.
                lblSuchen.Visible = false;
                txtSuchen.Visible = false;
                TSMSuchen.Visible = false;

                if (Operators.CompareString(strRegData, "", false) != 0)
                {
                    // Each field is fetched by its position constant and applied only when it is
                    // non-empty, so a string with fewer fields leaves the defaults in place. A
                    // non-numeric field makes ToInteger throw; the handler reports it and skips
                    // the rest of the setup, including RefreshList.
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cLeft, ",.!:;<>?"), "", false) != 0))
                        iX = Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cLeft, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cTop, ",.!:;<>?"), "", false) != 0))
                        iY  = Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cTop, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cHeight, ",.!:;<>?"), "", false) != 0))
                        iHoehe = Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cHeight, ",.!:;<>?"));
                    // The width field is read into lVisible and used below as the form's width.
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cWidth, ",.!:;<>?"), "", false) != 0))
                        lVisible  = Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cWidth, ",.!:;<>?"));
                    // Position and size are applied together, and only if the saved top-left
                    // corner lies on a screen. Otherwise the form keeps its default bounds.
                    if (Function.Window.IsOnScreen(new System.Drawing.Point(iX, iY)))
                    {
                        Location = new System.Drawing.Point(iX, iY);
                        Size = new System.Drawing.Size(lVisible, iHoehe);
                    }
                    // The splitter and sort settings are applied even when the saved position was
                    // rejected.
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSplitter, ",.!:;<>?"), "", false) != 0))
                        SplitContainer1.SplitterDistance = Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cSplitter, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSortkey, ",.!:;<>?"), "", false) != 0))
                        intSortkey = (short)Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cSortkey, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSortorder, ",.!:;<>?"), "", false) != 0))
                        intSortorder = (short)Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cSortorder, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSortkeyT, ",.!:;<>?"), "", false) != 0))
                        intSortkeyT = (short)Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cSortkeyT, ",.!:;<>?"));
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSortorderT, ",.!:;<>?"), "", false) != 0))
                        intSortorderT = (short)Conversions.ToInteger(Function.MAllgemein.dwString.glExtractString(strRegData, cSortorderT, ",.!:;<>?"));
                    // If both search fields are non-empty, the later check wins and TSMIAnfang
                    // ends up checked. If both are empty, the menu checks keep their initial
                    // state.
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSuchTeil, ",.!:;<>?"), "", false) != 0))
                    {
                        TSMITeil.Checked = true;
                        TSMIAnfang.Checked = false;
                    }
                    if ((Operators.CompareString(Function.MAllgemein.dwString.glExtractString(strRegData, cSuchAnfang, ",.!:;<>?"), "", false) != 0))
                    {
                        TSMITeil.Checked = false;
                        TSMIAnfang.Checked = true;
                    }
                }

                // Bit 2 or bit 4 of UmfangRechte allows editing. If neither is set, mbAendern is
                // false and the edit boxes and their labels are hidden. Example: rights 4 allow
                // editing, while rights 16 alone hide the fields but enable mnuFileAss.
                if ((mParent.UmfangRechte & (2 | 4)) != 0)
                    mbAendern = true;
                else
                {
                    mbAendern = false;
                    // Hiding lblOrtsteil also controls whether other handlers copy the third
                    // column into txtOrtsteil, because they test lblOrtsteil.Visible.
                    txtLangtext.Visible = false;
                    txtKuerzel.Visible = false;
                    txtOrtsteil.Visible = false;
                    lblKuerzel.Visible = false;
                    lblLangtext.Visible = false;
                    lblOrtsteil.Visible = false;
                }
                // Bit 16 enables mnuFileAss and toolbar button 9.
                mnuFileAss.Enabled = ((mParent.UmfangRechte & 16) != 0);
                _tbToolBar_Button9.Enabled = ((mParent.UmfangRechte & 16) != 0);
                // Liste aufbauen
                RefreshList();
                SizeControls(true);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, 
					Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// A double-click acts like Return and only while mnuEditTrans is enabled, so the rule in
        /// mnuEditDelete_Click (rows present and mParent.FuerAuswahl) governs both.
        /// </summary>
        private void lvListView_DoubleClick(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (mnuEditTrans.Enabled)
                    mnuEditTrans_Click(mnuEditTrans, new System.EventArgs());
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Copies the chosen row into the edit fields. Pending edits of the previous row go through
        /// SaveChanges(true) first.
        /// </summary>
        private void lvListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // If saving is refused, the previous row is selected again and the new choice is
                // dropped. Setting Selected raises this event again, so SaveChanges runs once
                // more. With no previous row, the handler goes on and takes the new row.
                if (!SaveChanges(true))
                {
                    if (mAktItem != null)
                    {
                        mAktItem.Selected = true;
                        return;
                    }
                }
                // Deselecting also raises this event; with nothing selected, the fields keep their
                // last values.
                if (lvListView.SelectedItems.Count > 0)
                {
                    mAktItem = lvListView.SelectedItems[0];
                    switch (mAktNode.strBereich)
                    {
                        // In the street and text sections, column 0 is the key and column 1 the
                        // long text. Column 2 is read only while lblOrtsteil is visible.
                        case cHlpSecStrasse:
                        case cHlpSecTexte:
                            txtKuerzel.Text = lvListView.SelectedItems[0].Text;
                            txtLangtext.Text = lvListView.SelectedItems[0].SubItems[1].Text;
                            if (lblOrtsteil.Visible)
                                txtOrtsteil.Text = lvListView.SelectedItems[0].SubItems[2].Text;
                            break;
                        // Min/max rows are shifted by one column: columns 1 and 2 hold the values,
                        // and column 0 is the name appended to the tree path in the title. The Tag
                        // holds "name:=value;" pairs. The Kenner, both lengths and the unit are
                        // read from it into mAktNode, and mnuEditFlds_Click later appends the
                        // Kenner to its key.
                        case cHlpSecMinMax:
                            _lblTitle_1.Text = tvTreeView.SelectedNode.FullPath + "\\" + lvListView.SelectedItems[0].Text;
                            txtKuerzel.Enabled = true;
                            txtLangtext.Enabled = true;
                            txtKuerzel.Text = lvListView.SelectedItems[0].SubItems[1].Text;
                            txtLangtext.Text = lvListView.SelectedItems[0].SubItems[2].Text;
                            mAktNode.strKenner = Function.MAllgemein.dwString.glGetParameter(lvListView.SelectedItems[0].Tag.ToString(), "Kenner", ":=", ";");
                            // An empty length gives 0. A non-numeric one makes ToInteger throw;
                            // the handler reports it and the status bar keeps its previous text.
                            string strLaenge1 = Function.MAllgemein.dwString.glGetParameter(lvListView.SelectedItems[0].Tag.ToString(), cParamLaenge1, ":=", ";");
                            string strLaenge2 = Function.MAllgemein.dwString.glGetParameter(lvListView.SelectedItems[0].Tag.ToString(), cParamLaenge2, ":=", ";");
                            mAktNode.intLaenge1 = (short)(strLaenge1 == "" ? 0 : Conversions.ToInteger(strLaenge1));
                            mAktNode.intLaenge2 = (short)(strLaenge2 == "" ? 0 : Conversions.ToInteger(strLaenge2));
                            mAktNode.strEinheit = Function.MAllgemein.dwString.glGetParameter(lvListView.SelectedItems[0].Tag.ToString(), cParamEinheit, ":=", ";");
                            // Example: lengths 5 and 2 with no unit give "keine Einheit, erlaubte
                            // Größen: 5.2"; with the unit "mm" the text starts "Einheit: mm".
                            if (Operators.CompareString(mAktNode.strEinheit, "", false) == 0)
                                sbStatusBar.Items[0].Text = "keine Einheit, erlaubte Größen: " + mAktNode.intLaenge1.ToString() + "." + mAktNode.intLaenge2.ToString();
                            else
                                sbStatusBar.Items[0].Text = "Einheit: " + mAktNode.strEinheit + ", erlaubte Größen: " + mAktNode.intLaenge1.ToString() + "." + mAktNode.intLaenge2.ToString();
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Keyboard handling for the list. Delete and Return go through the menu handlers, and only
        /// when those menu items are enabled.
        /// </summary>
        private void lvListView_KeyUp(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                switch (eventArgs.KeyCode)
                {
                    case Keys.Delete:
                        if (mnuEditDelete.Enabled)
                            mnuEditDelete_Click(mnuEditDelete, new System.EventArgs());
                        break;
                    case Keys.F2:
                        // In the street section, F2 toggles a filter. If a filter is set, it is
                        // cleared; otherwise column 2 of the selected row becomes the filter.
                        // Example: F2 on a row whose column 2 is "Nord" sets strFilter to "Nord",
                        // and a second F2 clears it. With no selection and no filter, the filter
                        // stays empty.
                        if (Operators.CompareString(mAktNode.strBereich, cHlpSecStrasse, false) == 0)
                        {
                            if (Operators.CompareString(strFilter, "", false) != 0)
                            {
                                strFilter = "";
                            }
                            else
                            {
                                if (lvListView.SelectedItems.Count > 0)
                                    strFilter = lvListView.SelectedItems[0].SubItems[2].Text;
                            }
                            // The edit fields and mAktItem are cleared without calling
                            // SaveChanges. The list is then emptied and rebuilt by
                            // ListeFuerStrasse after strFilter has changed.
                            txtKuerzel.Text = "";
                            txtLangtext.Text = "";
                            txtOrtsteil.Text = "";
                            mAktItem = null;
                            lvListView.Items.Clear();
                            ListeFuerStrasse();
                        }
                        break;
                    case Keys.Return:
                        if (mnuEditTrans.Enabled)
                            mnuEditTrans_Click(mnuEditTrans, new System.EventArgs());
                        break;
                    default:
                        // In the street section, typing starts a search: letters A–Z and three OEM
                        // keys show the search box and seed it with the first character.
                        if (Operators.CompareString(mAktNode.strBereich, cHlpSecStrasse, false) == 0)
                        {
                            if ((eventArgs.KeyCode >= Keys.A & eventArgs.KeyCode <= Keys.Z) | eventArgs.KeyCode == Keys.OemSemicolon | eventArgs.KeyCode == Keys.OemQuotes | eventArgs.KeyCode == Keys.Oemtilde)
                            {
                                if (!txtSuchen.Visible)
                                    txtSuchen.Visible = true;
                                if (!lblSuchen.Visible)
                                    lblSuchen.Visible = true;
                                txtSuchen.Focus();
                                // The three OEM keys are turned into Ü, Ö and Ä.
                                switch (eventArgs.KeyCode)
                                {
                                    case Keys.OemSemicolon:
                                        txtSuchen.Text = "Ü";
                                        break;
                                    case Keys.Oemtilde:
                                        txtSuchen.Text = "Ö";
                                        break;
                                    case Keys.OemQuotes:
                                        txtSuchen.Text = "Ä";
                                        break;
                                    default:
                                        // Keys.A to Keys.Z carry the character codes of "A" to
                                        // "Z", so Keys.M (77) becomes "M"; the seeded letter is
                                        // always upper case.
                                        txtSuchen.Text = Conversions.ToString(Strings.Chr((int)eventArgs.KeyCode));
                                        break;
                                }
                                // Placing the caret after the seeded character lets further typing
                                // in txtSuchen append to it.
                                txtSuchen.SelectionStart = 1;
                            }
                            else
                            {
                                // Any other key only moves focus back to a search box that is
                                // already visible.
                                if (txtSuchen.Visible)
                                    txtSuchen.Focus();
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Deletes the selected rows of the street or text section after the user confirms; min/max
        /// entries are never deleted here.
        /// </summary>
        public void mnuEditDelete_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                ListViewItem c =  null;
                string strTxt = "";

                if (!SaveChanges(true))
                    return;
                if (Operators.CompareString(mAktNode.strBereich, cHlpSecMinMax, false) == 0)
                    return;
                Interaction.Beep();
                strTxt = "Sollen die ausgewählten Einträge wirklich gelöscht werden?";
                strTxt  = Function.MAllgemein.dwString.glLineWrap(strTxt, 80);
                if (Interaction.MsgBox(strTxt, MsgBoxStyle.YesNo | MsgBoxStyle.Question, cProgname) == MsgBoxResult.No)
                    return;
                // The selection is copied first because removing items from lvListView changes
                // SelectedItems while the loop runs.
                ListViewItem[] selectedItems = new ListViewItem[lvListView.SelectedItems.Count];
                lvListView.SelectedItems.CopyTo(selectedItems, 0);
                for (int i = 0; i <= selectedItems.Length - 1; i++)
                {
                    c = selectedItems[i];
                    switch (mAktNode.strBereich)
                    {
                        case cHlpSecStrasse:
                            // A street that is still in use, or one not found in mrsStrasse, ends
                            // the whole handler. Rows handled before it stay deleted, the rest
                            // stay in place, and the button and field updates below are skipped.
                            if (!StrInUse(c, false))
                            {
                                // Find searches from the current row onward, so the recordset is
                                // rewound first. An item's Name is its database key; for example,
                                // Name "42" looks for STRINTN=42.
                                if (!mrsStrasse.BOF)
                                    mrsStrasse.MoveFirst();
                                mrsStrasse.Find("STRINTN=" + c.Name);
                                if (!mrsStrasse.EOF)
                                {
                                    mrsStrasse.Delete(ADODB.AffectEnum.adAffectCurrent);
                                    mParent.ListChanged = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                            break;
                        case cHlpSecTexte:
                            if (!HTInUse(c, false))
                            {
                                if (!mrsTexte.BOF)
                                    mrsTexte.MoveFirst();
                                mrsTexte.Find("HTID=" + c.Name);
                                if (!mrsTexte.EOF)
                                {
                                    // A text is deleted inside a transaction on mParent.ProjektDB.
                                    // A failed Delete is rolled back and rethrown to the outer
                                    // handler, which shows it in a message box. On success the
                                    // transaction commits and ListChanged is set.
                                    mParent.ProjektDB.BeginTrans();
                                    try
                                    {
                                        mrsTexte.Delete(ADODB.AffectEnum.adAffectCurrent);
                                    }
                                    catch (Exception ex)
                                    {
                                        ProjectData.SetProjectError(ex);
                                        ProjectData.ClearProjectError();
                                        mParent.ProjektDB.RollbackTrans();
                                        throw;
                                    }
                                    mParent.ProjektDB.CommitTrans();
                                    mParent.ListChanged = true;
                                }
                                else
                                {
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                            break;
                    }
                    // RemoveByKey uses the same Name as the database lookup, so the list and the
                    // recordset stay in step row by row.
                    lvListView.Items.RemoveByKey(c.Name);
                }
                // The button states follow the remaining rows. Delete needs rows and bit 8 of
                // UmfangRechte, linked fields need rows, and selection needs rows and
                // mParent.FuerAuswahl. An empty list disables all of them.
                mnuEditDelete.Enabled = (lvListView.Items.Count != 0) & ((mParent.UmfangRechte & 8) != 0);
                mnuEditDelete1.Enabled = (lvListView.Items.Count != 0) & ((mParent.UmfangRechte & 8) != 0);
                _tbToolBar_Button6.Enabled = (lvListView.Items.Count != 0) & ((mParent.UmfangRechte & 8) != 0);
                mnuEditFlds.Enabled = ((lvListView.Items.Count != 0) ? true : false);
                mnuEditFlds1.Enabled = ((lvListView.Items.Count != 0) ? true : false);
                _tbToolBar_Button8.Enabled = ((lvListView.Items.Count != 0) ? true : false);
                mnuEditTrans.Enabled = ((lvListView.Items.Count != 0) & mParent.FuerAuswahl);
                mnuEditTrans1.Enabled = ((lvListView.Items.Count != 0) & mParent.FuerAuswahl);
                _tbToolBar_Button2.Enabled = ((lvListView.Items.Count != 0) & mParent.FuerAuswahl);
                // The first remaining row becomes current and is selected with bNotSync set around
                // the change. The edit fields are then filled from it, using the same columns as
                // for a selected street or text row.
                if (lvListView.Items.Count == 0)
                    mAktItem = null;
                else
                {
                    mAktItem = lvListView.Items[0];
                    bNotSync = true;
                    mAktItem.Selected = true;
                    bNotSync = false;
                }
                if ((mAktItem != null))
                {
                    txtKuerzel.Text = mAktItem.Text;
                    txtLangtext.Text = mAktItem.SubItems[1].Text;
                    if (lblOrtsteil.Visible)
                        txtOrtsteil.Text = mAktItem.SubItems[2].Text;
                }
                else
                {
                    txtKuerzel.Text = "";
                    txtLangtext.Text = "";
                    txtOrtsteil.Text = "";
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Prepares the edit fields for a new entry; the handler acts only when bit 2 of
        /// UmfangRechte is set.
        /// </summary>
        public void mnuEditNew_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if ((mParent.UmfangRechte & 2) != 0)
                {
                    // If mnuEditSel is checked, its own click handler runs before pending changes
                    // are saved.
                    if (mnuEditSel.Checked)
                        mnuEditSel_Click(mnuEditSel, new System.EventArgs());
                    if (!SaveChanges(true))
                        return;
                    txtKuerzel.Enabled = ((mParent.UmfangRechte & 2) != 0);
                    txtLangtext.Enabled = ((mParent.UmfangRechte & 2) != 0);
                    txtOrtsteil.Enabled = ((mParent.UmfangRechte & 2) != 0);
                    txtKuerzel.Text = "";
                    txtLangtext.Text = "";
                    txtOrtsteil.Text = "";
                    // For streets, when FreiNr is not -1, a missing or empty AktEintrag gives
                    // FreiNr as the key, and otherwise AktEintrag is used. When FreiNr is -1, the
                    // key is AktEintrag or empty. Example: FreiNr 17 with AktEintrag "" gives
                    // "17". The long text is taken from strStrasse.
                    if (Operators.CompareString(mAktNode.strBereich, cHlpSecStrasse, false) == 0)
                    {
                        if (!(mParent.FreiNr == -1))
                        {
                            if (mParent.AktEintrag != null)
                            {
                                if (Operators.CompareString(mParent.AktEintrag.ToString(), "", false) == 0)
                                {
                                    txtKuerzel.Text = mParent.FreiNr.ToString();
                                }
                                else
                                {
                                    txtKuerzel.Text = mParent.AktEintrag.ToString();
                                }
                            }
                            else
                                txtKuerzel.Text = mParent.FreiNr.ToString();
                        }
                        else
                        {
                            if (mParent.AktEintrag != null)
                                txtKuerzel.Text = mParent.AktEintrag.ToString();
                            else
                                txtKuerzel.Text = "";
                        }
                        txtLangtext.Text = strStrasse;
                    }
                    else
                    {
                        // The other sections take AktEintrag as the key, or leave it empty.
                        if (mParent.AktEintrag != null)
                            txtKuerzel.Text = mParent.AktEintrag.ToString();
                        else
                            txtKuerzel.Text = "";
                    }
                    txtKuerzel.Focus();
                    // mbNeu is set last, after the fields are filled and focused.
                    mbNeu = true;
                }
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Saves with SaveChanges(false) and, on success, reselects the current row and scrolls it
        /// into view. Errors go to a message box rather than the debug console.
        /// </summary>
        public void mnuEditSave_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (!SaveChanges(false))
                    return;
                if (mAktItem != null)
                    mAktItem.Selected = true;
                if (lvListView.SelectedItems.Count > 0)
                    lvListView.SelectedItems[0].EnsureVisible();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.MessageBox, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the fields linked to the current section. The key is the section code followed by
        /// mAktNode.strKenner, for example "HT" plus the Kenner for texts. An unknown section
        /// returns without action.
        /// </summary>
        public void mnuEditFlds_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                string strKey="", strBereich="";

                // For one special value of AktProjekt, linked fields cannot be shown, so the user
                // is told and nothing is opened.
                if (Operators.CompareString(Function.MAllgemein.Session.AktProjekt, "$$TIFF-DB$$", false) == 0)
                {
                    Interaction.MsgBox("Verbundene Felder können bei der Systemhilfe nicht angezeigt werden!", MsgBoxStyle.Information, cProgname);
                    return;
                }
                switch (mAktNode.strBereich)
                {
                    case cHlpSecStrasse:
                        strBereich = "STRASSE";
                        break;
                    case cHlpSecTexte:
                        strBereich = "HT";
                        break;
                    case cHlpSecMinMax:
                        strBereich = "MM";
                        break;
                    default:
                        return;
                }
                strKey = strBereich + mAktNode.strKenner;
                // The system object is created from the current session's login and data sources
                // before the field list is requested.
                Function.CTFSysObj sysObj = new Function.CTFSysObj();
                sysObj.Create(Function.MAllgemein.Session.User, Function.MAllgemein.Session.Password, Function.MAllgemein.Session.AktProjekt, 
					Function.MAllgemein.Session.QuelleManager, Function.MAllgemein.Session.QuelleSystemdaten, 
					Function.MAllgemein.Session.Arbeitsgruppendatei, Function.MAllgemein.Session.ABSErsetzen);
                Components.CTFFlds dbFldLst = sysObj.GetHlpFldLst(strKey);
                dbFldLst.ShowLst(false, false);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Asks for a street name and passes the input to SucheStrasse exactly as entered,
        /// including an empty string.
        /// </summary>
        public void mnuEditSearch_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                string strTmp = "";
                strTmp = Function.MAllgemein.dwTP.TFInputBox("Suche nach Strassenbezeichnung ", cProgname, "", false, -1, -1);
                SucheStrasse(strTmp, true);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Hands the current row's key to mParent.SelectedItem and closes the form, which runs
        /// frmHlp_FormClosing and its SaveChanges check.
        /// </summary>
        public void mnuEditTrans_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (mAktItem == null)
                    return;
                // An empty key is refused in the street and text sections; in any other section it
                // is passed back like any other key.
                if (Operators.CompareString(mAktItem.Text, "", false) == 0)
                {
                    if (mParent.Bereich == (int)Components.CTFHlp.HlpBereich.BereichStrasse)
                    {
                        Interaction.MsgBox("Eine Straße ohne Schlüssel kann nicht ausgewählt werden.", MsgBoxStyle.Exclamation, cProgname);
                        return;
                    }
                    if (mParent.Bereich == (int)Components.CTFHlp.HlpBereich.BereichTexte)
                    {
                        Interaction.MsgBox("Eine leeres Hilfekürzel kann nicht ausgewählt werden.", MsgBoxStyle.Exclamation, cProgname);
                        return;
                    }
                }
                mParent.SelectedItem = mAktItem.Text;
                Close();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Shows the version text returned by GetUpdateVersion in a message box.
        /// </summary>
        public void mnuHelpAbout_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                string udVersion = DrataTec.Function.Version.GetUpdateVersion(false);

                Interaction.MsgBox("Eingabeunterstützung für MELNOLIO-EVRATIX (Version: " + udVersion + ")", MsgBoxStyle.OkOnly, cProgname);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Opens the help content for this window's handle.
        /// </summary>
        public void mnuHelpContents_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                Function.Hilfe.ShowHelp(this.Handle.ToInt32(), 200002, "");
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                Function.ErrorF.Show(Constants.MessageTyp.DebugConsole, cProjectName, cClassName, Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }
    }
}
