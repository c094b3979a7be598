// Stand-in for Microsoft's DAO (the Jet engine's COM interface, Microsoft.Office.Interop.Access.Dao):
// the DBEngine that Database.Reorganisieren compacts with, on System.Data.SQLite. The workgroup
// user, password and system database are a sign-in: kept, not checked.
using System.Data.SQLite;
using System.IO;

namespace Microsoft.Office.Interop.Access.Dao
{
    public class DBEngine
    {
        public string DefaultUser { get; set; }

        public string DefaultPassword { get; set; }

        public string SystemDB { get; set; }

        // Writes a compacted copy of SrcName to DstName, as Jet does; DstName must not exist yet.
        public void CompactDatabase(string SrcName, string DstName, object DstLocale = null, object Options = null, object SrcLocale = null)
        {
            if (Path.DirectorySeparatorChar == '/')
            {
                SrcName = SrcName.Replace('\\', '/');
                DstName = DstName.Replace('\\', '/');
            }
            if (!File.Exists(SrcName))
                throw new FileNotFoundException("Die Datenbank '" + SrcName + "' wurde nicht gefunden.", SrcName);
            if (File.Exists(DstName))
                throw new IOException("Die Datenbank '" + DstName + "' ist bereits vorhanden.");
            using (var conn = new SQLiteConnection(new SQLiteConnectionStringBuilder { DataSource = SrcName, FailIfMissing = true }.ToString()))
            {
                conn.Open();
                using (var cmd = new SQLiteCommand("VACUUM INTO ?", conn))
                {
                    cmd.Parameters.Add(new SQLiteParameter { Value = DstName });
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
