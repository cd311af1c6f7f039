/*
 * Checks classInsertRecord, classUpdateRecord and classExecSQLComm by writing rows into the fresh
 * schema and reading whole tables back through All. Columns that an insert does not take keep the
 * schema's value, which reads as 常用 or an empty string. Updates pick their rows either by a rowid
 * passed as text or by matching field values.
 */
using System.Data.SQLite;
using chineserhyme;
using Xunit;

namespace tests
{
    public class RecordTests : RhymeDbTest
    {
        /// <summary>
        /// Reads the named columns of every row, in insertion order, as a grid of strings.
        /// </summary>
        static string[,] All(string table, string columns)
        {
            return new classBindArray().BindRowColumn("SELECT " + columns + " FROM " + table + " ORDER BY rowid");
        }

        [Fact]
        public void InsertRecordAddsEachKindOfRow()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("dong", "1", "东");
            insert.wordsTable("东风", "名词");
            insert.poemTable("东风不与周郎便", "an");
            insert.poetryTable("七言绝句", "唐");

            Assert.Equal(new[,] { { "dong", "1", "东", "常用" } }, All(classGlobal.rhymeTableName, "拼音,声调,汉字,常用"));
            Assert.Equal(new[,] { { "东风", "名词" } }, All(classGlobal.wordsTableName, "词汇,属性"));
            Assert.Equal(new[,] { { "东风不与周郎便", "an" } }, All(classGlobal.poemTableName, "名句,韵脚"));
            // The poem text column 诗词 was never given, so it reads as an empty string.
            Assert.Equal(new[,] { { "七言绝句", "唐", "" } }, All(classGlobal.poetryTableName, "词牌格律,年代,诗词"));
        }

        [Fact]
        public void UpdateRecordEditsTheMatchedRows()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("dong", "1", "东");
            insert.wordsTable("东风", "名词");
            insert.poemTable("东风不与周郎便", "an");
            insert.poetryTable("七言绝句", "唐");
            insert.poetryTable("七言绝句", "宋");

            classUpdateRecord update = new classUpdateRecord();
            // rhymeNotHF clears the 常用 mark, as the rhymeNotHF test further down shows, so the 常用
            // in the final assertion must come from the rowid-1 update that follows.
            update.rhymeNotHF();
            update.rhymeTable("1", "feng", "1", "风");
            update.wordsTable("1", "春风", "名词组");
            update.poemTable("1", "春风又绿江南岸");
            // The match is on both 词牌格律 and 年代, so of the two 七言绝句 rows only the 唐 row changes and
            // the 宋 row keeps empty fields.
            update.poetryTableTone("七言绝句", "唐", "两个黄鹂鸣翠柳", "写景");

            Assert.Equal(new[,] { { "feng", "1", "风", "常用" } }, All(classGlobal.rhymeTableName, "拼音,声调,汉字,常用"));
            Assert.Equal(new[,] { { "春风", "名词组" } }, All(classGlobal.wordsTableName, "词汇,属性"));
            // poemTable replaces only the line; the rhyme an stays as it was.
            Assert.Equal(new[,] { { "春风又绿江南岸", "an" } }, All(classGlobal.poemTableName, "名句,韵脚"));
            Assert.Equal(new[,] { { "唐", "两个黄鹂鸣翠柳", "写景" }, { "宋", "", "" } }, All(classGlobal.poetryTableName, "年代,诗词,赏析"));
        }

        [Fact]
        public void PinYinTableSetsTheAuthorOfOnePoem()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.poetryTable("七言绝句", "唐");
            insert.poetryTable("五言律诗", "唐");
            insert.poetryTable("浣溪沙", "宋");

            // The first argument is a rowid as text, so only the second row, 五言律诗, gets the
            // author.
            new classUpdateRecord().pinYinTable("2", "杜甫");

            Assert.Equal(new[,] { { "七言绝句", "" }, { "五言律诗", "杜甫" }, { "浣溪沙", "" } }, All(classGlobal.poetryTableName, "词牌格律,作者"));
        }

        [Fact]
        public void RhymeNotHFThenRhymeHFRebuildsTheCommonSet()
        {
            classInsertRecord insert = new classInsertRecord();
            insert.rhymeTable("xing", "2", "行");
            insert.rhymeTable("hang", "2", "行");
            insert.rhymeTable("dong", "1", "东");

            classUpdateRecord update = new classUpdateRecord();
            update.rhymeNotHF();
            // Both readings of 行 get the mark back, while 东 stays cleared from rhymeNotHF.
            update.rhymeHF("行", classGlobal.rhymeHFwords);

            Assert.Equal(new[,] { { "行", "常用" }, { "行", "常用" }, { "东", "" } }, All(classGlobal.rhymeTableName, "汉字,常用"));
        }

        [Fact]
        public void ExecSqlCommandStoresAParameterAsItIs()
        {
            // Because the value goes in as a parameter, its apostrophes stay part of the data;
            // written into the SQL string itself, the first one would end the literal early.
            new classExecSQLComm().execSqlCommand("INSERT INTO " + classGlobal.wordsTableName + " (词汇) VALUES (@w)",
                new SQLiteParameter("@w", "it's 'quoted'"));

            Assert.Equal(new[] { "it's 'quoted'" }, new classBindArray().BindColumn("SELECT 词汇 FROM " + classGlobal.wordsTableName));
        }
    }
}
