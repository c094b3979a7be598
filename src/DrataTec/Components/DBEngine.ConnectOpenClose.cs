using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using ADODB;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Components
{
	partial class DBEngine
	{
		/// <summary>
		/// Opens the connection of the current Provider with the settings the constructor stored.
		/// Returns false when it could not be opened; ErrorText then holds the reason.
		/// </summary>
		public bool ConnectDB()
		{
			try
			{
				string strError = "";
				object objConnection;
				bool bOpen = false;

				switch (Provider)
				{
					case DatabaseProvider.ADODB2000:
					case DatabaseProvider.ADODB2010:
						objConnection = ADOConnection;
						bOpen = Database.OpenDBShared(Provider, ref objConnection, ref strError, "", ADOPath, ADOUser, ADOPass, ADOMDA, ADODBPassword);
						ADOConnection = objConnection as Connection;
						break;

					case DatabaseProvider.OLENET2000:
					case DatabaseProvider.OLENET2010:
					case DatabaseProvider.OLENET2010Only:
						objConnection = OLEConnection;
						bOpen = Database.OpenDBShared(Provider, ref objConnection, ref strError, "", OlePath, OleUser, OlePass, OLEMDA, OleDBPassword);
						OLEConnection = objConnection as OleDbConnection;
						break;

					case DatabaseProvider.MSSQLServer:
						objConnection = MSSQLConnection;
						bOpen = Database.OpenDBShared(Provider, ref objConnection, ref strError, MSSQLServer, MSSQLDatabasename, MSSQLUser, MSSQLPass, "", MSSQLWindows ? "SSPI:=Y;" : "");
						MSSQLConnection = objConnection as SqlConnection;
						break;

					case DatabaseProvider.SQLITE:
						objConnection = SQLiteConnection;
						bOpen = Database.OpenDBShared(Provider, ref objConnection, ref strError, "", SQLitePath, "", "", "", SQLitePass);
						SQLiteConnection = objConnection as SQLiteConnection;
						break;
				}

				if (!bOpen)
					ErrorText = strError;

				return bOpen;
			}
			catch (Exception Ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
				ErrorText = Ex.Message.ToString();
				ErrorException = Ex;
			}

			return false;
		}

		/// <summary>
		/// Opens strSQL as the single result (the one rsIndex -1 addresses), in place of the one
		/// open before. Like OpenRecordsetToList for a slot: Recordcount and RecordsetColumns come
		/// from GetRecordcount, the position is the first row, and a data reader is read once to
		/// stand on it.
		/// </summary>
		public bool OpenRecordset(string strSQL)
		{
			try
			{
				if (!CheckDBOpen())
				{
					if (AutoReconnect)
						ConnectDB();
				}

				if (CheckDBOpen())
				{
					CloseRecordset();

					DataColumnCollection Columns = RecordsetColumns;
					_Recordcount = GetRecordcount(strSQL, ref Columns);
					RecordsetColumns = Columns;

					object objConnection = null;
					switch (Provider)
					{
						case DatabaseProvider.ADODB2000:
						case DatabaseProvider.ADODB2010:
							objConnection = ADOConnection;
							break;
						case DatabaseProvider.OLENET2000:
						case DatabaseProvider.OLENET2010:
						case DatabaseProvider.OLENET2010Only:
							objConnection = OLEConnection;
							break;
						case DatabaseProvider.MSSQLServer:
							objConnection = MSSQLConnection;
							break;
						case DatabaseProvider.SQLITE:
							objConnection = SQLiteConnection;
							break;
					}

					object obj1 = null;
					object obj2 = null;
					string ErrorText1 = ErrorText;
					bool bOpen = Database.OpenRecordset(Provider, objConnection, ref obj1, ref obj2, strSQL, ref ErrorText1);
					ErrorText = ErrorText1;

					if (bOpen)
					{
						ADORecordset = obj1 as Recordset;
						OLECommand = obj1 as OleDbCommand;
						OLEDataReader = obj2 as OleDbDataReader;
						MSSQLCommand = obj1 as SqlCommand;
						MSSQLDataReader = obj2 as SqlDataReader;
						SQLiteCommand = obj1 as SQLiteCommand;
						SQLiteDataReader = obj2 as SQLiteDataReader;

						RecordsetSQL = strSQL;
						FirstOfData = true;
						CurrentIndex = 0L;
						if (HasRows())
						{
							EndOfData = false;
							// ADO recordsets open on their first record; data readers start before it.
							IDataReader objReader = (IDataReader)OLEDataReader ?? (IDataReader)MSSQLDataReader ?? SQLiteDataReader;
							if (objReader != null)
								objReader.Read();
						}
						else
							EndOfData = true;

						return true;
					}
				}
			}
			catch (Exception Ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
				ErrorText = Ex.Message.ToString();
				ErrorException = Ex;
			}

			return false;
		}

		/// <summary>
		/// Closes the single result (rsIndex -1) or the result in one slot of the lists. The slot
		/// and the stored SQL stay, so that the result can be opened again in place.
		/// </summary>
		public bool CloseRecordset(int rsIndex = -1)
		{
			try
			{
				if (rsIndex == -1)
				{
					if (ADORecordset != null)
						ADORecordset.Close();
					ADORecordset = null;
					OLEDataReader?.Close();
					OLEDataReader = null;
					OLECommand?.Dispose();
					OLECommand = null;
					MSSQLDataReader?.Close();
					MSSQLDataReader = null;
					MSSQLCommand?.Dispose();
					MSSQLCommand = null;
					SQLiteDataReader?.Close();
					SQLiteDataReader = null;
					SQLiteCommand?.Dispose();
					SQLiteCommand = null;
				}
				else
				{
					switch (Provider)
					{
						case DatabaseProvider.ADODB2000:
						case DatabaseProvider.ADODB2010:
							ListAdoRecordset[rsIndex]?.Close();
							ListAdoRecordset[rsIndex] = null;
							break;
						case DatabaseProvider.OLENET2000:
						case DatabaseProvider.OLENET2010:
						case DatabaseProvider.OLENET2010Only:
							ListOLEDataReader[rsIndex]?.Close();
							ListOLEDataReader[rsIndex] = null;
							ListOLECommand[rsIndex]?.Dispose();
							ListOLECommand[rsIndex] = null;
							break;
						case DatabaseProvider.MSSQLServer:
							ListMSSQLDataReader[rsIndex]?.Close();
							ListMSSQLDataReader[rsIndex] = null;
							ListMSSQLCommand[rsIndex]?.Dispose();
							ListMSSQLCommand[rsIndex] = null;
							break;
						case DatabaseProvider.SQLITE:
							ListSQLiteDataReader[rsIndex]?.Close();
							ListSQLiteDataReader[rsIndex] = null;
							ListSQLiteCommand[rsIndex]?.Dispose();
							ListSQLiteCommand[rsIndex] = null;
							break;
					}
				}

				return true;
			}
			catch (Exception Ex)
			{
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
				ErrorText = Ex.Message.ToString();
				ErrorException = Ex;
			}

			return false;
		}
	}
}
