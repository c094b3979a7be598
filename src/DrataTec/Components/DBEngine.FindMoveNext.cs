/*
 * Implements record search and one-row forward stepping over the engine's result sets for ADO
 * recordsets and for SQL Server, OLE DB and SQLite data readers. Each method first reconnects when
 * the connection is down and AutoReconnect is set, and reopens a missing result set from its
 * stored SQL. An rsIndex of -1 selects the default result set and its CurrentIndex, EndOfData and
 * FirstOfData state; any other value selects that entry in the parallel per-index lists.
 * FindFirstRecord walks rows only through MoveFirstRecord and MoveNextRecord, so it relies on
 * MoveNextRecord keeping the position counter and end flag in step with the cursor. Exceptions are
 * caught, logged through ErrorF, stored in ErrorText and ErrorException, and turned into a false
 * result.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;
using DrataTec.Function;
namespace DrataTec.Components
{
	internal partial class DBEngine
	{
		/// <summary>
		/// Searches the selected result set for the first row whose fields named in ListField equal
		/// the values at the same positions in ListValue, and returns true with the cursor left on
		/// that row. ListField.Count sets how many pairs are compared, so ListValue needs at least
		/// that many items. With an empty ListField, the first row read matches. When nothing
		/// matches, the cursor is put back where it was and the result is false.
		/// </summary>
		public bool FindFirstRecord(List<string> ListField, List<object> ListValue, int rsIndex = -1)
		{
			bool returnValue = default;
			try
			{
				returnValue = false;
				bool Found = false;
				// Reconnects only when AutoReconnect is set; the second CheckDBOpen decides
				// whether any search happens at all.
				if (!CheckDBOpen())
					if (AutoReconnect)
						ConnectDB();
				if (CheckDBOpen())
				{
					// A provider not listed in this switch does nothing, and the method returns
					// false.
					switch (Provider)
					{
						case DatabaseProvider.ADODB2000:
						case DatabaseProvider.ADODB2010:
							{
								if (ADOConnection is not null)
								{
									// Any value other than -1 must be a valid index into
									// ListAdoRecordset, RecordsetSQLList, CurrentIndexList and
									// EndOfDataList alike.
									if (rsIndex == -1)
									{
										// A missing recordset is reopened only when AutoReconnect
										// is on and RecordsetSQL is not empty; otherwise the
										// search is skipped and false is returned.
										if (ADORecordset is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (ADORecordset is not null)
										{
											// CurrentIndex grows by one on each successful
											// MoveNextRecord, and the restore below replays that
											// many steps from the first row. Example: with
											// CurrentIndex 2, an unmatched scan ends with
											// MoveFirstRecord followed by two MoveNextRecord
											// calls.
											long saveRecord = CurrentIndex;
											// The scan always starts from the first row, so rows
											// before the current position are searched too.
											MoveFirstRecord();
											// When there are no rows, nothing is scanned and the
											// position is not restored.
											if (HasRows() & !EndOfData)
											{
												while (!EndOfData)
												{
													// Keeps the field reads off an ADO cursor that sits
													// on EOF while EndOfData is still false.
													if (!ADORecordset.EOF)
													{
														// Found starts true for each row, and the first
														// differing pair clears it; the break skips the
														// remaining pairs.
														Found = true;
														int loopTo = ListField.Count - 1;
														for (int i = 0; i <= loopTo; i++)
														{
															// Uses VB object equality with TextCompare false, so
															// strings compare case-sensitively. A field name the
															// recordset lacks throws, and the catch turns that
															// into false.
															if (Conversions.ToBoolean(Operators.NotObject(RuntimeHelpers.GetObjectValue(Operators.CompareObjectEqual(RuntimeHelpers.GetObjectValue(ADORecordset.Fields[ListField[i]].Value), RuntimeHelpers.GetObjectValue(ListValue[i]), false)))))
															{
																Found = false;
																break;
															}
														}

														// A full match stops the scan before MoveNextRecord,
														// leaving the cursor on the matching row.
														if (Found)
														{
															returnValue = true;
															break;
														}
													}

													// MoveNextRecord sets EndOfData when it steps past
													// the last row, which is what ends this loop.
													MoveNextRecord();
												}

												// Without a match the scan has left the cursor at
												// the end, so the saved position is rebuilt by
												// rewinding and replaying saveRecord steps, one step
												// per row before it.
												if (!returnValue)
												{
													MoveFirstRecord();
													// With saveRecord 0 the loop body never runs, and
													// the cursor stays on the first row.
													var loopTo1 = (int)saveRecord;
													for (int i = 1; i <= loopTo1; i++)
														MoveNextRecord();
												}
											}
										}
									}
									else
									{
										// Same search on the result set at rsIndex.
										// OpenRecordsetToList takes rsIndex by ref, so the later
										// list lookups use whatever value it leaves there.
										if (ListAdoRecordset[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListAdoRecordset[rsIndex] is not null)
										{
											// The position is saved from this entry's own counter
											// in CurrentIndexList, not from CurrentIndex.
											long saveRecord = CurrentIndexList[rsIndex];
											MoveFirstRecord(rsIndex);
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
											{
												while (!EndOfDataList[rsIndex])
												{
													if (!ListAdoRecordset[rsIndex].EOF)
													{
														Found = true;
														int loopTo2 = ListField.Count - 1;
														for (int i = 0; i <= loopTo2; i++)
														{
															if (!Operators.ConditionalCompareObjectEqual(ListAdoRecordset[rsIndex].Fields[ListField[i]].Value, ListValue[i], false))
															{
																Found = false;
																break;
															}
														}

														if (Found)
														{
															returnValue = true;
															break;
														}
													}

													MoveNextRecord(rsIndex);
												}

												if (!returnValue)
												{
													MoveFirstRecord(rsIndex);
													var loopTo3 = (int)saveRecord;
													for (int i = 1; i <= loopTo3; i++)
														MoveNextRecord(rsIndex);
												}
											}
										}
									}
								}

								break;
							}

						// The data-reader branches follow the same steps but have no EOF check, so
						// only EndOfData bounds the loop.
						case DatabaseProvider.MSSQLServer:
							{
								if (MSSQLConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (MSSQLDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (MSSQLDataReader is not null)
										{
											long saveRecord = CurrentIndex;
											MoveFirstRecord();
											if (HasRows() & !EndOfData)
											{
												while (!EndOfData)
												{
													Found = true;
													int loopTo4 = ListField.Count - 1;
													for (int i = 0; i <= loopTo4; i++)
													{
														// The reader's name indexer returns the current
														// row's value as an object, compared the same way as
														// in the ADO branch.
														if (!Operators.ConditionalCompareObjectEqual(MSSQLDataReader[ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord();
												}

												if (!returnValue)
												{
													MoveFirstRecord();
													var loopTo5 = (int)saveRecord;
													for (int i = 1; i <= loopTo5; i++)
														MoveNextRecord();
												}
											}
										}
									}
									else
									{
										// Indexed SQL Server search; the entry at rsIndex must
										// exist in ListMSSQLDataReader and RecordsetSQLList.
										if (ListMSSQLDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListMSSQLDataReader[rsIndex] is not null)
										{
											long saveRecord = CurrentIndexList[rsIndex];
											MoveFirstRecord(rsIndex);
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
											{
												while (!EndOfDataList[rsIndex])
												{
													Found = true;
													int loopTo6 = ListField.Count - 1;
													for (int i = 0; i <= loopTo6; i++)
													{
														if (!Operators.ConditionalCompareObjectEqual(ListMSSQLDataReader[rsIndex][ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord(rsIndex);
												}

												if (!returnValue)
												{
													MoveFirstRecord(rsIndex);
													var loopTo7 = (int)saveRecord;
													for (int i = 1; i <= loopTo7; i++)
														MoveNextRecord(rsIndex);
												}
											}
										}
									}
								}

								break;
							}

						case DatabaseProvider.OLENET2000:
						case DatabaseProvider.OLENET2010:
						case DatabaseProvider.OLENET2010Only:
							{
								if (OLEConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (OLEDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (OLEDataReader is not null)
										{
											long saveRecord = CurrentIndex;
											MoveFirstRecord();
											if (HasRows() & !EndOfData)
											{
												while (!EndOfData)
												{
													Found = true;
													int loopTo8 = ListField.Count - 1;
													for (int i = 0; i <= loopTo8; i++)
													{
														// An unknown column name makes the indexer throw,
														// which ends the search through the catch with
														// false.
														if (!Operators.ConditionalCompareObjectEqual(OLEDataReader[ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord();
												}

												if (!returnValue)
												{
													MoveFirstRecord();
													var loopTo9 = (int)saveRecord;
													for (int i = 1; i <= loopTo9; i++)
														MoveNextRecord();
												}
											}
										}
									}
									else
									{
										if (ListOLEDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListOLEDataReader[rsIndex] is not null)
										{
											long saveRecord = CurrentIndexList[rsIndex];
											MoveFirstRecord(rsIndex);
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
											{
												while (!EndOfDataList[rsIndex])
												{
													Found = true;
													int loopTo10 = ListField.Count - 1;
													for (int i = 0; i <= loopTo10; i++)
													{
														if (!Operators.ConditionalCompareObjectEqual(ListOLEDataReader[rsIndex][ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord(rsIndex);
												}

												if (!returnValue)
												{
													MoveFirstRecord(rsIndex);
													var loopTo11 = (int)saveRecord;
													for (int i = 1; i <= loopTo11; i++)
														MoveNextRecord(rsIndex);
												}
											}
										}
									}
								}

								break;
							}

						case DatabaseProvider.SQLITE:
							{
								if (SQLiteConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (SQLiteDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (SQLiteDataReader is not null)
										{
											long saveRecord = CurrentIndex;
											MoveFirstRecord();
											if (HasRows() & !EndOfData)
											{
												while (!EndOfData)
												{
													Found = true;
													int loopTo12 = ListField.Count - 1;
													for (int i = 0; i <= loopTo12; i++)
													{
														if (!Operators.ConditionalCompareObjectEqual(SQLiteDataReader[ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord();
												}

												if (!returnValue)
												{
													MoveFirstRecord();
													var loopTo13 = (int)saveRecord;
													for (int i = 1; i <= loopTo13; i++)
														MoveNextRecord();
												}
											}
										}
									}
									else
									{
										if (ListSQLiteDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListSQLiteDataReader[rsIndex] is not null)
										{
											long saveRecord = CurrentIndexList[rsIndex];
											MoveFirstRecord(rsIndex);
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
											{
												while (!EndOfDataList[rsIndex])
												{
													Found = true;
													int loopTo14 = ListField.Count - 1;
													for (int i = 0; i <= loopTo14; i++)
													{
														if (!Operators.ConditionalCompareObjectEqual(ListSQLiteDataReader[rsIndex][ListField[i]], ListValue[i], false))
														{
															Found = false;
															break;
														}
													}

													if (Found)
													{
														returnValue = true;
														break;
													}

													MoveNextRecord(rsIndex);
												}

												// Same positional restore as the other branches,
												// driven by CurrentIndexList for this entry.
												if (!returnValue)
												{
													MoveFirstRecord(rsIndex);
													var loopTo15 = (int)saveRecord;
													for (int i = 1; i <= loopTo15; i++)
														MoveNextRecord(rsIndex);
												}
											}
										}
									}
								}

								break;
							}
					}
				}

				// Reached on every path without an exception, including when the connection could
				// not be opened; that case returns false.
				return returnValue;
			}

			catch (Exception ex)
			{
				{
					// Failures are logged to the debug console and kept in ErrorText and
					// ErrorException, so false can mean an error as well as no match. The cursor
					// is left wherever the exception occurred.
					ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
					ErrorText = ex.Message.ToString();
					ErrorException = ex;
				}
			}

			returnValue = false;
			return returnValue;
		}

		/// <summary>
		/// Advances the selected result set by one row and keeps its CurrentIndex, FirstOfData and
		/// EndOfData state in step. Returns true when a step was made and false at the end, when no
		/// connection or result set is available, or on an error.
		/// </summary>
		public bool MoveNextRecord(int rsIndex = -1)
		{
			bool returnValue = default;
			try
			{
				returnValue = false;
				if (!CheckDBOpen())
					if (AutoReconnect)
						ConnectDB();
				if (CheckDBOpen())
				{
					switch (Provider)
					{
						case DatabaseProvider.ADODB2000:
						case DatabaseProvider.ADODB2010:
							{
								if (ADOConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (ADORecordset is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										// Once EndOfData is set, later calls return false without
										// touching the cursor.
										if (ADORecordset is not null)
											if (HasRows() & !EndOfData)
												if (!ADORecordset.EOF)
												{
													ADORecordset.MoveNext();
													CurrentIndex += 1L;
													returnValue = true;
													FirstOfData = false;
													// ADO moves onto EOF before reporting it. Stepping
													// past the last row therefore still returns true and
													// increments CurrentIndex, and this check sets
													// EndOfData.
													if (ADORecordset.EOF)
														EndOfData = true;
												}
												else
												{
													// This branch runs when the cursor was already on
													// EOF; the flag is set and false is returned.
													EndOfData = true;
												}
									}
									else
									{
										if (ListAdoRecordset[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListAdoRecordset[rsIndex] is not null)
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
												if (!ListAdoRecordset[rsIndex].EOF)
												{
													// The indexed ADO step changes only the entry at
													// rsIndex in CurrentIndexList, FirstOfDataList and
													// EndOfDataList.
													ListAdoRecordset[rsIndex].MoveNext();
													CurrentIndexList[rsIndex] += 1L;
													returnValue = true;
													FirstOfDataList[rsIndex] = false;
													if (ListAdoRecordset[rsIndex].EOF)
														EndOfDataList[rsIndex] = true;
												}
												else
												{
													EndOfDataList[rsIndex] = true;
												}
									}
								}

								break;
							}

						case DatabaseProvider.OLENET2000:
						case DatabaseProvider.OLENET2010:
						case DatabaseProvider.OLENET2010Only:
							{
								if (OLEConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (OLEDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										// Read both advances and reports whether a row exists, so
										// a false result marks the end.
										if (OLEDataReader is not null)
											if (HasRows() & !EndOfData)
												if (OLEDataReader.Read())
												{
													// Only a successful Read increments CurrentIndex;
													// unlike the ADO branch, the call that finds the end
													// leaves it unchanged.
													CurrentIndex += 1L;
													returnValue = true;
													FirstOfData = false;
												}
												else
												{
													EndOfData = true;
												}
									}
									else
									{
										if (ListOLEDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListOLEDataReader[rsIndex] is not null)
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
												if (ListOLEDataReader[rsIndex].Read())
												{
													CurrentIndexList[rsIndex] += 1L;
													returnValue = true;
													FirstOfDataList[rsIndex] = false;
												}
												else
												{
													EndOfDataList[rsIndex] = true;
												}
									}
								}

								break;
							}

						// SQL Server uses the same Read-based stepping and end handling as the OLE
						// DB branch.
						case DatabaseProvider.MSSQLServer:
							{
								if (MSSQLConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (MSSQLDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (MSSQLDataReader is not null)
											if (HasRows() & !EndOfData)
												if (MSSQLDataReader.Read())
												{
													CurrentIndex += 1L;
													returnValue = true;
													FirstOfData = false;
												}
												else
												{
													EndOfData = true;
												}
									}
									else
									{
										if (ListMSSQLDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListMSSQLDataReader[rsIndex] is not null)
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
												if (ListMSSQLDataReader[rsIndex].Read())
												{
													CurrentIndexList[rsIndex] += 1L;
													returnValue = true;
													FirstOfDataList[rsIndex] = false;
												}
												else
												{
													EndOfDataList[rsIndex] = true;
												}
									}
								}

								break;
							}

						case DatabaseProvider.SQLITE:
							{
								if (SQLiteConnection is not null)
								{
									if (rsIndex == -1)
									{
										if (SQLiteDataReader is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQL, "", false) != 0)
												OpenRecordset(RecordsetSQL);
										if (SQLiteDataReader is not null)
											if (HasRows() & !EndOfData)
												if (SQLiteDataReader.Read())
												{
													CurrentIndex += 1L;
													returnValue = true;
													FirstOfData = false;
												}
												else
												{
													EndOfData = true;
												}
									}
									else
									{
										// For an indexed SQLite result set, only the entry at
										// rsIndex in the per-index lists changes.
										if (ListSQLiteDataReader[rsIndex] is null)
											if (AutoReconnect & Operators.CompareString(RecordsetSQLList[rsIndex], "", false) != 0)
												OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
										if (ListSQLiteDataReader[rsIndex] is not null)
											if (HasRows(rsIndex) & !EndOfDataList[rsIndex])
												if (ListSQLiteDataReader[rsIndex].Read())
												{
													CurrentIndexList[rsIndex] += 1L;
													returnValue = true;
													FirstOfDataList[rsIndex] = false;
												}
												else
												{
													EndOfDataList[rsIndex] = true;
												}
									}
								}

								break;
							}
					}
				}

				// A false result without an exception means no step was taken; ErrorText is not
				// set in that case.
				return returnValue;
			}

			catch (Exception ex)
			{
				{
					ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "DEV-WORKSTATION");
					ErrorText = ex.Message.ToString();
					ErrorException = ex;
				}
			}

			// Reached only after the catch block, so any error reports as no step taken.
			returnValue = false;
			return returnValue;
		}
	}
}
