// Stand-in for Microsoft's ADO (COM): Recordset, on System.Data.SQLite. The rows are read into
// memory when the recordset opens; AddNew/Update/Delete are written back to the base table of the
// columns, the row found by the table's key (or, without one, by its old values).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace ADODB
{
    /// <summary>
    /// Reads the whole result into a Table when it opens, and each recordset walks its own list of
    /// that Table's rows by position; a Filter rebuilds that list. Field writes go into an edit
    /// copy. Update, or any move, sends that copy as one INSERT or UPDATE on the base table of the
    /// first changed column, and columns of other tables are dropped. An inserted row is read back
    /// by rowid. LockType and CursorType are never checked, so a read-only recordset here still
    /// writes, unlike ADO, which refuses.
    /// </summary>
    public class Recordset : _Recordset
    {
        // The rows and columns one query returned; clones share them.
        internal class Table
        {
            public Connection Conn;
            public string[] Names;
            public string[] BaseTable;
            public string[] BaseColumn;
            public int[] Size;
            public List<object[]> Rows = new List<object[]>();
        }

        private Table _Table;
        private List<object[]> _View;
        private int _Pos;
        private object[] _Edit;
        private bool[] _Dirty;
        private bool _New;
        private bool _Deleted;
        private object _Filter = "";

        public object ActiveConnection { get; set; }

        public CursorTypeEnum CursorType { get; set; } = CursorTypeEnum.adOpenUnspecified;

        public LockTypeEnum LockType { get; set; } = LockTypeEnum.adLockUnspecified;

        public Fields Fields { get; }

        public Recordset()
        {
            Fields = new Fields(this);
        }

        public int State
        {
            get { return (int)(_View == null ? ObjectStateEnum.adStateClosed : ObjectStateEnum.adStateOpen); }
        }

        /// <summary>
        /// The CursorType, LockType and Options arguments are ignored here, where ADO takes the
        /// first two into the properties. Any source without whitespace is opened as a table.
        /// </summary>
        public void Open(object Source, object ActiveConnection = null, CursorTypeEnum CursorType = CursorTypeEnum.adOpenUnspecified, LockTypeEnum LockType = LockTypeEnum.adLockUnspecified, int Options = -1)
        {
            if (ActiveConnection != null && !(ActiveConnection is Missing))
                this.ActiveConnection = ActiveConnection;
            if (!(this.ActiveConnection is Connection objConn))
                throw new InvalidOperationException("Der Vorgang ist für ein Objekt ohne Verbindung nicht zulässig.");
            string strSource = Convert.ToString(Source).Trim();
            // A bare name opens the table (adCmdTable, tried first by adCmdUnknown).
            if (strSource.IndexOfAny(new[] { ' ', '\t', '\r', '\n' }) < 0)
                strSource = "SELECT * FROM [" + strSource.Trim('[', ']') + "]";
            Load(objConn, strSource, null);
        }

        internal void Load(Connection objConn, string strSql, IList<object> listParams)
        {
            using (SQLiteCommand cmd = Command(objConn, strSql, listParams))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                    return;
                var table = new Table { Conn = objConn };
                int n = reader.FieldCount;
                table.Names = new string[n];
                table.BaseTable = new string[n];
                table.BaseColumn = new string[n];
                table.Size = new int[n];
                DataTable schema = reader.GetSchemaTable();
                for (int i = 0; i < n; i++)
                {
                    DataRow r = schema.Rows[i];
                    table.Names[i] = reader.GetName(i);
                    table.BaseTable[i] = r["BaseTableName"] as string;
                    table.BaseColumn[i] = r["BaseColumnName"] as string;
                    table.Size[i] = r["ColumnSize"] is int iSize ? iSize : 0;
                }
                // Like Jet, a name that the result holds twice is told apart by its table.
                for (int i = 0; i < n; i++)
                    if (table.BaseTable[i] != null && table.Names.Count(s => string.Equals(s, reader.GetName(i), StringComparison.OrdinalIgnoreCase)) > 1)
                        table.Names[i] = table.BaseTable[i] + "." + table.Names[i];
                while (reader.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++)
                        row[i] = Jet(reader.GetValue(i));
                    table.Rows.Add(row);
                }
                Attach(table);
            }
        }

        private void Attach(Table table)
        {
            _Table = table;
            ActiveConnection = table.Conn;
            _Filter = "";
            _View = new List<object[]>(table.Rows);
            _Pos = 0;
            _Edit = null;
            _Deleted = false;
        }

        // Jet knows no 64-bit integers: its Long comes back as Int32.
        private static object Jet(object objValue)
        {
            if (objValue is long l && l >= int.MinValue && l <= int.MaxValue)
                return (int)l;
            return objValue;
        }

        // Runs one statement: a query comes back as an open recordset, any other as a closed one.
        internal static Recordset Run(Connection objConn, string strSql, IList<object> listParams, out object RecordsAffected)
        {
            var rs = new Recordset();
            using (SQLiteCommand cmd = Command(objConn, strSql, listParams))
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                RecordsAffected = reader.RecordsAffected;
                if (reader.FieldCount == 0)
                    return rs;
            }
            rs.Load(objConn, strSql, listParams);
            return rs;
        }

        private static SQLiteCommand Command(Connection objConn, string strSql, IList<object> listParams)
        {
            if (objConn == null || objConn.Db == null)
                throw new InvalidOperationException("Der Vorgang ist für ein geschlossenes Objekt nicht zulässig.");
            var cmd = new SQLiteCommand(JetSql.Translate(strSql), objConn.Db);
            if (listParams != null)
                foreach (object objValue in listParams)
                    cmd.Parameters.Add(new SQLiteParameter { Value = objValue ?? DBNull.Value });
            return cmd;
        }

        public void Close()
        {
            _View = null;
            _Table = null;
            _Edit = null;
        }

        public bool EOF
        {
            get { return _View == null || (_Pos >= _View.Count && !(_Edit != null && _New)); }
        }

        public bool BOF
        {
            get { return _View == null || _Pos < 0 || _View.Count == 0; }
        }

        /// <summary>
        /// A closed recordset gives -1 here and an open one always its row count, where ADO raises
        /// an error when closed and may give -1 for a forward-only cursor.
        /// </summary>
        public int RecordCount
        {
            get { return _View == null ? -1 : _View.Count; }
        }

        public void MoveFirst()
        {
            Leave();
            _Pos = 0;
        }

        public void MoveLast()
        {
            Leave();
            _Pos = _View.Count - 1;
        }

        public void MoveNext()
        {
            if (EOF && !_Deleted)
                throw new InvalidOperationException("BOF oder EOF ist True, oder der aktuelle Datensatz wurde gelöscht.");
            bool bDeleted = _Deleted;
            Leave();
            if (!bDeleted)
                _Pos++;
            _Deleted = false;
        }

        // ADO writes a pending edit when the position moves.
        private void Leave()
        {
            if (_Edit != null)
                Update();
            _Deleted = false;
        }

        public object Bookmark
        {
            get { return Current(); }
            set
            {
                Leave();
                _Pos = _View.IndexOf(value as object[]);
                if (_Pos < 0)
                    throw new ArgumentException("Das Lesezeichen ist ungültig.");
            }
        }

        public object Filter
        {
            get { return _Filter; }
            set
            {
                Leave();
                _Filter = value ?? "";
                string strFilter = Convert.ToString(_Filter);
                if (strFilter == "" || strFilter == "0")
                    _View = new List<object[]>(_Table.Rows);
                else
                {
                    var criteria = new Criteria(strFilter);
                    _View = _Table.Rows.Where(row => criteria.Matches(_Table.Names, row)).ToList();
                }
                _Pos = 0;
            }
        }

        /// <summary>
        /// SearchDirection is ignored, so adSearchBackward still searches forward here, unlike ADO.
        /// </summary>
        public void Find(string Criteria, int SkipRecords = 0, SearchDirectionEnum SearchDirection = SearchDirectionEnum.adSearchForward, object Start = null)
        {
            Leave();
            var criteria = new Criteria(Criteria);
            int i = Start is object[] row ? _View.IndexOf(row) : _Pos;
            for (i = Math.Max(0, i + SkipRecords); i < _View.Count; i++)
                if (criteria.Matches(_Table.Names, _View[i]))
                    break;
            _Pos = i;
        }

        /// <summary>
        /// The LockType argument is ignored. The clone copies the row list, so rows that one clone
        /// adds or deletes do not show in the other, whereas ADO's clones see each other's changes.
        /// </summary>
        public Recordset Clone(LockTypeEnum LockType = LockTypeEnum.adLockUnspecified)
        {
            var rs = new Recordset { CursorType = CursorType, LockType = this.LockType };
            rs.Attach(_Table);
            return rs;
        }

        /// <summary>
        /// FieldList and Values are ignored here; ADO would set those fields and save the row at
        /// once.
        /// </summary>
        public void AddNew(object FieldList = null, object Values = null)
        {
            Leave();
            _Edit = new object[_Table.Names.Length];
            for (int i = 0; i < _Edit.Length; i++)
                _Edit[i] = DBNull.Value;
            _Dirty = new bool[_Edit.Length];
            _New = true;
            _Pos = _View.Count;
        }

        public void Update(object Fields = null, object Values = null)
        {
            if (_Edit == null)
                return;
            object[] edit = _Edit;
            _Edit = null;
            List<int> listCols = Enumerable.Range(0, edit.Length).Where(i => _Dirty[i] && _Table.BaseTable[i] != null).ToList();
            if (_New)
            {
                string strTable = listCols.Count > 0 ? _Table.BaseTable[listCols[0]] : FirstTable();
                listCols = listCols.Where(i => _Table.BaseTable[i] == strTable).ToList();
                string strSql = "INSERT INTO [" + strTable + "] (" + string.Join(", ", listCols.Select(i => "[" + _Table.BaseColumn[i] + "]")) + ") VALUES (" + string.Join(", ", listCols.Select(i => "?")) + ")";
                if (listCols.Count == 0)
                    strSql = "INSERT INTO [" + strTable + "] DEFAULT VALUES";
                Run(_Table.Conn, strSql, listCols.Select(i => edit[i]).ToList(), out _);
                // Read the stored row back, so that counters and defaults show.
                Recordset rsNew = Run(_Table.Conn, "SELECT * FROM [" + strTable + "] WHERE rowid = last_insert_rowid()", null, out _);
                for (int i = 0; i < edit.Length; i++)
                    if (_Table.BaseTable[i] == strTable && rsNew._Table.Names.Contains(_Table.BaseColumn[i], StringComparer.OrdinalIgnoreCase))
                        edit[i] = rsNew.Fields[_Table.BaseColumn[i]].Value;
                _Table.Rows.Add(edit);
                _View.Add(edit);
                _Pos = _View.Count - 1;
            }
            else if (listCols.Count > 0)
            {
                object[] row = Current();
                string strTable = _Table.BaseTable[listCols[0]];
                listCols = listCols.Where(i => _Table.BaseTable[i] == strTable).ToList();
                var listParams = listCols.Select(i => edit[i]).ToList();
                string strSql = "UPDATE [" + strTable + "] SET " + string.Join(", ", listCols.Select(i => "[" + _Table.BaseColumn[i] + "] = ?")) + " WHERE rowid = " + RowId(strTable, row, listParams);
                Run(_Table.Conn, strSql, listParams, out _);
                Array.Copy(edit, row, row.Length);
            }
        }

        /// <summary>
        /// AffectRecords is ignored, so only the current row is deleted, where ADO's adAffectGroup
        /// deletes all rows of the current filter.
        /// </summary>
        internal void Delete(AffectEnum AffectRecords = AffectEnum.adAffectCurrent)
        {
            object[] row = Current();
            _Edit = null;
            string strTable = FirstTable();
            var listParams = new List<object>();
            Run(_Table.Conn, "DELETE FROM [" + strTable + "] WHERE rowid = " + RowId(strTable, row, listParams), listParams, out _);
            _Table.Rows.Remove(row);
            _View.Remove(row);
            // The deleted row stays current until the next move; MoveNext lands on the row after it.
            _Deleted = true;
        }

        private string FirstTable()
        {
            return _Table.BaseTable.First(t => t != null);
        }

        // A sub-select that finds the row: by the table's primary key where the recordset holds it,
        // else by all the table's columns that it holds.
        private string RowId(string strTable, object[] row, List<object> listParams)
        {
            var listKey = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            Recordset rsInfo = Run(_Table.Conn, "PRAGMA table_info([" + strTable + "])", null, out _);
            for (; !rsInfo.EOF; rsInfo.MoveNext())
                if (Convert.ToInt32(rsInfo.Fields["pk"].Value) > 0)
                    listKey.Add(Convert.ToString(rsInfo.Fields["name"].Value));
            List<int> listCols = Enumerable.Range(0, row.Length).Where(i => _Table.BaseTable[i] == strTable).ToList();
            if (listKey.Count > 0 && listKey.All(k => listCols.Any(i => string.Equals(_Table.BaseColumn[i], k, StringComparison.OrdinalIgnoreCase))))
                listCols = listCols.Where(i => listKey.Contains(_Table.BaseColumn[i])).ToList();
            listParams.AddRange(listCols.Select(i => row[i]));
            return "(SELECT rowid FROM [" + strTable + "] WHERE " + string.Join(" AND ", listCols.Select(i => "[" + _Table.BaseColumn[i] + "] IS ?")) + " LIMIT 1)";
        }

        private object[] Current()
        {
            if (BOF || EOF || _Deleted)
                throw new InvalidOperationException("BOF oder EOF ist True, oder der aktuelle Datensatz wurde gelöscht.");
            return _View[_Pos];
        }

        internal int Count
        {
            get { return _Table.Names.Length; }
        }

        internal int IndexOf(string strName)
        {
            int i = Array.FindIndex(_Table.Names, s => string.Equals(s, strName, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new ArgumentException("Das Element '" + strName + "' wurde in der Auflistung nicht gefunden.");
            return i;
        }

        internal string Name(int i)
        {
            return _Table.Names[i];
        }

        internal int DefinedSize(int i)
        {
            return _Table.Size[i];
        }

        internal object GetValue(int i)
        {
            return _Edit != null ? _Edit[i] : Current()[i];
        }

        internal void SetValue(int i, object objValue)
        {
            if (_Edit == null)
            {
                _Edit = (object[])Current().Clone();
                _Dirty = new bool[_Edit.Length];
                _New = false;
            }
            _Edit[i] = objValue ?? DBNull.Value;
            _Dirty[i] = true;
        }
    }

    public class RecordsetClass : Recordset
    {
    }
}
