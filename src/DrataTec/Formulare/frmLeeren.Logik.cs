/*
 * Counts the rows of each table named by the checkboxes of the delete frame, shows the counts
 * beside the checkboxes and in lvwListe, and empties the tables checked in lvwListe after a
 * confirmation. Init must hand over the project before the form loads, since Load calls Zaehlen,
 * which opens the database at dProjekt.FullPath. The checkbox list and the label list share their
 * indexes. Zaehlen and Leeren each open and close their own shared connection, and bAktuell keeps
 * ItemCheck away from the start button while Zaehlen rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
    /// <summary>
    /// Erweiterte Eigenschaften eines Projekts: je Tabelle (Tag der Checkbox "TABELLE|SCHLÜSSEL")
    /// die Anzahl der Datensätze. Die Tabellen stehen auch in lvwListe; die dort angehakten werden
    /// mit Starten geleert.
    /// </summary>
    partial class frmLeeren
    {
        private CheckBox __chkB_17, __chkB_15, __chkB_13, __chkB_4, __chkB_2, __chkB_1, __chkB_12;
        private Label __lblANZ_23, __lblANZ_24, __lblANZ_25, __lblANZ_26, __lblANZ_12, __lblANZ_13, __lblANZ_14, __lblANZ_15, __lblANZ_16, __lblANZ_17, __lblANZ_18, __lblANZ_19, __lblANZ_20, __lblANZ_21, __lblANZ_22;
        private Label __lblANZ_11, __lblANZ_10, __lblANZ_9, __lblANZ_8, __lblANZ_7, __lblANZ_6, __lblANZ_5, __lblANZ_4, __lblANZ_3, __lblANZ_2, __lblANZ_1;
        private GroupBox _FrameKanal, _FrameLoesch;
        private ColumnHeader __lvwListe_ColumnHeader_1, __lvwListe_ColumnHeader_2, __lvwListe_ColumnHeader_3;
        private ListView _lvwListe;
        private Button _cmdStarten;
        private ProgressBar _ProgressBar1;
        private Label _lblInfo;

        public bool Init(Components.CTFProjekt Projekt)
        {
            dProjekt = Projekt;
            return Projekt != null;
        }

        private void frmLeeren_Load(object sender, EventArgs e)
        {
            try
            {
                // Checkbox n und Zähler n gehören zusammen, unabhängig von der Reihenfolge der Felder.
                listChb.Clear();
                listlbl.Clear();
                // Checkbox _chkB_i and label _lblANZ_i go to index i-1, so indexes 0 to intItem
                // are filled. A missing control makes Find return an empty array, and indexing it
                // throws into the catch below.
                for (int i = 1; i <= intItem + 1; i++)
                {
                    listChb.Add((CheckBox)FrameLoesch.Controls.Find("_chkB_" + i, true)[0]);
                    listlbl.Add((Label)FrameLoesch.Controls.Find("_lblANZ_" + i, true)[0]);
                }
                Zaehlen();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Zählt die Datensätze jeder Tabelle; eine Tabelle, die das Projekt nicht hat, zeigt "-".
        /// </summary>
        private void Zaehlen()
        {
            Connection cnDB = null;
            Recordset rsDB = null;
            bAktuell = true;
            lvwListe.Items.Clear();
            try
            {
                if (!MAllgemein.dwDB.OpenDBShared(ref cnDB, dProjekt.FullPath, MAllgemein.giUser, MAllgemein.giPassword, MAllgemein.giMDA))
                    return;
                for (int i = 0; i <= intItem; i++)
                {
                    // The table name is the part of the checkbox Tag before the first "|", so a
                    // Tag "T1|K" gives "T1".
                    string strTabelle = Strings.Split(Conversions.ToString(listChb[i].Tag), "|")[0];
                    string strAnzahl = "-";
                    // A table that cannot be opened keeps "-" and gets no list row, so it cannot
                    // be checked for emptying.
                    if (MAllgemein.dwDB.OeffneRecordset(ref rsDB, ref cnDB, "SELECT COUNT(*) AS Anzahl FROM " + strTabelle))
                    {
                        strAnzahl = Conversions.ToString(rsDB.Fields["Anzahl"].Value);
                        rsDB.Close();
                        rsDB = null;
                        ListViewItem item = lvwListe.Items.Add(strTabelle);
                        item.SubItems.Add(strAnzahl);
                        item.SubItems.Add(listChb[i].Parent.Text + ": " + listChb[i].Text);
                    }
                    listlbl[i].Text = strAnzahl;
                    // Only tables with at least one row come back checked; a count of "0" or "-"
                    // clears the checkbox.
                    listChb[i].Checked = strAnzahl != "-" && strAnzahl != "0";
                }
            }
            finally
            {
                // This also runs after the early return, so the connection is closed and bAktuell
                // is reset in every case.
                if (cnDB != null)
                    cnDB.Close();
                bAktuell = false;
            }
        }

        private void lvwListe_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (bAktuell)
                return;
            // Mit mindestens einem angehakten Eintrag leert der Knopf, sonst schließt er.
            int iAnzahl = lvwListe.CheckedItems.Count + (e.NewValue == CheckState.Checked ? 1 : 0) - (e.CurrentValue == CheckState.Checked ? 1 : 0);
            cmdStarten.Text = iAnzahl > 0 ? "&Starten" : "&Schließen";
            // DialogResult.None keeps the form open so Starten_Click can ask and empty the tables,
            // while Cancel lets the button close the form.
            cmdStarten.DialogResult = iAnzahl > 0 ? DialogResult.None : DialogResult.Cancel;
        }

        private void Starten_Click(object sender, EventArgs e)
        {
            if (lvwListe.CheckedItems.Count == 0)
            {
                Close();
                return;
            }
            // DefaultButton2 makes No the default answer, so pressing Enter leaves the tables
            // untouched.
            if (Interaction.MsgBox("Sollen die angehakten Tabellen wirklich geleert werden?", MsgBoxStyle.Question | MsgBoxStyle.YesNo | MsgBoxStyle.DefaultButton2, "MELNOLIO-EVRATIX") == MsgBoxResult.Yes)
                Leeren();
        }

        /// <summary>
        /// Löscht alle Datensätze der in lvwListe angehakten Tabellen und zählt danach neu.
        /// </summary>
        public void Leeren()
        {
            Connection cnDB = null;
            try
            {
                if (!MAllgemein.dwDB.OpenDBShared(ref cnDB, dProjekt.FullPath, MAllgemein.giUser, MAllgemein.giPassword, MAllgemein.giMDA))
                    return;
                // The bar advances one step per emptied table and reaches its maximum after the
                // last one.
                ProgressBar1.Maximum = lvwListe.CheckedItems.Count;
                ProgressBar1.Value = 0;
                object objAnzahl;
                foreach (ListViewItem item in lvwListe.CheckedItems)
                {
                    cnDB.Execute("DELETE * FROM " + item.Text, out objAnzahl);
                    ProgressBar1.Value += 1;
                }
                // The connection is closed and cleared before Zaehlen opens its own, so the
                // finally block does not close it a second time.
                cnDB.Close();
                cnDB = null;
                Zaehlen();
                // Zaehlen rebuilds lvwListe with no entry checked, so the button is reset to
                // closing to match.
                cmdStarten.Text = "&Schließen";
                cmdStarten.DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                ProjectData.ClearProjectError();
            }
            finally
            {
                if (cnDB != null)
                    cnDB.Close();
            }
        }
    }
}
