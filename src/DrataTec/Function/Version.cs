using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Which EVRATIX program parts are installed and which of them run, who is signed in, and
	/// the installed version.
	/// </summary>
	internal static partial class Version
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Version";
		const string cTitle = "MELNOLIO-EVRATIX";

		// Key shown by frmMsgBox, process names; the service and additional programs only on request.
		private static readonly string[,] cProgramme = { { "TFMAIN", "TFMAIN" }, { "KBMOBIL", "KBMOBIL" }, { "HUSKY32", "HUSKY32" }, { "GBSVIEW", "GBSVIEW" } };
		private static readonly string[,] cDienste = { { "DWWMSA", "DWWMSA" }, { "TFCLOUDSERVICE", "TFCloudService" } };
		private static readonly string[,] cZusatz = { { "TFMENUE", "TFMENUE" }, { "TOOLBOX", "Toolbox" }, { "DWSHAPE", "DWShape" }, { "TFCLOUD", "TFCloud_Client" }, { "TFCLOUD", "TFCloud_Server" }, { "KAHNCH2", "MSACCESS" } };

		/// <summary>
		/// True when a program part of EVRATIX runs; strList then holds "KEY|process id" entries
		/// separated by ";". bDienste adds the services, bZusatz the additional programs.
		/// </summary>
		public static bool CheckIsOpen(ref string strList, bool bDienste, bool bZusatz)
		{
			strList = "";
			try
			{
				AddRunning(ref strList, cProgramme);
				if (bDienste)
					AddRunning(ref strList, cDienste);
				if (bZusatz)
					AddRunning(ref strList, cZusatz);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return strList != "";
		}

		/// <summary>The same for the program of one module.</summary>
		public static bool CheckIsOpen(ref string strList, InstalledModule Modul)
		{
			strList = "";
			try
			{
				switch (Modul)
				{
					case InstalledModule.EVRATIX:
						AddRunning(ref strList, new[,] { { "TFMAIN", "TFMAIN" } });
						break;
					case InstalledModule.KBMOBIL:
						AddRunning(ref strList, new[,] { { "KBMOBIL", "KBMOBIL" } });
						break;
					case InstalledModule.SKMOBIL:
						AddRunning(ref strList, new[,] { { "HUSKY32", "HUSKY32" } });
						break;
					case InstalledModule.PROJEKTVIEWER:
						AddRunning(ref strList, new[,] { { "GBSVIEW", "GBSVIEW" } });
						break;
					case InstalledModule.TFCLOUDServer:
						AddRunning(ref strList, new[,] { { "TFCLOUD", "TFCloud_Server" } });
						break;
					case InstalledModule.TFCLOUDClient:
						AddRunning(ref strList, new[,] { { "TFCLOUD", "TFCloud_Client" } });
						break;
				}
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return strList != "";
		}

		/// <summary>The same for the program of a product: the process of its CheckFile.</summary>
		public static bool CheckIsOpen(ref string strList, Components.Product Product)
		{
			strList = "";
			try
			{
				AddRunning(ref strList, new[,] { { Product.Name, System.IO.Path.GetFileNameWithoutExtension(Product.CheckFile) } });
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return strList != "";
		}

		private static void AddRunning(ref string strList, string[,] programme)
		{
			for (int i = 0; i < programme.GetLength(0); i++)
			{
				foreach (Process process in Process.GetProcessesByName(programme[i, 1]))
				{
					strList += (strList == "" ? "" : ";") + programme[i, 0] + "|" + process.Id;
				}
			}
		}

		/// <summary>
		/// The modules whose program lies in the program folder (the TF-Cloud ones in the cloud
		/// folder); ERRORF when that could not be checked.
		/// </summary>
		public static InstalledModule CheckModule()
		{
			InstalledModule modules = 0;
			try
			{
				string strProg = MAllgemein.dwRP.tfProgPfad;
				string strCloud = MAllgemein.dwRP.tfCloudPfad;
				if (ProgrammVorhanden(strProg, "TFMAIN.exe"))
					modules |= InstalledModule.EVRATIX;
				if (ProgrammVorhanden(strProg, "HUSKY32.exe"))
					modules |= InstalledModule.SKMOBIL;
				if (ProgrammVorhanden(strProg, "KBMOBIL.exe"))
					modules |= InstalledModule.KBMOBIL;
				if (ProgrammVorhanden(strProg, "GBSVIEW.exe"))
					modules |= InstalledModule.PROJEKTVIEWER;
				if (ProgrammVorhanden(strCloud, "tfcloud_server.exe"))
					modules |= InstalledModule.TFCLOUDServer;
				if (ProgrammVorhanden(strCloud, "tfcloud_client.exe"))
					modules |= InstalledModule.TFCLOUDClient;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
				return InstalledModule.ERRORF;
			}
			return modules;
		}

		private static bool ProgrammVorhanden(string strPfad, string strDatei)
		{
			return !string.IsNullOrEmpty(strPfad) && File.Exists(Path.Combine(strPfad, strDatei));
		}

		/// <summary>
		/// The users signed in to the project (bProjekt, lock files *.LBC) or to the system
		/// (lock files *.LCK) beside strPath, as "USER:=file|PATH:=full path". Lock files left
		/// behind are deleted first; those still held open remain and are listed.
		/// </summary>
		public static List<string> GetOnlineUser(string strPath, bool bProjekt)
		{
			var lstUser = new List<string>();
			try
			{
				string strDir = Directory.Exists(strPath) ? strPath : Path.GetDirectoryName(strPath);
				string strMuster = bProjekt ? "*.LBC" : "*.LCK";
				foreach (string strDatei in Datei.GetAllAccessibleFiles(strDir, strMuster, null, SearchOption.TopDirectoryOnly))
				{
					try
					{
						File.Delete(strDatei);
					}
					catch (Exception)
					{
						// still held open: the user is signed in
					}
				}
				foreach (string strDatei in Datei.GetAllAccessibleFiles(strDir, strMuster, null, SearchOption.TopDirectoryOnly))
					lstUser.Add("USER:=" + Path.GetFileName(strDatei) + "|PATH:=" + strDatei);
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return lstUser;
		}

		/// <summary>
		/// The version of the installed EVRATIX (TFMAIN.exe in the program folder): "major.minor",
		/// or the full file version with bVoll; "" when it is not installed.
		/// </summary>
		public static string GetUpdateVersion(bool bVoll)
		{
			try
			{
				string strDatei = Path.Combine(MAllgemein.dwRP.tfProgPfad, "TFMAIN.exe");
				if (!File.Exists(strDatei))
					return "";
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(strDatei);
				return bVoll ? info.FileVersion : info.FileMajorPart + "." + info.FileMinorPart;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
			}
			return "";
		}
	}
}
