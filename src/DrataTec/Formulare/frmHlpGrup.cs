/*
 * Lists the distinct values of one column of one table and hands the chosen value back through the
 * parent's SelectedItem. The parent supplies the table name, the column and the database. On Load,
 * RefreshList runs ListeAnzeigen, which queries the values and binds them to the grid's single
 * column. The accept button or a cell double-click takes the first selected cell, and Escape
 * closes without taking one. GParent must be set before the form loads, because loading reads
 * mParent. In read-only mode the button only closes the form, and SelectedItem ends up empty.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ADODB;
using DrataTec.Constants;
using DrataTec.Components;
using DrataTec.Function;
using DrataTec.Model;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Formulare
{
    internal partial class frmHlpGrup
    {
        // Member variables
        private Recordset mrsFields;
        /// <summary>
        /// Supplies the table, column and database and receives the result; it is released in the
        /// Closing handler.
        /// </summary>
        private CTFHlpGrup mParent;
        /// <summary>
        /// When true, no value is taken over and the accept button is relabelled to close.
        /// </summary>
        private bool mbNurLesen;

        private const string cProjectName = "DrataTec.Formulare";
        private const string cClassName = "frmHlpGrup";

        public bool NurLesen
        {
            set
            {
                mbNurLesen = value;
            }
        }

        public CTFHlpGrup GParent
        {
            set
            {
                mParent = value;
            }
        }

        // Class variables
        private ListViewItemComparer ListItemSorter;

        public frmHlpGrup() : base()
        {
            // Handlers are attached before InitializeComponent, so Load and KeyDown are wired
            // before the form is first shown.
            Load += new System.EventHandler(frmHlpGrup_Load);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmHlpGrup_Closing);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmHlpGrup_KeyDown);

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        private void ListeAnzeigen()
        {
            string Tabelle;
            string Filter;
            string query;
            DataSet dsTemp = default;
            string strError = null;
            try
            {
                Tabelle = mParent.HTTabelle;
                Filter = mParent.HFeld;

                // Names are inserted as given; with table T and field F this builds "SELECT
                // DISTINCTROW F AS FLIST FROM T GROUP BY F", giving one row per distinct value.
                query = "SELECT DISTINCTROW " + Filter + " AS FLIST FROM " + Tabelle + " GROUP BY " + Filter;

                // If opening fails, the grid keeps its previous content and strError is not shown
                // here.
                if (Database.OpenDataset(DatabaseProvider.OLENET2010, mParent.ProjektDB, ref dsTemp, query, ref strError))
                {
                    dgList.Rows.Clear();
                    try
                    {
                        lblHinweis.Visible = false;
                    }
                    catch
                    {
                    }

                    lblHinweis.Visible = true;
                    // Points the designer's only column at the query's single column, so values
                    // appear once the view is bound.
                    dgList.Columns[0].DataPropertyName = dsTemp.Tables[0].Columns[0].ColumnName;
                    dgList.DataSource = dsTemp.Tables[0].DefaultView;
                    lblHinweis.Visible = false;
                    // Preselects the first row, so accepting without clicking takes the first
                    // value.
                    if (dgList.Rows.Count > 0)
                        dgList.Rows[0].Selected = true;

                    // Only the local reference is dropped; the grid keeps the table's DefaultView
                    // as its DataSource.
                    dsTemp.Dispose();
                    dsTemp = null;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
                // Hides the hint label so it does not stay over the grid after a failure.
                lblHinweis.Visible = false;
            }
        }

        /// <summary>
        /// Public so a caller can reload the list while the form is open.
        /// </summary>
        public void RefreshList()
        {
            try
            {
                ListeAnzeigen();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void cmdUebernahme_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (mbNurLesen)
                {
                    // In read-only mode the selection is ignored and an empty string is returned.
                    mParent.SelectedItem = "";
                }
                else
                {
                    // With nothing selected, a warning is shown and the form stays open.
                    if (dgList.SelectedCells.Count == 0)
                    {
                        Interaction.MsgBox("Sie haben kein Kürzel ausgewählt!", MsgBoxStyle.Exclamation, "Eingabeunterstützung");
                        return;
                    }
                    mParent.SelectedItem = Conversions.ToString(dgList.SelectedCells[0].Value);
                }
                // Closing runs frmHlpGrup_Closing, which releases mParent.
                Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void frmHlpGrup_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshList();
                if (mbNurLesen)
                    cmdUebernahme.Text = "&Schließen";
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        private void frmHlpGrup_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Any way of closing in read-only mode, including Escape, leaves SelectedItem
                // empty; otherwise a value set by accepting is kept.
                if (mbNurLesen)
                    mParent.SelectedItem = "";
                mParent = null;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// A double-click on a cell behaves exactly like the accept button, including the read-only
        /// and empty-selection rules.
        /// </summary>
        private void lvwInhalte_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                cmdUebernahme_Click(this, new EventArgs());
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }

        /// <summary>
        /// Escape closes without taking a value; the Closing handler still runs.
        /// </summary>
        private void frmHlpGrup_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is true!
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                    Close();
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
            }
        }
    }
}
