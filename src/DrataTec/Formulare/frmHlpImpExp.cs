/*
 * Exports the rows of a frmHlp list view to a semicolon-separated UTF-8 text file, and imports
 * such a file as new rows of the HSTR or HILFETEXTE table. Create must run before either button is
 * used, because it hands over the parent help object, the area, the node key and the frmHlp whose
 * list is exported and later refreshed. Import writes through the parent's project connection and
 * marks the parent's list as changed, and the click handler then reloads the frmHlp list.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using File = System.IO.File;

namespace DrataTec.Formulare
{
	/// <summary>
	/// Data exchange of frmHlp ("Datenaustausch"): writes the entries of the list shown in frmHlp
	/// to a text file, one entry a line with its columns separated by ";", and reads such a file
	/// back into the help texts or streets of the current node.
	/// </summary>
	internal class frmHlpImpExp : Form
	{
		private const string cProjectName = "DrataTec.Formulare";
		private const string cClassName = "frmHlpImpExp";
		private const string cProgname = "Beispiel-EVRATIX Systemexplorer";

		private CTFHlp mParent;
		/// <summary>
		/// Chooses the target table of Import: the street area writes to HSTR, and every other area
		/// writes to HILFETEXTE.
		/// </summary>
		private CTFHlp.HlpBereich mBereich;
		private string mstrBsys;
		/// <summary>
		/// Written into HTKENNER of every imported help text, so the new rows are stored under the
		/// current node.
		/// </summary>
		private string mstrKenner;
		private ADODB.Recordset mrsFields;
		private frmHlp mfrmHlp;
		private Button cmdExport;
		private Button cmdImport;
		private Button cmdSchliessen;

		public frmHlpImpExp()
		{
			Text = "Datenaustausch";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(330, 60);
			cmdExport = new Button { Text = "Exportieren...", Location = new Point(10, 16), Size = new Size(100, 27) };
			cmdImport = new Button { Text = "Importieren...", Location = new Point(115, 16), Size = new Size(100, 27) };
			cmdSchliessen = new Button { Text = "Schließen", Location = new Point(220, 16), Size = new Size(100, 27), DialogResult = DialogResult.Cancel };
			cmdExport.Click += cmdExport_Click;
			cmdImport.Click += cmdImport_Click;
			Controls.AddRange(new Control[] { cmdExport, cmdImport, cmdSchliessen });
			CancelButton = cmdSchliessen;
		}

		public void Create(CTFHlp Parent, CTFHlp.HlpBereich Bereich, string Bsys, string Kenner, string Titel, ADODB.Recordset rsFields, frmHlp frmHlp)
		{
			mParent = Parent;
			mBereich = Bereich;
			mstrBsys = Bsys;
			mstrKenner = Kenner;
			mrsFields = rsFields;
			mfrmHlp = frmHlp;
			// The title names the list. Import stays disabled unless the area is texts or streets
			// and UmfangRechte has the bit of value 2, so for texts a value of 3 enables it while
			// 1 or 4 do not.
			Text = "Datenaustausch - " + Titel;
			// Min/max limits are bound to their fields and are only exported.
			cmdImport.Enabled = (Bereich == CTFHlp.HlpBereich.BereichTexte || Bereich == CTFHlp.HlpBereich.BereichStrasse) && (Parent.UmfangRechte & 2) != 0;
		}

		/// <summary>Writes every entry of the list as one line.</summary>
		public void Export(string strDatei)
		{
			var sb = new StringBuilder();
			foreach (ListViewItem litItem in mfrmHlp.lvListView.Items)
			{
				// SubItems[0] is the item's own text, so the first column is written too; an item
				// with three columns gives a line such as "a;b;c".
				var felder = new string[litItem.SubItems.Count];
				for (int i = 0; i < felder.Length; i++)
					felder[i] = litItem.SubItems[i].Text;
				sb.AppendLine(string.Join(";", felder));
			}
			// The whole file is built in memory and written at once, replacing any existing file
			// of that name.
			File.WriteAllText(strDatei, sb.ToString(), Encoding.UTF8);
		}

		/// <summary>
		/// Appends each line of the file as a new entry of the current node; returns the number of
		/// entries added.
		/// </summary>
		public int Import(string strDatei)
		{
			ADODB.Recordset rs = null;
			ADODB.Connection cnn = mParent.ProjektDB;
			bool bStrasse = mBereich == CTFHlp.HlpBereich.BereichStrasse;
			int intAnzahl = 0;
			// If the table cannot be opened, the file is not read and 0 is returned.
			if (!MAllgemein.dwDB.OeffneRecordset(ref rs, ref cnn, bStrasse ? "Select * from HSTR" : "Select * from HILFETEXTE"))
				return 0;
			foreach (string strZeile in File.ReadAllLines(strDatei, Encoding.UTF8))
			{
				// Blank or whitespace-only lines are skipped and not counted.
				if (strZeile.Trim() == "")
					continue;
				// Split yields at least one element, so felder[0] exists. Missing later columns
				// become empty strings and extra ones are ignored, so "12;Name" gives STSCHL "12",
				// STNAME "Name" and STORTSTEIL "".
				string[] felder = strZeile.Split(';');
				rs.AddNew();
				if (bStrasse)
				{
					rs.Fields["STSCHL"].Value = felder[0];
					rs.Fields["STNAME"].Value = felder.Length > 1 ? felder[1] : "";
					rs.Fields["STORTSTEIL"].Value = felder.Length > 2 ? felder[2] : "";
				}
				else
				{
					rs.Fields["HTKENNER"].Value = mstrKenner;
					rs.Fields["HTEINTRAG"].Value = felder[0];
					rs.Fields["HTLANGTEXT"].Value = felder.Length > 1 ? felder[1] : "";
				}
				rs.Update();
				// The count grows only after Update returns, so it counts the rows that were
				// stored.
				intAnzahl++;
			}
			rs.Close();
			if (intAnzahl > 0)
				mParent.ListChanged = true;
			return intAnzahl;
		}

		private void cmdExport_Click(object sender, EventArgs e)
		{
			try
			{
				using (var dlg = new SaveFileDialog { Filter = "Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*" })
				{
					if (dlg.ShowDialog(this) == DialogResult.OK)
						Export(dlg.FileName);
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		private void cmdImport_Click(object sender, EventArgs e)
		{
			try
			{
				using (var dlg = new OpenFileDialog { Filter = "Textdateien (*.txt)|*.txt|Alle Dateien (*.*)|*.*" })
				{
					if (dlg.ShowDialog(this) != DialogResult.OK)
						return;
					int intAnzahl = Import(dlg.FileName);
					// The count is reported even when it is 0, but the frmHlp list is reloaded
					// only when rows were added.
					Interaction.MsgBox(intAnzahl + " Einträge wurden übernommen.", MsgBoxStyle.Information, cProgname);
					if (intAnzahl > 0)
						mfrmHlp.RefreshList();
				}
			}
			catch (Exception ex)
			{
				// An error from reading the file or storing a row ends up here, and the frmHlp
				// list is then not refreshed.
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}
	}
}
