using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using DrataTec.Constants;
using DrataTec.Components;

namespace DrataTec.Function
{
	// *****
	// *****                                        Datenbankangelegenheiten
	// *****
	internal class Database
	{
		/// <summary>
		/// These two names are passed to ErrorF.Show in every catch block of the class, together
		/// with the method name from ErrorF.GetCalledMethod, so each report shows where it came
		/// from.
		/// </summary>
		private const string cProjectName = "DrataTec.Function";
		private const string cClassName = "Database";
		/// <summary>
		/// Provider names for the ADODB2000 branch of OpenDBShared. The process bitness at run time
		/// decides which of the two is set on the connection; the 12.0 name is used for 64-bit
		/// processes.
		/// </summary>
		private const string cProviderAccess2000 = "Microsoft.Jet.OLEDB.4.0";
		private const string cProviderAccess2010Prov = "Microsoft.ACE.OLEDB.12.0";
		/// <summary>
		/// Connection-string templates carry tokens such as $DB$, $MDA$, $USER$ and $PASS$, which
		/// OpenDBShared swaps out with String.Replace. A token that has no matching Replace call
		/// stays in the text literally. This template serves the ADODB2010 branch, where $PASS$
		/// receives the database password and not the user password.
		/// </summary>
		private const string cProviderAccess2010 = "Provider=Microsoft.ACE.OLEDB.12.0; Data Source=$DB$;Mode=Share Deny None;Jet OLEDB:Registry Path=;Jet OLEDB:System database=$MDA$;Jet OLEDB:Database Password=$PASS$;Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False;";
		/// <summary>
		/// SQL Server templates. The SSPI variant drops user and password and is chosen when the
		/// parameter string passed as the database password holds "Y" for the key SSPI.
		/// </summary>
		private const string cProviderMSSQLServer = "Data Source=$SERVER$;Initial Catalog=$DB$;User ID=$USER$;Password=$PASS$";
		private const string cProviderMSSQLServerSSPI = "Data Source=$SERVER$;Initial Catalog=$DB$;Integrated Security=SSPI;";
		/// <summary>
		/// The OleDb templates keep $PASS$ (the user password, from strPWD) apart from $DBPASS$
		/// (the database password). Replacing $PASS$ first cannot damage $DBPASS$, because that
		/// token does not contain the text $PASS$.
		/// </summary>
		private const string cProviderOLENET2000 = "Provider=Microsoft.JET.OLEDB.4.0;Data Source=$DB$;User Id=$USER$;Password=$PASS$;Jet OLEDB:System database=$MDA$;Jet OLEDB:Database Password=$DBPASS$";
		private const string cProviderOLENET2010 = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=$DB$;User Id=$USER$;Password=$PASS$;Jet OLEDB:System database=$MDA$;Jet OLEDB:Database Password=$DBPASS$";
		/// <summary>
		/// SQLite templates. The password variant is used only when a non-empty database password
		/// is given.
		/// </summary>
		private const string cProviderSQLite3 = "Data Source=$DB$;Version=3;";
		private const string cProviderSQLite3Password = "Data Source=$DB$;Version=3;Password=$PASS$";
		/// <summary>
		/// Names of entries in an ADODB connection's Properties collection, written by the
		/// ADODB2000 branch to set the system database and the database password before Open.
		/// </summary>
		private const string cEigenschaftMDA = "Jet OLEDB:System database";
		private const string cEigenschaftDBPW = "Jet OLEDB:Database Password";
		
		// ***
		// *** Filterbedingungen übergeben
		// ***
		private static List<Filterbedingung> GetFilterParameter(string strSuche)
		{
			
			// Splits a search text into a flat list of Filterbedingung items for FindValue. Text
			// outside parentheses collects in strFeld and text inside them in strEinzelBedingung.
			// Whenever " OR " or " AND " appears, the text gathered so far goes to Parsing as one
			// condition, and an extra item whose Vergleich is "OR" or "AND" is added as a
			// connector. A parenthesised part becomes one item whose SubItems hold its own
			// conditions and connectors. Example: "A=1 OR B=2" gives a condition, an OR item, and
			// a condition parsed from "B=2" after the loop.
			try {
				
				string strFeld = "";
				string strEinzelBedingung = "";
				string strWortlaut = "";
				bool bKlammer = false;
				int iKlammerzaehler = 0;
				List<Filterbedingung> strReturn = new List<Filterbedingung>();
				
				Filterbedingung obj = null;
				
				// An empty search text skips the loop and returns an empty list. A null text
				// throws on ToCharArray, lands in the catch and returns null.
				char[] chars = strSuche.ToCharArray();
				int objCount = (int)chars.Length - 1;
				for (int i = 0; i <= objCount; i++) {
					// Only the first "(" of a group creates the group item. A nested "(" just
					// raises iKlammerzaehler and is not added to any text.
					if (Conversions.ToString(chars[i]) == "(") {
						if (! bKlammer)
							obj = new Filterbedingung();

						bKlammer = true;
						iKlammerzaehler++;

					} else if (Conversions.ToString(chars[i]) == ")") {

						// Any ")" that finds pending group text closes the group, even while
						// iKlammerzaehler is still above zero: the text is parsed as the last
						// sub-item and the whole group item is appended to the result. A ")" with
						// no pending text only lowers the counter.
						iKlammerzaehler--;

						if (iKlammerzaehler <= 0) {
							bKlammer = false;
						}
						// objZwischen is parsed from the text since the last connector, so a group
						// with no connector has exactly one sub-item.
						if (strEinzelBedingung != "") {

							// *** Zwischenobjekt neu erzeugen ***
							Filterbedingung objZwischen = new Filterbedingung();
							objZwischen.Parsing(strEinzelBedingung);

							obj.SubItems.Add(objZwischen);
							strReturn.Add(obj);

							objZwischen = null;
							obj = null;

							strEinzelBedingung = "";
							
						}

					} else if (bKlammer) {
						
						// A space and the letters O, R, A, N and D in either case could start a
						// connector, so they wait in strWortlaut instead of going straight into
						// the condition text. Any other character first flushes that buffer into
						// the text and is then appended itself. Example: in "Name" the N and the a
						// are buffered and flushed into the text when the m arrives.
						if (Strings.UCase(Conversions.ToString(chars[i])) == " " | Strings.UCase(Conversions.ToString(chars[i])) == "O" | Strings.UCase(Conversions.ToString(chars[i])) == "R" | Strings.UCase(Conversions.ToString(chars[i])) == "A" | Strings.UCase(Conversions.ToString(chars[i])) == "N" | Strings.UCase(Conversions.ToString(chars[i])) == "D") {
							strWortlaut += Conversions.ToString(chars[i]);
						} else {
							if (strWortlaut != "")
								strEinzelBedingung += strWortlaut;
								
							strWortlaut = "";
						}

						// A buffer holding only one space still lets that space reach the text. A
						// longer buffer is compared with the two connectors and otherwise keeps
						// waiting for the next character.
						if (strWortlaut != "" &  strWortlaut != " ") {
								
							// Inside a group, " OR " turns the text before it into a sub-condition
							// and appends an OR connector sub-item. So "(A=1 OR B=2)" ends with
							// the SubItems condition, OR, condition once ")" parses "B=2".
							if (Strings.UCase(strWortlaut) == " OR ") {
								
								strWortlaut = "";

								// *** Zwischenobjekt neu erzeugen ***
								Filterbedingung objZwischen = new Filterbedingung();
								objZwischen.Parsing(strEinzelBedingung);

								obj.SubItems.Add(objZwischen);

								objZwischen = null;
								objZwischen = new Filterbedingung();

								objZwischen.Vergleich = "OR";

								obj.SubItems.Add(objZwischen);

								objZwischen = null;
								strEinzelBedingung = "";

							} else {

								// Same split for " AND ". Only these exact spellings, compared in
								// upper case, count as connectors; a doubled space or a tab before
								// the word does not.
								if (Strings.UCase(strWortlaut) == " AND ") {
								
									strWortlaut = "";

									// *** Zwischenobjekt neu erzeugen ***
									Filterbedingung objZwischen = new Filterbedingung();
									objZwischen.Parsing(strEinzelBedingung);

									obj.SubItems.Add(objZwischen);

									objZwischen = null;
									objZwischen = new Filterbedingung();

									objZwischen.Vergleich = "AND";

									obj.SubItems.Add(objZwischen);

									objZwischen = null;
									strEinzelBedingung = "";

								}
							}

						} else {
							strEinzelBedingung += Conversions.ToString(chars[i]);
						}

					} else {

						// Outside any group the same buffering feeds strFeld, and each connector
						// found adds its items straight into strReturn.
						if (Strings.UCase(Conversions.ToString(chars[i])) == " " | Strings.UCase(Conversions.ToString(chars[i])) == "O" | Strings.UCase(Conversions.ToString(chars[i])) == "R" | Strings.UCase(Conversions.ToString(chars[i])) == "A" | Strings.UCase(Conversions.ToString(chars[i])) == "N" | Strings.UCase(Conversions.ToString(chars[i])) == "D") {
							strWortlaut += Conversions.ToString(chars[i]);
						} else {
							if (strWortlaut != "")
								strFeld += strWortlaut;
								
							strWortlaut = "";
						}
						
						if (strWortlaut != "" &  strWortlaut != " ") {
								
							if (Strings.UCase(strWortlaut) == " OR ") {
								
								strWortlaut = "";

								// Text that is empty or a single space is not parsed, so right
								// after a closed group only the connector is added. For "(A=1) OR
								// B=2" the list becomes the group item, an OR item and, after the
								// loop, a condition for "B=2".
								if (strFeld != "" & strFeld != " ") {
									obj = new Filterbedingung();

									obj.Parsing(strFeld);
									strReturn.Add(obj);

									obj = null;
								}

								// The connector item carries only Vergleich. FindValue recognises
								// connectors by their empty Links and missing SubItems.
								obj = new Filterbedingung();
								obj.Vergleich = "OR";

								strReturn.Add(obj);

								obj = null;
								strFeld = "";

							} else {

								if (Strings.UCase(strWortlaut) == " AND ") {
								
									strWortlaut = "";

									if (strFeld != "" & strFeld != " ") {
										obj = new Filterbedingung();

										obj.Parsing(strFeld);
										strReturn.Add(obj);

										obj = null;
									}

									obj = new Filterbedingung();
									obj.Vergleich = "AND";

									strReturn.Add(obj);

									obj = null;
									strFeld = "";

								}
							}

						} else {
							strFeld += Conversions.ToString(chars[i]);
						}

					}
				
				}
				
				// The top-level text that remains after the last character becomes the final
				// condition, unless it is empty or a single space.
				if (strFeld != "" & strFeld != " ") {
					obj = new Filterbedingung();

					obj.Parsing(strFeld);
					strReturn.Add(obj);

					obj = null;
				}

				
				return strReturn;
				
				
			} catch (Exception ex) {
				
				// On error the caller gets null, not an empty list.
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			return null;
			
		}
		
		
		
		
		/// <summary>
		/// Adds a DataTable named tableName to dataSet and fills it with every row from a SELECT *
		/// on the open connection. The table name is placed in the SQL as given. Errors are
		/// reported and then rethrown, so they reach the catch of ExportXML.
		/// </summary>
		private static void FillTableXML(DataSet dataSet, OleDbConnection conn, string tableName)
		{
			
			try
			{
				
				DataTable dTable;
				dTable = dataSet.Tables.Add(tableName);

				// The using block disposes the command once Fill has copied the rows. The
				// connection is left open for the caller.
				using (var command = new System.Data.OleDb.OleDbCommand("SELECT * FROM " + tableName, conn))
				{
					var adapter = new System.Data.OleDb.OleDbDataAdapter(command);
					adapter.Fill(dTable);
				}
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				throw;
				
			}

		}
		
		/// <summary>
		/// Opens an Access file through OpenDBShared with a workgroup file from the program folder.
		/// It finds the table whose name matches strTable without regard to case, fills a DataSet
		/// with it, and writes the schema to strSchema and the data to strDestination. It returns
		/// true only if the destination file exists afterwards, and false if the workgroup file is
		/// missing, the connection fails or any step throws.
		/// </summary>
		public static bool ExportXML(string strProjekt, string strTable, string strDestination, string strSchema)
		{

			try {

				bool bReturn = false;
				OleDbConnection cOpen = null;
				String strError = "";
				
				// *** MDW
				string strMDW = MAllgemein.dwRP.tfProgPfad;
				
				if (!strMDW.EndsWith("\\"))
					strMDW += "\\";
					
				strMDW += "GBSVIEW.mdw";
				
				// Without the workgroup file no connection is attempted at all.
				if (!System.IO.File.Exists(strMDW))
					return false;

				// The provider is passed as enum value 4. The result is cast back to
				// OleDbConnection, so that provider must hand back an OleDbConnection or null.
				int x = 4;
				object objOpen = cOpen;
				OpenDBShared((DatabaseProvider)x, ref objOpen, ref strError, "", strProjekt, "ansehen", "<DB_PASSWORD>", strMDW, "");
				cOpen = (OleDbConnection)objOpen;

				if (cOpen != null) {
					
					var ds = new DataSet();

					// Only entries of type TABLE are listed, and the first name match fills the
					// DataSet and ends the loop. With no match the DataSet stays without tables
					// and is still written.
					var schemaTable = cOpen.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
					foreach (DataRow row in schemaTable.Rows)
					{
						string tableNameSchema = row["Table_Name"].ToString();
						if (Strings.UCase(tableNameSchema) == Strings.UCase(strTable))
						{
							FillTableXML(ds, cOpen, tableNameSchema);
							break;
						}
					}
					
					
					// An existing destination file is deleted first and any failure to delete is
					// ignored. The check that follows then skips writing, so the method returns
					// false instead of overwriting.
					if (System.IO.File.Exists(strDestination)) {
						try {

							System.IO.File.Delete(strDestination);
							
						} catch (Exception ex) {
							
						}
					}
					
					if (! System.IO.File.Exists(strDestination)) {

						// The schema goes to its own file first, then the data is written without
						// an inline schema.
						ds.WriteXmlSchema(strSchema);
						ds.WriteXml(strDestination);

						if (System.IO.File.Exists(strDestination))
							bReturn = true;
						
					}
					
					ds = null;
					// The connection is closed here only on the normal path, after both files have
					// been written.
					cOpen.Close();
					cOpen = null;

				} else
					return false;
				
				return bReturn;
				
			} catch (Exception ex) {
				
				// Failures in this method are shown as a message box and end in false.
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
			
		}
		
		
		// ***
		// *** Reorganisiert eine Datenbank
		// ***
		public static bool Reorganisieren(string strPath, bool bSicherung, string strUser, string strPasswort, string strMDA, string strDBOldPasswort, string strDBNewPasswort, bool bMessageBox, Constants.DatabaseProvider Provider = Constants.DatabaseProvider.Unknown)
		{
			
			// Compacts the Access file at strPath into a temporary file and then puts that file in
			// place of the original. A dated backup copy can be made first. The early-bound DAO
			// engine is created before the try so the catch can release the reference; it serves
			// the Unknown, OLENET2000 and ADODB2000 cases, while OLENET2010 and ADODB2010 create a
			// late-bound engine by ProgID.
			Microsoft.Office.Interop.Access.Dao.DBEngine dbEngine = new Microsoft.Office.Interop.Access.Dao.DBEngine();

			try {

				bool bReturn = false;
				
				if (bSicherung) {
					
					// The backup sits beside the database: the file name without extension, an
					// underscore, the eight-digit day stamp and ".sic". A second backup on the
					// same day replaces the first, and no backup is made if the source file does
					// not exist.
					string path = System.IO.Path.GetDirectoryName(strPath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strPath) + "_" + DateTime.Now.ToString("yyyyMMdd") + ".sic";
					
					if (System.IO.File.Exists(strPath)) {
						
						if (System.IO.File.Exists(path))
							System.IO.File.Delete(path);
							
						System.IO.File.Copy(strPath, path);
					}
				}
				
				// The temporary target follows the same naming with ".tmp" and is deleted first,
				// so compacting always writes a new file.
				string pathTmp = System.IO.Path.GetDirectoryName(strPath) + "\\" + System.IO.Path.GetFileNameWithoutExtension(strPath) + "_" + DateTime.Now.ToString("yyyyMMdd") + ".tmp";
				if (System.IO.File.Exists(pathTmp))
					System.IO.File.Delete(pathTmp);
				
				
				// User, password and system database are set on the DAO engine only for non-empty
				// values, so empty arguments leave the engine's defaults as they are.
				if (Strings.UCase(strUser) != "" | Strings.UCase(strPasswort) != "" | Strings.UCase(strMDA) != "" | Strings.UCase(strDBOldPasswort) != "") {

					if (Strings.UCase(strUser) != "")
						dbEngine.DefaultUser = strUser;
					if (Strings.UCase(strPasswort) != "")
						dbEngine.DefaultPassword = strPasswort;
					if (Strings.UCase(strMDA) != "")
						dbEngine.SystemDB = strMDA;

				}
				
				// Providers without a case here, such as MSSQLServer or SQLITE, compact nothing.
				// No temporary file appears and the method returns false.
				switch (Provider)
				{
					case DatabaseProvider.Unknown:
						
						// The password arguments follow the DAO pattern where the third argument
						// sets the target's ";pwd=" and the fifth opens the source. Old and new
						// password: the source opens with the old one and the target gets the new
						// one. Old only: the target keeps the old one. New only: an unprotected
						// source gets the new one. Neither: a plain compact.
						if (Strings.UCase(strDBOldPasswort) != "") {
							
							if (Strings.UCase(strDBNewPasswort) != "") {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							} else {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBOldPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							}

						} else if (Strings.UCase(strDBNewPasswort) != "") {
							dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, Missing.Value);
						} else {
							dbEngine.CompactDatabase(strPath, pathTmp, Missing.Value, Missing.Value, Missing.Value);
						}

						break;

					case DatabaseProvider.OLENET2010:
						// The late-bound engine is created from the ProgID "DAO.DBEngine.120", and
						// its properties and CompactDatabase are reached through InvokeMember.
						object objDBEngine = Activator.CreateInstance(Type.GetTypeFromProgID("DAO.DBEngine.120"));

						// The same credentials as on the early-bound engine are set, each only
						// when its argument is non-empty.
						if (Strings.UCase(strUser) != "" | Strings.UCase(strPasswort) != "" | Strings.UCase(strMDA) != "" | Strings.UCase(strDBOldPasswort) != "") {
							

							if (Strings.UCase(strUser) != "") {
								objDBEngine.GetType().InvokeMember("DefaultUser", System.Reflection.BindingFlags.SetProperty, null, objDBEngine, new object[] { strUser });
							}
							if (Strings.UCase(strPasswort) != "") {
								objDBEngine.GetType().InvokeMember("DefaultPassword", System.Reflection.BindingFlags.SetProperty, null, objDBEngine, new object[] { strPasswort });
							}
							if (Strings.UCase(strMDA) != "") {
								objDBEngine.GetType().InvokeMember("SystemDB", System.Reflection.BindingFlags.SetProperty, null, objDBEngine, new object[] { strMDA });
							}

						}

						// Same four password cases as above, with null in the unused option slot
						// and a two-argument call when no password is involved.
						if (Strings.UCase(strDBOldPasswort) != "") {
							
							if (Strings.UCase(strDBNewPasswort) != "") {
								
								object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBNewPasswort, null, ";pwd=" + strDBOldPasswort};
								objDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objDBEngine, objParameter);

							} else {
								
								object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBOldPasswort, null, ";pwd=" + strDBOldPasswort};
								objDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objDBEngine, objParameter);

							}

						} else if (Strings.UCase(strDBNewPasswort) != "") {
							
							object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBNewPasswort, null, null};
							objDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objDBEngine, objParameter);

						} else {
							
							object[] objParameter = new object[] { strPath, pathTmp};
							objDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objDBEngine, objParameter);
						}

						// The COM engine is released right after compacting, so it does not stay
						// alive until garbage collection.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(objDBEngine);

						objDBEngine = null;

						break;
					case DatabaseProvider.OLENET2000:
						
						if (Strings.UCase(strDBOldPasswort) != "") {
							
							if (Strings.UCase(strDBNewPasswort) != "") {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							} else {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBOldPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							}

						} else if (Strings.UCase(strDBNewPasswort) != "") {
							dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, Missing.Value);
						} else {
							dbEngine.CompactDatabase(strPath, pathTmp, Missing.Value, Missing.Value, Missing.Value);
						}

						break;
					case DatabaseProvider.ADODB2010:
						object objADODBDBEngine = Activator.CreateInstance(Type.GetTypeFromProgID("DAO.DBEngine.120"));

						if (Strings.UCase(strUser) != "" | Strings.UCase(strPasswort) != "" | Strings.UCase(strMDA) != "" | Strings.UCase(strDBOldPasswort) != "") {
							

							if (Strings.UCase(strUser) != "") {
								objADODBDBEngine.GetType().InvokeMember("DefaultUser", System.Reflection.BindingFlags.SetProperty, null, objADODBDBEngine, new object[] { strUser });
							}
							if (Strings.UCase(strPasswort) != "") {
								objADODBDBEngine.GetType().InvokeMember("DefaultPassword", System.Reflection.BindingFlags.SetProperty, null, objADODBDBEngine, new object[] { strPasswort });
							}
							if (Strings.UCase(strMDA) != "") {
								objADODBDBEngine.GetType().InvokeMember("SystemDB", System.Reflection.BindingFlags.SetProperty, null, objADODBDBEngine, new object[] { strMDA });
							}

						}


						if (Strings.UCase(strDBOldPasswort) != "") {
							
							if (Strings.UCase(strDBNewPasswort) != "") {
								
								object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBNewPasswort, null, ";pwd=" + strDBOldPasswort};
								objADODBDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objADODBDBEngine, objParameter);

							} else {
								
								object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBOldPasswort, null, ";pwd=" + strDBOldPasswort};
								objADODBDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objADODBDBEngine, objParameter);

							}

						} else if (Strings.UCase(strDBNewPasswort) != "") {
							
							object[] objParameter = new object[] { strPath, pathTmp, ";pwd=" + strDBNewPasswort, null, null};
							objADODBDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objADODBDBEngine, objParameter);

						} else {
							
							object[] objParameter = new object[] { strPath, pathTmp};
							objADODBDBEngine.GetType().InvokeMember("CompactDatabase", BindingFlags.InvokeMethod, null, objADODBDBEngine, objParameter);

						}

						System.Runtime.InteropServices.Marshal.ReleaseComObject(objADODBDBEngine);

						objADODBDBEngine = null;

						break;
					case DatabaseProvider.ADODB2000:
						
						if (Strings.UCase(strDBOldPasswort) != "") {
							
							if (Strings.UCase(strDBNewPasswort) != "") {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							} else {
								dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBOldPasswort, Missing.Value, ";pwd=" + strDBOldPasswort);
							}

						} else if (Strings.UCase(strDBNewPasswort) != "") {
							dbEngine.CompactDatabase(strPath, pathTmp, ";pwd=" + strDBNewPasswort, Missing.Value, Missing.Value);
						} else {
							dbEngine.CompactDatabase(strPath, pathTmp, Missing.Value, Missing.Value, Missing.Value);
						}


						break;

				}
				
				dbEngine = null;

				// Only when compacting produced the temporary file is the original deleted,
				// replaced by a copy of the temporary file, and the temporary file removed. If no
				// file was produced, the original stays untouched and the result is false.
				if (System.IO.File.Exists(pathTmp)) {

					if (System.IO.File.Exists(strPath))
						System.IO.File.Delete(strPath);

					System.IO.File.Copy(pathTmp, strPath);
					System.IO.File.Delete(pathTmp);

					bReturn = true;
					
				}
				
				
				return bReturn;
				
				
			} catch (Exception ex) {
				
				// The message names the file. When bMessageBox is false, a failure just returns
				// false without any report.
				if (bMessageBox)
					ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex.Message.ToString() + "\r\nDatei: " + strPath, "NORTHWIND");
					
				dbEngine = null;
				
			}
			
			return false;
			
		}
		
		
		// ***
		// *** Datenbank öffnen
		// ***
		public static bool OpenDBShared(DatabaseProvider Provider, ref Object cnnDB, ref string strError, string strServer, string strDBPath, string strUser, string strPWD, string strSystemMDA, string strDBPasswort = "")
		{
			
			// Closes any connection already held in cnnDB, then builds and opens a new one for the
			// given provider. It returns true only when Open succeeded. For the OleDb, SQL Server
			// and SQLite cases an Open failure is caught locally and its message is placed in
			// strError. For the two ADODB cases it reaches the outer catch, which also fills
			// strError.
			try {

				bool bReturn = false;

				// Close is called late-bound so any connection type works, and a failure to close
				// is ignored because the reference is dropped anyway.
				if (cnnDB != null) {
					
					try {
						NewLateBinding.LateCall(cnnDB, null, "Close", new object[] { }, null, null, null, true);
					} catch (Exception ex) {
						
					}

					cnnDB = null;
					
				}

				// *** ADODB.CONNECTION
				switch (Provider) {

					case DatabaseProvider.ADODB2000:

						// ADODB2000 configures a COM connection step by step: provider, share
						// mode, system database, optional database password, then Open with path,
						// user and password.
						cnnDB = new ADODB.ConnectionClass();

						if (cnnDB != null) {
							
							// The provider is chosen by process bitness before any Properties
							// entry is touched. The Jet-specific entries set next are looked up by
							// name in the connection's Properties collection, which depends on the
							// provider.
							if (Environment.Is64BitProcess) {
								NewLateBinding.LateSet(cnnDB, null, "Provider", new object[] {
								    cProviderAccess2010Prov
							    }, null, null);
							} else {
								NewLateBinding.LateSet(cnnDB, null, "Provider", new object[] {
								    cProviderAccess2000
							    }, null, null);
							}

							// adModeShareDenyNone opens the file without denying other users read
							// or write access.
							NewLateBinding.LateSet(cnnDB, null, "Mode", new object[] {
							    ADODB.ConnectModeEnum.adModeShareDenyNone
						    }, null, null);
						    
						    // *** Systemdatenbank
						    NewLateBinding.LateSetComplex(NewLateBinding.LateGet(cnnDB, null, "Properties", new object[] {
						        cEigenschaftMDA
					        }, null, null, null), null, "Value", new object[] {
						        strSystemMDA
					        }, null, null, false, true);

							// *** Datenbankkennwort
							if (Strings.UCase(strDBPasswort) != "")
								NewLateBinding.LateSetComplex(NewLateBinding.LateGet(cnnDB, null, "Properties", new object[] {
								    cEigenschaftDBPW
							    }, null, null, null), null, "Value", new object[] {
								    strDBPasswort
							    }, null, null, false, true);
						   
							// Open receives path, user and password by position. The copy-back
							// flags write any changed argument back only into the local parameters
							// of this method.
							object[] strARef = new object[] { strDBPath, strUser, strPWD };
							bool[] strARefFlags = new bool[] { true, true, true };
						    object olCO = cnnDB;

							NewLateBinding.LateCall(olCO, null, "Open", strARef, null, null, strARefFlags, true);
							
							if (strARefFlags[0])
								strDBPath = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(string));
							if (strARefFlags[1])
								strUser = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[1]), typeof(string));
							if (strARefFlags[2])
								strPWD = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[2]), typeof(string));
							
							bReturn = true;

						}

						break;
					case DatabaseProvider.ADODB2010:
						
						// ADODB2010 puts everything into one connection string built from the ACE
						// template instead of setting properties one by one.
						cnnDB = new ADODB.ConnectionClass();

						object olAC = cnnDB;
						
						if (olAC != null) {
							
							// The database password goes into $PASS$; strPWD is passed separately
							// to Open.
							NewLateBinding.LateSet(cnnDB, null, "ConnectionString", new object[] { cProviderAccess2010.Replace("$DB$", strDBPath).Replace("$MDA$", strSystemMDA).Replace("$PASS$", strDBPasswort) }, null, null);
							
							// Missing.Value in the first slot makes ADO use the ConnectionString
							// just set. User and password follow as the second and third
							// arguments.
							object[] strARefVal = new object[] { Missing.Value, strUser, strPWD};
							object[] strARef = strARefVal;
							bool[] strARefFlags = new bool[] { false, true, true};

							object olACO = cnnDB;
							NewLateBinding.LateCall(olACO, null, "Open", strARefVal, null, null, strARefFlags, true);
							
							if (strARefFlags[1])
								strUser = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[1]), typeof(string));
							if (strARefFlags[2])
								strPWD = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[2]), typeof(string));
							
							bReturn = true;

						}

						break;
					case DatabaseProvider.MSSQLServer:
						
						cnnDB = new System.Data.SqlClient.SqlConnection();
						
						if (cnnDB != null) {
							
							try {
								
								// The database-password argument doubles as a parameter string
								// here. When glGetParameter reads "Y" for the key SSPI, integrated
								// Windows security is used and user and password are ignored;
								// otherwise both go into the connection string.
								if (MAllgemein.dwString.glGetParameter(strDBPasswort, "SSPI", ":=", ";") == "Y") {
									NewLateBinding.LateSet(cnnDB, null, "ConnectionString", new object[] { cProviderMSSQLServerSSPI.Replace("$SERVER$", strServer).Replace("$DB$", strDBPath) }, null, null);

								} else {
									NewLateBinding.LateSet(cnnDB, null, "ConnectionString", new object[] { cProviderMSSQLServer.Replace("$SERVER$", strServer).Replace("$DB$", strDBPath).Replace("$USER$", strUser).Replace("$PASS$", strPWD) }, null, null);

								}

								NewLateBinding.LateCall(cnnDB, null, "Open", new object[] { }, null, null, null, true);

								bReturn = true;
								
							} catch (Exception ex) {
								
								strError = ex.Message.ToString();
								
							}

						}
						
						break;
					case DatabaseProvider.OLENET2000:
						
						// OLENET2000 always uses the Jet 4.0 template, filling user, password,
						// workgroup file and database password.
						cnnDB = new OleDbConnection(cProviderOLENET2000.Replace("$DB$", strDBPath).Replace("$MDA$", strSystemMDA).Replace("$USER$", strUser).Replace("$PASS$", strPWD).Replace("$DBPASS$", strDBPasswort));

						if (cnnDB != null) {
							
							try {
								
								NewLateBinding.LateCall(cnnDB, null, "Open", new object[] { }, null, null, null, true);
								bReturn = true;
								
							} catch (Exception ex) {
								
								strError = ex.Message.ToString();
								
							}

						}

						
						break;
					case DatabaseProvider.OLENET2010:
						
                        // OLENET2010 uses the ACE template in a 64-bit process and the Jet 4.0
                        // template in a 32-bit one.
                        if (System.Environment.Is64BitProcess)
							cnnDB = new System.Data.OleDb.OleDbConnection(cProviderOLENET2010.Replace("$DB$", strDBPath).Replace("$MDA$", strSystemMDA).Replace("$USER$", strUser).Replace("$PASS$", strPWD).Replace("$DBPASS$", strDBPasswort));
					    else
                            cnnDB = new System.Data.OleDb.OleDbConnection(cProviderOLENET2000.Replace("$DB$", strDBPath).Replace("$MDA$", strSystemMDA).Replace("$USER$", strUser).Replace("$PASS$", strPWD).Replace("$DBPASS$", strDBPasswort));

						if (cnnDB != null) {
							
							try {
								NewLateBinding.LateCall(cnnDB, null, "Open", new object[] { }, null, null, null, true);
								bReturn = true;
								
							} catch (Exception ex) {
								
								strError = ex.Message.ToString();
								
							}

						}

						break;
					case DatabaseProvider.OLENET2010Only:
						
						// OLENET2010Only uses the ACE template whatever the process bitness.
						cnnDB = new System.Data.OleDb.OleDbConnection(cProviderOLENET2010.Replace("$DB$", strDBPath).Replace("$MDA$", strSystemMDA).Replace("$USER$", strUser).Replace("$PASS$", strPWD).Replace("$DBPASS$", strDBPasswort));

						if (cnnDB != null) {
							
							try {
								NewLateBinding.LateCall(cnnDB, null, "Open", new object[] { }, null, null, null, true);
								bReturn = true;
								
							} catch (Exception ex) {
								
								strError = ex.Message.ToString();
								
							}

						}

						break;
						
					case DatabaseProvider.SQLITE:

						// An empty database password selects the plain SQLite template, any other
						// value the one with Password.
						if (Strings.UCase(strDBPasswort) == "")
							cnnDB = new System.Data.SQLite.SQLiteConnection(cProviderSQLite3.Replace("$DB$", strDBPath));
						else
							cnnDB = new System.Data.SQLite.SQLiteConnection(cProviderSQLite3Password.Replace("$DB$", strDBPath).Replace("$PASS$", strDBPasswort));
						if (cnnDB != null) {
							try {
								NewLateBinding.LateCall(cnnDB, null, "Open", new object[] { }, null, null, null, true);
								bReturn = true;
							} catch (Exception ex) {
								strError = ex.Message.ToString();
							}
						}
						break;
				}
				
				// cnnDB is null here only when no case matched the provider, which gives false. In
				// the OleDb, SQL Server and SQLite cases a failed Open leaves the unopened
				// connection object in cnnDB while returning false.
				if (cnnDB != null)
					return bReturn;
					
				return false;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				strError = ex.Message.ToString();
				
			}
			
			return false;

		}
		
		// ***
		// *** Datenbankrecordset öffnen
		// ***
		public static bool OpenRecordset(DatabaseProvider Provider, object cnnDB, ref object rsDB, ref object rsReader, string strSQL, ref string strError)
		{
			
			// Releases the previous rsDB and rsReader, then runs strSQL on the connection in the
			// form the provider needs. For ADODB it opens a keyset recordset in rsDB and leaves
			// rsReader null. For the other cases rsDB becomes a command and rsReader the data
			// reader from ExecuteReader. A null connection or empty SQL throws
			// ArgumentNullException, which the catch turns into false with strError set.
			try {
				
				bool bReturn = false;

				if (cnnDB == null)
					throw new System.ArgumentNullException("DB");

				if (Strings.UCase(strSQL) == "")
					throw new System.ArgumentNullException("SQL");
				
				// An OleDbCommand is simply dropped. Any other object gets a late-bound Close, and
				// errors from that call are ignored.
				if (rsDB != null) {
					
					if (!(rsDB is OleDbCommand)) {

						try {
							NewLateBinding.LateCall(rsDB, null, "Close", new object[] { }, null, null, null, true);
						} catch (Exception ex) {
						}

					}
					
					rsDB = null;
				
				}

				// The old reader is closed before a new command runs, because an open reader can
				// block further commands on the same connection.
				if (rsReader != null) {
					
					try {
						NewLateBinding.LateCall(rsReader, null, "Close", new object[] { }, null, null, null, true);
					} catch (Exception ex) {
					}
					
					rsReader = null;
				
				}
				
				// *** OLEDB Connection
				switch (Provider) {

					// The caller's connection becomes ActiveConnection before the cursor settings
					// and Open.
					case DatabaseProvider.ADODB2000:
						
						rsDB = new ADODB.RecordsetClass();
						NewLateBinding.LateSet(rsDB, null, "ActiveConnection", new object[] { cnnDB }, null, null);
						// A keyset cursor with optimistic locking gives a recordset that can
						// scroll both ways and be edited, as FindValue needs for MoveFirst,
						// MoveNext and Bookmark.
						NewLateBinding.LateSet(rsDB, null, "CursorType", new object[] { ADODB.CursorTypeEnum.adOpenKeyset }, null, null);
						NewLateBinding.LateSet(rsDB, null, "LockType", new object[] { ADODB.LockTypeEnum.adLockOptimistic }, null, null);

						object olB_O = rsDB;
						// adCmdUnknown lets ADO work out whether strSQL is a table name or a
						// statement. Only the source argument is marked for copy-back.
						NewLateBinding.LateCall(olB_O, null, "Open", new object[] { strSQL, Missing.Value, Missing.Value, Missing.Value, ADODB.CommandTypeEnum.adCmdUnknown}, null, null, new bool[] { true, false, false, false, false}, true);

						bReturn = true;

						break;
					case DatabaseProvider.ADODB2010:
						rsDB = new ADODB.RecordsetClass();
						NewLateBinding.LateSet(rsDB, null, "ActiveConnection", new object[] { cnnDB }, null, null);
						NewLateBinding.LateSet(rsDB, null, "CursorType", new object[] { ADODB.CursorTypeEnum.adOpenKeyset }, null, null);
						NewLateBinding.LateSet(rsDB, null, "LockType", new object[] { ADODB.LockTypeEnum.adLockOptimistic }, null, null);

						object olB_T = rsDB;
						NewLateBinding.LateCall(olB_T, null, "Open", new object[] { strSQL, Missing.Value, Missing.Value, Missing.Value, ADODB.CommandTypeEnum.adCmdUnknown}, null, null, new bool[] { true, false, false, false, false}, true);
							
						bReturn = true;

						break;
					case DatabaseProvider.MSSQLServer:
						// For SQL Server the command comes from the connection's own
						// CreateCommand, so it is already bound to it.
						rsDB = NewLateBinding.LateGet(cnnDB, null, "CreateCommand", new object[] { }, null, null, null);
						NewLateBinding.LateSet(rsDB, null, "CommandText", new object[] {
						    strSQL
					    }, null, null);
						
						if (rsDB != null)
							rsReader = NewLateBinding.LateGet(rsDB, null, "ExecuteReader", new object[] { }, null, null, null);
							
						bReturn = true;

						break;
					// Both OleDb providers share this case and cast the connection to
					// OleDbConnection. Providers without a case, such as OLENET2010Only, leave
					// rsDB null, so the method returns false.
					case DatabaseProvider.OLENET2000:
					case DatabaseProvider.OLENET2010:
						rsDB = new OleDbCommand(strSQL, (OleDbConnection) cnnDB);

						if (rsDB != null)
							rsReader = NewLateBinding.LateGet(rsDB, null, "ExecuteReader", new object[] { }, null, null, null);

						bReturn = true;
						break;
					// SQLite needs the connection to be a SQLiteConnection; any other type makes
					// the cast throw into the catch.
					case DatabaseProvider.SQLITE:
						rsDB = new System.Data.SQLite.SQLiteCommand(strSQL, (System.Data.SQLite.SQLiteConnection) cnnDB);

						if (rsDB != null)
							rsReader = NewLateBinding.LateGet(rsDB, null, "ExecuteReader", new object[] { }, null, null, null);

						bReturn = true;
						
						break;
				}
				
				
				// rsDB is null only when no case matched.
				if (rsDB != null)
					return bReturn;
					
				return false;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				strError = ex.Message.ToString();
				
			}
			
			return false;


		}

		// ***
		// *** Datentabelle öffnen
		// ***
		public static bool OpenDataTable(DatabaseProvider Provider, object cnnDB, ref DataTable dt, string strSQL, ref string strError)
		{

			// Disposes any table the caller passed in, then fills a new DataTable through the
			// provider's data adapter. The ADODB providers have no case, so they get an empty
			// table and false. A null connection or empty SQL is turned into false with strError
			// set.
			try {
				
				bool bReturn = false;
				object objCommand = null;
				object objAdapter = null;

				if (cnnDB == null)
					throw new System.ArgumentNullException("DB");

				if (Strings.UCase(strSQL) == "")
					throw new System.ArgumentNullException("SQL");
				
				// The caller's old table is disposed, so it must not be used after this call.
				if (dt != null) {

					dt.Dispose();
					dt = null;

				}

				dt = new DataTable();
				
				// Each case follows the same steps: command, adapter, late-bound Fill on dt, then
				// copy-back of the argument.
				switch (Provider) {
					
					case DatabaseProvider.MSSQLServer:
						objCommand = NewLateBinding.LateGet(cnnDB, null, "CreateCommand", new object[] { }, null, null, null);
						NewLateBinding.LateSet(objCommand, null, "CommandText", new object[] { strSQL }, null, null);
						
						if (objCommand != null)
							objAdapter = new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand) objCommand);
							
						if (objAdapter != null) {
							
							object olDA = objAdapter;
							object[] strOldValue = new object[] {dt};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							// Fill is called late-bound with a copy-back flag. The value written
							// back is the same DataTable that was passed in, now holding the rows.
							NewLateBinding.LateCall(olDA, null, "Fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								dt = (DataTable) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(DataTable));

						}

						objAdapter = null;

						bReturn = true;
						
						break;
					case DatabaseProvider.OLENET2000:
					case DatabaseProvider.OLENET2010:
						objCommand = new OleDbCommand(strSQL, (OleDbConnection) cnnDB);

						if (objCommand != null)
							objAdapter = new OleDbDataAdapter((OleDbCommand) objCommand);

						if (objAdapter != null) {
							
							object olDA = objAdapter;
							object[] strOldValue = new object[] {dt};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							// The lowercase "fill" still finds Fill, because Visual Basic late
							// binding matches member names without regard to case.
							NewLateBinding.LateCall(olDA, null, "fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								dt = (DataTable) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(DataTable));

						}

						objAdapter = null;

						bReturn = true;
						break;
					case DatabaseProvider.SQLITE:
						objCommand = new System.Data.SQLite.SQLiteCommand(strSQL, (System.Data.SQLite.SQLiteConnection) cnnDB);

						if (objCommand != null)
							objAdapter = new System.Data.SQLite.SQLiteDataAdapter((System.Data.SQLite.SQLiteCommand) objCommand);

						if (objAdapter != null) {

							object olDA = objAdapter;
							object[] strOldValue = new object[] {dt};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							NewLateBinding.LateCall(olDA, null, "fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								dt = (DataTable) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(DataTable));
								
						}
						
						objAdapter = null;
						bReturn = true;
						break;
				}
				
				
				// dt is never null at this point, so the return value is bReturn, which is false
				// for unhandled providers.
				if (dt != null)
					return bReturn;
					
				return false;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				strError = ex.Message.ToString();
				
			}
			
			return false;
			
		}
		
		// ***
		// *** Dataset öffnen
		// ***
		public static bool OpenDataset(DatabaseProvider Provider, object cnnDB, ref System.Data.DataSet ds, string strSQL, ref string strError)
		{

			// Same pattern as OpenDataTable but filling a DataSet. The adapter puts the result
			// into a table it creates itself, which later helpers reach as Tables[0].
			try {
				
				bool bReturn = false;
				object objCommand = null;
				object objAdapter = null;

				if (cnnDB == null)
					throw new System.ArgumentNullException("DB");

				if (Strings.UCase(strSQL) == "")
					throw new System.ArgumentNullException("SQL");
				
				if (ds != null) {

					ds.Dispose();
					ds = null;

				}

				ds = new System.Data.DataSet();
				
				// As in OpenDataTable, ADODB and any unlisted provider leave an empty DataSet and
				// return false.
				switch (Provider) {
					
					case DatabaseProvider.MSSQLServer:
						objCommand = NewLateBinding.LateGet(cnnDB, null, "CreateCommand", new object[] { }, null, null, null);
						NewLateBinding.LateSet(objCommand, null, "CommandText", new object[] { strSQL }, null, null);
						
						if (objCommand != null)
							objAdapter = new System.Data.SqlClient.SqlDataAdapter((System.Data.SqlClient.SqlCommand) objCommand);
							
						if (objAdapter != null) {
							
							object olDA = objAdapter;
							object[] strOldValue = new object[] {ds};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							// The copy-back hands the filled DataSet back through ds.
							NewLateBinding.LateCall(olDA, null, "Fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								ds = (System.Data.DataSet) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(System.Data.DataSet));

						}

						objAdapter = null;

						bReturn = true;
						
						break;
					case DatabaseProvider.OLENET2000:
					case DatabaseProvider.OLENET2010:
						objCommand = new OleDbCommand(strSQL, (OleDbConnection) cnnDB);

						if (objCommand != null)
							objAdapter = new OleDbDataAdapter((OleDbCommand) objCommand);

						if (objAdapter != null) {
							
							object olDA = objAdapter;
							object[] strOldValue = new object[] {ds};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							NewLateBinding.LateCall(olDA, null, "fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								ds = (System.Data.DataSet) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(System.Data.DataSet));

						}

						objAdapter = null;

						bReturn = true;
						break;
					case DatabaseProvider.SQLITE:
						objCommand = new System.Data.SQLite.SQLiteCommand(strSQL, (System.Data.SQLite.SQLiteConnection) cnnDB);

						if (objCommand != null)
							objAdapter = new System.Data.SQLite.SQLiteDataAdapter((System.Data.SQLite.SQLiteCommand) objCommand);

						if (objAdapter != null) {

							object olDA = objAdapter;
							object[] strOldValue = new object[] {ds};
							object[] strARef = strOldValue;
							bool[] strARefFlags = new bool[] {true};
							
							NewLateBinding.LateCall(olDA, null, "fill", strOldValue, null, null, strARefFlags, true);

							if (strARefFlags[0])
								ds = (System.Data.DataSet) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strARef[0]), typeof(System.Data.DataSet));
								
						}
						
						objAdapter = null;
						bReturn = true;
						break;
				}
				
				
				if (ds != null)
					return bReturn;
					
				return false;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");

				strError = ex.Message.ToString();

			}
			
			return false;
			

		}
		
		/// <summary>
		/// Scans the first table of ds from the top for the first row whose Field, converted to
		/// text, equals Value with a case-sensitive comparison. On a hit Index gets the row number
		/// and the result is true. Otherwise Index is left unchanged and the result is false. A
		/// DBNull field converts to "", so Value "" matches empty fields. An unknown column throws
		/// and is reported in a message box.
		/// </summary>
		public static bool FindDataSet(DataSet ds, string Field, string Value, ref long Index)
		{
			
			try {
				
				bool strReturn = false;
				
				if (ds != null)
					if (ds.Tables[0].Rows.Count > 0) {
						
						int objCount = ds.Tables[0].Rows.Count - 1;
						for (int i = 0; i <= objCount; i++) {

							// CompareString with textCompare false compares exactly, so "abc" does
							// not match "ABC".
							if (Operators.CompareString(ds.Tables[0].Rows[i][Field].ToString(), Value, false) == 0) {
								
								Index = i;
								strReturn = true;
								
								break;

							}

						}
						
						
					}
					
					
				return strReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
			
		}

		
		/// <summary>
		/// Continues a search after StartIndex using the same comparison as FindDataSet, so feeding
		/// each found Index back in walks through all matches. Example: with 5 rows and StartIndex
		/// 2, only rows 3 and 4 are checked. With StartIndex 4 the guard 5 &lt; 5 fails and the
		/// result is false at once. StartIndex -1 searches from row 0.
		/// </summary>
		public static bool FindNextDataSet(System.Data.DataSet ds, string Field, string Value, long StartIndex, ref long Index)
		{
			
			try {
				
				bool strReturn = false;

				if (ds != null)
					if (ds.Tables[0].Rows.Count > 0)
						if (StartIndex + 1L < ds.Tables[0].Rows.Count) {
							
							// Index is written only on a hit, so after a miss the caller still
							// holds the previous position.
							int objCount = (int)(ds.Tables[0].Rows.Count - 1L);
							long objStart = StartIndex + 1L;
							for (int i = (int)objStart; i <= objCount; i++) {

								if (Operators.CompareString(ds.Tables[0].Rows[i][Field].ToString(), Value, false) == 0) {
									
									Index = i;
									strReturn = true;
									
									break;

								}

							}

						}
						
						
					return strReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
			
		}


		
		
		/// <summary>
		/// Builds "UPDATE table SET [a]=?,[b]=?" with one positional ? for each field, the
		/// placeholder style OleDb commands use. No WHERE clause is produced. With bFull the fields
		/// are all columns of the first table; otherwise they come from ListOfField. In both cases
		/// names in ListOfAusnahmen are dropped, compared in upper case. Example: columns ID, Name,
		/// Ort with exclusion "id" give "UPDATE T SET [Name]=?,[Ort]=?". A null ds gives "".
		/// </summary>
		public static string CreateSQLUpdate(DataSet ds, string strTable, bool bFull, List<string> ListOfAusnahmen = null, List<string> ListOfField = null)
		{
			
			try {
				
				string strFelder = "";
				string strReturn = "";
				bool bAdd = false;
				
				if (ds != null) {
					
					string strSQL = "UPDATE " + strTable + " SET ";
					
					strFelder = "";

					// Column names are wrapped in brackets, so names with spaces or reserved words
					// stay valid SQL.
					if (bFull) {

						int objCount = ds.Tables[0].Columns.Count - 1;
						for (int i = 0; i <= objCount; i++) {

							if (ListOfAusnahmen != null) {
								
								bAdd = true;
								int objCountSub = (int)(ListOfAusnahmen.Count - 1L);
								for (int j = 0; j <= objCountSub; j++)
									if (Strings.UCase(ListOfAusnahmen[j]) == Strings.UCase(ds.Tables[0].Columns[i].ColumnName)) {
										
										bAdd = false;
										break;

									}

							} else {
								bAdd = true;
							}
							
							// A comma is put before every field except the first, tracked by
							// whether strFelder is still empty.
							if (bAdd)
								if (Strings.UCase(strFelder) != "")
									strFelder = strFelder + ",[" + ds.Tables[0].Columns[i].ColumnName + "]=?";
								else {
									strFelder = strFelder + "[" + ds.Tables[0].Columns[i].ColumnName + "]=?";
								}

						}
						
						
					} else {
						
						// When bFull is false and ListOfField is null, the result is just "UPDATE
						// table SET " with no fields.
						if (ListOfField != null) {
							
							int objCount = (int)(ListOfField.Count - 1L);
							for (int i = 0; i <= objCount; i++) {

								if (ListOfAusnahmen != null) {
									
									bAdd = true;
									int objCountSub = (int)(ListOfAusnahmen.Count - 1L);
									for (int j = 0; j <= objCountSub; j++)
										if (Strings.UCase(ListOfAusnahmen[j]) == Strings.UCase(ListOfField[i])) {
											
											bAdd = false;
											break;

										}

								} else {
									bAdd = true;
								}
								
								if (bAdd)
									if (Strings.UCase(strFelder) != "")
										strFelder = strFelder + ",[" + ListOfField[i] + "]=?";
									else {
										strFelder = strFelder + "[" + ListOfField[i] + "]=?";
									}

							}
							
							
						}
						
					}
					
					// The ? markers follow the field order, so parameters must be added in that
					// same order.
					strSQL += strFelder;
					
					strReturn = strSQL;
					
				}
				
				
				return strReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return "";
			
			
		}


		/// <summary>
		/// Finds the largest value of strFieldID in the first table and returns one more in MaxID.
		/// Any value that cannot become a long, including DBNull, text and a missing column, counts
		/// as 0, and values not above 0 never raise the maximum. Example: IDs 3, DBNull and 7 give
		/// MaxID 8. A null or empty DataSet gives 1.
		/// </summary>
		public static bool GetMaxIDFromDataset(DataSet ds, string strFieldID, ref long MaxID)
		{
			
			try {


				long lMaxID = 0L;
				long lCurrentID = 0L;

				if (ds != null) {
					
					int objCount = ds.Tables[0].Rows.Count - 1;
					for (int i = 0; i <= objCount; i++) {
						
						// The per-row try catches conversion and column-lookup errors, so one bad
						// row cannot stop the scan.
						try {
							
							lCurrentID = System.Convert.ToInt64(ds.Tables[0].Rows[i][strFieldID]);
							
						} catch (Exception ex) {
							
							lCurrentID = 0L;
							
						}
						
						if (lCurrentID > lMaxID)
							lMaxID = lCurrentID;
							
					}
					

				}

				
				// The next free ID is taken as max + 1, so gaps below the maximum are never
				// reused.
				MaxID = lMaxID + 1L;
				
				
				return true;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
						
			
		}



		/// <summary>
		/// Builds "INSERT INTO table ([a],[b]) VALUES (?,?)" with one ? for each field. It chooses
		/// and filters fields exactly as CreateSQLUpdate does. Example: columns ID, Name, Ort with
		/// exclusion "ID" give "INSERT INTO T ([Name],[Ort]) VALUES (?,?)". A null ds gives "".
		/// </summary>
		public static string CreateSQLInsert(DataSet ds, string strTable, bool bFull, List<string> ListOfAusnahmen = null, List<string> ListOfField = null)

		{
			
			try {
                
				string strFelder = "";
				string strWerte = "";
				string strReturn = "";
				bool bAdd = false;
				
				if (ds != null) {
					
					string strSQL = "INSERT INTO " + strTable + " (";
					
					strFelder = "";
					strWerte = "";

					// strFelder and strWerte grow together, so the column list and the placeholder
					// list always have the same number of entries.
					if (bFull) {
						
						int objCount = ds.Tables[0].Columns.Count - 1;
						for (int i = 0; i <= objCount; i++) {

							if (ListOfAusnahmen != null) {
								
								bAdd = true;
								int objCountSub = (int)(ListOfAusnahmen.Count - 1L);

								for (int j = 0; j <= objCountSub; j++)
									if (Strings.UCase(ListOfAusnahmen[j]) == Strings.UCase(ds.Tables[0].Columns[i].ColumnName)) {
										
										bAdd = false;
										break;

									}
								
								
							} else {
								bAdd = true;
							}
							
							// Whether a comma is needed is decided by strFelder, and the same
							// decision applies to strWerte.
							if (bAdd)
								if (Strings.UCase(strFelder) != "") {
									strFelder = strFelder + ",[" + ds.Tables[0].Columns[i].ColumnName + "]";
									strWerte += ",?";
								} else {
									strFelder = strFelder + "[" + ds.Tables[0].Columns[i].ColumnName + "]";
									strWerte += "?";
								}

						}
						
						
					} else {
						
						if (ListOfField != null) {
							
							int objCount = (int)(ListOfField.Count - 1L);
							for (int i = 0; i <= objCount; i++) {

								if (ListOfAusnahmen != null) {
									
									bAdd = true;
									int objCountSub = (int)(ListOfAusnahmen.Count - 1L);
									for (int j = 0; j <= objCountSub; j++)
										if (Strings.UCase(ListOfAusnahmen[j]) == Strings.UCase(ListOfField[i])) {
											
											bAdd = false;
											break;

										}

								} else {
									bAdd = true;
								}
								
								if (bAdd)
									if (Strings.UCase(strFelder) != "") {
										strFelder = strFelder + ",[" + ListOfField[i] + "]";
										strWerte += ",?";
									} else {
										strFelder = strFelder + "[" + ListOfField[i] + "]";
										strWerte += "?";
									}

							}
							
							
						}
						
					}
					
					// When no field survives the filter, the text ends up as "INSERT INTO table ()
					// VALUES ()".
					strSQL = strSQL + strFelder + ") VALUES (" + strWerte + ")";
					
					strReturn = strSQL;
					
				}

				
				
				return strReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return "";
			
			
		}



		/// <summary>
		/// Reads one field of the current record into DestObject and returns true only when a
		/// non-null value was written. The ADODB cases read from a Recordset by name and check EOF
		/// first. The reader cases read from a data reader by name or by ordinal. An empty field
		/// name or null rs throws into the catch, which shows a message box and returns false.
		/// </summary>
		public static bool GetFieldValue(Constants.DatabaseProvider Provider, object rs, string strField, ref object DestObject, bool bDefaultValue = true)
		{
			
			try {
				
				bool strReturn = false;
				

				if (rs == null)
					throw new System.ArgumentNullException("rs");

				if (Strings.UCase(strField) == "")
					throw new System.ArgumentNullException("Field");
				
				
				// *** OLEDB Connection
				switch (Provider) {
					
					// ADODB2000 and ADODB2010 do the same steps: look up the field, check that the
					// recordset is not at EOF, test the value for DBNull, then fetch the field
					// again and copy its value. A DBNull value or EOF leaves DestObject unchanged.
					case DatabaseProvider.ADODB2000:

						object[] strFieldArg = new object[] {
						    strField
					    };
						bool[] strFieldRefFlags = new bool[] {
						    true
					    };
						object strFieldRef = NewLateBinding.LateGet(rs, null, "fields", strFieldArg, null, null, strFieldRefFlags);

						// Each late-bound Fields lookup uses a copy-back flag, so strField is
						// rewritten with the same name each time before the next lookup.
						if (strFieldRefFlags[0])
							strField = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strFieldArg[0]), typeof(string));

						if (strFieldRef != null)
							if (Conversions.ToBoolean(Operators.NotObject(NewLateBinding.LateGet(rs, null, "eof", new object[] { }, null, null, null))))
							{

								// The field is looked up again after the EOF check, so the value
								// is read from the current record.
								object[] strFieldArgO = new object[] { strField};
								bool[] strFieldRefFlagsO = new bool[] { true};
								
								strFieldRef = NewLateBinding.LateGet(rs, null, "fields", strFieldArgO, null, null, strFieldRefFlagsO);
								if (strFieldRefFlagsO[0])
									strField = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strFieldArgO[0]), typeof(string));

								// DBNull is filtered out here so DestObject never receives it and
								// the result stays false.
								if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(strFieldRef, null, "value", new object[] { }, null, null, null)))) {
									
                                    object[] strFieldArg2 = new object[] { strField};
                                    bool[] strFieldRefFlags2 = new bool[] { true};

                                    object strFieldRef2 = NewLateBinding.LateGet(rs, null, "fields", strFieldArg2, null, null, strFieldRefFlags2);

                                    if (strFieldRefFlags2[0])
                                        strField = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(strFieldArg2[0]), typeof(string));

									DestObject = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(strFieldRef2, null, "value", new object[] { }, null, null, null));

                                    strReturn = true;

								}

							}

						break;
					case DatabaseProvider.ADODB2010:

						object[] fieldArg = new object[] { strField};
						bool[] fieldRefFlags = new bool[] { true};
						object  fieldRef = NewLateBinding.LateGet(rs, null, "fields", fieldArg, null, null, fieldRefFlags);
						if (fieldRefFlags[0])
							strField = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(fieldArg[0]), typeof(string));

						if (fieldRef != null)
							if (Conversions.ToBoolean(Operators.NotObject(NewLateBinding.LateGet(rs, null, "eof", new object[] { }, null, null, null)))) {

								object[] fieldArgO = new object[] { strField};
								bool[] fieldRefFlagsO = new bool[] { true};
								
								fieldRef = NewLateBinding.LateGet(rs, null, "fields", fieldArgO, null, null, fieldRefFlagsO);
								if (fieldRefFlagsO[0])
									strField = (string) Conversions.ChangeType(RuntimeHelpers.GetObjectValue(fieldArgO[0]), typeof(string));

								if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(fieldRef, null, "value", new object[] { }, null, null, null)))) {
									
									object[] fieldArg2 = new object[] { strField};
									bool[] fieldRefFlags2 = new bool[] { true};

									object fieldRef2 = NewLateBinding.LateGet(rs, null, "fields", fieldArg2, null, null, fieldRefFlags2);

									if (fieldRefFlags2[0])
										strField = (string)Conversions.ChangeType(RuntimeHelpers.GetObjectValue(fieldArg2[0]), typeof(string));

									DestObject = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(fieldRef2, null, "value", new object[] { }, null, null, null));

									strReturn = true;

								}

							}

						break;
					case DatabaseProvider.MSSQLServer:
                    case DatabaseProvider.OLENET2000:
                    case DatabaseProvider.OLENET2010:
                    case DatabaseProvider.SQLITE:
						// For the reader-based providers a numeric strField is taken as a column
						// ordinal, so "2" reads reader[2]. Any other text is taken as a column
						// name. The reader must already be on a row for the indexer to return
						// data.
						if (Versioned.IsNumeric((object) strField)) {
							
							// The ordinal is compared with FieldCount, and HasRows must be true
							// before the value is read.
							if (Operators.ConditionalCompareObjectLessEqual((object) strField, NewLateBinding.LateGet(rs, null, "FieldCount", new object[] { }, null, null, null), false))
								if (Conversions.ToBoolean(NewLateBinding.LateGet(rs, null, "hasrows", new object[] { }, null, null, null)))
									if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(rs, new object[] {
									    System.Convert.ToInt32(strField)
								    }, null)))) {

										DestObject = RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(rs, new object[] {
										    System.Convert.ToInt32(strField)
									    }, null));

										strReturn = true;

									} else {
										// For an ordinal that holds DBNull, bDefaultValue sets
										// DestObject to "" whatever type it had before.
										if (bDefaultValue)
											DestObject = "";
									}

						} else {
							
							// A name lookup that fails, for example an unknown column, is ignored
							// here and the method returns false without a message.
							try {
								
								if (!Information.IsDBNull(RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(rs, new object[] {
								    strField
							    }, null)))) {
									
									DestObject = RuntimeHelpers.GetObjectValue(NewLateBinding.LateIndexGet(rs, new object[] {
									    strField
								    }, null));

									strReturn = true;

								} else {

									// For a named field that holds DBNull, DestObject is set to ""
									// only when it already holds a string, so variables of other
									// types keep their value.
									if (bDefaultValue)
										if (DestObject is string)
											DestObject = "";

								}
								
							} catch (Exception ex) {
								
							}

						}
						break;
				}
				
				
				return strReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;

			
		}
		
		
		// ***
		// *** Find in ADODB VBA Recordset
		// ***
		public static bool FindValue(ref ADODB.Recordset rs, bool bFindFirst, string strSuche)
		{
			
			// Searches an ADODB recordset for the next record that satisfies strSuche, a filter
			// text parsed by GetFilterParameter. On a match the recordset stays on that record and
			// the result is true. When the end is reached without a match, the position saved
			// after the first move is restored and the result is false.
			try {
				
				bool bReturn = false;
				
				Stopwatch stw = new Stopwatch();
				stw.Start();
				
				// The filter is parsed once per call. Each Result field is then overwritten for
				// every record tested.
				System.Collections.Generic.List<Filterbedingung> objFilter = GetFilterParameter(strSuche);

				// A recordset where BOF and EOF are both true is empty, so the search is skipped
				// and the result is false.
				if (rs != null)
					if (!(rs.BOF & rs.EOF)) {
						// bFindFirst restarts at the first record. Otherwise the search starts one
						// record after the current one, so repeated calls step from one match to
						// the next.
						if (bFindFirst)
							rs.MoveFirst();
						else {
							rs.MoveNext();
							
						}
						
						// The bookmark is taken after the first move, so a failed search returns
						// to the first record or to the record after the start, not to where the
						// caller was.
						object bkB4 = rs.Bookmark;
						while (!rs.EOF) {
							
							bool bResult = false;
							
							// Only conditions with a Links value and groups with SubItems are
							// evaluated. Connector items have neither and are read later for their
							// Vergleich.
							int objCount = objFilter.Count - 1;
							for (int i = 0; i <= objCount; i++)
								if (Strings.UCase(objFilter[i].Links) != "" | objFilter[i].SubItems.Count > 0)
									if (objFilter[i].SubItems.Count > 0) {
										
										int objCountSub = objFilter[i].SubItems.Count - 1;
										// A sub-condition supports only "=" and "<>". A right side
										// of NULL, compared in upper case, tests the field for
										// DBNull, and any other right side is compared with the
										// field value using Visual Basic object comparison.
										for (int j = 0; j <= objCountSub; j++)
											if (Strings.UCase(objFilter[i].SubItems[j].Links) != "")
												if (Strings.UCase(objFilter[i].SubItems[j].Vergleich) == "=")
													if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(rs.Fields[objFilter[i].SubItems[j].Links].Value)))
														if (Strings.UCase(objFilter[i].SubItems[j].Rechts) == "NULL")
															objFilter[i].SubItems[j].Result = true;
														else {
															objFilter[i].SubItems[j].Result = false;
														}
													else {
														
														// ConditionalCompareObjectEqual with textCompare
														// false compares exactly, with Visual Basic's type
														// conversion between the field value and the text
														// from the filter.
														if (Operators.ConditionalCompareObjectEqual(rs.Fields[objFilter[i].SubItems[j].Links].Value, objFilter[i].SubItems[j].Rechts, false))
															objFilter[i].SubItems[j].Result = true;
														else {
															objFilter[i].SubItems[j].Result = false;
														}

													}
												else if (Strings.UCase(objFilter[i].SubItems[j].Vergleich) == "<>")
													if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(rs.Fields[objFilter[i].SubItems[j].Links].Value)))
														if (Strings.UCase(objFilter[i].SubItems[j].Rechts) == "NULL")
															objFilter[i].SubItems[j].Result = false;
														else {
															objFilter[i].SubItems[j].Result = true;
														}
													else {
														
														if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(rs.Fields[objFilter[i].SubItems[j].Links].Value, objFilter[i].SubItems[j].Rechts, false))))
															objFilter[i].SubItems[j].Result = true;
														else {
															objFilter[i].SubItems[j].Result = false;
														}

													}
											
											
											// Sub-results are combined strictly from left to right
											// with no precedence. Example: SubItems A, AND, B, OR,
											// C with A true, B false and C true: k=0 gives A and B
											// = false, then k moves to the OR at index 3, which
											// gives false or C = true, so the group is true.
											if (objFilter[i].SubItems.Count >= 3) {
												
												int objCountSubX = objFilter[i].SubItems.Count - 1;
												for (int k = 0; k <= objCountSubX; k++) {
													
													if (k == 0) {
														
														if (Strings.UCase(objFilter[i].SubItems[k + 1].Vergleich) == "AND")
															if (objFilter[i].SubItems[k].Result & objFilter[i].SubItems[k + 2].Result)
																bResult = true;
															else {
																bResult = false;
															}
														else if (Strings.UCase(objFilter[i].SubItems[k + 1].Vergleich) == "OR")
															if (objFilter[i].SubItems[k].Result | objFilter[i].SubItems[k + 2].Result)
																bResult = true;
															else {
																bResult = false;
															}

														// After k += 2 the loop's own k++ lands on the next
														// connector. In the else branch, k++ plus the loop
														// increment steps over the operand just used.
														k += 2;
														
													} else {
														
														if (Strings.UCase(objFilter[i].SubItems[k].Vergleich) == "AND")
															if (bResult & objFilter[i].SubItems[k + 1].Result)
																bResult = true;
															else {
																bResult = false;
															}
														else if (Strings.UCase(objFilter[i].SubItems[k].Vergleich) == "OR")
															if (bResult | objFilter[i].SubItems[k + 1].Result)
																bResult = true;
															else {
																bResult = false;
															}

														k++;
														
													}

												}
												
												objFilter[i].Result = bResult;
												
											} else {
												
												// A group with fewer than three sub-items takes the
												// result of its first sub-item.
												objFilter[i].Result = objFilter[i].SubItems[0].Result;
												
											}

									} else {
										
										if (Strings.UCase(objFilter[i].Vergleich) == "=")
											if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(rs.Fields[objFilter[i].Links].Value)))

												if (Strings.UCase(objFilter[i].Rechts) == "NULL")
													objFilter[i].Result = true;
												else {
													objFilter[i].Result = false;
												}
											else {
												
												if (Operators.ConditionalCompareObjectEqual(rs.Fields[objFilter[i].Links].Value, objFilter[i].Rechts, false))
													objFilter[i].Result = true;
												else {
													objFilter[i].Result = false;
												}

											}
										else if (Strings.UCase(objFilter[i].Vergleich) == "<>")
											if (Information.IsDBNull(RuntimeHelpers.GetObjectValue(rs.Fields[objFilter[i].Links].Value)))
												if (Strings.UCase(objFilter[i].Rechts) == "NULL")
													objFilter[i].Result = false;
												else {
													objFilter[i].Result = true;
												}
											else {
												
												if (Conversions.ToBoolean(Operators.NotObject(Operators.CompareObjectEqual(rs.Fields[objFilter[i].Links].Value, objFilter[i].Rechts, false))))
													objFilter[i].Result = true;
												else {
													objFilter[i].Result = false;
												}

											}
									
									}

							// The top-level list is folded left to right in the same way as a
							// group: the first three items as one triple, then each further
							// connector with the item after it.
							if (objFilter.Count >= 3) {
								
								bResult = false;
								
								int objCountSub = objFilter.Count - 1;
								for (int i = 0; i <= objCountSub; i++) {

									if (i == 0) {
										if (Strings.UCase(objFilter[i + 1].Vergleich) == "AND")
											if (objFilter[i].Result & objFilter[i + 2].Result)
												bResult = true;
											else {
												bResult = false;
											}
										else if (Strings.UCase(objFilter[i + 1].Vergleich) == "OR")
											if (objFilter[i].Result | objFilter[i + 2].Result)
												bResult = true;
											else {
												bResult = false;
											}

										i += 2;

									} else {

										if (Strings.UCase(objFilter[i].Vergleich) == "AND")
											if (bResult & objFilter[i + 1].Result)
												bResult = true;
											else {
												bResult = false;
											}
										else if (Strings.UCase(objFilter[i].Vergleich) == "OR")
											if (bResult | objFilter[i + 1].Result)
												bResult = true;
											else {
												bResult = false;
											}

										i++;

									}

								}
								
								// The method returns at once on a match, so the recordset stays on
								// the matching record and the saved bookmark is not restored.
								if (bResult)
									return true;
								
								
							} else {
								
								// With fewer than three top-level items, only the first item
								// decides the match.
								if (objFilter[0].Result)
									return true;
								
							}
							
							
							rs.MoveNext();
							
						}

						// No record matched, so the position taken before the scan is restored.
						rs.Bookmark = RuntimeHelpers.GetObjectValue(bkB4);

					}
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}

			return false;
			
		}
		
		
		
		
	/// <summary>
	/// Checks whether table strTabelle holds a row whose strFeld equals strID, using the ADODB
	/// connection through the recordset helper on MAllgemein.dwDB. The result is true only when
	/// that query returns at least one record. A null connection or a failed open gives false.
	/// </summary>
	public static bool ExistsID(ADODB.Connection dbAkt, string strTabelle, string strFeld, string strID)

		{
			
			try {
				
				bool bReturn = false;
				
				string strSQL = "";
				ADODB.Recordset rsDaten = null;

				if (dbAkt != null) {
					
					// strID is placed into the statement exactly as given, so a text key must come
					// with its own quotes. Example: table Kunden, field ID and "42" give "SELECT
					// ID FROM Kunden WHERE ID = 42".
					strSQL = "SELECT " + strFeld + " FROM " + strTabelle + " WHERE " + strFeld + " = " + strID;
					
					// The recordset is opened with a keyset cursor and optimistic locking, and it
					// is closed again only when the open succeeded.
					if (MAllgemein.dwDB.OeffneRecordset(ref rsDaten, ref dbAkt, strSQL, ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdUnknown)) {

						if (!rsDaten.EOF)
							bReturn = true;
							
						rsDaten.Close();
						rsDaten = null;

					}

				}

				return bReturn;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
			
		}

		/// <summary>
		/// Runs strSQL with ExecuteNonQuery on an open OleDb connection and returns true when it
		/// finishes without error. A transaction, if given, is attached, but commit and rollback
		/// stay with whoever began it. Execution errors are swallowed and give false with no
		/// report.
		/// </summary>
		public static bool Execute(System.Data.OleDb.OleDbConnection dbAkt, string strSQL, System.Data.OleDb.OleDbTransaction dbTrans)
		{
			try
			{

				System.Data.OleDb.OleDbCommand cmdUpdate = null;
				bool bReturn = false;

				if (dbAkt != null)
				{
					cmdUpdate = new System.Data.OleDb.OleDbCommand(strSQL, dbAkt);

					if (cmdUpdate != null)
					{

						// OleDb requires a command on a connection with a pending local
						// transaction to name that transaction, so it is attached whenever one is
						// given.
						if (dbTrans != null)
							cmdUpdate.Transaction = dbTrans;

						// The command is disposed after both success and failure because the catch
						// here does not leave the method.
						try
						{
							cmdUpdate.ExecuteNonQuery();
							bReturn = true;
						}
						catch (Exception ex)
						{
						}

						cmdUpdate.Dispose();
						cmdUpdate = null;

					}

				}

				return bReturn;
			}
			catch (Exception ex)
			{
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
			}
			return false;
		}

		/// <summary>
		/// Runs strSQL inside its own transaction. The transaction is committed on success and
		/// rolled back if execution throws, so the statement either applies fully or not at all.
		/// Only a failure outside the inner try, such as BeginTransaction on a closed connection,
		/// is reported in a message box.
		/// </summary>
		public static bool ExecuteWithTransaction(System.Data.OleDb.OleDbConnection dbAkt, string strSQL)
		{

			try
			{

				System.Data.OleDb.OleDbTransaction dbTrans = null;
				System.Data.OleDb.OleDbCommand cmdUpdate = null;
				bool bReturn = false;

				if (dbAkt != null)
				{
					// The transaction is begun before the command is built so the command can be
					// enlisted at once.
					dbTrans = dbAkt.BeginTransaction();
					cmdUpdate = new System.Data.OleDb.OleDbCommand(strSQL, dbAkt);

					if (cmdUpdate != null)
					{

						if (dbTrans != null)
							cmdUpdate.Transaction = dbTrans;

						try
						{
							cmdUpdate.ExecuteNonQuery();
							dbTrans.Commit();

							bReturn = true;

						}
						catch (Exception ex)
						{
							// After a rollback the result stays false, and the command and
							// transaction are still disposed below.
							if (dbTrans != null)
								dbTrans.Rollback();

							bReturn = false;
						}

						cmdUpdate.Dispose();
						cmdUpdate = null;

					}
					else
					{

						if (dbTrans != null)
							dbTrans.Rollback();

					}

					dbTrans.Dispose();
					dbTrans = null;

				}

				return bReturn;


			}
			catch (Exception ex)
			{

				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");

			}

			return false;

		}


		/// <summary>
		/// Looks in several registry branches under HKEY_LOCAL_MACHINE for values named
		/// MaxLocksPerFile. It returns true if any value found is at or below 10000. Example: a
		/// value of 9500 gives true, while a single value of 200000 gives false. A value that
		/// cannot be read as a number throws into the catch, which shows a message box and returns
		/// false.
		/// </summary>
		public static bool CheckMaxLocksPerFile()
		{
			
			try {


				List<string> values = new List<string>();
				bool flag = false;
				// The do-loop runs exactly two passes, num 1 and num 2. flag is never reset, so a
				// hit in the first pass carries through to the result.
				int num = 1;
				do
				{
					switch (num)
					{
						case 1:
							// The first pass runs only in a 32-bit process and calls
							// SearchValueForce with true as its last argument. The second pass
							// always runs, with false.
							if (!Environment.Is64BitProcess)
							{
								List<string> list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\MICROSOFT\\OFFICE", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, true);
								// Each pass checks the Office branch, then the Jet branch, then a
								// third key under SOFTWARE, and it stops checking branches once
								// flag is set. The same values list is passed to every search.
								if (values != null && values.Count > 0)
								{
									int num2 = checked(values.Count - 1);
									for (int i = 0; i <= num2; i = checked(i + 1))
									{
										if (Conversions.ToDouble(values[i]) <= 10000.0)
										{
											flag = true;
											break;
										}
									}
								}
								if (!flag)
								{
									list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\MICROSOFT\\JET", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, true);
									if (values != null)
									{
										int num3 = checked(values.Count - 1);
										for (int j = 0; j <= num3; j = checked(j + 1))
										{
											if (Conversions.ToDouble(values[j]) <= 10000.0)
											{
												flag = true;
												break;
											}
										}
									}
								}
								if (!flag)
								{
									list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\DWINFO", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, true);
									if (values != null)
									{
										int num4 = checked(values.Count - 1);
										for (int k = 0; k <= num4; k = checked(k + 1))
										{
											if (Conversions.ToDouble(values[k]) <= 10000.0)
											{
												flag = true;
												break;
											}
										}
									}
								}
							}
							break;
						// The second pass repeats the three searches with false as the last
						// argument. Its first search runs even when flag is already true.
						case 2:
							{
								List<string> list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\MICROSOFT\\OFFICE", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, false);
								if (values != null && values.Count > 0)
								{
									int num5 = checked(values.Count - 1);
									for (int l = 0; l <= num5; l = checked(l + 1))
									{
										if (Conversions.ToDouble(values[l]) <= 10000.0)
										{
											flag = true;
											break;
										}
									}
								}
								if (!flag)
								{
									list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\MICROSOFT\\JET", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, false);
									if (values != null)
									{
										int num6 = checked(values.Count - 1);
										for (int m = 0; m <= num6; m = checked(m + 1))
										{
											if (Conversions.ToDouble(values[m]) <= 10000.0)
											{
												flag = true;
												break;
											}
										}
									}
								}
								if (!flag)
								{
									list = Registry.SearchValueForce(Microsoft.Win32.RegistryHive.LocalMachine, null, "SOFTWARE\\DWINFO", "MaxLocksPerFile", SearchOption.AllDirectories, null, null, values, false);
									if (values != null)
									{
										int num7 = checked(values.Count - 1);
										for (int n = 0; n <= num7; n = checked(n + 1))
										{
											if (Conversions.ToDouble(values[n]) <= 10000.0)
											{
												flag = true;
												break;
											}
										}
									}
								}
								break;
							}
					}
					// checked arithmetic makes an overflow of num throw instead of wrapping.
					num = checked(num + 1);
				}
				while (num <= 2);


				// true means at least one MaxLocksPerFile value at or below 10000 was found in
				// either pass.
				return flag;
				
				
			} catch (Exception ex) {
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "NORTHWIND");
				
			}
			
			return false;
			
			
		}
		
		
	}
	
}
