/*
 * Shows a dialog listing the tables of a table collection and opens the fields, reserve fields,
 * data areas or properties of the one selected. Init must be called after construction and before
 * the buttons are used, because it stores the collection in mParent and fills the list. Each list
 * item is keyed by its table ID as text, and every button handler turns that key back into an
 * integer to look the table up. In selection mode the transfer button records the chosen table on
 * the collection and closes the dialog.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Windows.Forms;

namespace DrataTec.Formulare
{
	internal partial class frmTabLst : System.Windows.Forms.Form
	{
		public frmTabLst()
		{
			// Handlers are attached before InitializeComponent, so the designer's setup code runs
			// with them already in place.
			Load += frmTabLst_Load;
			FormClosed += frmTabLst_FormClosed;
			KeyDown += frmTabLst_KeyDown;
            // mParent stays null until Init runs; the transfer and properties handlers read it
            // without a null check.
            mParent = null;
            InitializeComponent();
		}

		/// <summary>
		/// Collection passed to Init; both filled into the list and searched again by ID when a
		/// button needs the table object.
		/// </summary>
		private DrataTec.Components.CTFTabs mParent;

        /// <summary>
        /// Kept in a field so the comparer assigned to the list in Load stays reachable from this
        /// form.
        /// </summary>
        private DrataTec.Model.ListViewItemComparer ListViewItemSorter;

        /// <summary>
        /// These constants identify the source to ErrorF.Show in every catch block below.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmTabLst";
        private const string cProgname = "MELNOLIO-EVRATIX Systemexplorer";

        internal bool Init(DrataTec.Components.CTFTabs tfTabLst, bool bFuerAuswahl)
        {
            System.Windows.Forms.ListViewItem mItem = null;
            DrataTec.Components.CTFTab mTab = null;
            string TabID = "";
            string TabName = "";

            try
            {
                mParent = tfTabLst;

                // The separator is added only when DispRestriction is non-empty, e.g. a
                // restriction "X" gives "Tabellenliste - X", while an empty one leaves just
                // "Tabellenliste".
                Text = (@"Tabellenliste" + Interaction.IIf(mParent.DispRestriction != "", " - ", "")) + mParent.DispRestriction;

                // The transfer button is shown only when the dialog is opened for picking a table.
                cmdUebernahme.Visible = bFuerAuswahl;

                foreach (DrataTec.Components.CTFTab mTab1 in mParent)
                {
                    mTab = mTab1;
                    TabID = mTab.ID.ToString();
                    TabName = mTab.DispName;
                    // The item key is the table ID as a string, which the click handlers convert
                    // back with Conversions.ToInteger; the image key "TAB" refers to an image list
                    // entry.
                    mItem = lvwTabellen.Items.Add(TabID, TabName, "TAB");
                }

                // With an empty collection nothing is selected and all buttons keep the disabled
                // state set in the designer.
                if (lvwTabellen.Items.Count > 0)
                {
                    lvwTabellen.Items[0].Selected = true;
                    cmdDat.Enabled = true;
                    cmdProp.Enabled = true;
                    cmdFelder.Enabled = true;
                    cmdRsvFld.Enabled = true;
                    cmdUebernahme.Enabled = true;
                }

                return true;
            }
            catch(Exception ex)
            {
                // Failures during setup are reported in a message box, unlike the handlers below,
                // which log to the debug console.
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
                // The dialog closes itself and Init returns false, so callers should check the
                // result before showing it.
                Close();
            }

            return false;
        }

        private void cmdRsvFld_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                int TabID = 0;
                DrataTec.Function.CTFSysObj mSysObj = null;
                DrataTec.Components.CTFFlds mFldLst = null;

                if (lvwTabellen.SelectedItems.Count > 0)
                {
                    TabID = Conversions.ToInteger(lvwTabellen.SelectedItems[0].Name);
                    mSysObj = new DrataTec.Function.CTFSysObj();
                    // Asks for the field list of this table restricted to reserve fields only.
                    mFldLst = mSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgTab, TabID, DrataTec.Function.CTFSysObj.RestrFieldList.FldOnlyRsvFld);
                    mFldLst.ShowRsvFldLst(true);
                }
                else
                {
                    _ = Interaction.MsgBox("Sie haben keine Tabelle ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void frmTabLst_Load(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                //controls nach Bundesland einschränken
                if (DrataTec.Function.MAllgemein.bBerlin)
                {
                    cmdProp.Visible = false;
                    cmdDat.Visible = false;
                    cmdFelder.Visible = false;
                    cmdRsvFld.Visible = false;
                }
                ListViewItemSorter = new DrataTec.Model.ListViewItemComparer();
                // The list's items are compared through ListViewItemComparer from here on.
                lvwTabellen.ListViewItemSorter = ListViewItemSorter;

            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void frmTabLst_FormClosed(object eventSender, System.Windows.Forms.FormClosedEventArgs eventArgs)
        {
            try
            {
                // Drops the reference to the collection once the dialog is closed.
                mParent = null;
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void cmdUebernahme_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                int TabID = 0;
                if (lvwTabellen.SelectedItems.Count == 0)
                {
                    _ = Interaction.MsgBox("Sie haben keine Tabelle ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                    return;
                }
                else
                {
                    // Linear search by ID; the first table whose ID matches the selected item's
                    // key becomes the collection's SelectedItem.
                    int loopTo = mParent.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        if (mParent[i].ID == Conversions.ToInteger(lvwTabellen.SelectedItems[0].Name))
                        {
                            mParent.SelectedItem = mParent[i];
                            break;
                        }
                    }
                    // Closes even when no table matched, in which case SelectedItem keeps whatever
                    // value it had before.
                    Close();
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void cmdFelder_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (lvwTabellen.SelectedItems.Count > 0)
                {
                    int TabID = Conversions.ToInteger(lvwTabellen.SelectedItems[0].Name);
                    DrataTec.Function.CTFSysObj mSysObj = new DrataTec.Function.CTFSysObj();
                    // Without a restriction argument, unlike the reserve-field handler, so the
                    // full field list of the table is requested.
                    var mFldLst = mSysObj.GetFldLst(DrataTec.Function.CTFSysObj.Bezuege.BzgTab, TabID);
                    mFldLst.ShowLst(false, true);
                }
                else
                {
                    _ = Interaction.MsgBox("Sie haben keine Tabelle ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                }

            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void cmdDat_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (lvwTabellen.SelectedItems.Count > 0)
                {
                    int TabID = Conversions.ToInteger(lvwTabellen.SelectedItems[0].Name);
                    DrataTec.Function.CTFSysObj mSysObj = new DrataTec.Function.CTFSysObj();
                    // Fetches the data areas that refer to the selected table and shows them.
                    var mDatLst = mSysObj.GetDatLst(DrataTec.Function.CTFSysObj.Bezuege.BzgTab, TabID);
                    mDatLst.ShowLst(false);
                }
                else
                {
                    _ = Interaction.MsgBox("Sie haben keine Tabelle ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void cmdProp_Click(object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (lvwTabellen.SelectedItems.Count > 0)
                {
                    // Unlike the transfer handler this loop has no break, so every table in the
                    // collection with the selected ID gets its properties shown.
                    int loopTo = mParent.Count - 1;
                    for (int i = 0; i <= loopTo; i++)
                    {
                        if (mParent[i].ID == Conversions.ToInteger(lvwTabellen.SelectedItems[0].Name))
                            mParent[i].ShowProperties();
                    }
                }
                else
                {
                    _ = Interaction.MsgBox("Sie haben keine Tabelle ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                }
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }

        private void frmTabLst_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                // KeyPreview is enabled in the designer, so Escape reaches the form even while the
                // list or a button has focus.
                if (eventArgs.KeyCode == System.Windows.Forms.Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName), ex, @"MELNOLIO-EVRATIX");
            }
        }
    }
}
