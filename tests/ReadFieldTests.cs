/*
 * Checks classReadField on the two rhyme rows the constructor adds: reading one named column of
 * the matched row, and counting rows for a query tail that starts at FROM.
 */
using chineserhyme;
using Xunit;

namespace tests
{
    public class ReadFieldTests : RhymeDbTest
    {
        public ReadFieldTests()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("dong", "1", "东");
            insert.rhymeTable("feng", "1", "风");
        }

        [Fact]
        public void ReadFieldSQLReadsANamedFieldOrEmpty()
        {
            classReadField read = new classReadField();

            Assert.Equal("feng", read.readFieldSQL("SELECT * FROM " + classGlobal.rhymeTableName + " WHERE 汉字 = '风'", classGlobal.rhymePinYin));
            // A query that matches no row gives an empty string, not null.
            Assert.Equal("", read.readFieldSQL("SELECT * FROM " + classGlobal.rhymeTableName + " WHERE 汉字 = '无'", classGlobal.rhymePinYin));
        }

        [Fact]
        public void ReadRecordAmountCountsRows()
        {
            // The count comes back as text, "2" for the two rows.
            Assert.Equal("2", new classReadField().readRecordAmount("FROM " + classGlobal.rhymeTableName));
        }
    }
}
