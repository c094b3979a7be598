// Stand-in for Microsoft's ADO (COM): Connection, on System.Data.SQLite. The Jet connection
// string's "Data Source=" (or the bare path handed to Open) names the database file, which holds a
// SQLite database. The workgroup user and password are a sign-in of the Jet engine: not checked.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace ADODB
{
    public class Connection
    {
        internal SQLiteConnection Db;
        private readonly Properties _Properties = new Properties();

        public string ConnectionString { get; set; } = "";

        public string Provider { get; set; } = "";

        public ConnectModeEnum Mode { get; set; }

        public Properties Properties
        {
            get { return _Properties; }
        }

        public int State
        {
            get { return (int)(Db == null ? ObjectStateEnum.adStateClosed : ObjectStateEnum.adStateOpen); }
        }

        public void Open(object ConnectionString = null, object UserID = null, object Password = null, int Options = -1)
        {
            if (ConnectionString is string strConnection && strConnection != "")
                this.ConnectionString = strConnection;
            string strFile = DataSource(this.ConnectionString);
            // Jet opens only an existing database; SQLite would create an empty one.
            if (!File.Exists(strFile))
                throw new FileNotFoundException("Die Datenbank '" + strFile + "' wurde nicht gefunden.", strFile);
            var builder = new SQLiteConnectionStringBuilder { DataSource = strFile, FailIfMissing = true };
            Db = new SQLiteConnection(builder.ToString());
            Db.Open();
            // ADO names the open database file under this provider property.
            _Properties["Data Source Name"].Value = strFile;
        }

        public void Close()
        {
            if (Db != null)
                Db.Dispose();
            Db = null;
        }

        public Recordset Execute(string CommandText, out object RecordsAffected, int Options = -1)
        {
            return Recordset.Run(this, CommandText, null, out RecordsAffected);
        }

        public int BeginTrans()
        {
            Recordset.Run(this, "BEGIN", null, out _);
            return 1;
        }

        public void CommitTrans()
        {
            Recordset.Run(this, "COMMIT", null, out _);
        }

        public void RollbackTrans()
        {
            Recordset.Run(this, "ROLLBACK", null, out _);
        }

        // ADO's schema rowsets, answered from SQLite's catalogue: the tables (TABLE_NAME, TABLE_TYPE)
        // and their columns (TABLE_NAME, COLUMN_NAME, DATA_TYPE and CHARACTER_MAXIMUM_LENGTH as Jet
        // reports them, from the declared type). Restrictions as ADO's: catalog, schema, table name,
        // then table type or column name.
        public Recordset OpenSchema(SchemaEnum Schema, object Restrictions = null, object SchemaID = null)
        {
            string strSql = Schema == SchemaEnum.adSchemaTables
                ? "SELECT name AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%'"
                : "SELECT m.name AS TABLE_NAME, p.name AS COLUMN_NAME, CASE WHEN instr(upper(p.type), 'INT') > 0 THEN 3"
                    + " WHEN instr(upper(p.type), 'CHAR') + instr(upper(p.type), 'CLOB') + instr(upper(p.type), 'TEXT') > 0 THEN 130"
                    + " WHEN instr(upper(p.type), 'BLOB') > 0 OR p.type = '' THEN 128 WHEN instr(upper(p.type), 'REAL') + instr(upper(p.type), 'FLOA') + instr(upper(p.type), 'DOUB') > 0 THEN 5"
                    + " WHEN upper(p.type) IN ('BIT', 'BOOLEAN', 'YESNO') THEN 11 WHEN instr(upper(p.type), 'DATE') + instr(upper(p.type), 'TIME') > 0 THEN 7 ELSE 131 END AS DATA_TYPE,"
                    + " CASE WHEN instr(p.type, '(') > 0 THEN CAST(substr(p.type, instr(p.type, '(') + 1) AS INTEGER) END AS CHARACTER_MAXIMUM_LENGTH"
                    + " FROM sqlite_master AS m, pragma_table_info(m.name) AS p WHERE m.type = 'table' AND m.name NOT LIKE 'sqlite%'";
            string[] names = { null, null, "TABLE_NAME", Schema == SchemaEnum.adSchemaTables ? "TABLE_TYPE" : "COLUMN_NAME" };
            var listParams = new List<object>();
            strSql = "SELECT * FROM (" + strSql + ") WHERE 1 = 1";
            object[] restrictions = Restrictions as object[] ?? new object[0];
            for (int i = 0; i < restrictions.Length && i < names.Length; i++)
                if (names[i] != null && restrictions[i] != null && !(restrictions[i] is System.Reflection.Missing))
                {
                    strSql += " AND " + names[i] + " = ? COLLATE NOCASE";
                    listParams.Add(restrictions[i]);
                }
            return Recordset.Run(this, strSql, listParams, out _);
        }

        // A Jet connection string holds "Data Source=<file>"; a string without "=" is the file itself.
        private static string DataSource(string strConnection)
        {
            string strFile = strConnection ?? "";
            if (strFile.Contains("="))
            {
                strFile = "";
                foreach (string strPart in strConnection.Split(';'))
                {
                    int i = strPart.IndexOf('=');
                    if (i > 0 && string.Equals(strPart.Substring(0, i).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                        strFile = strPart.Substring(i + 1).Trim();
                }
            }
            return Path.DirectorySeparatorChar == '/' ? strFile.Replace('\\', '/') : strFile;
        }
    }

    public class ConnectionClass : Connection
    {
    }

    // The provider properties (system database, database password) are kept, not acted on.
    public class Properties
    {
        private readonly Dictionary<string, Property> _Items = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);

        public Property this[object Index]
        {
            get
            {
                string strName = Convert.ToString(Index);
                if (!_Items.TryGetValue(strName, out Property objProperty))
                    _Items[strName] = objProperty = new Property();
                return objProperty;
            }
        }
    }

    public class Property
    {
        public object Value { get; set; }
    }
}
