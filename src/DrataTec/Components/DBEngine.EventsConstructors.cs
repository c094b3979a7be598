/*
 * Declares the component's change-notification events and the On… helpers that raise them. It also
 * holds three constructors and two private helpers for connection state and row counts. Each
 * constructor first resets every backing field, connection slot and per-recordset list to a known
 * default, then assigns Provider and routes its arguments to the property group of that provider.
 * GetRecordcount relies on CheckDBOpen, which reads the connection slot matching the current
 * Provider, and may call ConnectDB first when AutoReconnect is set. Exceptions in the raise
 * helpers, the constructors and both helpers are caught and passed to ErrorF.Show instead of
 * reaching the caller.
 */
using System;
using System.Collections.Generic;

namespace DrataTec.Components
{
	partial class DBEngine
	{
		#region Events

		/// <summary>
		/// Backing delegates for the four explicit events below; each stays null until a handler
		/// subscribes and returns to null once the last one is removed.
		/// </summary>
		private EventHandler ADOPassChangedEvent;
		private EventHandler ADOMDAChangedEvent;
		private EventHandler ADOPathChangedEvent;
		private EventHandler ADODBPasswordChangedEvent;

		/// <summary>
		/// Browsable(true) lists the event in the designer's property grid, and ReadOnly(false)
		/// leaves it editable there.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public event EventHandler ADOPassChanged
		{
			add { ADOPassChangedEvent += value; }
			remove { ADOPassChangedEvent -= value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public event EventHandler ADOMDAChanged
		{
			add { ADOMDAChangedEvent += value; }
			remove { ADOMDAChangedEvent -= value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public event EventHandler ADOPathChanged
		{
			add { ADOPathChangedEvent += value; }
			remove { ADOPathChangedEvent -= value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.ReadOnly(false)]
		public event EventHandler ADODBPasswordChanged
		{
			add { ADODBPasswordChangedEvent += value; }
			remove { ADODBPasswordChangedEvent -= value; }
		}

		/// <summary>
		/// Raises ADODBPasswordChanged with this engine as sender. A handler that throws stops the
		/// multicast call, so later handlers in the list are skipped. The exception is reported to
		/// the console through ErrorF.Show and never reaches the code that triggered the change.
		/// </summary>
		internal void OnADODBPasswordChanged(EventArgs e)
		{
			try
			{
				// Copying the delegate to a local first means a handler removed between the null
				// test and the call cannot leave a null delegate to invoke.
				EventHandler hADODBPasswordChanged = ADODBPasswordChangedEvent;
				if (!(hADODBPasswordChanged == null))
					hADODBPasswordChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Follows the same copy, test, invoke and report pattern as OnADODBPasswordChanged, but
		/// for the TagChanged subscribers.
		/// </summary>
		internal void OnTagChanged(EventArgs e)
		{
			try
			{
				EventHandler hTagChanged = TagChangedEvent;
				if (!(hTagChanged == null))
					hTagChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising AutoReconnectChanged; a throwing handler is reported and not
		/// rethrown.
		/// </summary>
		internal void OnAutoReconnectChanged(EventArgs e)
		{
			try
			{
				EventHandler hAutoReconnectChanged = AutoReconnectChangedEvent;
				if (!(hAutoReconnectChanged == null))
					hAutoReconnectChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising IsOpenChanged.
		/// </summary>
		internal void OnIsOpenChanged(EventArgs e)
		{
			try
			{
				EventHandler hIsOpenChanged = IsOpenChangedEvent;
				if (!(hIsOpenChanged == null))
					hIsOpenChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ErrorExceptionChanged.
		/// </summary>
		internal void OnErrorExceptionChanged(EventArgs e)
		{
			try
			{
				EventHandler hErrorExceptionChanged = ErrorExceptionChangedEvent;
				if (!(hErrorExceptionChanged == null))
					hErrorExceptionChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ErrorTextChanged.
		/// </summary>
		internal void OnErrorTextChanged(EventArgs e)
		{
			try
			{
				EventHandler hErrorTextChanged = ErrorTextChangedEvent;
				if (!(hErrorTextChanged == null))
					hErrorTextChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ProviderChanged.
		/// </summary>
		internal void OnProviderChanged(EventArgs e)
		{
			try
			{
				EventHandler hProviderChanged = ProviderChangedEvent;
				if (!(hProviderChanged == null))
					hProviderChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ADOUserChanged.
		/// </summary>
		internal void OnADOUserChanged(EventArgs e)
		{
			try
			{
				EventHandler hADOUserChanged = ADOUserChangedEvent;
				if (!(hADOUserChanged == null))
					hADOUserChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ADOPassChanged.
		/// </summary>
		internal void OnADOPassChanged(EventArgs e)
		{
			try
			{
				EventHandler hADOPassChanged = ADOPassChangedEvent;
				if (!(hADOPassChanged == null))
					hADOPassChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ADOMDAChanged.
		/// </summary>
		internal void OnADOMDAChanged(EventArgs e)
		{
			try
			{
				EventHandler hADOMDAChanged = ADOMDAChangedEvent;
				if (!(hADOMDAChanged == null))
					hADOMDAChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Same pattern, raising ADOPathChanged.
		/// </summary>
		internal void OnADOPathChanged(EventArgs e)
		{
			try
			{
				EventHandler hADOPathChanged = ADOPathChangedEvent;
				if (!(hADOPathChanged == null))
					hADOPathChanged(this, e);
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		#endregion Events

		#region Konstruktoren

		/// <summary>
		/// Constructor for the ADO and OLE providers, taking path, user, password, MDA and database
		/// password. Every field is reset first, so the object is usable even if the switch fails.
		/// For MSSQLServer or SQLITE the NotSupportedException is caught and reported to
		/// DebugConsole, so construction still completes with empty settings. A provider value not
		/// listed in the switch assigns nothing.
		/// </summary>
		public DBEngine(
DrataTec.Constants.DatabaseProvider Provider,
			string strDBPath,
			string strUser,
			string strPass,
			string strMDA,
string strDBPassword
)
		{
			//Variables
			_Provider = DrataTec.Constants.DatabaseProvider.ADODB2000;
			//Database
			_ADOPath = "";
			// All string settings start as empty strings rather than null.
			_ADOUser = "";
			_ADOPass = "";
			_ADOMDA = "";
			_ADODBPassword = "";
			//OLE
			_OLEPath = "";
			_OLEUser = "";
			_OLEPass = "";
			_OLEMDA = "";
			_OLEDBPassword = "";
			//MS SQL Server
			_MSSQLServer = "";
			_MSSQLDatabaseName = "";
			_MSSQLUser = "";
			_MSSQLPass = "";
			_MSSQLWindows = false;
			//SQLITE
			_SQLitePath = "";
			_SQLitePass = "";
			//Columns of Recordsets
			_RecordsetColumnsList = new List<System.Data.DataColumnCollection>();
			//Auto Reconnect
			_AutoReconnect = false;
			//Letzter Exception
			_ErrorText = "";
			_ErrorException = null;
			//Letzte SQL
			_EndOfData = false;
			// Each scalar cursor value is paired with a list of the same kind, and each list
			// starts empty. The scalars start at EndOfData false, FirstOfData true, CurrentIndex
			// -1, an empty SQL string and a Recordcount of 0.
			_EndOfDataList = new List<bool>();
			_FirstOfData = true;
			_FirstOfDataList = new List<bool>();
			_CurrentIndex = -1;
			_CurrentIndexList = new List<Int64>();
			_RecordsetSQL = "";
			_RecordsetSQLList = new List<string>();
			_Recordcount = 0;
			_RecordcountList = new List<Int64>();
			//Verbindung schliesen nöchig
			InternOpen = false;
			//Flag, ob DBTransAktiv
			bDBTrans = false;
			//Database
			ADOConnection = null;
			ADORecordset = null;
			// The collections start empty while the single ADO, OLE, MSSQL and SQLite objects
			// start as null.
			ListAdoRecordset = new List<ADODB.Recordset>();
			//OLE
			OLEConnection = null;
			OLEDataReader = null;
			OLECommand = null;
			OLETransaction = null;
			ListOLEDataReader = new List<System.Data.OleDb.OleDbDataReader>();
			ListOLECommand = new List<System.Data.OleDb.OleDbCommand>();
			//MS SQL Server
			MSSQLConnection = null;
			MSSQLDataReader = null;
			MSSQLCommand = null;
			MSSQLTransaction = null;
			ListMSSQLDataReader = new List<System.Data.SqlClient.SqlDataReader>();
			ListMSSQLCommand = new List<System.Data.SqlClient.SqlCommand>();
			//SQLITE
			SQLiteConnection = null;
			SQLiteDataReader = null;
			SQLiteCommand = null;
			SQLiteTransaction = null;
			ListSQLiteDataReader = new List<System.Data.SQLite.SQLiteDataReader>();
			ListSQLiteCommand = new List<System.Data.SQLite.SQLiteCommand>();

			try
			{
				// Provider is assigned before the switch, so it keeps the requested value even
				// when that provider's branch then throws.
				this.Provider = Provider;

				// The switch tests the constructor parameter, not the property, to choose which
				// group of settings receives the arguments.
				switch (Provider)
				{
					case DrataTec.Constants.DatabaseProvider.ADODB2000:
					case DrataTec.Constants.DatabaseProvider.ADODB2010:
						// ADO2000 and ADO2010 share the ADO… properties; strDBPath becomes ADOPath
						// and so on, one argument per property.
						ADOPath = strDBPath;
						ADOUser = strUser;
						ADOPass = strPass;
						ADOMDA = strMDA;
						ADODBPassword = strDBPassword;
						break;

					case DrataTec.Constants.DatabaseProvider.OLENET2000:
					case DrataTec.Constants.DatabaseProvider.OLENET2010:
					case DrataTec.Constants.DatabaseProvider.OLENET2010Only:
						// The three OLE provider values all fill the Ole… properties with the same
						// five arguments.
						OlePath = strDBPath;
						OleUser = strUser;
						OlePass = strPass;
						OLEMDA = strMDA;
						OleDBPassword = strDBPassword;
						break;

					case DrataTec.Constants.DatabaseProvider.MSSQLServer:
						// Thrown inside the try, so the catch below reports it and the constructor
						// still returns normally.
						throw new NotSupportedException();

					case DrataTec.Constants.DatabaseProvider.SQLITE:
						throw new NotSupportedException();

				}

			}
			catch (Exception ex)
			{
				// Errors here go to DebugConsole and are not rethrown.
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Constructor for file databases that take only a path and a database password. It covers
		/// SQLITE, ADO and OLE. For ADO and OLE, user, password and MDA are set to empty strings.
		/// MSSQLServer throws NotSupportedException, which the catch reports. The field reset
		/// matches the six-argument constructor.
		/// </summary>
		public DBEngine(
			DrataTec.Constants.DatabaseProvider Provider,
			string strDBPath,
			string strDBPass)
		{
			//Variables
			_Provider = DrataTec.Constants.DatabaseProvider.ADODB2000;
			//Database
			_ADOPath = "";
			_ADOUser = "";
			_ADOPass = "";
			_ADOMDA = "";
			_ADODBPassword = "";
			//OLE
			_OLEPath = "";
			_OLEUser = "";
			_OLEPass = "";
			_OLEMDA = "";
			_OLEDBPassword = "";
			//MS SQL Server
			_MSSQLServer = "";
			_MSSQLDatabaseName = "";
			_MSSQLUser = "";
			_MSSQLPass = "";
			_MSSQLWindows = false;
			//SQLITE
			_SQLitePath = "";
			_SQLitePass = "";
			//Columns of Recordsets
			_RecordsetColumnsList = new List<System.Data.DataColumnCollection>();
			//Auto Reconnect
			_AutoReconnect = false;
			//Letzter Exception
			_ErrorText = "";
			_ErrorException = null;
			//Letzte SQL
			_EndOfData = false;
			_EndOfDataList = new List<bool>();
			_FirstOfData = true;
			_FirstOfDataList = new List<bool>();
			_CurrentIndex = -1;
			_CurrentIndexList = new List<Int64>();
			_RecordsetSQL = "";
			_RecordsetSQLList = new List<string>();
			_Recordcount = 0;
			_RecordcountList = new List<Int64>();
			//Verbindung schliesen nöchig
			InternOpen = false;
			//Flag, ob DBTransAktiv
			bDBTrans = false;
			//Database
			ADOConnection = null;
			ADORecordset = null;
			ListAdoRecordset = new List<ADODB.Recordset>();
			//OLE
			OLEConnection = null;
			OLEDataReader = null;
			OLECommand = null;
			OLETransaction = null;
			ListOLEDataReader = new List<System.Data.OleDb.OleDbDataReader>();
			ListOLECommand = new List<System.Data.OleDb.OleDbCommand>();
			//MS SQL Server
			MSSQLConnection = null;
			MSSQLDataReader = null;
			MSSQLCommand = null;
			MSSQLTransaction = null;
			ListMSSQLDataReader = new List<System.Data.SqlClient.SqlDataReader>();
			ListMSSQLCommand = new List<System.Data.SqlClient.SqlCommand>();
			//SQLITE
			SQLiteConnection = null;
			SQLiteDataReader = null;
			SQLiteCommand = null;
			SQLiteTransaction = null;
			ListSQLiteDataReader = new List<System.Data.SQLite.SQLiteDataReader>();
			ListSQLiteCommand = new List<System.Data.SQLite.SQLiteCommand>();

			try
			{
				this.Provider = Provider;

				switch (Provider)
				{
					// Unlike the six-argument constructor, this one accepts SQLITE; strDBPass
					// becomes SQLitePass.
					case DrataTec.Constants.DatabaseProvider.SQLITE:
						SQLitePath = strDBPath;
						SQLitePass = strDBPass;
						break;

					case DrataTec.Constants.DatabaseProvider.ADODB2000:
					case DrataTec.Constants.DatabaseProvider.ADODB2010:

						// ADO gets the path and database password; the other ADO settings are set
						// explicitly to empty strings.
						ADOPath = strDBPath;
						ADOUser = "";
						ADOPass = "";
						ADOMDA = "";
						ADODBPassword = strDBPass;
						break;

					case DrataTec.Constants.DatabaseProvider.OLENET2000:
					case DrataTec.Constants.DatabaseProvider.OLENET2010:
					case DrataTec.Constants.DatabaseProvider.OLENET2010Only:
						// The OLE branch mirrors the ADO branch but writes the Ole… properties.
						OlePath = strDBPath;
						OleUser = "";
						OlePass = "";
						OLEMDA = "";
						OleDBPassword = strDBPass;
						break;

					// Thrown inside the try and reported by the catch, so the instance keeps its
					// reset defaults.
					case DrataTec.Constants.DatabaseProvider.MSSQLServer:
						throw new NotSupportedException();

				}

			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		/// <summary>
		/// Constructor for MSSQLServer, taking server, database name, credentials and a
		/// Windows-login flag. Every other provider hits the default branch and throws
		/// NotSupportedException. That error is reported with MessageTyp.MessageBox rather than
		/// DebugConsole, and the object is still created with the reset defaults.
		/// </summary>
		public DBEngine(
	DrataTec.Constants.DatabaseProvider Provider,
string strServer,
string strDBName,
string strUser,
string strPass,
bool bWindowsAnmeldung

)
		{
			//Variables
			_Provider = DrataTec.Constants.DatabaseProvider.ADODB2000;
			//Database
			_ADOPath = "";
			_ADOUser = "";
			_ADOPass = "";
			_ADOMDA = "";
			_ADODBPassword = "";
			//OLE
			_OLEPath = "";
			_OLEUser = "";
			_OLEPass = "";
			_OLEMDA = "";
			_OLEDBPassword = "";
			//MS SQL Server
			_MSSQLServer = "";
			_MSSQLDatabaseName = "";
			_MSSQLUser = "";
			_MSSQLPass = "";
			_MSSQLWindows = false;
			//SQLITE
			_SQLitePath = "";
			_SQLitePass = "";
			//Columns of Recordsets
			_RecordsetColumnsList = new List<System.Data.DataColumnCollection>();
			//Auto Reconnect
			_AutoReconnect = false;
			//Letzter Exception
			_ErrorText = "";
			_ErrorException = null;
			//Letzte SQL
			_EndOfData = false;
			_EndOfDataList = new List<bool>();
			_FirstOfData = true;
			_FirstOfDataList = new List<bool>();
			_CurrentIndex = -1;
			_CurrentIndexList = new List<Int64>();
			_RecordsetSQL = "";
			_RecordsetSQLList = new List<string>();
			_Recordcount = 0;
			_RecordcountList = new List<Int64>();
			//Verbindung schliesen nöchig
			InternOpen = false;
			//Flag, ob DBTransAktiv
			bDBTrans = false;
			//Database
			ADOConnection = null;
			ADORecordset = null;
			ListAdoRecordset = new List<ADODB.Recordset>();
			//OLE
			OLEConnection = null;
			OLEDataReader = null;
			OLECommand = null;
			OLETransaction = null;
			ListOLEDataReader = new List<System.Data.OleDb.OleDbDataReader>();
			ListOLECommand = new List<System.Data.OleDb.OleDbCommand>();
			//MS SQL Server
			MSSQLConnection = null;
			MSSQLDataReader = null;
			MSSQLCommand = null;
			MSSQLTransaction = null;
			ListMSSQLDataReader = new List<System.Data.SqlClient.SqlDataReader>();
			ListMSSQLCommand = new List<System.Data.SqlClient.SqlCommand>();
			//SQLITE
			SQLiteConnection = null;
			SQLiteDataReader = null;
			SQLiteCommand = null;
			SQLiteTransaction = null;
			ListSQLiteDataReader = new List<System.Data.SQLite.SQLiteDataReader>();
			ListSQLiteCommand = new List<System.Data.SQLite.SQLiteCommand>();

			try
			{
				this.Provider = Provider;

				switch (Provider)
				{
					case DrataTec.Constants.DatabaseProvider.MSSQLServer:
						// MSSQLServer is the only provider that stores these five arguments; the
						// others reach default.
						MSSQLServer = strServer;
						MSSQLDatabasename = strDBName;
						MSSQLUser = strUser;
						MSSQLPass = strPass;
						MSSQLWindows = bWindowsAnmeldung;
						break;
					default:
						throw new NotSupportedException();

				}

			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
			}
		}

		#endregion Konstruktoren

		/// <summary>
		/// Returns the number of rows strSQL yields on the current connection. It returns 0 when
		/// strSQL is null or empty, when the connection is still closed after the optional
		/// reconnect, when opening the query fails, or when an exception is caught. For OLE, MSSQL
		/// and SQLite, Columns receives the first result table's column collection on success. The
		/// ADO branch and all failure paths leave Columns unchanged.
		/// </summary>
		private long GetRecordcount(string strSQL, ref System.Data.DataColumnCollection Columns)
		{


			try
			{
				long GetRecordcountRet = default;

				GetRecordcountRet = 0;
				System.Data.DataSet dsTmp;
				System.Data.DataSet dsMSSQLTmp;
				System.Data.DataSet dsSQLiteTmp;

				// If the connection is closed and AutoReconnect is true, ConnectDB is tried once;
				// the second CheckDBOpen decides whether any query runs at all.
				if (!CheckDBOpen())
					if (AutoReconnect)
						ConnectDB();

				if (CheckDBOpen())
				{
					switch (Provider)
					{
						case DrataTec.Constants.DatabaseProvider.ADODB2000:
						case DrataTec.Constants.DatabaseProvider.ADODB2010:
							ADODB.Recordset RecordsetTmp = null;

							if (!string.IsNullOrEmpty(strSQL))
							{
								// OpenRecordset takes its recordset and error text by ref as
								// object and string, so locals of those exact types are passed and
								// read back afterwards.
								object argRecordset = RecordsetTmp;
								object argRecordsetSchema = null;
								string argSql = strSQL;
								string argErrorTextTmp = ErrorText;
								bool blnNamedArgblnSucceeded = DrataTec.Function.Database.OpenRecordset(Provider, ADOConnection, ref argRecordset, ref argRecordsetSchema, argSql, ref argErrorTextTmp);
								// ErrorText is overwritten with whatever error text OpenRecordset
								// returned, even when the call succeeded.
								ErrorText = argErrorTextTmp;
								RecordsetTmp = (ADODB.Recordset)argRecordset;
								if (blnNamedArgblnSucceeded)
								{
									// An empty recordset is already at EOF; skipping MoveLast
									// leaves the count at 0 for it.
									if (!RecordsetTmp.EOF)
									{
										// Moving to the last record makes the full set fetched
										// before RecordCount is read, so the count covers every
										// row rather than only those read so far.
										RecordsetTmp.MoveLast();
										GetRecordcountRet = RecordsetTmp.RecordCount;
									}
									// The temporary recordset is closed only on a successful open;
									// on failure RecordsetTmp is left as returned.
									RecordsetTmp.Close();
									RecordsetTmp = null;
								}
							}
							break;

						case DrataTec.Constants.DatabaseProvider.OLENET2000:
						case DrataTec.Constants.DatabaseProvider.OLENET2010:
						case DrataTec.Constants.DatabaseProvider.OLENET2010Only:
							dsTmp = null;

							if (!string.IsNullOrEmpty(strSQL))
							{
								string argErrorTextTmp2 = ErrorText;
								bool blnNamedArgblnSucceeded2 = DrataTec.Function.Database.OpenDataset(Provider, OLEConnection, ref dsTmp, strSQL, ref argErrorTextTmp2);
								ErrorText = argErrorTextTmp2;
								if (blnNamedArgblnSucceeded2)
								{
									// Counts the rows of Tables[0] only, so a query returning 3
									// rows yields 3, and any further result tables are ignored.
									GetRecordcountRet = dsTmp.Tables[0].Rows.Count;
									// The column collection is taken before Clear and Dispose.
									// Clear removes the rows but not the columns, so the reference
									// handed back still lists the result's columns.
									Columns = dsTmp.Tables[0].Columns;
									dsTmp.Clear();
									dsTmp.Dispose();
									dsTmp = null;
								}
							}
							break;

						case DrataTec.Constants.DatabaseProvider.MSSQLServer:
							dsMSSQLTmp = null;

							if (!string.IsNullOrEmpty(strSQL))
							{
								string argErrorTextTmp3 = ErrorText;
								bool blnNamedArgblnSucceeded3 = DrataTec.Function.Database.OpenDataset(Provider, MSSQLConnection, ref dsMSSQLTmp, strSQL, ref argErrorTextTmp3);
								ErrorText = argErrorTextTmp3;
								if (blnNamedArgblnSucceeded3)
								{
									// MSSQL uses the same dataset steps as the OLE branch, but on
									// MSSQLConnection.
									GetRecordcountRet = dsMSSQLTmp.Tables[0].Rows.Count;
									Columns = dsMSSQLTmp.Tables[0].Columns;
									dsMSSQLTmp.Clear();
									dsMSSQLTmp.Dispose();
									dsMSSQLTmp = null;
								}
							}
							break;

						case DrataTec.Constants.DatabaseProvider.SQLITE:
							dsSQLiteTmp = null;

							if (!string.IsNullOrEmpty(strSQL))
							{
								string argErrorTextTmp4 = ErrorText;
								bool blnNamedArgblnSucceeded4 = DrataTec.Function.Database.OpenDataset(Provider, SQLiteConnection, ref dsSQLiteTmp, strSQL, ref argErrorTextTmp4);
								ErrorText = argErrorTextTmp4;
								if (blnNamedArgblnSucceeded4)
								{
									// SQLite repeats the dataset steps on SQLiteConnection.
									GetRecordcountRet = dsSQLiteTmp.Tables[0].Rows.Count;
									Columns = dsSQLiteTmp.Tables[0].Columns;
									dsSQLiteTmp.Clear();
									dsSQLiteTmp.Dispose();
									dsSQLiteTmp = null;
								}
							}
							break;
					}

				}

				return GetRecordcountRet;
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				// On an exception, the message and the exception are stored in ErrorText and
				// ErrorException after being reported to DebugConsole.
				ErrorText = ex.Message.ToString();
				ErrorException = ex;
			}


			// Reached only after the catch, so an exception yields a count of 0.
			return default;

		}

		/// <summary>
		/// Returns true only when the connection object for the current Provider exists and its
		/// State equals the open value. It returns false for a null connection, any other state, or
		/// a provider missing from the switch, and after an exception, which is also stored in
		/// ErrorText and ErrorException.
		/// </summary>
		private bool CheckDBOpen()
		{


			try
			{
				bool CheckDBOpenRet = default;

				CheckDBOpenRet = false;

				switch (Provider)
				{
					case DrataTec.Constants.DatabaseProvider.ADODB2000:
					case DrataTec.Constants.DatabaseProvider.ADODB2010:
						// ADO reports State as an integer, so it is compared with adStateOpen cast
						// to Int32. This is an exact equality test, so a value that combines open
						// with other flags does not count as open.
						if (ADOConnection != null)
							if (ADOConnection.State == (Int32)ADODB.ObjectStateEnum.adStateOpen)
								CheckDBOpenRet = true;
						break;

					case DrataTec.Constants.DatabaseProvider.OLENET2000:
					case DrataTec.Constants.DatabaseProvider.OLENET2010:
					case DrataTec.Constants.DatabaseProvider.OLENET2010Only:
						// OLE, MSSQL and SQLite all compare against
						// System.Data.ConnectionState.Open.
						if (OLEConnection != null)
							if (OLEConnection.State == System.Data.ConnectionState.Open)
								CheckDBOpenRet = true;
						break;

					case DrataTec.Constants.DatabaseProvider.MSSQLServer:
						if (MSSQLConnection != null)
							if (MSSQLConnection.State == System.Data.ConnectionState.Open)
								CheckDBOpenRet = true;
						break;

					case DrataTec.Constants.DatabaseProvider.SQLITE:
						if (SQLiteConnection != null)
							if (SQLiteConnection.State == System.Data.ConnectionState.Open)
								CheckDBOpenRet = true;
						break;
				}

				return CheckDBOpenRet;
			}
			catch (Exception ex)
			{
				DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "MELNOLIO-EVRATIX");
				ErrorText = ex.Message.ToString();
				ErrorException = ex;
			}


			return default;

		}
	}
}
