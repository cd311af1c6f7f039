/*
 * Checks classBindArray's readers against a fresh database set up by RhymeDbTest. The constructor
 * adds three rhyme rows, and each test reads them back in a different shape: a column of strings,
 * a column of ints, the first row, GB2312 blobs decoded to text, and a two-dimensional grid read
 * from the external database.
 */
using System.Data.SQLite;
using System.Text;
using chineserhyme;
using Xunit;

namespace tests
{
    public class BindArrayTests : RhymeDbTest
    {
        /// <summary>
        /// The table is fresh, so these rows get rowids 1, 2 and 3 in this order, and ORDER BY
        /// rowid fixes the order that every assertion expects.
        /// </summary>
        public BindArrayTests()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("dong", "1", "东");
            insert.rhymeTable("feng", "1", "风");
            insert.rhymeTable("hong", "2", "红");
        }

        [Fact]
        public void BindFromDBAndBindColumnReadColumnZero()
        {
            string query = "SELECT 汉字, 拼音 FROM " + classGlobal.rhymeTableName + " ORDER BY rowid";
            classBindArray bind = new classBindArray();

            // Both readers take only column zero, so the second selected column, 拼音, never
            // appears; a query with no match gives an empty array rather than null.
            Assert.Equal(new[] { "东", "风", "红" }, bind.BindFromDB(query));
            Assert.Equal(new[] { "东", "风", "红" }, bind.BindColumn(query));
            Assert.Empty(bind.BindColumn("SELECT 汉字 FROM " + classGlobal.rhymeTableName + " WHERE 汉字 = '无'"));
        }

        [Fact]
        public void BindColumnIntReadsTonesAndLargeRowids()
        {
            // A rowid of 40000 is more than a 16-bit signed value holds, so the second assertion
            // shows that BindColumnInt keeps full int values.
            new classExecSQLComm().execSqlCommand("INSERT INTO " + classGlobal.wordsTableName + " (rowid, 词汇) VALUES (40000, '东风')");
            classBindArray bind = new classBindArray();

            Assert.Equal(new[] { 1, 1, 2 }, bind.BindColumnInt("SELECT 声调 FROM " + classGlobal.rhymeTableName + " ORDER BY rowid"));
            Assert.Equal(new[] { 40000 }, bind.BindColumnInt("SELECT rowid FROM " + classGlobal.wordsTableName));
        }

        [Fact]
        public void BindRowReadsTheFirstRowOneSlotPerColumn()
        {
            string query = "SELECT 拼音, 声调, 汉字, 常用 FROM " + classGlobal.rhymeTableName;
            classBindArray bind = new classBindArray();

            // With rowid >= 2 the first row is 风, and only that row comes back; the fourth slot is
            // 常用, which the three-argument rhymeTable call leaves in that column.
            Assert.Equal(new[] { "feng", "1", "风", "常用" }, bind.BindRow(query + " WHERE rowid >= 2 ORDER BY rowid"));
            // When no row matches, the result still has one slot per selected column, here four
            // nulls.
            Assert.Equal(new string[4], bind.BindRow(query + " WHERE 汉字 = '无'"));
        }

        [Fact]
        public void BindFromDBIIDecodesGB2312Blobs()
        {
            // The word goes in as GB2312 bytes through a parameter, so the column holds a blob and
            // not text, and BindFromDBII must decode it.
            new classExecSQLComm().execSqlCommand("INSERT INTO " + classGlobal.wordsTableName + " (词汇) VALUES (@w)",
                new SQLiteParameter("@w", Encoding.GetEncoding("GB2312").GetBytes("东风")));

            Assert.Equal(new[] { "东风" }, new classBindArray().BindFromDBII("SELECT 词汇 FROM " + classGlobal.wordsTableName));
        }

        [Fact]
        public void BindRowColumnExternalReadsDataDb()
        {
            // The table is created through the external connection string only, so
            // BindRowColumnExternal can read it only if it opens that same database.
            classSQLconn sqlCon = new classSQLconn();
            using (SQLiteConnection conn = sqlCon.sqLiteConn(sqlCon.sqliteConnStrExternal()))
            {
                conn.Open();
                new SQLiteCommand("CREATE TABLE 外部 (a, b); INSERT INTO 外部 VALUES ('甲', 1), ('乙', NULL);", conn).ExecuteNonQuery();
            }

            // The NULL in column b comes back as an empty string, and the integer 1 as the text
            // "1".
            Assert.Equal(new[,] { { "甲", "1" }, { "乙", "" } }, new classBindArray().BindRowColumnExternal("SELECT a, b FROM 外部 ORDER BY rowid"));
        }
    }
}
