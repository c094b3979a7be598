/*
 * Keeps the handles of the native libraries it loads, so they can be freed together. It opens
 * shared ADO connections to Jet (mdb) or ACE (accdb) databases through Database.OpenDBShared, and
 * opens recordsets on such a connection. Failures go to the debug output and come back as false or
 * a null recordset instead of being thrown. Dispose frees the libraries loaded through LadeDLL.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ADODB;
using DrataTec.Constants;

namespace DrataTec.Function
{
	/// <summary>
	/// Opens the Access databases (MAllgemein.dwDB) and their recordsets, and loads the TF DLLs.
	/// The connections themselves are made by Database.OpenDBShared.
	/// </summary>
	internal class GDatenbank
	{
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "GDatenbank";

		/// <summary>
		/// Only successful loads are added; Dispose frees them and empties the list.
		/// </summary>
		private readonly List<IntPtr> mlistDLL = new List<IntPtr>();

		[DllImport("kernel32", SetLastError = true)]
		private static extern bool FreeLibrary(IntPtr hModule);

		// ***
		// *** DLL laden
		// ***
		public bool LadeDLL(string strDLL)
		{
			try
			{
				// A zero handle means the library could not be loaded, and nothing is kept.
				IntPtr hDLL = MAllgemein.LoadLibrary(ref strDLL);
				if (hDLL == IntPtr.Zero)
					return false;
				mlistDLL.Add(hDLL);
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
			}
			return false;
		}

		// ***
		// *** Datenbank öffnen (Jet 4.0)
		// ***
		public bool OpenDBShared(ref Connection cnnDB, string strDBPath, string strUser, string strPWD, string strSystemMDA, string strDBPasswort = "")
		{
			return Oeffne(DatabaseProvider.ADODB2000, ref cnnDB, strDBPath, strUser, strPWD, strSystemMDA, strDBPasswort);
		}

		// ***
		// *** Datenbank öffnen (ACE 12.0, accdb)
		// ***
		public bool OpenACCDBShared(ref Connection cnnDB, string strDBPath, string strUser, string strPWD, string strSystemMDA, string strDBPasswort = "")
		{
			return Oeffne(DatabaseProvider.ADODB2010, ref cnnDB, strDBPath, strUser, strPWD, strSystemMDA, strDBPasswort);
		}

		private bool Oeffne(DatabaseProvider Provider, ref Connection cnnDB, string strDBPath, string strUser, string strPWD, string strSystemMDA, string strDBPasswort)
		{
			string strError = "";
			// Database.OpenDBShared takes the connection as a ref object, so it is boxed here and
			// cast back afterwards. If the object it returns is not a Connection, cnnDB becomes
			// null.
			object objConnection = cnnDB;
			bool bReturn = Database.OpenDBShared(Provider, ref objConnection, ref strError, "", strDBPath, strUser, strPWD, strSystemMDA, strDBPasswort);
			cnnDB = objConnection as Connection;
			return bReturn;
		}

		// ***
		// *** Recordset öffnen
		// ***
		public bool OeffneRecordset(ref Recordset rsDB, ref Connection cnnDB, string strSQL, CursorTypeEnum CursorType = CursorTypeEnum.adOpenKeyset, LockTypeEnum LockType = LockTypeEnum.adLockOptimistic, CommandTypeEnum CommandType = CommandTypeEnum.adCmdUnknown)
		{
			try
			{
				// A recordset passed in is closed first, because the reference is replaced by a
				// new one.
				if (rsDB != null)
					rsDB.Close();
				rsDB = new Recordset();
				rsDB.Open(strSQL, cnnDB, CursorType, LockType, (int)CommandType);
				return true;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX", strSQL);
				// On failure the caller's rsDB is set to null.
				rsDB = null;
			}
			return false;
		}

		// ***
		// *** DLLs entladen
		// ***
		public void Dispose()
		{
			try
			{
				foreach (IntPtr hDLL in mlistDLL)
					FreeLibrary(hDLL);
				// Emptying the list keeps a second Dispose from freeing the same handles again.
				mlistDLL.Clear();
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "XY-EVRATIX");
			}
		}
	}
}
