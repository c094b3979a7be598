/*
 * Keeps numbered result sets ("slots") open on a database reached through ADO, OLE DB, SQL Server
 * or SQLite. It can open a query into a slot, report whether the slot has rows, rewind it to its
 * first record, and search forward for a field value. A slot's state lives in parallel lists
 * indexed by one slot number: first-of-data flag, end-of-data flag, record count, columns, current
 * position and SQL text, plus per-provider lists of recordsets, commands and readers. An index of
 * -1 addresses a single default result set held in separate fields and opened through
 * OpenRecordset. Each public method first reconnects when the connection is closed and
 * AutoReconnect is set, then switches on Provider; errors are caught, logged, stored in ErrorText
 * and ErrorException, and returned as false.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.SQLite;
using DrataTec.Constants;
using DrataTec.Function;
using ADODB;
#pragma warning disable 8632
#pragma warning disable 8602

namespace DrataTec.Components
{
    internal partial class DBEngine
    {
        /// <summary>
        /// Opens strSQL into a slot and returns whether it opened. RSIndex = -1 appends a new slot
        /// and returns its number through RSIndex; any other value reuses that slot and overwrites
        /// its entries. The shared lists get their slot entry before the query runs, but a provider
        /// list is written only on success. This keeps the shared lists and the provider lists for
        /// the active Provider the same length. When the connection is still closed after the
        /// reconnect attempt, nothing is written and RSIndex is returned unchanged.
        /// </summary>
        public bool OpenRecordsetToList(string strSQL, ref int RSIndex)
        {
            // GetRecordcount fills this through its ref parameter, so each slot stores its column
            // set alongside its count.
            DataColumnCollection RecordsetColumns = default;
            // beg and eod are placeholder first-of-data and end-of-data flags written into the
            // slot before the query runs. Both start true, so a slot that never opens reads as
            // being at its end.
            bool Result = false, beg = true, eod = true;
            // A local copy of ErrorText is passed by ref to Database.OpenRecordset and written
            // back to ErrorText after each call.
            var ErrorText1 = "";
            // Captured before RSIndex is overwritten below. Later branches use it to choose
            // between appending to and replacing in the provider lists, and to decide whether a
            // failed open removes the slot again.
            var addToList = RSIndex == -1;

            try
            {
                // Reconnect once when the connection is closed and AutoReconnect is set; the
                // second CheckDBOpen below decides whether to go on.
                if (!CheckDBOpen())
                {
                    if (AutoReconnect)
                        ConnectDB();
                }

                if (CheckDBOpen())
                {
                    if (RSIndex == -1)
                    {
                        // The new slot's number is the list count before the adds. For example,
                        // with slots 0 to 2 in use, Count is 3 and the new slot becomes 3. This
                        // value reaches the caller through RSIndex.
                        RSIndex = FirstOfDataList.Count;
                        _FirstOfDataList.Add(beg);
                        _EndOfDataList.Add(eod);
                        // GetRecordcount runs with strSQL before the query itself is opened.
                        _RecordcountList.Add(GetRecordcount(strSQL, ref RecordsetColumns));
                        _RecordsetColumnsList.Add(RecordsetColumns);
                        // Position -1 marks the slot as not yet positioned, and the SQL text stays
                        // empty until the open succeeds.
                        _CurrentIndexList.Add(-1L);
                        _RecordsetSQLList.Add("");
                    }
                    else
                    {
                        // Reusing a slot resets the same six entries in place. If the open then
                        // fails, the slot keeps these reset values (end-of-data true, position -1,
                        // empty SQL), while its provider list entry keeps the object it held
                        // before.
                        _FirstOfDataList[RSIndex] = beg;
                        _EndOfDataList[RSIndex] = eod;
                        _RecordcountList[RSIndex] = GetRecordcount(strSQL, ref RecordsetColumns);
                        _RecordsetColumnsList[RSIndex] = RecordsetColumns;
                        _CurrentIndexList[RSIndex] = -1L;
                        _RecordsetSQLList[RSIndex] = "";
                    }

                    // For the ADO providers, Database.OpenRecordset returns the recordset in obj1.
                    // For the others it returns the command in obj1 and the reader in obj2. A
                    // Provider with no case here, or a null connection object, leaves a new slot
                    // in the lists with its reset values and returns false.
                    switch (Provider)
                    {
                        case DatabaseProvider.ADODB2000:
                        case DatabaseProvider.ADODB2010:
                            {
                                if (ADOConnection is object)
                                {
                                    Recordset? tmpADORecordset = null;
                                    // obj1 and obj2 are typed as object so one
                                    // Database.OpenRecordset signature serves every provider; the
                                    // results are cast back after the call.
                                    object? obj1 = tmpADORecordset;
                                    object? obj2 = null;
                                    ErrorText1 = ErrorText;
                                    bool bOpened = Function.Database.OpenRecordset(Provider, ADOConnection, ref obj1, ref obj2, strSQL, ref ErrorText1);
                                    ErrorText = ErrorText1;
                                    // The cast runs before bOpened is checked. A returned object
                                    // of another type throws here and ends in the catch block.
                                    tmpADORecordset = (Recordset)obj1;
                                    if (bOpened)
                                    {
                                        // A new slot appends to ListAdoRecordset, so that list
                                        // must already hold one entry per earlier slot for the
                                        // recordset to land at RSIndex.
                                        if (addToList)
                                            ListAdoRecordset.Add(tmpADORecordset);
                                        else
                                            ListAdoRecordset[RSIndex] = tmpADORecordset;

                                        // The SQL is recorded before HasRows runs, so any reopen
                                        // that HasRows starts for this slot uses this query.
                                        RecordsetSQLList[RSIndex] = strSQL;
                                        Result = true;
                                        FirstOfDataList[RSIndex] = true;
                                        CurrentIndexList[RSIndex] = 0L;
                                        // The recordset is left on its first record as opened, so
                                        // no explicit move is made here. An empty result sets
                                        // end-of-data at once.
                                        if (HasRows(RSIndex))
                                            _EndOfDataList[RSIndex] = false;
                                        else
                                            _EndOfDataList[RSIndex] = true;
                                    }
                                    else if (addToList)
                                    {
                                        // A new slot whose query failed is removed from all six
                                        // shared lists, which keeps slot numbers contiguous;
                                        // RSIndex still holds the number computed above. Nothing
                                        // was appended to ListAdoRecordset, so it needs no
                                        // removal.
                                        _FirstOfDataList.RemoveAt(RSIndex);
                                        _EndOfDataList.RemoveAt(RSIndex);
                                        _RecordcountList.RemoveAt(RSIndex);
                                        _RecordsetColumnsList.RemoveAt(RSIndex);
                                        _CurrentIndexList.RemoveAt(RSIndex);
                                        _RecordsetSQLList.RemoveAt(RSIndex);
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.OLENET2000:
                        case DatabaseProvider.OLENET2010:
                        case DatabaseProvider.OLENET2010Only:
                            {
                                // Same open sequence as the ADO case, but the OLE DB call hands
                                // back both a command and a reader.
                                if (OLEConnection is object)
                                {
                                    OleDbCommand? tmpOLECommand = null;
                                    OleDbDataReader? tmpOLEDataReader = null;
                                    object? obj1 = tmpOLECommand;
                                    object? obj2 = tmpOLEDataReader;
                                    ErrorText1 = ErrorText;
                                    bool bOpened = Database.OpenRecordset(Provider, OLEConnection, ref obj1, ref obj2, strSQL, ref ErrorText1);
                                    ErrorText = ErrorText1;
                                    tmpOLEDataReader = (OleDbDataReader)obj2;
                                    tmpOLECommand = (OleDbCommand)obj1;
                                    if (bOpened)
                                    {
                                        // Reader and command are stored at the same index, so both
                                        // can be reached by slot number.
                                        if (addToList)
                                        {
                                            ListOLEDataReader.Add(tmpOLEDataReader);
                                            ListOLECommand.Add(tmpOLECommand);
                                        }
                                        else
                                        {
                                            ListOLEDataReader[RSIndex] = tmpOLEDataReader;
                                            ListOLECommand[RSIndex] = tmpOLECommand;
                                        }

                                        RecordsetSQLList[RSIndex] = strSQL;
                                        Result = true;
                                        FirstOfDataList[RSIndex] = true;
                                        CurrentIndexList[RSIndex] = 0L;
                                        // A reader starts before its first row. One Read here puts
                                        // it on row 0, matching CurrentIndexList = 0 and the ADO
                                        // recordset. With no rows, Read is skipped and end-of-data
                                        // is set.
                                        if (HasRows(RSIndex))
                                        {
                                            EndOfDataList[RSIndex] = false;
                                            ListOLEDataReader[RSIndex].Read();
                                        }
                                        else
                                            EndOfDataList[RSIndex] = true;
                                    }
                                    else if (addToList)
                                    {
                                        // Removal of a failed new slot, as in the ADO case; the
                                        // reader and command lists were not appended to.
                                        _FirstOfDataList.RemoveAt(RSIndex);
                                        _EndOfDataList.RemoveAt(RSIndex);
                                        _RecordcountList.RemoveAt(RSIndex);
                                        _RecordsetColumnsList.RemoveAt(RSIndex);
                                        _CurrentIndexList.RemoveAt(RSIndex);
                                        _RecordsetSQLList.RemoveAt(RSIndex);
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.MSSQLServer:
                            {
                                if (MSSQLConnection is object)
                                {
                                    SqlCommand? tmpMSSQLCommand = null;
                                    SqlDataReader? tmpMSSQLDataReader = null;
                                    object? obj1 = tmpMSSQLCommand;
                                    object? obj2 = tmpMSSQLDataReader;
                                    ErrorText1 = ErrorText;
                                    // SqlClient variant of the same open; obj2 carries back the
                                    // SqlDataReader.
                                    bool bOpened = Database.OpenRecordset(Provider, MSSQLConnection, ref obj1, ref obj2, strSQL, ref ErrorText1);
                                    ErrorText = ErrorText1;
                                    tmpMSSQLDataReader = (SqlDataReader)obj2;
                                    tmpMSSQLCommand = (SqlCommand)obj1;
                                    if (bOpened)
                                    {
                                        if (addToList)
                                        {
                                            ListMSSQLDataReader.Add(tmpMSSQLDataReader);
                                            ListMSSQLCommand.Add(tmpMSSQLCommand);
                                        }
                                        else
                                        {
                                            ListMSSQLDataReader[RSIndex] = tmpMSSQLDataReader;
                                            ListMSSQLCommand[RSIndex] = tmpMSSQLCommand;
                                        }

                                        RecordsetSQLList[RSIndex] = strSQL;
                                        Result = true;
                                        FirstOfDataList[RSIndex] = true;
                                        CurrentIndexList[RSIndex] = 0L;
                                        // The same single Read moves the SqlDataReader onto row 0
                                        // before the caller sees the slot.
                                        if (HasRows(RSIndex))
                                        {
                                            EndOfDataList[RSIndex] = false;
                                            ListMSSQLDataReader[RSIndex].Read();
                                        }
                                        else
                                            EndOfDataList[RSIndex] = true;
                                    }
                                    else if (addToList)
                                    {
                                        // A failed new slot is taken out again, leaving
                                        // ListMSSQLDataReader and ListMSSQLCommand untouched.
                                        _FirstOfDataList.RemoveAt(RSIndex);
                                        _EndOfDataList.RemoveAt(RSIndex);
                                        _RecordcountList.RemoveAt(RSIndex);
                                        _RecordsetColumnsList.RemoveAt(RSIndex);
                                        _CurrentIndexList.RemoveAt(RSIndex);
                                        _RecordsetSQLList.RemoveAt(RSIndex);
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.SQLITE:
                            {
                                if (SQLiteConnection is object)
                                {
                                    SQLiteCommand? tmpSQLiteCommand = null;
                                    SQLiteDataReader? tmpSQLiteDataReader = null;
                                    object? obj1 = tmpSQLiteCommand;
                                    object? obj2 = tmpSQLiteDataReader;
                                    ErrorText1 = ErrorText;
                                    // SQLite variant; the command and reader come back boxed and
                                    // are cast below.
                                    bool bOpened = Database.OpenRecordset(Provider, SQLiteConnection, ref obj1, ref obj2, strSQL, ref ErrorText1);
                                    ErrorText = ErrorText1;
                                    tmpSQLiteDataReader = (SQLiteDataReader)obj2;
                                    tmpSQLiteCommand = (SQLiteCommand)obj1;
                                    if (bOpened)
                                    {
                                        if (addToList)
                                        {
                                            ListSQLiteDataReader.Add(tmpSQLiteDataReader);
                                            ListSQLiteCommand.Add(tmpSQLiteCommand);
                                        }
                                        else
                                        {
                                            ListSQLiteDataReader[RSIndex] = tmpSQLiteDataReader;
                                            ListSQLiteCommand[RSIndex] = tmpSQLiteCommand;
                                        }

                                        RecordsetSQLList[RSIndex] = strSQL;
                                        Result = true;
                                        FirstOfDataList[RSIndex] = true;
                                        CurrentIndexList[RSIndex] = 0L;
                                        // One Read positions the SQLite reader on its first row
                                        // when HasRows reports data.
                                        if (HasRows(RSIndex))
                                        {
                                            EndOfDataList[RSIndex] = false;
                                            ListSQLiteDataReader[RSIndex].Read();
                                        }
                                        else
                                            EndOfDataList[RSIndex] = true;
                                    }
                                    else if (addToList)
                                    {
                                        // The failed new slot is dropped from the shared lists,
                                        // keeping them aligned with the SQLite lists.
                                        _FirstOfDataList.RemoveAt(RSIndex);
                                        _EndOfDataList.RemoveAt(RSIndex);
                                        _RecordcountList.RemoveAt(RSIndex);
                                        _RecordsetColumnsList.RemoveAt(RSIndex);
                                        _CurrentIndexList.RemoveAt(RSIndex);
                                        _RecordsetSQLList.RemoveAt(RSIndex);
                                    }
                                }

                                break;
                            }
                    }
                }

                // Result is true only when a provider branch opened the query.
                return Result;
            }
            catch (Exception Ex)
            {
                // Any exception ends here, including a reused RSIndex outside the lists or a
                // failed cast. It is logged through ErrorF, its message goes to ErrorText and the
                // exception to ErrorException, and the method returns false. Slot entries added
                // before the exception stay in the lists.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
                ErrorText = Ex.Message.ToString();
                ErrorException = Ex;
            }

            return false;
        }

        /// <summary>
        /// Reports whether the slot at rsIndex, or the default result set for -1, has at least one
        /// row. When that result set's object is null, AutoReconnect is set and its SQL is known,
        /// the query is reopened first. Returns false for a closed connection, a null connection
        /// object, an unmatched Provider, or an exception such as an out-of-range rsIndex.
        /// </summary>
        public bool HasRows(int rsIndex = -1)
        {
            try
            {
                bool Result = false;

                if (!CheckDBOpen())
                {
                    if (AutoReconnect)
                        ConnectDB();
                }

                if (CheckDBOpen())
                {
                    switch (Provider)
                    {
                        case DatabaseProvider.ADODB2000:
                        case DatabaseProvider.ADODB2010:
                            {
                                if (ADOConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (ADORecordset is null)
                                        {
                                            // The non-short-circuit & evaluates both operands. The
                                            // reopen happens only when AutoReconnect is set and a
                                            // query has been recorded; otherwise a null recordset
                                            // just yields false.
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (ADORecordset is object)
                                        {
                                            // RecordCount must be positive. ADO reports -1 when it
                                            // cannot determine the count, and that value counts as
                                            // no rows here.
                                            if (ADORecordset.RecordCount > 0)
                                                Result = true;
                                        }
                                    }
                                    else
                                    {
                                        if (ListAdoRecordset[rsIndex] is null)
                                        {
                                            // Reopening passes rsIndex by ref with a value other
                                            // than -1, so OpenRecordsetToList refills this same
                                            // slot instead of appending one.
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        if (ListAdoRecordset[rsIndex] is object)
                                        {
                                            if (ListAdoRecordset[rsIndex].RecordCount > 0)
                                                Result = true;
                                        }
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.OLENET2000:
                        case DatabaseProvider.OLENET2010:
                        case DatabaseProvider.OLENET2010Only:
                            {
                                if (OLEConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (OLEDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (OLEDataReader is not null)
                                            Result = OLEDataReader.HasRows;
                                    }
                                    else
                                    {
                                        if (ListOLEDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        // Same property check on the slot's OLE DB reader after
                                        // any reopen.
                                        if (ListOLEDataReader[rsIndex] is not null)
                                            Result = ListOLEDataReader[rsIndex].HasRows;
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.MSSQLServer:
                            {
                                if (MSSQLConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (MSSQLDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (MSSQLDataReader is not null)
                                            Result = MSSQLDataReader.HasRows;
                                    }
                                    else
                                    {
                                        if (ListMSSQLDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        // The SQL Server slot answers from its SqlDataReader in
                                        // the same way.
                                        if (ListMSSQLDataReader[rsIndex] is not null)
                                            Result = ListMSSQLDataReader[rsIndex].HasRows;
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.SQLITE:
                            {
                                if (SQLiteConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (SQLiteDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (SQLiteDataReader is not null)
                                            Result = SQLiteDataReader.HasRows;
                                    }
                                    else
                                    {
                                        if (ListSQLiteDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        // The SQLite slot answers from its SQLiteDataReader in the
                                        // same way.
                                        if (ListSQLiteDataReader[rsIndex] is not null)
                                            Result = ListSQLiteDataReader[rsIndex].HasRows;
                                    }
                                }

                                break;
                            }
                    }
                }

                return Result;
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and stored in ErrorText and ErrorException, and false is
                // returned.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
                ErrorText = Ex.Message.ToString();
                ErrorException = Ex;
            }

            return false;
        }

        /// <summary>
        /// Puts the slot at rsIndex, or the default result set for -1, back on its first record and
        /// returns true on success. ADO recordsets move in place. Reader-based result sets cannot
        /// go back, so they are closed and the query is run again, which re-executes the SQL.
        /// Returns false when there are no rows, when no object exists and none can be reopened, or
        /// on any exception.
        /// </summary>
        public bool MoveFirstRecord(int rsIndex = -1)
        {
            bool Result = false;

            try
            {
                if (!CheckDBOpen())
                {
                    if (AutoReconnect)
                        ConnectDB();
                }

                if (CheckDBOpen())
                {
                    if (rsIndex == -1)
                    {
                        switch (Provider)
                        {
                            case DatabaseProvider.ADODB2000:
                            case DatabaseProvider.ADODB2010:
                                {
                                    if (ADORecordset is null)
                                    {
                                        // A missing recordset that can be reopened already sits on
                                        // its first record after the open, so Result is set true
                                        // and the repositioning below is skipped. The return value
                                        // of OpenRecordset is not checked; the null test that
                                        // follows catches an open that produced nothing.
                                        if ((AutoReconnect & RecordsetSQL != "") == true)
                                        {
                                            OpenRecordset(RecordsetSQL);
                                            Result = true;
                                        }
                                    }

                                    // Throwing here routes a missing recordset into the catch
                                    // block, which logs it and returns false.
                                    if (ADORecordset is null)
                                        throw new ArgumentNullException("Recordset");

                                    if (!Result)
                                    {
                                        // With no rows, Result stays false and CurrentIndex,
                                        // FirstOfData and EndOfData are left unchanged.
                                        if (HasRows())
                                        {
                                            ADORecordset.MoveFirst();
                                            CurrentIndex = 0L;
                                            Result = true;
                                            FirstOfData = true;
                                            // EndOfData comes from EOF right after MoveFirst, and
                                            // EOF is false here because HasRows found at least one
                                            // record.
                                            EndOfData = ADORecordset.EOF;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.MSSQLServer:
                                {
                                    if (MSSQLDataReader is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQL != "") == true)
                                        {
                                            OpenRecordset(RecordsetSQL);
                                            Result = true;
                                        }
                                    }

                                    if (MSSQLDataReader is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows())
                                        {
                                            // A data reader is forward-only, so rewinding means
                                            // closing it and running RecordsetSQL again. The
                                            // reopen uses whatever RecordsetSQL holds after
                                            // CloseRecordset returns. Only a successful reopen
                                            // sets Result.
                                            CloseRecordset();
                                            if (OpenRecordset(RecordsetSQL))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.OLENET2000:
                            case DatabaseProvider.OLENET2010:
                            case DatabaseProvider.OLENET2010Only:
                                {
                                    if (OLEDataReader is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQL != "") == true)
                                        {
                                            OpenRecordset(RecordsetSQL);
                                            Result = true;
                                        }
                                    }

                                    if (OLEDataReader is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows())
                                        {
                                            // The OLE DB reader is rewound the same way, by
                                            // closing and re-executing the default query.
                                            CloseRecordset();
                                            if (OpenRecordset(RecordsetSQL))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.SQLITE:
                                {
                                    if (SQLiteDataReader is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQL != "") == true)
                                        {
                                            OpenRecordset(RecordsetSQL);
                                            Result = true;
                                        }
                                    }

                                    if (SQLiteDataReader is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows())
                                        {
                                            // The SQLite reader is rewound the same way.
                                            CloseRecordset();
                                            if (OpenRecordset(RecordsetSQL))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                    else
                    {
                        // The slot path mirrors the default path, using the list entries at
                        // rsIndex. An rsIndex outside the lists throws and ends in the catch
                        // block.
                        switch (Provider)
                        {
                            case DatabaseProvider.ADODB2000:
                            case DatabaseProvider.ADODB2010:
                                {
                                    if (ListAdoRecordset[rsIndex] is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                        {
                                            // Refilling the slot leaves an ADO recordset on its
                                            // first record and a reader already advanced to row 0,
                                            // so no further move is made.
                                            OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                            Result = true;
                                        }
                                    }

                                    if (ListAdoRecordset[rsIndex] is null)
                                        throw new ArgumentNullException("Recordset");

                                    if (!Result)
                                    {
                                        if (HasRows(rsIndex))
                                        {
                                            ListAdoRecordset[rsIndex].MoveFirst();
                                            CurrentIndexList[rsIndex] = 0L;
                                            Result = true;
                                            FirstOfDataList[rsIndex] = true;
                                            // The slot's end flag comes from the recordset's EOF
                                            // after MoveFirst, like EndOfData on the default path.
                                            EndOfDataList[rsIndex] = ListAdoRecordset[rsIndex].EOF;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.MSSQLServer:
                                {
                                    if (ListMSSQLDataReader[rsIndex] is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                        {
                                            OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                            Result = true;
                                        }
                                    }

                                    if (ListMSSQLDataReader[rsIndex] is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows(rsIndex))
                                        {
                                            // Only this slot is closed, then it is refilled in
                                            // place through ref rsIndex. OpenRecordsetToList reads
                                            // the first row again and resets CurrentIndexList to
                                            // 0. The SQL argument is read after CloseRecordset has
                                            // run.
                                            CloseRecordset(rsIndex);
                                            if (OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.OLENET2000:
                            case DatabaseProvider.OLENET2010:
                            case DatabaseProvider.OLENET2010Only:
                                {
                                    if (ListOLEDataReader[rsIndex] is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                        {
                                            OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                            Result = true;
                                        }
                                    }

                                    if (ListOLEDataReader[rsIndex] is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows(rsIndex))
                                        {
                                            // Same close-and-reopen rewind for an OLE DB slot.
                                            CloseRecordset(rsIndex);
                                            if (OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }

                            case DatabaseProvider.SQLITE:
                                {
                                    if (ListSQLiteDataReader[rsIndex] is null)
                                    {
                                        if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                        {
                                            OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                            Result = true;
                                        }
                                    }

                                    if (ListSQLiteDataReader[rsIndex] is null)
                                        throw new ArgumentNullException("DataReader");

                                    if (!Result)
                                    {
                                        if (HasRows(rsIndex))
                                        {
                                            // Same close-and-reopen rewind for a SQLite slot.
                                            CloseRecordset(rsIndex);
                                            if (OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex))
                                                Result = true;
                                        }
                                    }

                                    break;
                                }
                        }
                    }
                }

                return Result;
            }
            catch (Exception Ex)
            {
                // Exceptions, including the ArgumentNullException thrown above, are logged and
                // stored, and false is returned.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
                ErrorText = Ex.Message.ToString();
                ErrorException = Ex;
            }

            return false;
        }

        /// <summary>
        /// Scans the slot at rsIndex, or the default result set for -1, from its first record for a
        /// row whose column Field equals Value, and leaves the cursor on the first match. If
        /// nothing matches, it rewinds and steps forward as many records as the position held on
        /// entry. For reader providers, both the initial rewind and the restore go through
        /// MoveFirstRecord, so the query is re-executed each time.
        /// </summary>
        public bool FindFirstRecord(string Field, object Value, int rsIndex = -1)
        {
            bool Result = false;
            // Holds the cursor position taken on entry, used to step back to it after a failed
            // search.
            long i;

            try
            {
                if (!CheckDBOpen())
                {
                    if (AutoReconnect)
                        ConnectDB();
                }

                if (CheckDBOpen())
                {
                    switch (Provider)
                    {
                        case DatabaseProvider.ADODB2000:
                        case DatabaseProvider.ADODB2010:
                            {
                                if (ADOConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (ADORecordset is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (ADORecordset is object)
                                        {
                                            // The position must be read before MoveFirstRecord
                                            // resets it to 0.
                                            i = CurrentIndex;
                                            MoveFirstRecord();
                                            // Both operands of & are evaluated. An empty result
                                            // set skips both the scan and the restore, and false
                                            // is returned with the cursor where MoveFirstRecord
                                            // left it.
                                            if (HasRows() & !EndOfData)
                                            {
                                                while (!EndOfData)
                                                {
                                                    // EOF is checked before reading Fields, because
                                                    // there is no current record past the last one.
                                                    if (!ADORecordset.EOF)
                                                    {
                                                        // ConditionalCompareObjectEqual applies Visual
                                                        // Basic's = rules to the two objects and converts
                                                        // between types, so a string "5" equals the integer
                                                        // 5. The false argument selects binary,
                                                        // case-sensitive text comparison. An unknown Field
                                                        // throws, and the catch returns false with the
                                                        // cursor wherever the scan stopped.
                                                        if (Operators.ConditionalCompareObjectEqual(ADORecordset.Fields[Field].Value, Value, false))
                                                        {
                                                            Result = true;
                                                            break;
                                                        }
                                                    }

                                                    // The loop ends only when EndOfData becomes true, so
                                                    // it relies on MoveNextRecord setting that flag
                                                    // after the last record.
                                                    MoveNextRecord();
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord();
                                                    // Worked example: entering at position 3 with no
                                                    // match, MoveFirstRecord goes to 0 and three
                                                    // MoveNextRecord calls step back to 3. A saved
                                                    // position of -1 or 0 runs the loop zero times and
                                                    // leaves the cursor on the first record. The checked
                                                    // cast throws OverflowException for a position
                                                    // beyond int range, and the catch turns that into
                                                    // false.
                                                    int loopTo = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo; i1 = checked(i1 + 1))
                                                        MoveNextRecord();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ListAdoRecordset[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        if (ListAdoRecordset[rsIndex] is not null)
                                        {
                                            // The slot's position is saved from CurrentIndexList
                                            // before MoveFirstRecord(rsIndex) resets it.
                                            i = CurrentIndexList[rsIndex];
                                            MoveFirstRecord(rsIndex);
                                            // The slot's end flag is read after MoveFirstRecord
                                            // has updated it, so a slot with no rows skips the
                                            // scan.
                                            if (HasRows(rsIndex) & EndOfDataList[rsIndex] is false)
                                            {
                                                while (!EndOfDataList[rsIndex])
                                                {
                                                    if (!ListAdoRecordset[rsIndex].EOF)
                                                    {
                                                        // Same Visual Basic comparison against the slot's
                                                        // recordset field on the current record.
                                                        if (Operators.ConditionalCompareObjectEqual(ListAdoRecordset[rsIndex].Fields[Field].Value, Value, false))
                                                        {
                                                            Result = true;
                                                            break;
                                                        }
                                                    }

                                                    MoveNextRecord(rsIndex);
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord(rsIndex);
                                                    // The restore steps the slot forward the saved
                                                    // number of records, as in the default path.
                                                    int loopTo1 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo1; i1 = checked(i1 + 1))
                                                        MoveNextRecord(rsIndex);
                                                }
                                            }
                                        }
                                    }
                                }

                                break;
                            }

                        case DatabaseProvider.MSSQLServer:
                            {
                                if (MSSQLConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (MSSQLDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (MSSQLDataReader is object)
                                        {
                                            // Saved before MoveFirstRecord closes and re-executes
                                            // the reader.
                                            i = CurrentIndex;
                                            MoveFirstRecord();
                                            if (HasRows() & EndOfData is false)
                                            {
                                                while (EndOfData is false)
                                                {
                                                    // The reader's indexer is read on its current row; a
                                                    // false EndOfData is what marks the reader as being
                                                    // on a row.
                                                    if (Operators.ConditionalCompareObjectEqual(MSSQLDataReader[Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord();
                                                }

                                                if (!Result)
                                                {
                                                    // For SQL Server this rewind runs the query once
                                                    // more before the forward steps that restore the
                                                    // position.
                                                    MoveFirstRecord();
                                                    int loopTo2 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo2; i1 = checked(i1 + 1))
                                                        MoveNextRecord();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ListMSSQLDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        if (ListMSSQLDataReader[rsIndex] is object)
                                        {
                                            i = CurrentIndexList[rsIndex];
                                            MoveFirstRecord(rsIndex);
                                            if (HasRows(rsIndex) & EndOfDataList[rsIndex] is false)
                                            {
                                                while (!EndOfDataList[rsIndex])
                                                {
                                                    // The slot's SqlDataReader is compared on its
                                                    // current row with the same conversion rules.
                                                    if (Operators.ConditionalCompareObjectEqual(ListMSSQLDataReader[rsIndex][Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord(rsIndex);
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord(rsIndex);
                                                    // Restores the slot to its saved position by
                                                    // re-executing the query and stepping forward.
                                                    int loopTo3 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo3; i1 = checked(i1 + 1))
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
                                if (OLEConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (OLEDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (OLEDataReader is object)
                                        {
                                            i = CurrentIndex;
                                            MoveFirstRecord();
                                            if (HasRows() & EndOfData is false)
                                            {
                                                while (EndOfData is false)
                                                {
                                                    // The OLE DB reader's current row is compared with
                                                    // Value using the same rules.
                                                    if (Operators.ConditionalCompareObjectEqual(OLEDataReader[Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord();
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord();
                                                    // The restore re-runs the OLE DB query and steps
                                                    // forward to the saved position.
                                                    int loopTo4 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo4; i1 = checked(i1 + 1))
                                                        MoveNextRecord();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ListOLEDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        if (ListOLEDataReader[rsIndex] is not null)
                                        {
                                            i = CurrentIndexList[rsIndex];
                                            MoveFirstRecord(rsIndex);
                                            if (HasRows(rsIndex) & EndOfDataList[rsIndex] is false)
                                            {
                                                while (!EndOfDataList[rsIndex])
                                                {
                                                    // The slot's OLE DB reader is compared on its
                                                    // current row.
                                                    if (Operators.ConditionalCompareObjectEqual(ListOLEDataReader[rsIndex][Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord(rsIndex);
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord(rsIndex);
                                                    int loopTo5 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo5; i1 = checked(i1 + 1))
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
                                if (SQLiteConnection is object)
                                {
                                    if (rsIndex == -1)
                                    {
                                        if (SQLiteDataReader is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQL != "") == true)
                                                OpenRecordset(RecordsetSQL);
                                        }

                                        if (SQLiteDataReader is object)
                                        {
                                            i = CurrentIndex;
                                            MoveFirstRecord();
                                            if (HasRows() & EndOfData is false)
                                            {
                                                while (EndOfData is false)
                                                {
                                                    // The SQLite reader's current row is compared with
                                                    // Value using the same rules.
                                                    if (Operators.ConditionalCompareObjectEqual(SQLiteDataReader[Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord();
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord();
                                                    int loopTo6 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo6; i1 = checked(i1 + 1))
                                                        MoveNextRecord();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ListSQLiteDataReader[rsIndex] is null)
                                        {
                                            if ((AutoReconnect & RecordsetSQLList[rsIndex] != "") == true)
                                                OpenRecordsetToList(RecordsetSQLList[rsIndex], ref rsIndex);
                                        }

                                        if (ListSQLiteDataReader[rsIndex] is not null)
                                        {
                                            i = CurrentIndexList[rsIndex];
                                            MoveFirstRecord(rsIndex);
                                            if (HasRows(rsIndex) & EndOfDataList[rsIndex] is false)
                                            {
                                                while (!EndOfDataList[rsIndex])
                                                {
                                                    // The slot's SQLite reader is compared on its
                                                    // current row.
                                                    if (Operators.ConditionalCompareObjectEqual(ListSQLiteDataReader[rsIndex][Field], Value, false))
                                                    {
                                                        Result = true;
                                                        break;
                                                    }

                                                    MoveNextRecord(rsIndex);
                                                }

                                                if (!Result)
                                                {
                                                    MoveFirstRecord(rsIndex);
                                                    // The restore re-runs the slot's SQLite query and
                                                    // steps forward to the saved position.
                                                    int loopTo7 = checked((int)i);
                                                    for (int i1 = 1; i1 <= loopTo7; i1 = checked(i1 + 1))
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

                // Result is true only after a match, and the cursor then rests on the matching
                // record.
                return Result;
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and stored in ErrorText and ErrorException, and false is
                // returned.
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), Ex, "DEV-HOST01");
                ErrorText = Ex.Message.ToString();
                ErrorException = Ex;
            }

            return false;
        }
    }
}
