/*
 * Lists the fields of a CTFFlds collection in a ListView and lets the user open the properties of
 * a field, of its table, or the lists of data areas and forms that use it. Init fills the list and
 * sets the button states. Each row's Name holds the field ID as text, and each button handler
 * parses it back and looks the field up again in mParent. The project button loads the field list
 * for another project and runs Init again. When the form is opened for selection, the chosen field
 * is written to the collection's SelectedItem before the form closes.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Interaction = Microsoft.VisualBasic.Interaction;

namespace DrataTec.Formulare
{
    internal partial class frmFldLst : Form
    {

        // Die Bindung zum aktuellen Projekt wird an der
        // aufrufenden Form hergestellt, siehe Formlader

        // Eigene Vars
        private CTFFlds mParent;
        /// <summary>
        /// Shared by Init and the column-click handler: Init resets it to column 0 ascending, and
        /// each header click changes its column or direction.
        /// </summary>
        private ListViewItemComparer ListItemSorter;

        /// <summary>
        /// These two names and cProgShort are passed to every ErrorF.Show call, so logged errors
        /// name this form.
        /// </summary>
        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmFldLst";

        // konstante für programmname aus resources
        private const string cProgname = "MELNOLIO-EVRATIX Systemexplorer";

        // Kurzname für Fehlermeldungen
        private const string cProgShort = "MELNOLIO-EVRATIX";


        /// <summary>
        /// The designer's control properties attach the Click and ColumnClick handlers when
        /// InitializeComponent assigns the controls, so the handlers are wired by the end of the
        /// constructor.
        /// </summary>
        public frmFldLst()
        {
            // Load, FormClosed and KeyDown are not handled by designer properties, so they are
            // subscribed here.
            Load += frmFldLst_Load;
            FormClosed += frmFldLst_FormClosed;
            KeyDown += frmFldLst_KeyDown;

            // Created before InitializeComponent and before any Init call, because Init sets Order
            // and SortColumn on it right away.
            ListItemSorter = new Model.ListViewItemComparer();

            //This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #region "Eigene Functions und Subs"

        // nur Buttons setzen
        private void SetCmdProj()
        {
            // The & operator evaluates both sides; for example an empty project label with 5
            // listed fields gives true & true → false? No: "" compares equal, so the left side is
            // false and cmdProp is disabled even though fields are listed.
            try
            {

                // Wenn Projekt geladen, dann Menueeinträge freigeben
                cmdProp.Enabled = (Operators.CompareString(lblAktProjekt.Text, "", false) != 0) & lvwFelder.Items.Count > 0;
            }
            catch (Exception ex)
            {
                // Failures here are only logged to the debug console; the user sees no message.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        #endregion

        #region "Interface Funktionen"

        // Daten laden und anzeigen
        [SuppressMessage("Minor Code Smell", "S2583:Conditionally executed code should be reachable", Justification = "<Pending>")]
        internal bool Init(CTFFlds tfFldLst, bool bFuerAuswahl, bool bAllowChngProjekt)
        {
            // Returns true once the list is built; on any exception it shows a message box, closes
            // the form and returns false.
            try
            {
                ListViewItem itmx = null;
                CTFFld ofldx;
                var sId = "";
                var sDispName = "";

                // Sortierkriterium setzen
                ListItemSorter.Order = SortOrder.Ascending;
                // The list's sorter is detached while rows are added, so items keep the
                // collection's order during filling; reattaching it at the end sorts once by
                // column 0 ascending.
                ListItemSorter.SortColumn = 0;
                lvwFelder.ListViewItemSorter = null;

                // Kept so the button handlers can find a field object again from the ID stored in
                // a row.
                mParent = tfFldLst;

                // Die Auswahlmöglichkeit des Projektes ist nur notwendig wenn die Auswahl Bezug zum aktuellen Projekt hat
                cmdProjAuswahl.Enabled = bAllowChngProjekt;
                // In der Auswahl muss ein Element angeklickt werden und das Fenster geschlossen werden 
                cmdUebernahme.Visible = bFuerAuswahl;


                // Fenstertitel ermitteln
                Text = "Feldliste" + (Operators.CompareString(mParent.DispRestriction, "", false) != 0 ? " - " : "") + mParent.DispRestriction;

                // Clear runs before BeginUpdate, and EndUpdate below closes the update block after
                // all rows are added.
                lvwFelder.Items.Clear();
                lvwFelder.BeginUpdate();
                foreach (CTFFld ofldx_loopVariable in mParent)
                {
                    ofldx = ofldx_loopVariable;
                    // The ID is stored as text in the item's Name; the handlers convert it back
                    // with Conversions.ToInteger, so IDs must fit in an int.
                    sId = ofldx.ID.ToString();
                    sDispName = ofldx.DispName;
                    itmx = lvwFelder.Items.Add(sDispName);
                    itmx.Name = sId;
                    // Subitems are added in the column order of the designer: Tab, Feldtyp, then
                    // the one-character E column.
                    itmx.SubItems.Add(new ListViewItem.ListViewSubItem(null, ofldx.TabKurzText));
                    itmx.SubItems.Add(new ListViewItem.ListViewSubItem(null, ofldx.Typ));
                    // Spalte Eingabeunterstuetzung in lviw bereits gefüllt - ändert sich auch nur für die Sitzung
                    // sodass immer ein Update der Anzeige notwendig ist

                    if (Operators.CompareString(ofldx.Eingabeunterstuetzung, "", false) != 0)
                    {
                        // An "X" in column E marks a field whose Eingabeunterstuetzung is
                        // non-empty; otherwise the cell is an empty string, so every row has all
                        // four columns.
                        itmx.SubItems.Add(new ListViewItem.ListViewSubItem(null, "X"));
                    }
                    else
                    {
                        itmx.SubItems.Add(new ListViewItem.ListViewSubItem(null, ""));
                    }

                    // ungewollte hidden Spalte noch befüllen sonst kaputter Aufruf TabID
                    itmx.Tag = ofldx.TabellenID.ToString();
                }
                lvwFelder.EndUpdate();

                // The buttons start disabled from the designer and are turned on here only when at
                // least one field was listed; this block never turns them off again.
                if (lvwFelder.Items.Count > 0)
                {
                    cmdProp.Enabled = true;
                    cmdTab.Enabled = true;
                    cmdForms.Enabled = true;
                    cmdDats.Enabled = true;
                    cmdUebernahme.Enabled = true;
                }

                // gewähltes Projekt hat Vorrang
                if (Operators.CompareString(MAllgemein.Session.SelProjekt, "", false) != 0)
                {
                    // A project chosen in this session wins over the current project; if both are
                    // empty the label keeps its previous text.
                    lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
                }
                else if (Operators.CompareString(MAllgemein.Session.AktProjekt, "", false) != 0)
                {
                    // Used only when no project was selected in the session.
                    lblAktProjekt.Text = MAllgemein.Session.AktProjekt;
                }

                // Called after the label is set, so the cmdProp state can be cleared again if the
                // project label is empty.
                SetCmdProj();

                // Sortierkriterium setzen
                lvwFelder.ListViewItemSorter = ListItemSorter;


                // Sorting is restored only on success; after an exception the list stays without a
                // sorter.
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the event handlers, Init reports errors in a message box and then closes
                // the form.
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
                Close();
            }

            // Reached only through the catch block.
            return false;
        }

        #endregion

        #region "Events"
        private void cmdPropProj_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Does nothing when no project name is shown; otherwise a project object is
                // created from the label text and its properties dialog is opened.
                CTFProjekt objProj = null;
                string sProjektName = "";
                // Vor Aufruf sicherstellen, dass Projekt geladen und Knoten im Projektbaum
                // in cTreeViewExplorer.KeyDown, Function OpenPropertiesDialog abgefragt wird
                if (Operators.CompareString(lblAktProjekt.Text, "", false) == 0)
                    return;
                sProjektName = lblAktProjekt.Text;

                // Projekt holen und Eigenschaften aufrufen
                objProj = new CTFProjekt();
                objProj.Create(sProjektName);
                objProj.ShowProperties();

            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        /// <summary>
        /// Load fires when the form is first shown, so the first row is selected only if Init
        /// filled the list before that.
        /// </summary>
        private void frmFldLst_Load(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // With MAllgemein.bBerlin set, the four field-detail buttons are hidden; Init can
                // still enable them, but they stay invisible.
                if (MAllgemein.bBerlin)
                {
                    cmdProp.Visible = false;
                    cmdDats.Visible = false;
                    cmdTab.Visible = false;
                    cmdForms.Visible = false;
                }

                // Ersten Eintrag selektieren (wenn mindstens 1 Eintrag vorhanden ist)
                if (lvwFelder.Items.Count > 0)
                    lvwFelder.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        private void frmFldLst_FormClosed(object eventSender, FormClosedEventArgs eventArgs)
        {
            try
            {
                // Releases the field collection when the form closes; the handlers that use
                // mParent need an open form.
                mParent = null;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        // ändern zum Auswahl übernehmen
        private void cmdUebernahme_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // A message box is shown and the form stays open when no row is selected.
                int lID = 0;
                if (lvwFelder.SelectedItems.Count == 0)
                {
                    Interaction.MsgBox("Sie haben kein Feld ausgewählt!", MsgBoxStyle.Exclamation, cProgname);
                    return;
                }

                // For example, a row named "17" gives lID 17, and the loop stores the first field
                // with ID 17 in mParent.SelectedItem.
                lID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);

                foreach (CTFFld ofldx in mParent)
                {
                    if (ofldx.ID == lID)
                    {
                        mParent.SelectedItem = ofldx;
                        break;
                    }
                }
                // The form closes even if no field matched the ID, in which case SelectedItem is
                // left unchanged.
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        private void cmdDats_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Datenverwendung zum jeweiligen Feld anzeigen 
                if (lvwFelder.SelectedItems.Count > 0)
                {
                    // Asks CTFSysObj for the data area list related to this field ID through
                    // BzgFld and shows it; nothing happens without a selected row.
                    int lID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
                    var objSysObj = new CTFSysObj();
                    // Anstatt auf cFelder.Item(iww.ItemData).rDS.Fld.Show can hier mit der ausgelagerten AusgabeId gearbeitet werden
                    var objDats = objSysObj.GetDatLst(Function.CTFSysObj.Bezuege.BzgFld, lID);
                    objDats.ShowLst(false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        private void cmdForms_Click(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // Formularverwendung zum jeweiligen Feld anzeigen 
                if (lvwFelder.SelectedItems.Count > 0)
                {
                    // Same lookup as the data-area button, but it requests the form list for the
                    // field ID.
                    int lID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
                    var objSysObj = new CTFSysObj();
                    var objFrms = objSysObj.GetFrmLst(Function.CTFSysObj.Bezuege.BzgFld, lID);
                    objFrms.ShowLst(false);
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        // Auswahl Button für Tabelle
        private void cmdTab_Click(object eventSender, EventArgs eventArgs)
        {
            // The selected row's ID is matched against the collection, and the first match opens
            // the properties of that field's table.
            int lID = 0;
            try
            {
                if (lvwFelder.SelectedItems.Count > 0)
                {
                    lID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
                    foreach (CTFFld ofldx in mParent)
                    {
                        if (ofldx.ID == lID)
                        {
                            ofldx.Tabelle.ShowProperties();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }

        }

        // Auswahl Button Eigenschaften Tabellenfelder
        private void cmdProp_Click(object eventSender, EventArgs eventArgs)
        {
            // Same ID lookup as the table button, but it opens the properties of the field itself.
            int lID = 0;
            try
            {
                if (lvwFelder.SelectedItems.Count > 0)
                {
                    lID = Conversions.ToInteger(lvwFelder.SelectedItems[0].Name);
                    foreach (CTFFld ofldx in mParent)
                    {
                        if (ofldx.ID == lID)
                        {
                            ofldx.ShowProperties();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }

        }

        // Feldlist nach Spaltenname sortieren
        private void lvwFelder_ColumnClick(object eventSender, ColumnClickEventArgs eventArgs)
        {
            try
            {
                // Example: with column 0 sorted ascending, clicking column 0 gives descending,
                // clicking it again ascending, and clicking column 2 sorts column 2 ascending.
                ColumnHeader cx = lvwFelder.Columns[eventArgs.Column];

                if (ListItemSorter.SortColumn == cx.Index)
                {
                    // gleiche Spalte: Reihenfolge tauschen
                    if (ListItemSorter.Order == SortOrder.Ascending)
                        ListItemSorter.Order = SortOrder.Descending;
                    else
                        ListItemSorter.Order = SortOrder.Ascending;
                }
                else
                {
                    // bei spaltenwechsel aufsteigend sortieren
                    ListItemSorter.Order = SortOrder.Ascending;
                }

                // Set after the comparison above, which needs the previous column to decide
                // between toggling and resetting.
                ListItemSorter.SortColumn = cx.Index;

                // Sort uses ListItemSorter, which Init assigned as the list's sorter.
                lvwFelder.Sort();
                // On an empty list Items[0] throws; the exception is caught and only logged.
                lvwFelder.Items[0].Selected = true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        private void cmdProjAuswahl_Click(object eventSender, EventArgs eventArgs)
        {
            CTFProjekte objLst = null;
            CTFProjekt objProj = null;
            CTFFlds tFldLstTmp = null;
            try
            {
                // After the project list dialog, SelectedItem is checked; without a choice the
                // field list stays as it was.
                var objSysObj = new CTFSysObj();
                objLst = objSysObj.GetProjLst("I", "", 0);
                objLst.ShowLst(true, false, false, false, "", true);

                // Auswahl durchführen
                if ((objLst.SelectedItem != null))
                {
                    // ausgewähltes Projekt holen und Feldliste aktualisieren
                    objProj = objLst.SelectedItem;
                    // gewähltes Projekt für Session speichern
                    MAllgemein.Session.SelProjekt = objProj.Name;
                    // Anzeige im Label ändern 
                    lblAktProjekt.Text = MAllgemein.Session.SelProjekt;
                    // Buttons setzen
                    SetCmdProj();

                    // Felder zum aktuellen Projekt holen
                    tFldLstTmp = objSysObj.GetFldLst(Function.CTFSysObj.Bezuege.KeinBzg, 0);

                    // Feldliste neu zeichnen
                    Init(tFldLstTmp, false, true);

                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }

        private void frmFldLst_KeyDown(object eventSender, KeyEventArgs eventArgs)
        {
            try
            {
                // The designer sets KeyPreview, so the form sees key presses before the focused
                // control does.
                KeyEventArgs KeyCode = eventArgs;

                // Wenn der Benuter ESC drückt wird die Form geschlossen
                if (KeyCode.KeyCode == Keys.Escape)
                {
                    // Escape closes the form without setting any selected field.
                    Close();
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cProgShort);
            }
        }
        #endregion

    }
}
