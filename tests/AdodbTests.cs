/*
 * Each test gets its own temporary folder holding a manager database TIFF.MDB built from TIFF.sql,
 * a project database NORD.mdb built from MUSTER.sql and an empty SYSTEM.MDW workgroup file, and
 * the registry's TiffPfad value is pointed at that folder. NeuesProjekt opens the manager database
 * through GetTiffDB, appends a TIFF_PROJEKT row and hands the still-open connection to the test,
 * which must close it. The tests then check finding a project row and opening its database, a
 * Jet-style query and delete, writing a changed field back, and null or false results for an
 * unknown project, a missing workgroup file and a missing table. Dispose removes the folder.
 */
using System;
using System.Data.SQLite;
using System.IO;
using DrataTec.Function;
using Xunit;

namespace Tests
{
    // The project databases, made from the shipped schema, opened through the library's own
    // TFObjects and MAllgemein.dwDB on the ADODB stand-in.
    public class AdodbTests : IDisposable
    {
        /// <summary>
        /// User name passed with an empty password to every GetTiffDB, GetProjDB and GetDB call
        /// below.
        /// </summary>
        private const string cUser = "MASTER";
        private readonly string mDir;
        private readonly string mTiff;
        private readonly string mMda;

        public AdodbTests()
        {
            // The trailing separator matters: mDir is stored as P_VERZ, and GetProjDB joins P_VERZ
            // + P_NAME + ".mdb", so ".../adodb-<guid>/" + "NORD" + ".mdb" names exactly the file
            // made two lines below.
            mDir = Path.Combine(Path.GetTempPath(), "adodb-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(mDir);
            mTiff = mDir + "TIFF.MDB";
            mMda = mDir + "SYSTEM.MDW";
            Erstelle(mTiff, "TIFF.sql");
            Erstelle(mDir + "NORD.mdb", "MUSTER.sql");
            // The workgroup file is only created, empty; the tests pass its path as the last
            // argument of the Get*DB calls.
            File.WriteAllText(mMda, "");
            // GRetrieveParams reads the manager database's folder here.
            using (var key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"Software\EvreRel\EVRATIX\5.0\Pfade"))
                key.SetValue("TiffPfad", mDir);
        }

        public void Dispose()
        {
            Directory.Delete(mDir, true);
        }

        /// <summary>
        /// Runs the whole schema script from the Data folder beside the test assembly in one
        /// ExecuteNonQuery; SQLite creates the database file on Open when it does not exist yet.
        /// </summary>
        private static void Erstelle(string strFile, string strSchema)
        {
            using (var conn = new SQLiteConnection("Data Source=" + strFile))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", strSchema));
                cmd.ExecuteNonQuery();
            }
        }

        // Adds a project row as CTFProjekte does for the demo project.
        private ADODB.Connection NeuesProjekt(string strName, string strLauf)
        {
            // This connection is returned open; callers either keep using it or close it at once.
            ADODB.Connection conn = MAllgemein.dwObjects.GetTiffDB(cUser, "", mTiff, mMda);
            ADODB.Recordset rs = null;
            // A keyset cursor with optimistic locking, so the recordset accepts AddNew and Update.
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT DISTINCTROW TIFF_PROJEKT.* FROM TIFF_PROJEKT", ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText));
            rs.AddNew();
            rs.Fields["P_NAME"].Value = strName;
            rs.Fields["P_VERZ"].Value = mDir;
            rs.Fields["P_LAUF"].Value = strLauf;
            rs.Update();
            // PNR is never set here, so a positive value shows the database assigned the key when
            // the row was written.
            Assert.True(MAllgemein.dwSQL.glDBValueToNum(rs.Fields["PNR"]) > 0);
            rs.Close();
            return conn;
        }

        [Fact]
        public void ProjektZeileWirdGefundenUndSeineDatenbankGeoeffnet()
        {
            // The SUED connection stays open for the lookups; the NORD row comes through a second
            // connection, closed at once, and both rows end up in the same TIFF_PROJEKT table.
            ADODB.Connection conn = NeuesProjekt("SUED", null);
            NeuesProjekt("NORD", "C").Close();

            ADODB.Recordset rs = null;
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT * FROM TIFF_PROJEKT"));
            // Find searches forward from the current row; landing on EOF would mean no row named
            // NORD was found.
            rs.Find("P_NAME='NORD'", 0, ADODB.SearchDirectionEnum.adSearchForward);
            Assert.False(rs.EOF);
            Assert.Equal(mDir, MAllgemein.dwSQL.glDBValueToString(rs.Fields["P_VERZ"]));
            conn.Close();

            // GetProjDB looks the name up in TIFF_PROJEKT and opens P_VERZ + P_NAME + ".mdb".
            ADODB.Connection proj = MAllgemein.dwObjects.GetProjDB(cUser, "", "NORD", mMda);
            Assert.NotNull(proj);
            ADODB.Recordset rsHste = null;
            // The test expects NORD.mdb to have an HSTE table that the query can run on and that
            // holds no matching row.
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rsHste, ref proj, "SELECT SCHART, SCHADENZ FROM HSTE WHERE SCHART=3 AND SCHADENZ='C'"));
            Assert.True(rsHste.EOF);
            proj.Close();
        }

        [Fact]
        public void JetAbfrageDesCodesLiefertZeilen()
        {
            ADODB.Connection conn = NeuesProjekt("SUED", null);
            NeuesProjekt("NORD", "C").Close();

            // CTFProjekte's query for a project that is already set up.
            ADODB.Recordset rs = null;
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT DISTINCTROW TIFF_PROJEKT.* FROM TIFF_PROJEKT WHERE Not ISNULL(P_LAUF)", ADODB.CursorTypeEnum.adOpenKeyset, ADODB.LockTypeEnum.adLockOptimistic, ADODB.CommandTypeEnum.adCmdText));
            // SUED was added with a null P_LAUF and NORD with "C", so the ISNULL filter keeps
            // exactly one row.
            Assert.Equal(1, rs.RecordCount);
            Assert.Equal("NORD", rs.Fields["P_NAME"].Value);

            // Its clean-up before the demo project is made again.
            object objAffected;
            // Jet's "Delete * From" form; objAffected receives the number of deleted rows, here
            // the single NORD row.
            conn.Execute("Delete * From TIFF_PROJEKT WHERE P_NAME='NORD'", out objAffected);
            Assert.Equal(1, objAffected);
            conn.Close();
        }

        [Fact]
        public void GeaenderterWertWirdZurueckgeschrieben()
        {
            ADODB.Connection conn = NeuesProjekt("NORD", "C");
            ADODB.Recordset rs = null;
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT * FROM TIFF_PROJEKT WHERE P_NAME='NORD'"));
            // The recordset was opened with the short OeffneRecordset overload, yet it must still
            // accept the change and Update.
            rs.Fields["P_LANG"].Value = "Nordstadt";
            rs.Update();
            rs.Close();

            // Only one project row exists in this test, so the first row read back is NORD's.
            Assert.True(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT P_LANG FROM TIFF_PROJEKT"));
            Assert.Equal("Nordstadt", MAllgemein.dwSQL.glDBValueToString(rs.Fields["P_LANG"]));
            conn.Close();
        }

        [Fact]
        public void OhneProjektOderTabelleKeinErgebnis()
        {
            ADODB.Connection conn = NeuesProjekt("NORD", "C");

            // No TIFF_PROJEKT row is named WEST, so no project database is opened.
            Assert.Null(MAllgemein.dwObjects.GetProjDB(cUser, "", "WEST", mMda));
            // Without a workgroup file GetDB does not try to open.
            Assert.Null(MAllgemein.dwObjects.GetDB(mDir + "NORD.mdb", cUser, "", ""));

            ADODB.Recordset rs = null;
            // A query on a missing table gives false and leaves rs null instead of throwing.
            Assert.False(MAllgemein.dwDB.OeffneRecordset(ref rs, ref conn, "SELECT * FROM GIBTSNICHT"));
            Assert.Null(rs);
            conn.Close();
        }
    }
}
