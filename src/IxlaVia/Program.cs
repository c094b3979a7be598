/*
 * Starts the installer: Main fills the shared values in mVariablen, opens the protocol file and
 * reads ;-separated KEY:=value parameters from the command line. It then runs one of three paths:
 * a silent installation, the frmNotSupported window on old Windows, or the start window followed
 * by frmMain. The start window tells Main how it ended only through gApplicationExit, gForceClose
 * and gOfflineInstallation. Any exception ends in one error message, and the protocol file is
 * closed afterwards either way.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Formulare;
using IxlaVia.Function;

namespace IxlaVia
{
	internal static class Program
	{
		private const string cProjectName = "IxlaVia";
		private const string cClassName = "Program";

		[STAThread]
		public static void Main(string[] args)
		{
			try
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				mVariablen.gDWString = new GString();
				mVariablen.gProxy = new Proxy2();
				mVariablen.gProxy.Read();
				mVariablen.gstrTempInstaller = Path.GetTempPath() + "IXLAVIA\\";
				if (!Directory.Exists(mVariablen.gstrTempInstaller))
					Directory.CreateDirectory(mVariablen.gstrTempInstaller);
				mAllgemein.CreateProtFile();
				mAllgemein.WriteProtLine("PROGRAM", "==================================");
				mAllgemein.WriteProtLine("PROGRAM", "Programm wird gestartet");

				// Die Startparameter: ";"-getrennte KEY:=Wert, wie FrameStartDownload sie dem neuen
				// Installer übergibt (MAIN:=Y;SERVERHASH:=...;COPY:=Y;COPYPATH:=...).
				string strCommand = Interaction.Command();
				string strExe = Assembly.GetExecutingAssembly().Location;
				string strServerHash = mVariablen.gDWString.glGetParameter(strCommand, "SERVERHASH", ":=", ";");
				if (strServerHash != "")
					mDatabase.SetServerHash(strServerHash);
				if (Strings.UCase(mVariablen.gDWString.glGetParameter(strCommand, "COPY", ":=", ";")) == "Y")
					InstallerZurueckkopieren(strExe, mVariablen.gDWString.glGetParameter(strCommand, "COPYPATH", ":=", ";"));

				mVariablen.gDVD = File.Exists(Path.GetDirectoryName(strExe) + "\\" + Update.cCheckDVDInfoFile);
				if (mVariablen.gDVD)
					mAllgemein.WriteProtLine("START", "Installation von DVD.");

				// SILENT:=Pfad startet die stille Installation mit der Konfigurationsdatei Pfad, ohne Fenster;
				// Laufzeitumgebungen, Verknüpfungen, Bereinigung und HKLM-Einträge nur mit Administrationsrechten.
				string strSilent = mVariablen.gDWString.glGetParameter(strCommand, "SILENT", ":=", ";");
				if (strSilent != "")
				{
					mAllgemein.InstallSilent(strSilent, Computer.IsUserAdministrator());
					mAllgemein.WriteProtLine("START", "Stille Installation beendet.");
				}
				// Die Installation setzt Windows 7 (6.1) oder neuer voraus (Text von frmNotSupported).
				else if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version < new System.Version(6, 1))
				{
					// Reached for Windows Vista (6.0) and older NT versions; 6.1 and newer, and
					// any platform other than Win32NT, go on to the else branch.
					mAllgemein.WriteProtLine("FEHLER", "Betriebssystem wird nicht unterstützt: " + My.MyProject.Computer.Info.OSFullName);
					Application.Run(new frmNotSupported());
				}
				else
				{
					bool bBeenden = false;
					// MAIN:=Y skips the start window, so bBeenden stays false and frmMain opens
					// directly.
					if (Strings.UCase(mVariablen.gDWString.glGetParameter(strCommand, "MAIN", ":=", ";")) != "Y")
					{
						mVariablen.gfrmStart = new frmStart();
						// Abbrechen und der Neustart nach einem neuen Installer enden mit Application.Exit,
						// das Weiter nach der Prüfung und die Offline-Installation mit Close.
						mVariablen.gfrmStart.FormClosing += (sender, e) =>
						{
							// A cancelled close does not count, so the flag is set only when
							// Application.Exit really closes the window.
							if (!e.Cancel && e.CloseReason == CloseReason.ApplicationExitCall)
								mVariablen.gApplicationExit = true;
						};
						Application.Run(mVariablen.gfrmStart);
						// Application.Exit gives true, and the program ends; a Close with
						// gForceClose or gOfflineInstallation set gives false, and frmMain opens;
						// any other close, such as the close box without gForceClose, gives true.
						bBeenden = mVariablen.gApplicationExit || !(mVariablen.gForceClose || mVariablen.gOfflineInstallation);
					}

					if (!bBeenden)
					{
						mVariablen.gfrmMain = new frmMain();
						Application.Run(mVariablen.gfrmMain);
					}
				}

				mAllgemein.WriteProtLine("PROGRAM", "Programm wird beendet");
				mAllgemein.WriteProtLine("PROGRAM", "==================================");
			}
			catch (Exception ex)
			{
				// On this path the two closing log lines are skipped; the protocol file is still
				// closed below.
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}

			mAllgemein.CloseProtFile();
		}

		/// <summary>
		/// Der neue Installer läuft aus dem temporären Ordner und ersetzt den alten (COPYPATH), sobald
		/// dieser sich beendet hat.
		/// </summary>
		private static void InstallerZurueckkopieren(string strExe, string strCopyPath)
		{
			// Nothing is done without COPYPATH, or when it names the running file itself (compared
			// as full paths, ignoring case), since File.Copy onto the same file would fail.
			if (strCopyPath == "" || string.Equals(Path.GetFullPath(strCopyPath), Path.GetFullPath(strExe), StringComparison.OrdinalIgnoreCase))
				return;
			// Up to 10 attempts with 500 ms pauses between them, so the old installer has about
			// 4.5 seconds to exit and free its file.
			for (int i = 1; i <= 10; i++)
			{
				try
				{
					File.Copy(strExe, strCopyPath, true);
					mAllgemein.WriteProtLine("START", "Anwendung \"" + strExe + "\" nach \"" + strCopyPath + "\" kopiert.");
					return;
				}
				catch (Exception ex)
				{
					// After the tenth failure only a log line is written; no exception leaves, so
					// startup goes on.
					if (i == 10)
						mAllgemein.WriteProtLine("FEHLER", "Anwendung konnte nicht nach \"" + strCopyPath + "\" kopiert werden: " + ex.Message);
					else
						Thread.Sleep(500);
				}
			}
		}
	}
}
