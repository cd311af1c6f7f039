/*
 * Executes a non-query SQL statement against the main database, opening a fresh connection for
 * each call and closing it in a finally block so a failing statement still releases the file.
 */
using System.Collections.Generic;

using System.Data.SQLite;

namespace chineserhyme
{
    public class classExecSQLComm
    {

        /// <summary>
        /// Discards the affected-row count that ExecuteNonQuery returns, so callers cannot tell
        /// whether any row changed.
        /// </summary>
        public void execSqlCommand(string userSqlStr)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            SQLiteCommand cmm = new SQLiteCommand();
            cmm.CommandText = userSqlStr;
            cmm.Connection = conn;
            conn.Open();
            try
            {
                cmm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        
        
        
        }

        /// <summary>
        /// Used by classInsertRecord and classUpdateRecord; parameters are attached before the
        /// connection opens, and an explicitly passed null array is tolerated by skipping AddRange,
        /// leaving the statement to run with no bound values.
        /// </summary>
        public void execSqlCommand(string userSqlStr, params SQLiteParameter[] parameters)
        {
            classSQLconn sqlCon = new classSQLconn();
            string userConnStr = sqlCon.sqliteConnStr();
            SQLiteConnection conn = new SQLiteConnection();
            conn.ConnectionString = userConnStr;
            SQLiteCommand cmm = new SQLiteCommand();
            cmm.CommandText = userSqlStr;
            cmm.Connection = conn;
            if (parameters != null)
                cmm.Parameters.AddRange(parameters);
            conn.Open();
            try
            {
                cmm.ExecuteNonQuery();
            }
            finally
            {
                conn.Close();
            }
        }
        
        
    }
}
