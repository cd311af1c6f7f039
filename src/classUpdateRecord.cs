/*
 * Changes existing rows in the rhyme, words, poem and poetry tables through classExecSQLComm,
 * building UPDATE text from classGlobal names and binding values as parameters. Most methods
 * target one row by its rowid; poetryTableTone matches on rules and era, rhymeHF on the character,
 * and rhymeNotHF touches every row. An UPDATE that matches nothing completes silently, so callers
 * get no signal that a rowid was stale.
 */
using System.Data.SQLite;

namespace chineserhyme
{
    public class classUpdateRecord
    {
        /// <summary>
        /// Only the sentence column changes; the rhyme column set at insert time is left as is.
        /// </summary>
        public void poemTable(string userRowid, string poemSen)
        {
            string cmdStr = "UPDATE "+ classGlobal.poemTableName+ " SET " + classGlobal.poemSen + " =@poemSen WHERE "+classGlobal.poemTableId+" =@userRowid";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@poemSen", poemSen),
                new SQLiteParameter("@userRowid", userRowid));  
            
        }

        /// <summary>
        /// Writes the author column of the poetry table, for the row whose rowid equals userRowid.
        /// </summary>
        public void pinYinTable(string userRowid, string poetryAuthor)
        {
            string cmdStr = "UPDATE " + classGlobal.poetryTableName + " SET " + classGlobal.poetryAuthor + " =@poetryAuthor WHERE " + classGlobal.poetryTableId + " = @userRowid";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@poetryAuthor", poetryAuthor),
                new SQLiteParameter("@userRowid", userRowid));  
        
        }

        /// <summary>
        /// Writes the poem content and analysis columns of the poetry table, matched on rules and
        /// era.
        /// </summary>
        public void poetryTableTone(string poetryRules, string poetryTimes,string poetryContent,string poetryAnalysis)
        {
            // Every row sharing this rules and era pair is overwritten, so duplicate pairs receive
            // identical content and analysis.
            string cmdStr = "UPDATE " + classGlobal.poetryTableName + " SET " + classGlobal.poetryContent + " =@poetryContent," + 
                classGlobal.poetryAnalysis+" =@poetryAnalysis WHERE "+ classGlobal.poetryRules + " = @poetryRules AND "+
                classGlobal.poetryTimes + " = @poetryTimes";

                classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@poetryContent", poetryContent),
                new SQLiteParameter("@poetryAnalysis", poetryAnalysis),
                new SQLiteParameter("@poetryRules", poetryRules),
                new SQLiteParameter("@poetryTimes", poetryTimes));  
        
        }


        public void rhymeTable(string userRowid, string rhymePinYin, string rhymeTone, string rhymeChinesWord)
        {

            // The rhymeHFwords column is reset to the same fixed literal that
            // classInsertRecord.rhymeTable writes, spliced into the SQL text, whatever its current
            // value.
            string rhymeHFwords = "常用";
            string cmdStr = "UPDATE " + classGlobal.rhymeTableName + " SET " + classGlobal.rhymePinYin + " =@rhymePinYin," +
                classGlobal.rhymeTone + " =@rhymeTone," + classGlobal.rhymeChinesWord + " =@rhymeChinesWord," +
                classGlobal.rhymeHFwords + " ='" + rhymeHFwords + "' WHERE " + classGlobal.rhymeTableId + " =@userRowid";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@rhymePinYin", rhymePinYin),
                new SQLiteParameter("@rhymeTone", rhymeTone),
                new SQLiteParameter("@rhymeChinesWord", rhymeChinesWord),
                new SQLiteParameter("@userRowid", userRowid));
        
        }

        public void rhymeNotHF()
        { 
            // Has no WHERE clause, so it sets the column to an empty string in every row of the
            // rhyme table.
            string cmdStr = "UPDATE " + classGlobal.rhymeTableName + " SET " + classGlobal.rhymeHFwords + " =''";
                            
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr);
        
        }
        /// <summary>
        /// Every row with this character gets the value, so a character stored in several rows is
        /// updated in all of them; running rhymeNotHF first leaves non-empty only the rows marked
        /// afterwards.
        /// </summary>
        public void rhymeHF(string rhymeChinesWord, string rhymeHFwords)
        {
            string cmdStr = "UPDATE " + classGlobal.rhymeTableName + " SET " + classGlobal.rhymeHFwords + " =" +
                "@rhymeHFwords " + "WHERE " + classGlobal.rhymeChinesWord + " =@rhymeChinesWord";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@rhymeHFwords", rhymeHFwords),
                new SQLiteParameter("@rhymeChinesWord", rhymeChinesWord));
        
        
        
        }


        /// <summary>
        /// Overwrites both columns of the words row with this rowid; an unchanged value passed in
        /// is still rewritten.
        /// </summary>
        public void wordsTable(string userRowid, string wordsWord, string wordsWordAtt)
        {
            string cmdStr = "UPDATE " + classGlobal.wordsTableName + " SET " + classGlobal.wordsWord + " =@wordsWord," +
                classGlobal.wordsWordAtt + " =@wordsWordAtt WHERE " + classGlobal.wordsTableId + " =@userRowid";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@wordsWord", wordsWord),
                new SQLiteParameter("@wordsWordAtt", wordsWordAtt),
                new SQLiteParameter("@userRowid", userRowid));
        
        
        }
        
    
    }
}
