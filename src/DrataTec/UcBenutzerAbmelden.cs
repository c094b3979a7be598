/*
 * Lists the users that count as logged in, one grid row per .LCK file in the folder of the system
 * path, and lets a system administrator force them all to log off. The constructor reads SYSPath,
 * fills the grid through CheckList, which scans with CheckEVRATIXUserOnline and builds rows in
 * InitializeList, and then shows the force link only for administrators. The retry button and the
 * end of a forced logoff both run the same rescan. Errors go to ErrorF.Show instead of being
 * thrown, so a failed step leaves the control open with partial data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec
{
	partial class UcBenutzerAbmelden
	{
		public string gInfoPDF;
		public string gUpdateFileEVRATIX;
		public string gUpdateFileMOBIL;
		public string gOldVersionEVRATIX;
		public string gNewVersionEVRATIX;
		public string gOldVersionMOBIL;
		public string gNewVersionMOBIL;
		public GString DWString;
		public GRetrieveParams DWRegistry;
		public InstalledModule InstalledModule;
		public FileStream gFSWartungsarbeiten;
		public StreamWriter gSWWartungsarbeiten;
		public List<string> UserList;
		public string SYSPath;
		public bool Fortfahren;
		private string strProjektName;

		private const string cProjectName = "TFCloud.Formulare";
		private const string cClassName = "frmEVRATIXBenutzerZugriff";
		private const string csBeschreibung = "Nordwind-EVRATIX";

		public UcBenutzerAbmelden()
		{
			gInfoPDF = "";
			gUpdateFileEVRATIX = "";
			gUpdateFileMOBIL = "";
			gOldVersionEVRATIX = "";
			gNewVersionEVRATIX = "";
			gOldVersionMOBIL = "";
			gNewVersionMOBIL = "";
			DWString = new GString();
			DWRegistry = new GRetrieveParams();

			Fortfahren = false;
			strProjektName = "";

			// Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();

			// Initialisierungen nach dem Aufruf InitializeComponent() hinzufügen
			try
			{
				// Must be set before CheckList, because the scan reads SYSPath.
				SYSPath = DWRegistry.tfSYSPfad;

				// Suche nach EVRATIX-Benutzern
				CheckList();
				InitializeRights();
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} //new UcBenutzerAbmelden


		private void CheckList()
		{
			try
			{
				// A failed scan returns an empty list, so the grid is then cleared rather than
				// keeping old rows.
				UserList = CheckEVRATIXUserOnline(SYSPath);
				InitializeList();

				if (dgBenutzer.Rows.Count == 0)
				{
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // CheckList


		private void InitializeList()
		{
			try
			{
				if (UserList != null)
				{
					dgBenutzer.Rows.Clear();

					for (int i = 0, loopTo = UserList.Count - 1; i <= loopTo; i++)
					{
						string strPath = DWString.glGetParameter(UserList[i], "PATH", ":=", "|");
						FileInfo fi;
						// The lock file can vanish between the scan and this check; the date cell
						// then stays empty instead of FileInfo failing.
						if (File.Exists(strPath))
						{
							fi = new FileInfo(strPath);
						}
						else
						{
							fi = null;
						}

						// Cloning RowTemplate and calling CreateCells gives one cell per grid
						// column, so Cells[0] and Cells[1] map to colBenutzer and colDatum.
						var row = (DataGridViewRow)dgBenutzer.RowTemplate.Clone();
						row.CreateCells(dgBenutzer);
						row.Cells[0].Value = DWString.glGetParameter(UserList[i], "USER", ":=", "|");
						if (fi != null)
						{
							// The "angemeldet seit" column shows the lock file's last write time
							// relative to now.
							row.Cells[1].Value = Datum.GetDateDiffByNow(fi.LastWriteTime, DateDiffMode.Auto, false);
						}
						else
						{
							row.Cells[1].Value = "";
						}

						dgBenutzer.Rows.Add(row);
					}
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // InitializeList


		/// <summary>
		/// If the rights check throws, btnForce keeps its designer default and stays hidden.
		/// </summary>
		private void InitializeRights()
		{
			try
			{
				// Prüfen, ob der Benutzer dedizierte Rechte hat
				var gFrei = new GFreischaltung();

				// Gast, Mitarbeiter oder Systemverwalter?
				if (gFrei.BenutzerIstSystemverwalter(DWRegistry.tfUser))
				{
					btnForce.Visible = true;
				}
				else
				{
					btnForce.Visible = false;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // InitializeRights


		public List<string> CheckEVRATIXUserOnline(string strSysPath)
		{
			try
			{
				// Verzeichnis ermitteln
				var strDir = Path.GetDirectoryName(strSysPath.EndsWith("\\") ? strSysPath : strSysPath + "\\");

				// alle .LCK-Dateien im Verzeichnis suchen
				var lstDateien = Datei.GetAllAccessibleFiles(strDir, "*.LCK", null, SearchOption.TopDirectoryOnly);

				// Every scan first tries to delete all lock files. Files that can't be deleted,
				// for example because they are still open, are skipped silently, and the second
				// scan lists only those survivors.
				if (lstDateien.Count > 0)
				{
					// versuchen, alte .LCK-Dateien zu löschen
					for (var i = 0; i <= lstDateien.Count - 1; i++)
					{
						try
						{
							File.Delete(lstDateien[i]);
						}
						catch (Exception)
						{
						}
					}
				}

				// erneut .LCK-Dateien im Verzeichnis suchen
				lstDateien = Datei.GetAllAccessibleFiles(strDir, "*.LCK", null, SearchOption.TopDirectoryOnly);

				var lstRET = new List<string>();
				if (lstDateien.Count > 0)
				{
					for (var j = 0; j <= lstDateien.Count - 1; j++)
						lstRET.Add("USER:=" + Path.GetFileName(lstDateien[j]) + "|PATH:=" + lstDateien[j]);
				}

				return lstRET;
			}
			catch (Exception)
			{
			}

			// Any failure, such as a null path, reads to callers as "nobody online".
			return new List<string>();
		} // CheckEVRATIXUserOnline


		/// <summary>
		/// Unlike the other handlers, errors here are shown in a message box.
		/// </summary>
		public void SetInfoText(string strText)
		{
			try
			{
				lblInfo.Text = strText;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // SetInfoText


		private void btnFortfahren_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				Fortfahren = true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // btnFortfahren_Click


		private void btnWiederholen_Click(System.Object sender, System.EventArgs e)
		{
			CheckList();
		} // btnWiederholen_Click


		private void btnForce_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				lblTimer.ForeColor = System.Drawing.Color.Red;
				// The timer label turns red even if the user answers No.
				if (MessageBox.Show(this, "Wollen Sie die Abmeldungen wirklich erzwingen?", "Benutzerzugriff", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					imgLoading.Visible = true;
					lblTimer.Visible = true;
					// Lets the loading image and timer label paint before the blocking loop
					// starts.
					Application.DoEvents();


					// alle EVRATIX-Prozesse im Netzwerk abmelden
					var path = SYSPath;
					if (!path.EndsWith("\\"))
						path += "\\";
					path += "FORCECLOSE.obrodex";
					if (File.Exists(path))
					{
						try
						{
							File.Delete(path);
						}
						catch (Exception)
						{

						}
					}

					// If the old marker couldn't be deleted, it is left as it is and not
					// rewritten.
					if (!File.Exists(path))
						File.WriteAllText(path, strProjektName);

					// Each step sleeps 100 ms and i runs from 1 to 299, so the wait is about 30 s.
					// On every tenth step (i = 10, 20, …) the label shows 30 − i/10, so i = 10
					// gives "29s". The same step rescans, and an empty list sets i to 3000, which
					// ends the loop at once.
					var i = 1;
					while (i < 300)
					{
						Thread.Sleep(100);
						Application.DoEvents();

						i += 1;
						if (i % 10 == 0)
						{
							lblTimer.Text = (30d - (i / 10d)) + "s";

							var list = CheckEVRATIXUserOnline(SYSPath);
							if (list.Count == 0)
								i = 3000;
						}
					}

					imgLoading.Visible = false;
					lblTimer.Visible = false;

					// The marker is removed whether or not the users logged off.
					if (File.Exists(path))
					{
						try
						{
							File.Delete(path);
						}
						catch (Exception)
						{

						}
					}

					// Reuses the retry handler to rebuild the grid.
					btnWiederholen_Click(sender, new EventArgs());
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, csBeschreibung);
			}
		} // btnForce_LinkClicked
	} // class UcBenutzerAbmelden
} // namespace
