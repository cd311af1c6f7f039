/*
 * Appends single rows to the rhyme, words, poem and poetry tables by building an INSERT from the
 * table and column names in classGlobal and passing the values as SQLite parameters to
 * classExecSQLComm.
 */
using System.Data.SQLite;

namespace chineserhyme
{
    public class classInsertRecord
    {
        public void rhymeTable(string rhymePinYin, string rhymeTone, string rhymeChinesWord)
        {

            // The rhymeHFwords column gets this fixed literal spliced into the SQL text rather
            // than bound as a parameter, so every row inserted here carries the same marker value.
            string rhymeHFwords = "常用";
            string cmdStr = "Insert into " +classGlobal.rhymeTableName+" ("+classGlobal.rhymePinYin+","+classGlobal.rhymeTone+","+
                classGlobal.rhymeChinesWord+","+classGlobal.rhymeHFwords+") Values(" + 
                "@rhymePinYin,@rhymeTone,@rhymeChinesWord,'" + rhymeHFwords + "')";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@rhymePinYin", rhymePinYin),
                new SQLiteParameter("@rhymeTone", rhymeTone),
                new SQLiteParameter("@rhymeChinesWord", rhymeChinesWord));       
        
        }

        public void wordsTable(string wordsWord, string wordsWordAtt)
        {
            string cmdStr = "Insert into " + classGlobal.wordsTableName + " (" + classGlobal.wordsWord + "," + classGlobal.wordsWordAtt + ") Values(" +
                "@wordsWord,@wordsWordAtt)";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@wordsWord", wordsWord),
                new SQLiteParameter("@wordsWordAtt", wordsWordAtt));

        
        }


        public void poemTable(string poemSen, string poenYunmu)
        {
            string cmdStr = "Insert into " + classGlobal.poemTableName + " (" + classGlobal.poemSen + "," + classGlobal.poemYunmu + ") Values(" +
                "@poemSen,@poenYunmu)";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@poemSen", poemSen),
                new SQLiteParameter("@poenYunmu", poenYunmu));        
        
        }

        /// <summary>
        /// Inserts only the rules and era columns; content and analysis are not set here, and
        /// classUpdateRecord.poetryTableTone later writes them by matching on this same pair.
        /// </summary>
        public void poetryTable(string poetryRules, string poetryTimes)
        {
            string cmdStr = "Insert into " + classGlobal.poetryTableName + " (" + classGlobal.poetryRules + "," + classGlobal.poetryTimes + ") Values(" +
                "@poetryRules,@poetryTimes)";
            classExecSQLComm excedMM = new classExecSQLComm();
            excedMM.execSqlCommand(cmdStr,
                new SQLiteParameter("@poetryRules", poetryRules),
                new SQLiteParameter("@poetryTimes", poetryTimes));   
        
        
        }
        
    }
}
